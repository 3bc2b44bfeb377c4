/*
 * Bindable entry for one selectable trade server, holding its address, port, name, selection
 * state, a network-status value and a speed-test command. Setting RequestTime also rebuilds the
 * display text RequestTimeText and raises that property's change notification. This lets the UI
 * show round-trip time without a separate formatter. Every other notifying property goes through
 * ObservableObject.Set on its own.
 */
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    public class TradeServer : ObservableObject
    {
        private bool _isChecked;
        private double _netStatus;
        private TimeSpan _requestTime;
        public string _requestTimeText;
        private string _serverIP;
        private string _serverName;
        private int _serverPort;

        public string Rate { get; set; }

        //是否已选中
        #region 是否已选中 属性

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                Set(() => IsChecked, ref _isChecked, value);
            }
        }

        #endregion

        //网络状态
        #region 网络状态 属性

        public double NetStatus
        {
            get { return _netStatus; }
            set
            {
                Set(() => NetStatus, ref _netStatus, value);
            }
        }

        #endregion

        //请求时间
        #region 请求时间 属性

        public TimeSpan RequestTime
        {
            get { return _requestTime; }
            set
            {
                Set(() => RequestTime, ref _requestTime, value);

                // Maps the measured time to text: negative gives a placeholder, exactly zero gives
                // all zeros, and 6000 ms or more gives the localized timeout string. Anything else
                // becomes seconds:milliseconds. The text is rebuilt on every assignment, even when
                // Set finds the value unchanged.
                if (_requestTime.TotalMilliseconds < 0)
                {
                    _requestTimeText = "--:---";
                }
                else if (_requestTime.TotalMilliseconds == 0)
                {
                    _requestTimeText = "00:000";
                }
                else if (_requestTime.TotalMilliseconds >= 6000)
                {
                    _requestTimeText = Zalrilia_Resource.Domain_Timeout;
                }
                else
                {
                    // The int cast applies to TotalMilliseconds before dividing, so the fraction
                    // is dropped and integer division follows. For 1234.7 ms that gives 1234, then
                    // 1 and 234, padded to "01:234". Values reaching this branch are below 6000,
                    // so the seconds part is at most "05".
                    _requestTimeText = string.Concat(((int) _requestTime.TotalMilliseconds/1000).ToString().PadLeft(2, '0'),
                                                    ":",
                                                    ((int) _requestTime.TotalMilliseconds%1000).ToString().PadLeft(3, '0')
                        );
                }

                // The backing field was written directly rather than through the RequestTimeText
                // setter, so this call is what tells bindings the text changed.
                RaisePropertyChanged<string>(() => RequestTimeText);
            }
        }

        #endregion

        //网络速度展示
        #region 网络速度展示 属性

        public string RequestTimeText
        {
            get { return _requestTimeText; }
            set
            {
                Set(() => RequestTimeText, ref _requestTimeText, value);
            }
        }

        #endregion

        //服务器IP
        #region 服务器IP 属性

        public string ServerIP
        {
            get { return _serverIP; }
            set
            {
                Set(() => ServerIP, ref _serverIP, value);
            }
        }

        #endregion

        //服务器名称
        #region 服务器名称 属性

        public string ServerName
        {
            get { return _serverName; }
            set
            {
                Set(() => ServerName, ref _serverName, value);
            }
        }

        #endregion

        //服务器端口
        #region 服务器端口 属性

        public int ServerPort
        {
            get { return _serverPort; }
            set
            {
                Set(() => ServerPort, ref _serverPort, value);
            }
        }

        #endregion

        //测速
        #region 测速 属性

        public ICommand TestCommand { get; set; }

        #endregion
    }
}

/*
 * Bindable input for a funds transfer request, holding the transfer type, amount, trading password
 * and remark.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    public class Amount : ObservableObject
    {

        //出入金类型
        #region 资金信息   属性

        private FundsApplyType _fundsApplyType;

        public FundsApplyType FundsApplyType
        {
            get { return _fundsApplyType; }
            // This setter assigns the field directly and raises no change notification, so a UI
            // bound to FundsApplyType won't see later assignments.
            set { _fundsApplyType = value; }
        }

        #endregion

        //金额
        #region 金额   属性

        private decimal _money;

        public decimal Money
        {
            get { return _money; }
            set
            {
                // Set raises PropertyChanged for Money only when the new value differs from the
                // stored one.
                Set(() => Money, ref _money, value);
            }
        }

        #endregion

        //交易密码
        #region 交易密码   属性

        private string _password;

        public string Password
        {
            get { return _password; }
            set
            {
                Set(() => Password, ref _password, value);
            }
        }

        #endregion

        //备注
        #region 备注   属性

        private string _remark;

        public string Remark
        {
            get { return _remark; }
            set
            {
                Set(() => Remark, ref _remark, value);
            }
        }

        #endregion
    }
}

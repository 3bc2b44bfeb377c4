using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// An alert condition for the view. Only WarningItem, IsHoldingGoods, WarningValue and Sound
    /// raise change events; the others update no binding.
    /// </summary>
    public class Warning : ObservableObject
    {
        /// <summary>
        /// 预警条件编号
        /// </summary>
        public int Id { get; set; } 
        /// <summary>
        /// 登录账户
        /// </summary>
        public string TradeAccount { get; set; }

        /// <summary>
        /// 预警类别
        /// </summary>
        public WarningType WarningType { get; set; }

        /// <summary>
        /// 预警起始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 预警结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 预警项目
        /// </summary>
        public string WarningItem
        {
            get { return _warningItem; }
            set { Set(() => WarningItem, ref _warningItem, value); }
        }
        private string _warningItem;

        /// <summary>
        /// 预警商品代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 商品是否持仓
        /// </summary>
        public bool IsHoldingGoods
        {
            get { return _isHoldingGoods; }
            set { Set(() => IsHoldingGoods, ref _isHoldingGoods, value); }
        }
        private bool _isHoldingGoods;
        /// <summary>
        /// 预警符号
        /// </summary>
        public WarningSign WarningSign { get; set; }
        /// <summary>
        /// 预警方向
        /// </summary>
        public Direction Direction { get; set; }
        /// <summary>
        /// 预警值
        /// </summary>    
        public decimal WarningValue 
        {
            get { return _warningValue; }
            set { Set(() => WarningValue, ref _warningValue, value); }
        }
        private decimal _warningValue;
        /// <summary>
        /// 预警方式
        /// </summary>
        public WarningModeType WarningMode { get; set; }
        /// <summary>
        /// 滞后时间
        /// </summary>
        public int SpaceTimes { get; set; }
        /// <summary>
        /// 已触发次数
        /// </summary>
        public int TouchNumber { get; set; }
        /// <summary>
        /// 条件是否失效
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 触发时间
        /// </summary>
        public System.DateTime TouchTime { get; set; }
        /// <summary>
        /// 触发值
        /// </summary>
        public string TouchValue { get; set; }

        /// <summary>
        /// 重复预警次数
        /// </summary>
        public int RepeatNumber { get; set; }

        /// <summary>
        /// 声音路径
        /// </summary>
        public string Sound 
        {
            get { return _sound; }
            set { Set(() => Sound, ref _sound, value); }
        }
        private string _sound;

        /// <summary>
        /// 预警次数
        /// </summary>
        public int WarningNumber { get; set; }
    }
}

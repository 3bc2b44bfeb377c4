/*
 * Bindable bank-branch entry for a selection list, carrying the head-office bank id, city id and
 * full bank code.
 */
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    public class Branchs : ObservableObject
    {
        /// <summary>
        /// 总行ID
        /// </summary>
        public string BankId { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// 城市ID
        /// </summary>
        public string CityId { get; set; }

        /// <summary>
        /// 调用银行代码
        /// </summary>
        public string FullBankId { get; set; }


        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Only IsSelected raises change notification. The other properties are plain, so after
        /// creation only selection changes reach bindings.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(() => IsSelected, ref _isSelected, value);
            }
        }
    }
}

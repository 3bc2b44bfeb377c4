/*
 * Builds the investment purchase view from XAML and binds it to an InvestmentBuyViewModel made
 * from the given goods. It also provides a KeyDown handler that lets only digit keys and Tab
 * through.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    /// <summary>
    /// 投资购买页面
    /// </summary>
    public partial class InvestmentBuyView
    {
        #region 构造
        /// <summary>
        /// 系统初始化调用的公开构造
        /// </summary>
        /// <param name="item">融资商品</param>
        public InvestmentBuyView(FinancingSellGoods item)
        {
            InitializeComponent();

            DataContext = new InvestmentBuyViewModel(item);
        }
        #endregion

        #region 方法

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void TextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Numpad digits and Tab pass with any modifiers, and top-row digits pass unless
            // exactly Shift is held. Every other key, including Backspace, the arrows and the
            // decimal point, is marked handled and so never reaches the box.
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key.ToString() == "Tab")
            {
                e.Handled = false;
            }
            else
            {
                if ((e.Key >= Key.D0 && e.Key <= Key.D9)
                    &&(e.KeyboardDevice.Modifiers != ModifierKeys.Shift))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
               
            }

        }
        #endregion
    }
}

/*
 * Code-behind for the agreement dialog; its constructor gives each window a fresh
 * MemberAgreementViewModel as its DataContext.
 */
namespace Zalrilia.ClientTerminal.UI2014.Views
{
    using System;
    using System.Windows;

    public partial class MemberAgreement
    {
        public MemberAgreement()
        {
            this.InitializeComponent();

            //一定要在构造里给它赋值
            this.DataContext = new ViewModels.MemberAgreementViewModel();
        }

        #region 事件
        private void view_Closed(object sender, EventArgs e)
        {

        }

        #endregion
    }
}

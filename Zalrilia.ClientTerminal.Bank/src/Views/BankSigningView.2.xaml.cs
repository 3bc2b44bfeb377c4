/*
 * Shows a given URL in a window and lets the user copy it to the clipboard, confirming the copy
 * with an info message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    public partial class MsgAlter : TradeAccountWindow
    {
        public MsgAlter(string Url)
        {
            InitializeComponent();
            Tb_Url.Text = Url;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Any exception from the clipboard or the message box is swallowed, so a failed
                // copy shows no message and the click has no visible effect.
                Clipboard.SetDataObject(Tb_Url.Text);
                Zalrilia.WPF.Controls.Windows.MessageBoxHelper.ShowInfo(Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Bank_CopyToPasteBoard,
                                                            Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Bank_Tips, false);

            }
            catch { }
        }


    }
}

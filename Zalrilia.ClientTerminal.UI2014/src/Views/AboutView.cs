/*
 * Shows one dialog in one of two modes chosen by the constructor argument. For AboutEnum.Help it
 * reads an RTF text file into a rich text box shown in a grid and resizes the window to 500 by
 * 600. Otherwise it fills three text fields from application parameters and shows a stack panel
 * instead. LoadFromRTF turns a string into a stream for the rich text box's document loader, and
 * the Escape key closes the dialog with a false result.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Utilities;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
	/// <summary>
	/// AboutView.xaml 的交互逻辑
	/// </summary>
	public partial class AboutView : Zalrilia.WPF.Controls.Windows.WindowBase
    {
		public AboutView(AboutEnum type)
		{
			this.InitializeComponent();
            // Any value other than Help takes the about branch.
            if (type == AboutEnum.Help)
            {
                this.Title = Zalrilia_Resource.UI2014_DisclaimerClause;
                sp.Visibility = Visibility.Hidden;
                grid.Visibility = Visibility.Visible;
                var text = string.Empty;
                // A read failure of any kind is swallowed, leaving text empty so that LoadFromRTF
                // shows the failed-to-load resource text instead.
                try
                {
                    var streamReader = new StreamReader(Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.EscapeClauseFilePath);
                    text = streamReader.ReadToEnd();
                    streamReader.Close();
                }
                catch
                {
                }
                LoadFromRTF(this.txt, text);
                this.Width = 500;
                this.Height = 600;
            }
            else
            {
                this.Title = Zalrilia_Resource.UI2014_AboutUs;
                proName.Text = Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.TradeSystemName;
                proCompName.Text = Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.ExchangeName;
                proVersion.Text = Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.Version;
                sp.Visibility = Visibility.Visible;
                grid.Visibility = Visibility.Hidden;
            }
		}

        /// <summary>
        /// Replaces the whole content of the box, from ContentStart to ContentEnd, with the RTF
        /// parsed from the string; a null or empty string is swapped for the failed-to-load
        /// resource text first.
        /// </summary>
        public static void LoadFromRTF(RichTextBox richTextBox, string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                rtf = Zalrilia_Resource.UI2014_FailedToLoad;
            System.Windows.Documents.TextRange textRange = new System.Windows.Documents.TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);

            using (var stream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(rtf);
                    // Flush pushes the written text into the memory stream and Seek rewinds it, so
                    // Load reads from the start rather than from the end where the writer left the
                    // position.
                    writer.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                    textRange.Load(stream, System.Windows.DataFormats.Rtf);
                }
            }
        }
        private void view_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Setting DialogResult closes a window that was shown with ShowDialog.
                this.DialogResult = false;
            }
        }
	}
}

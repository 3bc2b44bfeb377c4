/*
 * The constructor builds the whole dialog in code, with one bold heading per program and one row
 * per custom parameter, and records each row's TextBox against its CustomParamModel. On OK the
 * recorded boxes are the only source: their trimmed text is written back into the models, one
 * SaveFormulaParams call takes every program, and the dialog closes with a true result.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.DataAdapter;
using ZalriLia.Chart.WPF.Helpers;

namespace ZalriLia.Chart.FormulaEdit
{
    /// <summary>
    /// Dialog listing the parameters of each program with a box for its custom value (empty
    /// means the default). OK stores the values in the programs and in their formula files.
    /// </summary>
    public class ParamsSetPage : Window
    {
        private readonly List<ProgramModel> _programModels;
        private readonly Dictionary<CustomParamModel, TextBox> _boxes = new Dictionary<CustomParamModel, TextBox>();

        public ParamsSetPage(List<ProgramModel> programModels)
        {
            _programModels = programModels;
            Title = string.Empty;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;
            // Keeps the window from being made its own owner, which WPF rejects with an exception.
            if (Application.Current != null && Application.Current.MainWindow != this)
            {
                Owner = Application.Current.MainWindow;
            }

            var root = new StackPanel { Margin = new Thickness(10) };
            foreach (ProgramModel program in programModels)
            {
                root.Children.Add(new TextBlock { Text = program.Name, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 6, 0, 2) });
                foreach (KeyValuePair<string, CustomParamModel> param in program.CustomParams)
                {
                    var row = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(8, 2, 0, 2) };
                    string defaultValue;
                    // A parameter without a default leaves defaultValue null, which shows as a
                    // bare "()" label.
                    program.DefaultParams.TryGetValue(param.Key, out defaultValue);
                    row.Children.Add(new TextBlock { Text = param.Key, Width = 80, VerticalAlignment = VerticalAlignment.Center });
                    // An empty custom value shows its default: with custom "" and default "5" the
                    // box starts at 5, and OK then stores "5" as the custom value.
                    var box = new TextBox { Text = string.IsNullOrEmpty(param.Value.Value) ? defaultValue : param.Value.Value, Width = 80 };
                    // Keyed by model instance, so an instance listed twice keeps only its last
                    // box.
                    _boxes[param.Value] = box;
                    row.Children.Add(box);
                    row.Children.Add(new TextBlock { Text = "(" + defaultValue + ")", Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center });
                    root.Children.Add(row);
                }
            }

            var okButton = new Button { Content = LanguageManager.FindResource(LanguageConst.DrawingTool_Edit_OK), IsDefault = true, MinWidth = 70, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };
            okButton.Click += OkButton_Click;
            root.Children.Add(okButton);
            Content = root;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (KeyValuePair<CustomParamModel, TextBox> pair in _boxes)
            {
                // Trim turns a blank box into an empty string, the value that stands for the
                // default.
                pair.Key.Value = pair.Value.Text.Trim();
            }
            IDataService service = new DataService();
            service.SaveFormulaParams(_programModels);
            // Setting DialogResult closes the window, and it works only when the dialog was opened
            // with ShowDialog.
            DialogResult = true;
        }
    }
}

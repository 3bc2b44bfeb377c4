/*
 * Shows a message box for a numeric return code, using the localized text stored under the code's
 * string form. A known code shows its text, then a new line with the code label and the number. An
 * unknown code shows only a new line, the unknown-code label and the number. The overload without
 * an owner uses the application's main window.
 */
using System;
using System.Windows;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    public class ErrorManager
    {
        public static void ShowReturnError(int returnCode, string caption,
                                           bool isLogin = false)
        {
            ShowReturnError(Application.Current.MainWindow, returnCode, caption, isLogin);
        }

        public static void ShowReturnError(Window owner, int returnCode, string caption,
                                           bool isLogin = false)
        {
            string message = ErrorResources.ResourceManager.GetString(returnCode.ToString());
            if (string.IsNullOrWhiteSpace(message))
            {
                message = Environment.NewLine + Zalrilia_Resource.Infrastructure_UnknowErrorCode + returnCode;
            }
            else
            {
                message += Environment.NewLine + Zalrilia_Resource.Infrastructure_ErrorCode + returnCode;
            }
            MessageBoxHelper.ShowInfo(owner, message, caption, isLogin);
        }

    }
}

/*
 * Shows a standard Windows open-file dialog and returns the chosen path, or an empty string when
 * the user cancels or closes it.
 */
using Microsoft.Win32;

namespace AE.UI
{
    public static class OpenFileDialogHelper
    {
        public static string ShowOpenFileDialog()
        {
            string result = string.Empty;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = ".txt";
            dialog.Filter = "All Files (*.*)|*.*|All Word Documents Files (*.docx;.doc)|*.docx;*.doc|Excel Documents (*.xlsx;*.xls)|*.xlsx;*.xls|PDF Files (*.pdf)|*.pdf";
            // ShowDialog returns a nullable bool, and only true means a file was chosen.
            if (dialog.ShowDialog() == true)
            {
                result = dialog.FileName;               
            }
            return result;
        }
    }
}

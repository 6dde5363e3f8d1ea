// Stand-in for the Ookii.Dialogs library (not served by any package registry here): only the
// members PUAD GUI calls, handing on to the plain System.Windows.Forms.OpenFileDialog.
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public class VistaOpenFileDialog
    {
        public string Filter { get; set; }

        public string Title { get; set; }

        public string FileName { get; set; }

        public DialogResult ShowDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Filter;
                dialog.Title = Title;
                dialog.FileName = FileName;
                DialogResult result = dialog.ShowDialog();
                FileName = dialog.FileName;
                return result;
            }
        }
    }
}

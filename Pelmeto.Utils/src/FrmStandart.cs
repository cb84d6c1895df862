/*
 * Builds a fixed-size dialog, centred on its parent, whose OK and Cancel buttons also answer Enter
 * and Escape.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Base of the program's dialogs: an OK and a Cancel button, which close the dialog with
    /// their DialogResult.
    /// </summary>
    public class FrmStandart : Form
    {
        protected Button btnOk;
        protected Button btnCancel;

        public FrmStandart()
        {
            btnOk = new Button();
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Size = new Size(75, 23);
            // A button's DialogResult closes a modal dialog and becomes ShowDialog's return value,
            // so no click handlers are needed.
            btnOk.DialogResult = DialogResult.OK;
            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Anuluj";
            btnCancel.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // Enter presses btnOk and Escape presses btnCancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            // CenterParent takes effect when the dialog is shown with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

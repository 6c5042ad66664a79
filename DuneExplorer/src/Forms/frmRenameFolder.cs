/*
 * Holds the rename dialog, prefilled with the current name, and the helper that gives the small
 * dialogs OK and Cancel buttons and a fixed size.
 */
namespace Dune_Explorer.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the new name of a folder.
    /// </summary>
    public class frmRenameFolder : Form
    {
        private readonly TextBox tbxFolderName = new TextBox { Location = new Point(12, 12), Width = 360 };

        public frmRenameFolder(string currentName)
        {
            Text = Messages.ResourceManager.GetString("txtRename");
            tbxFolderName.Text = currentName;
            Controls.Add(tbxFolderName);
            DialogButtons.Add(this, 45);
        }

        public string FolderName
        {
            // There is no setter. The text comes back as typed, not trimmed or checked for
            // characters a folder name cannot hold.
            get { return tbxFolderName.Text; }
        }
    }

    /// <summary>
    /// OK and Cancel for the small dialogs, placed below their fields.
    /// </summary>
    internal static class DialogButtons
    {
        /// <summary>
        /// top is the y of both buttons, and the client area is 384 wide and top + 35 high; for
        /// example, 45 gives 80.
        /// </summary>
        public static void Add(Form form, int top)
        {
            // With the default button width of 75, Cancel ends at x 372, leaving a 12-pixel margin
            // on the right.
            var btnOK = new Button { Text = Messages.ResourceManager.GetString("txtOK"), DialogResult = DialogResult.OK, Location = new Point(216, top) };
            var btnCancel = new Button { Text = Messages.ResourceManager.GetString("txtCancel"), DialogResult = DialogResult.Cancel, Location = new Point(297, top) };
            form.Controls.Add(btnOK);
            form.Controls.Add(btnCancel);
            // Enter presses OK and Escape presses Cancel, and the buttons' DialogResult closes a
            // modal dialog with that result.
            form.AcceptButton = btnOK;
            form.CancelButton = btnCancel;
            form.ClientSize = new Size(384, top + 35);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
        }
    }
}

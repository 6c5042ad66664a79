/*
 * Provides a fixed-size dialog with language and format boxes. The caller may fill them through
 * AudioLanguage and AudioFormat before showing it and reads them back after OK.
 */
namespace Dune_Explorer.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Adds or edits one audio track of the synopsis.
    /// </summary>
    public class frmNewAudio : Form
    {
        private readonly TextBox tbxLanguage = new TextBox { Location = new Point(120, 12), Width = 252 };
        private readonly TextBox tbxFormat = new TextBox { Location = new Point(120, 42), Width = 252 };

        public frmNewAudio()
        {
            Text = Messages.ResourceManager.GetString("txtAudio");
            Controls.Add(new Label { Text = Messages.ResourceManager.GetString("txtLanguage"), Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = Messages.ResourceManager.GetString("txtFormat"), Location = new Point(12, 45), AutoSize = true });
            Controls.Add(tbxLanguage);
            Controls.Add(tbxFormat);
            // The buttons at y 75 sit below the second box at y 42, and the client area becomes 75
            // + 35 = 110 pixels high.
            DialogButtons.Add(this, 75);
        }

        /// <summary>
        /// The box is read and written directly, so the value is exactly what was typed, possibly
        /// empty, with no trimming or checks.
        /// </summary>
        public string AudioLanguage
        {
            get { return tbxLanguage.Text; }
            set { tbxLanguage.Text = value; }
        }

        public string AudioFormat
        {
            get { return tbxFormat.Text; }
            set { tbxFormat.Text = value; }
        }
    }
}

/*
 * Provides a fixed-size dialog with one box for a subtitle language, read and written through
 * SubtitleLanguage.
 */
namespace Dune_Explorer.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Adds or edits one subtitle language of the synopsis.
    /// </summary>
    public class frmNewSubtitle : Form
    {
        private readonly TextBox tbxLanguage = new TextBox { Location = new Point(120, 12), Width = 252 };

        public frmNewSubtitle()
        {
            Text = Messages.ResourceManager.GetString("txtSubtitle");
            Controls.Add(new Label { Text = Messages.ResourceManager.GetString("txtLanguage"), Location = new Point(12, 15), AutoSize = true });
            Controls.Add(tbxLanguage);
            // With one row of fields the buttons sit at y 45, which gives a client height of 80.
            DialogButtons.Add(this, 45);
        }

        public string SubtitleLanguage
        {
            get { return tbxLanguage.Text; }
            set { tbxLanguage.Text = value; }
        }
    }
}

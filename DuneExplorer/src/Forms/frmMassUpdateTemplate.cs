/*
 * Lets the user pick an icon template, a synopsis template and what to redraw for a folder path.
 * The lists are filled from the templates given and preselect the user's defaults. Clicking OK
 * copies the choices into public fields, which the caller reads after the dialog closes.
 */
namespace Dune_Explorer.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Dune_Explorer.Class;
    using Dune_Explorer.Properties;

    /// <summary>
    /// Chooses the templates, and which pictures, to draw again for every folder under a path.
    /// </summary>
    public class frmMassUpdateTemplate : Form
    {
        /// <summary>
        /// DropDownList limits the choice to the listed template names.
        /// </summary>
        private readonly ComboBox cboIcon = new ComboBox { Location = new Point(120, 42), Width = 252, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboSynopsis = new ComboBox { Location = new Point(120, 72), Width = 252, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly RadioButton rbtnIcon = new RadioButton { Text = Messages.ResourceManager.GetString("txtIcon"), Location = new Point(12, 105), AutoSize = true };
        private readonly RadioButton rbtnSynopsis = new RadioButton { Text = Messages.ResourceManager.GetString("txtSynopsis"), Location = new Point(120, 105), AutoSize = true };
        /// <summary>
        /// Both is checked by default, so with no change the icon and the synopsis are both
        /// redrawn.
        /// </summary>
        private readonly RadioButton rbtnBoth = new RadioButton { Text = Messages.ResourceManager.GetString("txtBoth"), Location = new Point(240, 105), AutoSize = true, Checked = true };

        /// <summary>
        /// These fields are set only by OK, so after Cancel they keep their defaults (null for the
        /// names).
        /// </summary>
        public string selectedIconTemplate;
        public string selectedSynopsisTemplate;
        public FrmMain.TemplateMassUpdateType updateType;

        public frmMassUpdateTemplate(string path, IconTemplate tplIcon, TemplateSynopsis tplSynopsis)
        {
            Text = Messages.ResourceManager.GetString("txtTemplateMassUpdate");
            Controls.Add(new Label { Text = path, Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = Messages.ResourceManager.GetString("txtIcon"), Location = new Point(12, 45), AutoSize = true });
            Controls.Add(new Label { Text = Messages.ResourceManager.GetString("txtSynopsis"), Location = new Point(12, 75), AutoSize = true });
            Controls.AddRange(new Control[] { cboIcon, cboSynopsis, rbtnIcon, rbtnSynopsis, rbtnBoth });

            // "None" comes first in the icon list only; the synopsis list offers no such entry.
            cboIcon.Items.Add("None");
            if (tplIcon != null)
                foreach (var icon in tplIcon.Icons)
                    cboIcon.Items.Add(icon.Name);
            // A default name that is not in the list leaves nothing selected, and OK then stores
            // null.
            cboIcon.SelectedItem = Settings.Default.UserDefaultIconTemplate;

            if (tplSynopsis != null)
                foreach (var syno in tplSynopsis.Synopsis)
                    cboSynopsis.Items.Add(syno.Name);
            cboSynopsis.SelectedItem = Settings.Default.UserDefaultSynopsisTemplate;

            // The buttons sit at y 135, below the radio buttons. Add sets AcceptButton to the OK
            // button, so the cast holds.
            DialogButtons.Add(this, 135);
            ((Button)AcceptButton).Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            selectedIconTemplate = (string)cboIcon.SelectedItem;
            selectedSynopsisTemplate = (string)cboSynopsis.SelectedItem;
            // The checks go in order: Icon, then Synopsis, otherwise Both.
            updateType = rbtnIcon.Checked ? FrmMain.TemplateMassUpdateType.Icon
                       : rbtnSynopsis.Checked ? FrmMain.TemplateMassUpdateType.Synopsis
                       : FrmMain.TemplateMassUpdateType.Both;
        }
    }
}

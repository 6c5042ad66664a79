/*
 * Shows the persisted user settings in a modal dialog and writes them back only when OK is
 * clicked. The constructor reloads the settings, builds one provider row per name passed in and
 * checks those saved earlier. It then sets the radio buttons and checkboxes, and fills the
 * search-language list from the main window's language menu. btnOk_Click rebuilds the saved
 * collections from the controls, saves, and closes with OK, while Cancel changes no setting. The
 * enabled state of the ignore-text-part controls is kept in step by UpdateIgnoreTextPartControls
 * and the small event handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dune_Explorer.Class;
using Dune_Explorer.Properties;

namespace Dune_Explorer.Forms
{
    public partial class frmParameters : Form
    {
        #region Members
        /// <summary>
        /// Provider names given by the caller; FillListView turns each into a row through
        /// MovieProviderFactory.
        /// </summary>
        private readonly List<string> _cstrProviders;
        #endregion

        #region Constructor
        public frmParameters(List<string> cstrProv)
        {
            InitializeComponent();
            // Reload drops any unsaved in-memory changes, so the controls show the last saved
            // values.
            Settings.Default.Reload();
            _cstrProviders = cstrProv;
            // Must run before the check loop below, which walks the rows this creates.
            FillListView();
            // check the right values
            for (int i = 0; i < lstUserProviders.Items.Count; i++)
            {
                // The match is on SubItems[0], the provider's Name, which is also what btnOk_Click
                // saves, not the key passed in _cstrProviders.
                foreach (string strProvider in Settings.Default.UserProviders)
                {
                    // A row is checked when a saved provider entry is its name.
                    if (strProvider == lstUserProviders.Items[i].SubItems[0].Text)
                        lstUserProviders.Items[i].Checked = true;
                }
            }
            // An unknown stored format leaves all four buttons unchecked; btnOk_Click then matches
            // no branch and keeps the stored value.
            switch (Settings.Default.UserImageFormat)
            {
                case "aai":
                    rbtnImageAAI.Checked = true;
                    break;
                case "bmp":
                    rbtnImageBMP.Checked = true;
                    break;
                case "png":
                    rbtnImagePNG.Checked = true;
                    break;
                case "jpg":
                    rbtnImageJPG.Checked = true;
                    break;
            }
            switch (Settings.Default.UserIconFormat)
            {
                case "aai":
                    rbtnIconAAI.Checked = true;
                    break;
                case "bmp":
                    rbtnIconBMP.Checked = true;
                    break;
                case "png":
                    rbtnIconPNG.Checked = true;
                    break;
                case "jpg":
                    rbtnIconJPG.Checked = true;
                    break;
            }
            // Only 200 and 300 map to a button; any other size leaves both unchecked and is kept
            // unchanged on OK.
            switch (Settings.Default.UserDefautIconSize)
            {
                case 200:
                    rbtn200.Checked = true;
                    break;
                case 300:
                    rbtn300.Checked = true;
                    break;
            }
            chkAutoLaunch.Checked = Settings.Default.UserAutoLaunch;
            chkSaveSynoInfo.Checked = Settings.Default.UserSaveSynoInfo;
            chkIgnoreParenthesis.Checked = Settings.Default.UserIgnoreParenthesis;
            chkHideDuneInterface.Checked = Settings.Default.UserHideDuneInterface;
            chkShowCaptions.Checked = Settings.Default.UserShowCaptions;
            // The designer limits the track bar to 0..100, and setting Value outside that range
            // throws ArgumentOutOfRangeException.
            trackBarImageQuality.Value = (int)Settings.Default.JpgImageQuality;
            chkIgnoreDots.Checked = Settings.Default.IgnoreDotsInSearch;
            chkIgnoreTextParts.Checked = Settings.Default.RemoveInvalidSearchTextParts;
            foreach (string ignoreTextPart in Settings.Default.InvalidSearchTextParts)
            {
                lstIgnoreTextParts.Items.Add(ignoreTextPart);
            }
            // Needs an open FrmMain; First throws InvalidOperationException when there is none.
            FrmMain  mainForm = Application.OpenForms.OfType<FrmMain>().First();
            // Each top-level menu item must be a ToolStripMenuItem for the cast, and each language
            // entry needs a Tag, which becomes the stored language code.
            ToolStripMenuItem language = mainForm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(item => item.Name == "languageToolStripMenuItem");
            foreach (ToolStripItem languageItem in language.DropDownItems)
            {
                cbxSearchLanguage.Items.Add(new LanguageBoxItem { Text = languageItem.Text, Language = languageItem.Tag.ToString() });
            }
            chkSearchLanguage.Checked = Settings.Default.UseSearchLanguage;
            // Must follow the fill loop; First throws if the saved SearchLanguage matches no menu
            // Tag.
            cbxSearchLanguage.SelectedItem = cbxSearchLanguage.Items.Cast<LanguageBoxItem>().First(item => item.Language == Settings.Default.SearchLanguage);
            // Runs last so the enabled states reflect the loaded checkboxes and list contents.
            UpdateIgnoreTextPartControls();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Names the factory returns null for get no row; columns are Name, Language, then an "X"
        /// for cover, plot and background support.
        /// </summary>
        private void FillListView()
        {
            foreach (string strProvider in _cstrProviders)
            {
                var iProvider = MovieProviderFactory.Create(strProvider);
                if (iProvider != null)
                {
                    ListViewItem item = new ListViewItem(iProvider.Name);
                    item.SubItems.Add(iProvider.Language);
                    item.SubItems.Add((iProvider.SupportsCover) ? "X" : "");
                    item.SubItems.Add((iProvider.SupportsPlot) ? "X" : "");
                    item.SubItems.Add((iProvider.SupportsBackground) ? "X" : "");
                    lstUserProviders.Items.Add(item);

                }
            }
        }
        #endregion

        #region Events

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Cleared first so providers unchecked in the dialog are dropped rather than left in
            // the saved list.
            Settings.Default.UserProviders.Clear();

            foreach (ListViewItem item in lstUserProviders.Items)
            {
                if (item.Checked)
                {
                    Settings.Default.UserProviders.Add(item.SubItems[0].Text);
                }
            }

            // Buttons in one group exclude each other, so at most one branch applies; with none
            // checked the old value stays.
            if (rbtnImageAAI.Checked)
                Settings.Default.UserImageFormat = "aai";
            else if (rbtnImageBMP.Checked)
                Settings.Default.UserImageFormat = "bmp";
            else if (rbtnImageJPG.Checked)
                Settings.Default.UserImageFormat = "jpg";
            else if (rbtnImagePNG.Checked)
                Settings.Default.UserImageFormat = "png";
            if (rbtnIconAAI.Checked)
                Settings.Default.UserIconFormat = "aai";
            else if (rbtnIconBMP.Checked)
                Settings.Default.UserIconFormat = "bmp";
            else if (rbtnIconJPG.Checked)
                Settings.Default.UserIconFormat = "jpg";
            else if (rbtnIconPNG.Checked)
                Settings.Default.UserIconFormat = "png";
            if (rbtn200.Checked)
                Settings.Default.UserDefautIconSize = 200;
            else if (rbtn300.Checked)
                Settings.Default.UserDefautIconSize = 300;
            Settings.Default.UserAutoLaunch = chkAutoLaunch.Checked;
            Settings.Default.UserSaveSynoInfo = chkSaveSynoInfo.Checked;
            Settings.Default.UserIgnoreParenthesis = chkIgnoreParenthesis.Checked;
            Settings.Default.UserHideDuneInterface = chkHideDuneInterface.Checked;
            Settings.Default.UserShowCaptions = chkShowCaptions.Checked;
            Settings.Default.JpgImageQuality = trackBarImageQuality.Value;
            Settings.Default.IgnoreDotsInSearch = chkIgnoreDots.Checked;
            Settings.Default.RemoveInvalidSearchTextParts = chkIgnoreTextParts.Checked;
            Settings.Default.InvalidSearchTextParts.Clear();
            foreach (var ignoreTextPart in lstIgnoreTextParts.Items)
            {
                Settings.Default.InvalidSearchTextParts.Add(ignoreTextPart.ToString());
            }
            Settings.Default.UseSearchLanguage = chkSearchLanguage.Checked;
            // The cast relies on the constructor having selected an item.
            Settings.Default.SearchLanguage = ((LanguageBoxItem)cbxSearchLanguage.SelectedItem).Language;
            // All values above are set in memory first, and this single call persists them.
            Settings.Default.Save();

            // On a form shown with ShowDialog, setting DialogResult closes it and returns this
            // value.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void chkIgnoreTextParts_CheckedChanged(object sender, EventArgs e)
        {
            UpdateIgnoreTextPartControls();
        }

        private void chkSearchLanguage_CheckedChanged(object sender, EventArgs e)
        {
            cbxSearchLanguage.Enabled = chkSearchLanguage.Checked;
        }

        private void btnAddIgnoreTextPart_Click(object sender, EventArgs e)
        {
            // New text goes to the top; the add button is disabled because the text is now in the
            // list and is re-enabled only when the text box changes.
            lstIgnoreTextParts.Items.Insert(0, tbxNewIgnoreTextPart.Text);
            btnAddIgnoreTextPart.Enabled = false;
        }

        private void btnRemoveIgnoreTextPart_Click(object sender, EventArgs e)
        {
            // Removing from the highest index down keeps the remaining indices valid: with 1 and 3
            // selected, 3 goes first, then 1.
            var indices = lstIgnoreTextParts.SelectedIndices.Cast<int>().OrderByDescending(i => i);
            foreach (int index in indices)
            {
                lstIgnoreTextParts.Items.RemoveAt(index);
            }
        }

        private void lstIgnoreTextParts_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemoveIgnoreTextPart.Enabled = lstIgnoreTextParts.SelectedItems.Count > 0;
        }

        private void tbxNewIgnoreTextPart_TextChanged(object sender, EventArgs e)
        {
            // Empty text or text already in the list disables adding; the comparison is exact and
            // case-sensitive.
            btnAddIgnoreTextPart.Enabled = tbxNewIgnoreTextPart.Text.Length > 0 && 
                !lstIgnoreTextParts.Items.Contains(tbxNewIgnoreTextPart.Text);
        }
        #endregion

        /// <summary>
        /// Each enabled state is derived from the checkboxes, the current selection and the text
        /// box, so it can be called at any time.
        /// </summary>
        private void UpdateIgnoreTextPartControls()
        {
            lstIgnoreTextParts.Enabled = chkIgnoreTextParts.Checked;
            tbxNewIgnoreTextPart.Enabled = lstIgnoreTextParts.Enabled;
            btnRemoveIgnoreTextPart.Enabled = lstIgnoreTextParts.Enabled && lstIgnoreTextParts.SelectedItems.Count > 0;
            btnAddIgnoreTextPart.Enabled = tbxNewIgnoreTextPart.Enabled && 
                tbxNewIgnoreTextPart.Text.Length > 0 && !lstIgnoreTextParts.Items.Contains(tbxNewIgnoreTextPart.Text);
            cbxSearchLanguage.Enabled = chkSearchLanguage.Checked;
        }

        /// <summary>
        /// Combo entry pairing the menu's display text with its Tag language code; ToString
        /// supplies the text the combo shows.
        /// </summary>
        private class LanguageBoxItem
        {
            public string Text;
            public string Language;

            public override string ToString()
            {
                return Text;
            }
        }
    }
}

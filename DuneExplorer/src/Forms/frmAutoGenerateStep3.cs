/*
 * A wizard page that collects the choices for automatic generation: icon and synopsis templates,
 * image and icon file formats, icon size and several option checkboxes. Each time the page is
 * shown, ShowStep fills the two template lists once from the frmAutoGenerateStep1 page and
 * restores the controls from Properties.Settings.Default. When the wizard leaves the page,
 * ValidateStep requires both templates and asks for confirmation. Only after that does it write
 * the control states back to the settings and save them. A cancel keeps the page open. Read-only
 * properties expose the current control states.
 */
#region

using System;

#endregion

namespace Dune_Explorer.Forms
{
	using System.Resources;
	using System.Reflection;
	using Dune_Explorer.Class;

	public partial class frmAutoGenerateStep3 : TSWizards.BaseStep
	{
		/// <summary>
		/// Source of the titles and texts of the message boxes shown by ValidateStep.
		/// </summary>
		readonly ResourceManager resx;
		public frmAutoGenerateStep3()
		{
			InitializeComponent();
			resx = new ResourceManager("Dune_Explorer.Forms.Messages", Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Throws NullReferenceException while no item is selected; ValidateStep refuses to leave
		/// the page in that state.
		/// </summary>
		public string TemplateIcon 
		{
			get { return cboTemplateIcon.SelectedItem.ToString(); }
		}
		public string TemplateSynopsis 
		{
			get { return cboTemplateSynopsis.SelectedItem.ToString(); }
		}

		public bool IsIcon300
		{
			get { return rbtn300.Checked; }
		}

		/// <summary>
		/// Checks in a fixed order and falls back to "bmp". The image radio buttons share one group
		/// box, so at most one is checked: PNG checked gives "png", and none checked gives "bmp".
		/// </summary>
		public string Imageformat
		{
			get
			{
				if (rbtnImageAAI.Checked) return "aai";
				if (rbtnImagePNG.Checked) return "png";
				if (rbtnImageJPG.Checked) return "jpg";
				return "bmp";
			}
		}

		/// <summary>
		/// Same rule for the icon buttons, which sit in their own group box, so the icon format is
		/// chosen independently of the image format.
		/// </summary>
		public string Iconformat
		{
			get
			{
				if (rbtnIconAAI.Checked) return "aai";
				if (rbtnIconPNG.Checked) return "png";
				if (rbtnIconJPG.Checked) return "jpg";
				return "bmp";
			}
		}

		public bool AutoLaunchMovie
		{
			get { return chkAutoLaunch.Checked; }
		}

		public bool SaveSynopsisInfo
		{
			get { return chkSaveSynoInfo.Checked; }
		}

		public bool IgnoreParenthesis
		{
			get { return chkIgnoreParenthesis.Checked; }
		}

		void frmAutoGenerateStep3_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Checked first so that the SelectedItem.ToString calls further down never meet null.
			if ((cboTemplateIcon.SelectedItem == null) || (cboTemplateSynopsis.SelectedItem == null))
			{
				System.Windows.Forms.MessageBox.Show(
					resx.GetString("msgErrorAutoValuesMandatory"),
					resx.GetString("msgError"),
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Warning);
				// Setting Cancel keeps the wizard on this page, and nothing is saved.
				e.Cancel = true;
				return;
			}
            
			// Any answer but Yes cancels, so the settings are written only after the user
			// confirms.
			if (System.Windows.Forms.MessageBox.Show(
                resx.GetString("msgQuestBeginGeneration"),
				resx.GetString("msgQuestion"),
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
				e.Cancel = true;
				return;
			}
			
			Properties.Settings.Default.UserDefaultIconTemplate = cboTemplateIcon.SelectedItem.ToString();
			Properties.Settings.Default.UserDefaultSynopsisTemplate = cboTemplateSynopsis.SelectedItem.ToString();
			// The icon size is stored as a number: 300 when rbtn300 is checked, otherwise 200.
			Properties.Settings.Default.UserDefautIconSize = rbtn300.Checked ? 300 : 200;
            
			Properties.Settings.Default.UserHideDuneInterface = chkHideDuneInterface.Checked;
			Properties.Settings.Default.UserIgnoreParenthesis = chkIgnoreParenthesis.Checked;
			Properties.Settings.Default.UserSaveSynoInfo = chkSaveSynoInfo.Checked;
			Properties.Settings.Default.UserAutoLaunch = chkAutoLaunch.Checked;
            Properties.Settings.Default.UserShowCaptions = chkShowCaptions.Checked;
            
			// At most one button per group is checked, so at most one assignment per setting runs.
			// With none checked, the setting keeps its previous value.
			if (rbtnImageAAI.Checked) Properties.Settings.Default.UserImageFormat = "aai";
			if (rbtnImageBMP.Checked) Properties.Settings.Default.UserImageFormat = "bmp";
			if (rbtnImageJPG.Checked) Properties.Settings.Default.UserImageFormat = "jpg";
			if (rbtnImagePNG.Checked) Properties.Settings.Default.UserImageFormat = "png";
			if (rbtnIconAAI.Checked) Properties.Settings.Default.UserIconFormat = "aai";
			if (rbtnIconBMP.Checked) Properties.Settings.Default.UserIconFormat = "bmp";
			if (rbtnIconJPG.Checked) Properties.Settings.Default.UserIconFormat = "jpg";
			if (rbtnIconPNG.Checked) Properties.Settings.Default.UserIconFormat = "png";

			// Persists the user settings so the next ShowStep restores these choices.
			Properties.Settings.Default.Save();
			
        
		}

		void frmAutoGenerateStep3_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			// The template lists come from step 1; if that step is missing or of another type, step1
			// is null and filling the lists throws.
			var step1 = Wizard.GetStep("frmAutoGenerateStep1") as frmAutoGenerateStep1;

			// ReSharper disable PossibleNullReferenceException
			if (cboTemplateIcon.Items.Count <= 0)
			{
				// Filled only while empty, so showing the page again adds no duplicates; each
				// template's Name becomes a list item.
				foreach (DuneIcon ico in step1.TemplateIcon.Icons)
					cboTemplateIcon.Items.Add(ico.Name);
			}

			// Selects by value, so it matches only when the saved name equals one of the names
			// just added.
			cboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;

			if (cboTemplateSynopsis.Items.Count <= 0)
			{
				foreach (DuneSyno syno in step1.TemplateSynopsis.Synopsis)
					cboTemplateSynopsis.Items.Add(syno.Name);
			}

			cboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
			// A stored value other than these four leaves the buttons as they are: BMP from the
			// designer on the first show.
			switch (Properties.Settings.Default.UserImageFormat)
			{
							case "aai":
								rbtnImageAAI.Checked = true;
								rbtnImageBMP.Checked = false;
								rbtnImageJPG.Checked = false;
								rbtnImagePNG.Checked = false;
								break;
							case "bmp":
								rbtnImageAAI.Checked = false;
								rbtnImageBMP.Checked = true;
								rbtnImageJPG.Checked = false;
								rbtnImagePNG.Checked = false;
								break;
							case "jpg":
								rbtnImageAAI.Checked = false;
								rbtnImageBMP.Checked = false;
								rbtnImageJPG.Checked = true;
								rbtnImagePNG.Checked = false;
								break;
							case "png":
								rbtnImageAAI.Checked = false;
								rbtnImageBMP.Checked = false;
								rbtnImageJPG.Checked = false;
								rbtnImagePNG.Checked = true;
								break;
			}

			switch (Properties.Settings.Default.UserIconFormat)
			{
				case "aai":
					rbtnIconAAI.Checked = true;
					rbtnIconBMP.Checked = false;
					rbtnIconJPG.Checked = false;
					rbtnIconPNG.Checked = false;
					break;
				case "bmp":
					rbtnIconAAI.Checked = false;
					rbtnIconBMP.Checked = true;
					rbtnIconJPG.Checked = false;
					rbtnIconPNG.Checked = false;
					break;
				case "jpg":
					rbtnIconAAI.Checked = false;
					rbtnIconBMP.Checked = false;
					rbtnIconJPG.Checked = true;
					rbtnIconPNG.Checked = false;
					break;
				case "png":
					rbtnIconAAI.Checked = false;
					rbtnIconBMP.Checked = false;
					rbtnIconJPG.Checked = false;
					rbtnIconPNG.Checked = true;
					break;
			}

			chkAutoLaunch.Checked = Properties.Settings.Default.UserAutoLaunch;
			chkIgnoreParenthesis.Checked = Properties.Settings.Default.UserIgnoreParenthesis;
			chkHideDuneInterface.Checked = Properties.Settings.Default.UserHideDuneInterface;
			chkShowCaptions.Checked = Properties.Settings.Default.UserShowCaptions;
			chkSaveSynoInfo.Checked = Properties.Settings.Default.UserSaveSynoInfo;

			// Only 300 and 200 are handled; any other stored size leaves the current choice, which
			// is 300 on the first show.
			switch (Properties.Settings.Default.UserDefautIconSize)
			{
				case 300:
					rbtn300.Checked = true;
					rbtn200.Checked = false;
					break;
				case 200:
					rbtn300.Checked = false;
					rbtn200.Checked = true;
					break;
			}
		}
		/// <summary>
		/// Releases the designer's component container before the base step disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

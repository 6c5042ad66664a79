namespace Dune_Explorer.Forms
{
	partial class frmAutoGenerateStep3
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoGenerateStep3));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rbtnIconJPG = new System.Windows.Forms.RadioButton();
			this.rbtnIconPNG = new System.Windows.Forms.RadioButton();
			this.rbtnIconBMP = new System.Windows.Forms.RadioButton();
			this.rbtnIconAAI = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cboTemplateIcon = new System.Windows.Forms.ComboBox();
			this.grpboxUserIconFormat = new System.Windows.Forms.GroupBox();
			this.rbtn300 = new System.Windows.Forms.RadioButton();
			this.rbtn200 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboTemplateSynopsis = new System.Windows.Forms.ComboBox();
			this.grpboxUserImageFormat = new System.Windows.Forms.GroupBox();
			this.rbtnImageJPG = new System.Windows.Forms.RadioButton();
			this.rbtnImagePNG = new System.Windows.Forms.RadioButton();
			this.rbtnImageBMP = new System.Windows.Forms.RadioButton();
			this.rbtnImageAAI = new System.Windows.Forms.RadioButton();
			this.chkAutoLaunch = new System.Windows.Forms.CheckBox();
			this.chkSaveSynoInfo = new System.Windows.Forms.CheckBox();
			this.chkIgnoreParenthesis = new System.Windows.Forms.CheckBox();
			this.chkHideDuneInterface = new System.Windows.Forms.CheckBox();
			this.chkShowCaptions = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.grpboxUserIconFormat.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpboxUserImageFormat.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// Description
			// 
			resources.ApplyResources(this.Description, "Description");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cboTemplateIcon);
			this.groupBox1.Controls.Add(this.grpboxUserIconFormat);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.rbtnIconJPG);
			this.groupBox5.Controls.Add(this.rbtnIconPNG);
			this.groupBox5.Controls.Add(this.rbtnIconBMP);
			this.groupBox5.Controls.Add(this.rbtnIconAAI);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// rbtnIconJPG
			// 
			resources.ApplyResources(this.rbtnIconJPG, "rbtnIconJPG");
			this.rbtnIconJPG.Name = "rbtnIconJPG";
			this.rbtnIconJPG.TabStop = true;
			this.rbtnIconJPG.UseVisualStyleBackColor = true;
			// 
			// rbtnIconPNG
			// 
			resources.ApplyResources(this.rbtnIconPNG, "rbtnIconPNG");
			this.rbtnIconPNG.Name = "rbtnIconPNG";
			this.rbtnIconPNG.TabStop = true;
			this.rbtnIconPNG.UseVisualStyleBackColor = true;
			// 
			// rbtnIconBMP
			// 
			resources.ApplyResources(this.rbtnIconBMP, "rbtnIconBMP");
			this.rbtnIconBMP.Checked = true;
			this.rbtnIconBMP.Name = "rbtnIconBMP";
			this.rbtnIconBMP.TabStop = true;
			this.rbtnIconBMP.UseVisualStyleBackColor = true;
			// 
			// rbtnIconAAI
			// 
			resources.ApplyResources(this.rbtnIconAAI, "rbtnIconAAI");
			this.rbtnIconAAI.Name = "rbtnIconAAI";
			this.rbtnIconAAI.TabStop = true;
			this.rbtnIconAAI.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cboTemplateIcon
			// 
			this.cboTemplateIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTemplateIcon.FormattingEnabled = true;
			resources.ApplyResources(this.cboTemplateIcon, "cboTemplateIcon");
			this.cboTemplateIcon.Name = "cboTemplateIcon";
			// 
			// grpboxUserIconFormat
			// 
			this.grpboxUserIconFormat.Controls.Add(this.rbtn300);
			this.grpboxUserIconFormat.Controls.Add(this.rbtn200);
			resources.ApplyResources(this.grpboxUserIconFormat, "grpboxUserIconFormat");
			this.grpboxUserIconFormat.Name = "grpboxUserIconFormat";
			this.grpboxUserIconFormat.TabStop = false;
			// 
			// rbtn300
			// 
			resources.ApplyResources(this.rbtn300, "rbtn300");
			this.rbtn300.Checked = true;
			this.rbtn300.Name = "rbtn300";
			this.rbtn300.TabStop = true;
			this.rbtn300.UseVisualStyleBackColor = true;
			// 
			// rbtn200
			// 
			resources.ApplyResources(this.rbtn200, "rbtn200");
			this.rbtn200.Name = "rbtn200";
			this.rbtn200.TabStop = true;
			this.rbtn200.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.grpboxUserImageFormat);
			this.groupBox2.Controls.Add(this.cboTemplateSynopsis);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cboTemplateSynopsis
			// 
			this.cboTemplateSynopsis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTemplateSynopsis.FormattingEnabled = true;
			resources.ApplyResources(this.cboTemplateSynopsis, "cboTemplateSynopsis");
			this.cboTemplateSynopsis.Name = "cboTemplateSynopsis";
			// 
			// grpboxUserImageFormat
			// 
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImageJPG);
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImagePNG);
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImageBMP);
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImageAAI);
			resources.ApplyResources(this.grpboxUserImageFormat, "grpboxUserImageFormat");
			this.grpboxUserImageFormat.Name = "grpboxUserImageFormat";
			this.grpboxUserImageFormat.TabStop = false;
			// 
			// rbtnImageJPG
			// 
			resources.ApplyResources(this.rbtnImageJPG, "rbtnImageJPG");
			this.rbtnImageJPG.Name = "rbtnImageJPG";
			this.rbtnImageJPG.TabStop = true;
			this.rbtnImageJPG.UseVisualStyleBackColor = true;
			// 
			// rbtnImagePNG
			// 
			resources.ApplyResources(this.rbtnImagePNG, "rbtnImagePNG");
			this.rbtnImagePNG.Name = "rbtnImagePNG";
			this.rbtnImagePNG.TabStop = true;
			this.rbtnImagePNG.UseVisualStyleBackColor = true;
			// 
			// rbtnImageBMP
			// 
			resources.ApplyResources(this.rbtnImageBMP, "rbtnImageBMP");
			this.rbtnImageBMP.Checked = true;
			this.rbtnImageBMP.Name = "rbtnImageBMP";
			this.rbtnImageBMP.TabStop = true;
			this.rbtnImageBMP.UseVisualStyleBackColor = true;
			// 
			// rbtnImageAAI
			// 
			resources.ApplyResources(this.rbtnImageAAI, "rbtnImageAAI");
			this.rbtnImageAAI.Name = "rbtnImageAAI";
			this.rbtnImageAAI.TabStop = true;
			this.rbtnImageAAI.UseVisualStyleBackColor = true;
			// 
			// chkAutoLaunch
			// 
			resources.ApplyResources(this.chkAutoLaunch, "chkAutoLaunch");
			this.chkAutoLaunch.Checked = true;
			this.chkAutoLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoLaunch.Name = "chkAutoLaunch";
			this.chkAutoLaunch.UseVisualStyleBackColor = true;
			// 
			// chkSaveSynoInfo
			// 
			resources.ApplyResources(this.chkSaveSynoInfo, "chkSaveSynoInfo");
			this.chkSaveSynoInfo.Checked = true;
			this.chkSaveSynoInfo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSaveSynoInfo.Name = "chkSaveSynoInfo";
			this.chkSaveSynoInfo.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreParenthesis
			// 
			resources.ApplyResources(this.chkIgnoreParenthesis, "chkIgnoreParenthesis");
			this.chkIgnoreParenthesis.Checked = true;
			this.chkIgnoreParenthesis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreParenthesis.Name = "chkIgnoreParenthesis";
			this.chkIgnoreParenthesis.UseVisualStyleBackColor = true;
			// 
			// chkHideDuneInterface
			// 
			resources.ApplyResources(this.chkHideDuneInterface, "chkHideDuneInterface");
			this.chkHideDuneInterface.Name = "chkHideDuneInterface";
			this.chkHideDuneInterface.UseVisualStyleBackColor = true;
			// 
			// chkShowCaptions
			// 
			resources.ApplyResources(this.chkShowCaptions, "chkShowCaptions");
			this.chkShowCaptions.Name = "chkShowCaptions";
			this.chkShowCaptions.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chkShowCaptions);
			this.groupBox4.Controls.Add(this.chkHideDuneInterface);
			this.groupBox4.Controls.Add(this.chkIgnoreParenthesis);
			this.groupBox4.Controls.Add(this.chkSaveSynoInfo);
			this.groupBox4.Controls.Add(this.chkAutoLaunch);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// frmAutoGenerateStep3
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.Name = "frmAutoGenerateStep3";
			this.NextStep = "frmAutoGenerateStep4";
			this.PreviousStep = "frmAutoGenerateStep2";
			this.StepDescription = "";
			this.Tag = "";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.frmAutoGenerateStep3_ShowStep);
			this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmAutoGenerateStep3_ValidateStep);
			this.Controls.SetChildIndex(this.groupBox4, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.grpboxUserIconFormat.ResumeLayout(false);
			this.grpboxUserIconFormat.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpboxUserImageFormat.ResumeLayout(false);
			this.grpboxUserImageFormat.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox grpboxUserIconFormat;
		private System.Windows.Forms.RadioButton rbtn300;
		private System.Windows.Forms.RadioButton rbtn200;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboTemplateIcon;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboTemplateSynopsis;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton rbtnIconJPG;
		private System.Windows.Forms.RadioButton rbtnIconPNG;
		private System.Windows.Forms.RadioButton rbtnIconBMP;
		private System.Windows.Forms.RadioButton rbtnIconAAI;
		private System.Windows.Forms.GroupBox grpboxUserImageFormat;
		private System.Windows.Forms.RadioButton rbtnImageJPG;
		private System.Windows.Forms.RadioButton rbtnImagePNG;
		private System.Windows.Forms.RadioButton rbtnImageBMP;
		private System.Windows.Forms.RadioButton rbtnImageAAI;
		private System.Windows.Forms.CheckBox chkAutoLaunch;
		private System.Windows.Forms.CheckBox chkSaveSynoInfo;
		private System.Windows.Forms.CheckBox chkIgnoreParenthesis;
		private System.Windows.Forms.CheckBox chkHideDuneInterface;
		private System.Windows.Forms.CheckBox chkShowCaptions;
		private System.Windows.Forms.GroupBox groupBox4;
	}
}

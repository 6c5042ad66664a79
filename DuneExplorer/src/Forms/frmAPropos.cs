/*
 * Builds and shows an about dialog. InitializeComponent creates fixed-size labels and link labels
 * whose text and layout come from the form's resources. The constructor then titles the window
 * with the assembly's product name and version. Each link handler passes one fixed URL to
 * ShellTools.Open.
 */
namespace Dune_Explorer.Forms
{
    using System;
    using System.ComponentModel;
    using Dune_Explorer.Tools;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class frmAPropos : Form
    {
        private IContainer components;
        private LinkLabel lnkHDFrance;
        private LinkLabel lnkHCFR;
        private Label label3;
        private Label label2;
        private LinkLabel lnkTvixie;
        private Label label1;
        private Label lblTexte1;
        private Label label4;
        private LinkLabel lnkZIA;
        private Label label5;
        private LinkLabel lnkOSL;

        public frmAPropos()
        {
            // InitializeComponent must run first: it applies the "$this" resources, including any
            // stored title, which the line below then replaces.
            this.InitializeComponent();
            AssemblyProductAttribute attribute = (AssemblyProductAttribute) Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), true).FirstOrDefault();
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = string.Format("{0} {1}", attribute.Product, version);
        }

        private void lnkTvixie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passing a URL opens it in the default browser.
            ShellTools.Open("http://www.tvixie.com/");
        }

        private void lnkHCFR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellTools.Open("http://www.homecinema-fr.com/");
        }

        private void lnkHDFrance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellTools.Open("http://forum.hdfrance.fr/");
        }

        private void lnkZIA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellTools.Open("http://dune-explorer.example/");
        }

        /// <summary>
        /// Wired to Click, not LinkClicked, so a click anywhere on the label opens the page.
        /// </summary>
        private void lnkOSL_Click(object sender, EventArgs e)
        {
            ShellTools.Open("http://opensource.org/licenses/OSL-3.0");
        }

        protected override void Dispose(bool disposing)
        {
            // The null check matters because InitializeComponent never assigns components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAPropos));
            this.lnkHDFrance = new LinkLabel();
            this.lnkHCFR = new LinkLabel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.lnkTvixie = new LinkLabel();
            this.label1 = new Label();
            this.lblTexte1 = new Label();
            this.label4 = new Label();
            this.lnkZIA = new LinkLabel();
            this.label5 = new Label();
            this.lnkOSL = new LinkLabel();
            this.SuspendLayout();
            resources.ApplyResources(this.lnkHDFrance, "lnkHDFrance");
            this.lnkHDFrance.Name = "lnkHDFrance";
            this.lnkHDFrance.TabStop = true;
            this.lnkHDFrance.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkHDFrance_LinkClicked);
            resources.ApplyResources(this.lnkHCFR, "lnkHCFR");
            this.lnkHCFR.Name = "lnkHCFR";
            this.lnkHCFR.TabStop = true;
            this.lnkHCFR.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkHCFR_LinkClicked);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.lnkTvixie, "lnkTvixie");
            this.lnkTvixie.Name = "lnkTvixie";
            this.lnkTvixie.TabStop = true;
            this.lnkTvixie.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkTvixie_LinkClicked);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.lblTexte1.AutoEllipsis = true;
            resources.ApplyResources(this.lblTexte1, "lblTexte1");
            this.lblTexte1.Name = "lblTexte1";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.lnkZIA, "lnkZIA");
            this.lnkZIA.Name = "lnkZIA";
            this.lnkZIA.TabStop = true;
            this.lnkZIA.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkZIA_LinkClicked);
            this.label5.AutoEllipsis = true;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.lnkOSL, "lnkOSL");
            this.lnkOSL.Name = "lnkOSL";
            this.lnkOSL.TabStop = true;
            this.lnkOSL.Click += new EventHandler(this.lnkOSL_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lnkOSL);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lnkZIA);
            this.Controls.Add(this.lnkHDFrance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lnkHCFR);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lnkTvixie);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTexte1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAPropos";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

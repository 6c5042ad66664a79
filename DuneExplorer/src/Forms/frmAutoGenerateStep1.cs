/*
 * Defines the wizard's first page, whose texts and layout come from its resources. Its properties
 * are filled in by whoever creates it, and Next leads to step 2.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dune_Explorer.Class;
using TSWizards;

namespace Dune_Explorer.Forms
{
    /// <summary>
    /// First step of the wizard: it tells what the wizard does and holds what the main window
    /// hands on, which steps 2 to 4 read.
    /// </summary>
    public class frmAutoGenerateStep1 : BaseStep
    {
        public frmAutoGenerateStep1()
        {
            InitializeComponent();
        }

        public string RootFolder { get; set; }

        public List<string> Providers { get; set; }

        public IconTemplate TemplateIcon { get; set; }

        public TemplateSynopsis TemplateSynopsis { get; set; }

        public ImageList ImageListTreeview { get; set; }

        private Label label1;

        /// <summary>
        /// SetChildIndex brings label1 and then Description to the front, so Description ends on
        /// top of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmAutoGenerateStep1));
            this.label1 = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.Description, "Description");
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "frmAutoGenerateStep1";
            this.NextStep = "frmAutoGenerateStep2";
            this.StepDescription = "";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
        }
    }
}

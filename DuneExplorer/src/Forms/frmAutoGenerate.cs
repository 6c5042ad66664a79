/*
 * Builds the auto-generation wizard by registering five steps by name. Only the first step
 * receives the root folder, providers, templates and tree images given here, and that step is
 * shown first.
 */
namespace Dune_Explorer.Forms
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Dune_Explorer.Class;
    using TSWizards;

    /// <summary>
    /// The auto-generation wizard: steps 1 to 5 under their own names.
    /// </summary>
    public class frmAutoGenerate : BaseWizard
    {
        public frmAutoGenerate(string rootFolder, List<string> providers, IconTemplate templateIcon, TemplateSynopsis templateSynopsis, ImageList imageListTreeview)
        {
            Text = Messages.ResourceManager.GetString("txtAutoGenerationWizard");
            ClientSize = new Size(600, 610);
            StartPosition = FormStartPosition.CenterParent;
            // These names are the keys the wizard moves by, so they must match the NextStep and
            // PreviousStep names the steps set; step 1, for example, points to
            // "frmAutoGenerateStep2".
            AddStep("frmAutoGenerateStep1", new frmAutoGenerateStep1
            {
                RootFolder = rootFolder,
                Providers = providers,
                TemplateIcon = templateIcon,
                TemplateSynopsis = templateSynopsis,
                ImageListTreeview = imageListTreeview
            });
            AddStep("frmAutoGenerateStep2", new frmAutoGenerateStep2());
            AddStep("frmAutoGenerateStep3", new frmAutoGenerateStep3());
            AddStep("frmAutoGenerateStep4", new frmAutoGenerateStep4());
            AddStep("frmAutoGenerateStep5", new frmAutoGenerateStep5());
            // The first step is shown only after every step is added, so each name it or its
            // neighbours look up is already registered.
            ShowStep("frmAutoGenerateStep1");
        }
    }
}

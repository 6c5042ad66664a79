/*
 * Builds two forms and reads one message string, first under French and then under English as the
 * thread's UI culture, and checks that each caption and the question come out in that language.
 */
using System.Globalization;
using System.Threading;
using Dune_Explorer.Class;
using Dune_Explorer.Forms;
using Xunit;

namespace DuneExplorer.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("fr-FR", "Modifier le synopsis", "Renommer", "Le dossier a été modifié. Enregistrer les modifications ?")]
        [InlineData("en-US", "Edit synopsis", "Rename", "The folder was modified. Save the changes?")]
        public void FormsAndMessagesReadInTheChosenLanguage(string language, string editor, string rename, string question)
        {
            // as Program.Main sets it from the UserLanguage setting before the forms are built
            var before = Thread.CurrentThread.CurrentUICulture;
            // Localized WinForms forms take their resources from CurrentUICulture while they are
            // constructed, so the culture is set before any form is created. The finally block
            // puts the old culture back for later tests on this thread.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            try
            {
                using (var form = new frmEditSynopsis(new DuneSyno(), null))
                    Assert.Equal(editor, form.Text);
                using (var form = new frmRenameFolder("Alien"))
                    Assert.Equal(rename, form.Text);
                // Read straight from the Messages resources, so the same culture decides which
                // language the question is in.
                Assert.Equal(question, Messages.ResourceManager.GetString("msgQuestionSaveFile"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}

/*
 * Reports an exception in a modal error box: the exception's message, a blank line, a localized
 * heading, then the stack trace, all under a localized caption.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Dune_Explorer.Class
{
    static class ErrorHandling
    {
        /// <summary>
        /// Shows the error to the user: its message, then the stack.
        /// </summary>
        public static void HandleError(Exception exception)
        {
            // Both texts are looked up by name, and a missing name gives null, which adds nothing
            // to the message.
            var resources = new ResourceManager("Dune_Explorer.Forms.Messages", Assembly.GetExecutingAssembly());
            MessageBox.Show(exception.Message + "\n\n" +
                            resources.GetString("msgErrorPile") + "\n" +
                            exception.StackTrace,
                            resources.GetString("msgError"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }
    }
}

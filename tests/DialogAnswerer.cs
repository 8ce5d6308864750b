using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Crysis_2_Advanced_Graphics_Options_2.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs while it waits on them: message boxes are closed,
    /// folder and file dialogs are given Path, or cancelled when Path is null.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        /// <summary>
        /// The path that folder and file dialogs get, or null to cancel them
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Ticks inside the dialogs' own message loops
        /// </summary>
        private readonly Timer Timer = new Timer { Interval = 50 };

        public DialogAnswerer(string InputPath)
        {
            Path = InputPath;
            Timer.Tick += (Sender, Args) => AnswerOpenDialogs();
            Timer.Start();
        }

        /// <summary>
        /// Finds the open dialogs among Application.OpenForms and answers each.
        /// </summary>
        private void AnswerOpenDialogs()
        {
            foreach (Form Dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                // Mono shows a common dialog in a form whose "owner" field holds the dialog.
                object Owner = Dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(Dialog);

                if (Dialog.GetType().Name == "MessageBoxForm")
                {
                    Dialog.Close();
                }
                else if (Owner is CommonDialog && Path == null)
                {
                    Dialog.CancelButton.PerformClick();
                }
                else if (Owner is FolderBrowserDialog FolderDialog)
                {
                    FolderDialog.SelectedPath = Path;
                    Dialog.DialogResult = DialogResult.OK;
                }
                else if (Owner is FileDialog FileDialog)
                {
                    FileDialog.FileName = Path;
                    Dialog.DialogResult = DialogResult.OK;
                }
            }
        }

        public void Dispose()
        {
            Timer.Dispose();
        }
    }
}

/*
 * Runs the caller's work while a modal progress form titled with the given message is open, and
 * returns the work's result once the form closes.
 */
using System;
using System.Windows.Forms;
using Sylelin.ServiceTool.DuplicateSopInstance.Model;

namespace ServiceTool_DuplicateSOPInstance
{
    class Progress : IProgress
    {
        readonly string Message;

        public Progress(string message)
        {
            Message = message;
        }

        bool IProgress.Run(Func<Func<bool>, bool> function)
        {
            using (ProgressForm form = new ProgressForm { Text = Message })
            {
                bool result = false;
                // The work starts only after the form is on screen, and finally closes it even if
                // the work throws, so the modal dialog ends.
                form.Shown += (e, l) =>
                    {
                        try
                        {
                            // The callback reads form.Stop on every call, so the work can poll it
                            // between steps to stop early.
                            result = function(() => form.Stop);
                        }
                        finally
                        {
                            form.Close();
                        }
                    };
                form.ShowDialog();
                return result;
            }
        }
    }
}

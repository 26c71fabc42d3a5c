/*
 * Shows the login dialog first, and opens the Tool window only if that dialog returns OK and
 * Permissions.Verify accepts the entered user name and password; otherwise the program ends.
 */
using System;
using System.Windows.Forms;
using Sylelin.ServiceTool.DuplicateSopInstance.Model;

namespace ServiceTool_DuplicateSOPInstance
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (ILogin login = new Login())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
                if (Permissions.Verify(login.User, login.Password) == false)
                {
                    MessageBox.Show("Invalid user name and/or password", "Login failed");
                    return;
                }
            }
            // The login dialog has already been disposed here, so only the tool window runs in the
            // message loop.
            Application.Run(new Tool());
        }
    }
}

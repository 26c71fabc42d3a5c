using System;
using System.Windows.Forms;

namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Asks service staff for their user name and password
    /// </summary>
    interface ILogin : IDisposable
    {
        /// <summary>
        /// Ask
        /// </summary>
        /// <returns>OK when the user signs in, Cancel otherwise</returns>
        DialogResult ShowDialog();

        /// <summary>
        /// The user name given
        /// </summary>
        string User { get; }

        /// <summary>
        /// The password given
        /// </summary>
        string Password { get; }
    }
}

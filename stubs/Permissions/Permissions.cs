// Stand-in for the product's service sign-in (Permissions), which is not here: it refuses every login.
// It has no key, account or switch that passes it (see README.md).
namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Service staff sign-in
    /// </summary>
    static class Permissions
    {
        /// <summary>
        /// Verify the user name and password of service staff
        /// </summary>
        /// <returns>False: the stand-in refuses every login</returns>
        public static bool Verify(string user, string password)
        {
            return false;
        }
    }
}

namespace SYLELIN.Core.Utilities
{
    /// <summary>
    /// Checks of network paths
    /// </summary>
    public static class UNCValidation
    {
        /// <summary>
        /// Check whether a path is a UNC path (\\host\share\...)
        /// </summary>
        /// <returns>True for a UNC path</returns>
        public static bool PathIsUNC(string path)
        {
            return path.StartsWith(@"\\");
        }
    }
}

namespace GooglePlayGames
{
    /// <summary>
    /// Class holding version informaiton.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The current version integer.
        /// </summary>
        public const int VersionInt = 0x0911;

        /// <summary>
        /// The version string (semantic).
        /// </summary>
        public const string VersionString = "0.9.11";

        /// <summary>
        /// Minimum GmsCore version code required for the plugin to work
        /// </summary>
        public const long MinGmsCoreVersionCode = 6111000;
    }
}

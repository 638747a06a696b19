namespace GooglePlayGames
{
    /// <summary>
    /// Version constants only; the named VersionKey* values are separate from the current
    /// VersionKey below.
    /// </summary>
    public class PluginVersion
    {
        // Used to differentiate new CPP code
        public const string VersionKeyCPP = "00911";

        // Used for Unity 5
        public const string VersionKeyU5 = "00915";

        // Special patch for 27
        public const string VersionKey27Patch = "00927a";

        // Unity JarResolver Version
        public const string VersionKeyJarResolver = "00928";

        // Native CRM
        public const string VersionKeyNativeCRM = "00930";

        // JNI stats
        public const string VersionKeyJNIStats = "00934";

        // JarResolver is used to manage jar dependencies of the plugin
        public const string VersionKeyJarResolverDLL = "00935";

        public const int VersionInt = 2358;
        /// <summary>
        /// VersionString "0.9.36" and VersionKey "00936" describe the same release, so change them
        /// together.
        /// </summary>
        public const string VersionString = "0.9.36";
        public const string VersionKey = "00936";

        public const int MinGmsCoreVersionCode = 8487000;
        public const string PlayServicesVersionConstraint = "9+";
    }
}

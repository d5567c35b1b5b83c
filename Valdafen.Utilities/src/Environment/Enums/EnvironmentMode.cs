using System.ComponentModel;

namespace Valdafen.Utilities.Environment.Enums
{
    /// <summary>
    /// Represents the operational mode of the environment: Development, Live, or Test.
    /// </summary>
    public enum EnvironmentMode
    {
        /// <summary>
        /// Development environment (local, debugging).
        /// </summary>
        [Description("devel")]
        Devel,

        /// <summary>
        /// Production or live environment.
        /// </summary>
        [Description("live")]
        Live,

        /// <summary>
        /// Test or staging environment.
        /// </summary>
        [Description("test")]
        Test,
        /// <summary>
        /// Unknown environment (not detectable or defined in .env).
        /// </summary>
        [Description("unknown")]
        Unknown

    }
}

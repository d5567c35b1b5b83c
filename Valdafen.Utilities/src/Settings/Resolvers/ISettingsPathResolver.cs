namespace Valdafen.Utilities.Settings.Resolvers
{
    /// <summary>
    /// Defines a contract for resolving the absolute file path
    /// where settings should be stored or loaded from.
    /// Common use cases include saving to user profiles or configuration directories.
    /// </summary>
    public interface ISettingsPathResolver
    {
        /// <summary>
        /// Gets the absolute path to the settings file.
        /// </summary>
        /// <returns>The full path to the settings file.</returns>
        string GetSettingsFilePath();
    }
}

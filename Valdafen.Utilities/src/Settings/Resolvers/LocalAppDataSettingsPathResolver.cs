using System.IO;

namespace Valdafen.Utilities.Settings.Resolvers
{
    /// <summary>
    /// Places the settings file in the user's local application data under the app's folder.
    /// The folder is created when the resolver is built.
    /// </summary>
    public class LocalAppDataSettingsPathResolver : ISettingsPathResolver
    {
        private readonly string _settingsFilePath;

        public LocalAppDataSettingsPathResolver(string appFolderName, string fileName)
        {
            string appDataPath = Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create),
                appFolderName
            );
            Directory.CreateDirectory(appDataPath);
            _settingsFilePath = Path.Combine(appDataPath, fileName);
        }

        /// <inheritdoc />
        public string GetSettingsFilePath() => _settingsFilePath;
    }
}

/*
 * Reads and writes the appSettings of the program's own config file; each call opens the file
 * again, so a value written by AddUpdateAppSettings is seen by the next ReadAppSetting.
 */
using System.Configuration;

namespace XtraRPT
{
    /// <summary>
    /// The appSettings of the running program's config file, read anew on every call.
    /// </summary>
    public static class SettingApp
    {
        public static string ReadAppSetting(string key)
        {
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            // A missing key gives "", the same as a key set to an empty value.
            return setting == null ? "" : setting.Value;
        }

        public static void AddUpdateAppSettings(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            // Saving with Modified writes back only what changed.
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}

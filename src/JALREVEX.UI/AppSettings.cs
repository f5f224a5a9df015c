using System.Configuration;

namespace JALREVEX.UI
{
    class AppSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Holds the one shared instance, which stays null until Default is first read.
        /// </summary>
        private static AppSettings appSettings;

        public static AppSettings Default
        {
            get
            {
                // The instance is created on first access, so every later read returns that same
                // object.
                if (appSettings == null)
                {
                    appSettings = new AppSettings();
                }
                return appSettings;
            }
        }
    }
}

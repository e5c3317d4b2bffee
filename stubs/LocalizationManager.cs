// Stand-in for LocalizationManager, which hands a mod's translation files to Valheim's localization (not here); the plugin ships none.
namespace LocalizationManager
{
    public static class Localizer
    {
        public static void Load()
        {
        }
    }
}

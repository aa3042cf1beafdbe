/*
 * Looks up UI text through three resource tables: one shared by all languages, one for the
 * language in Settings.Language, and English. Get tries them in that order and falls back to the
 * key wrapped in question marks. The static constructor builds all three before first use, and
 * NewLanguage rebuilds only the language table after Settings.Language changes, then refreshes
 * fonts. The two language switches map the same codes and must be kept in step.
 */
using System.Resources;
using System.Reflection;

namespace LDS3000RC
{
    public static class StringRes
    {
        static StringRes()
        {
            resManCommon = new ResourceManager("LDS3000RC.Texte_Common", Assembly.GetExecutingAssembly());
            resManEN = new ResourceManager("LDS3000RC.Texte_en-US", Assembly.GetExecutingAssembly());

            // Codes are matched exactly, so any unlisted or unset value falls through to English.
            switch (Settings.Language)
            {
                case "de":
                    resManUser = new ResourceManager("LDS3000RC.Texte_de-DE", Assembly.GetExecutingAssembly());
                    break;
                case "fr":
                    resManUser = new ResourceManager("LDS3000RC.Texte_fr-FR", Assembly.GetExecutingAssembly());
                    break;
                case "it":
                    resManUser = new ResourceManager("LDS3000RC.Texte_it-IT", Assembly.GetExecutingAssembly());
                    break;
                case "es":
                    resManUser = new ResourceManager("LDS3000RC.Texte_es-ES", Assembly.GetExecutingAssembly());
                    break;
                case "pt":
                    resManUser = new ResourceManager("LDS3000RC.Texte_pt-BR", Assembly.GetExecutingAssembly());
                    break;
                case "ru":
                    resManUser = new ResourceManager("LDS3000RC.Texte_ru-RU", Assembly.GetExecutingAssembly());
                    break;
                case "ja":
                    resManUser = new ResourceManager("LDS3000RC.Texte_ja-JP", Assembly.GetExecutingAssembly());
                    break;
                case "zh":
                    resManUser = new ResourceManager("LDS3000RC.Texte_zh-CN", Assembly.GetExecutingAssembly());
                    break;
                default:
                    resManUser = new ResourceManager("LDS3000RC.Texte_en-US", Assembly.GetExecutingAssembly());
                    break;

            }
        }

        /// <summary>
        /// Call after Settings.Language has been changed; the common and English tables are left as
        /// they were.
        /// </summary>
        public static void NewLanguage(bool bUserChange)
        {
            switch (Settings.Language)
            {
                case "de":
                    resManUser = new ResourceManager("LDS3000RC.Texte_de-DE", Assembly.GetExecutingAssembly());
                    break;
                case "fr":
                    resManUser = new ResourceManager("LDS3000RC.Texte_fr-FR", Assembly.GetExecutingAssembly());
                    break;
                case "it":
                    resManUser = new ResourceManager("LDS3000RC.Texte_it-IT", Assembly.GetExecutingAssembly());
                    break;
                case "es":
                    resManUser = new ResourceManager("LDS3000RC.Texte_es-ES", Assembly.GetExecutingAssembly());
                    break;
                case "pt":
                    resManUser = new ResourceManager("LDS3000RC.Texte_pt-BR", Assembly.GetExecutingAssembly());
                    break;
                case "ru":
                    resManUser = new ResourceManager("LDS3000RC.Texte_ru-RU", Assembly.GetExecutingAssembly());
                    break;
                case "ja":
                    resManUser = new ResourceManager("LDS3000RC.Texte_ja-JP", Assembly.GetExecutingAssembly());
                    break;
                case "zh":
                    resManUser = new ResourceManager("LDS3000RC.Texte_zh-CN", Assembly.GetExecutingAssembly());
                    break;
                default:
                    resManUser = new ResourceManager("LDS3000RC.Texte_en-US", Assembly.GetExecutingAssembly());
                    break;

            }
            // Fonts are refreshed after every language switch, not only those made by the user.
            Program.ChangeFonts();

            // Only a user-initiated change sets FormMain.bNewLanguageSet.
            if (bUserChange)
               FormMain.bNewLanguageSet = true;
        }

        /// <summary>
        /// Lookup order is common, then the selected language, then English. For example, a key "X"
        /// found in none of them returns "?X?". An exception from any table, such as a missing
        /// resource set, skips the remaining tables and returns "???".
        /// </summary>
        public static string Get(string key)
        {
            string res;
            try
            {
                // Entries in the common table override every language, including the selected one.
                res = resManCommon.GetString(key);
                if (res == null)
                {

                    res = resManUser.GetString(key);

                    if (res == null)
                    {
                        res = resManEN.GetString(key);

                        if (res == null)
                        {
                            res = "?" + key + "?";
                        }
                    }
                }
            }
            catch
            {
                res = "???";
            }

            return res;
        }

        private static ResourceManager resManUser;
        private static ResourceManager resManCommon;
        private static ResourceManager resManEN;
    }
}

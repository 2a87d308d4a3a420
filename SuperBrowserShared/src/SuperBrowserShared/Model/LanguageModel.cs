/*
 * Returns the Chinese string only when the system language is reported as "zh", otherwise the
 * English one.
 */
using SuperBrowserShared.Modules;

namespace SuperBrowserShared.Model
{
    public static class LanguageModel
    {
        public static string GetStr(string zh, string en)
        {
            if (SystemInfoModule.GetLanguage() == "zh"){
                return zh;
            }
            return en;
        }
    }
}

// Stand-in for the host's Codice.CM.Common: the English texts of the keys the extension uses.
using System.Collections;

namespace Codice.CM.Common
{
    public class Localization
    {
        public static string GetString(string key)
        {
            string text = (string)mTexts[key];
            return text != null ? text : key;
        }

        static Hashtable BuildTexts()
        {
            Hashtable texts = new Hashtable();
            texts["MAP_RALLY_OBJECTS_ERROR"] =
                "Map at least one Rally object type to a branch prefix.";
            texts["EXTENSION_INVALID_CONF"] =
                "The extension's configuration file is missing or not valid.";
            texts["INVALID_TASK"] = "Invalid task: {0}";
            return texts;
        }

        static Hashtable mTexts = BuildTexts();
    }
}

// Stand-in for the host's extension API: the services the host offers to its extensions.
using System;
using System.IO;
using System.Xml.Serialization;

namespace Codice.Client.Extension
{
    public class ExtensionServices
    {
        // Reads the XML configuration file from the current folder; loaded is true only when it did.
        public static object LoadConfig(string file, Type type, out bool loaded)
        {
            loaded = false;
            if (!File.Exists(file))
                return null;

            try
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    object config = new XmlSerializer(type).Deserialize(stream);
                    loaded = true;
                    return config;
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public static string GetTaskNameFromBranch(string fullBranchName)
        {
            return fullBranchName.Substring(fullBranchName.LastIndexOf('/') + 1);
        }
    }
}

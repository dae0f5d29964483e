/*
 * Maps a Rally prefix and object type to a branch prefix and open-URL template.
 */
namespace Codice.Client.Extension
{
    public class RallyExtensionConfigurationLink
    {
        public string rallyobject;
        public string rallyprefix;
        public string plasticprefix;
        public string rallyuri;
    }
}

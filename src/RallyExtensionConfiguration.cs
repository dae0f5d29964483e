/*
 * Serializable settings for the Rally extension, read by RallyExtension, RallyLinkManager and
 * RallyTestConnection.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Codice.Client.Extension
{
    [Serializable]
    public class RallyExtensionConfiguration : BaseExtensionConfiguration
    {
        /// <summary>
        /// Milliseconds, kept as text and parsed by RallyExtension's constructor.
        /// </summary>
        public string RequestTimeout = "3000";
        public string RallyBaseUrl = string.Empty;
        /// <summary>
        /// RallyLinkManager.ResolveURLs substitutes $rallyobject, $rallyprefix and $number and
        /// prepends RallyBaseUrl.
        /// </summary>
        public string RallyQueryUri = "/webservice/1.10/$rallyobject?query=(FormattedID = $rallyprefix$number)";
        public string User = string.Empty;
        public string Password = string.Empty;

        /// <summary>
        /// Each link is written as a "Link" element inside the Links array element.
        /// </summary>
        [XmlArray, XmlArrayItem(typeof(RallyExtensionConfigurationLink), 
            ElementName = "Link")]
        public RallyExtensionConfigurationLink[] Links = 
            new RallyExtensionConfigurationLink[0];

        public override IList GetSubDescriptors()
        {
            IList list = base.GetSubDescriptors();
            list.Add(
                new ObjectDescriptor(typeof(RallyExtensionConfigurationLink),
                    typeof(RallyExtensionConfigurationLink).GetField("plasticprefix")));
            return list;
        }
    }
}

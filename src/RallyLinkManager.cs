/*
 * Turns Rally IDs and prefixes into query and open URLs, searching the configured links first. In
 * default working mode it then falls back to the built-in links from RallyDefaultLinks.
 * RallyURLInfo carries the resulting URL templates plus the number that RallyExtension fills in.
 */
using System;

namespace Codice.Client.Extension
{
    public class RallyLinkManager
    {
        public RallyLinkManager(RallyExtensionConfiguration config)
        {
            mConfig = config;
        }

        /// <summary>
        /// Configured links are matched with a case-insensitive StartsWith. The default fallback
        /// needs an exact prefix such as "DE", which GetPrefixForRallyId supplies.
        /// </summary>
        public RallyURLInfo GetURLInfoByRallyPrefix(string rallyPrefix)
        {
            foreach (RallyExtensionConfigurationLink link in mConfig.Links)
            {
                if (rallyPrefix.ToLower().StartsWith(link.rallyprefix.ToLower()))
                {
                    return ResolveURLs(link);
                }
            }

            if (mConfig.WorkingMode == ExtensionWorkingMode.Default)
            {
                RallyExtensionConfigurationLink defaultLink = RallyDefaultLinks.GetDefaultRallyLink(
                    rallyPrefix);
                if (defaultLink == null) return null;

                return ResolveURLs(defaultLink);
            }

            return null;
        }

        /// <summary>
        /// Returns the prefix as it is spelled in the link or default list, e.g. "de12" gives "DE"
        /// when "DE" is defined, or empty when nothing matches.
        /// </summary>
        public string GetPrefixForRallyId(string rallyId)
        {
            foreach (RallyExtensionConfigurationLink link in mConfig.Links)
            {
                if (rallyId.ToLower().StartsWith(link.rallyprefix.ToLower()))
                    return link.rallyprefix;
            }

            if (mConfig.WorkingMode == ExtensionWorkingMode.Default)
            {
                foreach(string prefix in RallyDefaultLinks.TASK_PREFIXES)
                {
                    if (rallyId.ToLower().StartsWith(prefix.ToLower()))
                        return prefix;
                }
            }
            
            return string.Empty;
        }

        RallyURLInfo ResolveURLs(RallyExtensionConfigurationLink link)
        {
            RallyURLInfo rallyURLInfo = new RallyURLInfo();

            // These replacements run before $number becomes {0}. With the default query and a
            // defect link, they yield "/webservice/1.10/defect?query=(FormattedID = DE{0})".
            string resolvedQueryUri = mConfig.RallyQueryUri.Replace("$rallyobject", link.rallyobject);
            resolvedQueryUri = resolvedQueryUri.Replace("$rallyprefix", link.rallyprefix);
            resolvedQueryUri = resolvedQueryUri.Replace("$rallyprefix", link.rallyprefix);
            resolvedQueryUri = resolvedQueryUri.Replace("$number", "{0}");

            rallyURLInfo.QueryURL = mConfig.RallyBaseUrl + resolvedQueryUri + "&fetch=true";
            rallyURLInfo.OpenURL = mConfig.RallyBaseUrl +
                link.rallyuri.Replace("$rallyId", "{0}");

            return rallyURLInfo;
        }

        RallyExtensionConfiguration mConfig;
    }

    public class RallyURLInfo
    {
        public string QueryURL = string.Empty;
        public string OpenURL = string.Empty;
        /// <summary>
        /// Set per lookup by RallyExtension.GetRallyURLInfo. ResolveURLs returns a new object each
        /// time, so the value is not shared between lookups.
        /// </summary>
        public int RallyFormattedNumber = 0;
    }
}

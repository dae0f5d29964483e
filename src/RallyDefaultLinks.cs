/*
 * Supplies built-in Rally link definitions for tasks, defects, test cases and user stories. Each
 * public getter passes one prefix, URI template and Rally object name to BuildLink, and
 * GetDefaultRallyLink picks the getter by prefix. In default working mode, RallyLinkManager reads
 * TASK_PREFIXES to recognize an ID and then asks GetDefaultRallyLink for the matching link.
 */
namespace Codice.Client.Extension
{
    public class RallyDefaultLinks
    {
        /// <summary>
        /// Compares with ==, so the match is exact and case-sensitive: "DE" returns the defect
        /// link, while "de" or "DE12" returns null.
        /// </summary>
        public static RallyExtensionConfigurationLink GetDefaultRallyLink(
            string rallyPrefix)
        {
            if (rallyPrefix == TASK_PREFIX)
                return GetDefaultTaskLink();

            if (rallyPrefix == DEFECT_PREFIX)
                return GetDefaultDefectLink();

            if (rallyPrefix == TEST_CASE_PREFIX)
                return GetDefaultTestCaseLink();

            if (rallyPrefix == USER_STORY_PREFIX)
                return GetDefaultUserStoryLink();

            return null;
        }

        public static RallyExtensionConfigurationLink GetDefaultTaskLink()
        {
            return BuildLink(
                TASK_PREFIX, TASK_URI, TASK_ID);
        }

        public static RallyExtensionConfigurationLink GetDefaultDefectLink()
        {
            return BuildLink(
                DEFECT_PREFIX, DEFECT_URI, DEFECT_ID);
        }

        public static RallyExtensionConfigurationLink GetDefaultTestCaseLink()
        {
            return BuildLink(
                TEST_CASE_PREFIX, TEST_CASE_URI, TEST_CASE_ID);
        }

        public static RallyExtensionConfigurationLink GetDefaultUserStoryLink()
        {
            return BuildLink(
                USER_STORY_PREFIX, USER_STORY_URI, USER_STORY_ID);
        }

        /// <summary>
        /// Each call returns a new link object, so callers never share or alter one another's
        /// instance.
        /// </summary>
        static RallyExtensionConfigurationLink BuildLink(
            string rallyPrefix, string url, string rallyobject)
        {
            RallyExtensionConfigurationLink link = 
                new RallyExtensionConfigurationLink();

            link.plasticprefix = string.Empty;
            link.rallyobject = rallyobject;
            link.rallyprefix = rallyPrefix;
            link.rallyuri = url;

            return link;
        }

        public const string TASK_ID = "task";
        public const string DEFECT_ID = "defect";
        public const string TEST_CASE_ID = "testcase";
        public const string USER_STORY_ID = "hierarchicalrequirement";

        /// <summary>
        /// Lists the four default prefixes. When no configured link matches,
        /// RallyLinkManager.GetPrefixForRallyId scans them in this order with a case-insensitive
        /// StartsWith.
        /// </summary>
        public static string[] TASK_PREFIXES = new string[]{ 
            TASK_PREFIX,
            DEFECT_PREFIX,
            TEST_CASE_PREFIX,
            USER_STORY_PREFIX };

        const string TASK_PREFIX = "TA";
        const string DEFECT_PREFIX = "DE";
        const string TEST_CASE_PREFIX = "TC";
        const string USER_STORY_PREFIX = "US";

        /// <summary>
        /// RallyLinkManager.ResolveURLs replaces $rallyId with {0}, e.g. "/detail/df/{0}", which is
        /// later filled with the item's ObjectID.
        /// </summary>
        const string TASK_URI = "/detail/tk/$rallyId";
        const string DEFECT_URI = "/detail/df/$rallyId";
        const string TEST_CASE_URI = "/detail/tc/$rallyId";
        const string USER_STORY_URI = "/detail/ar/$rallyId";
    }
}

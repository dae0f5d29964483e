/*
 * Connects Plastic SCM tasks to Rally items through Rally's XML web service. The constructor loads
 * the configuration and creates a RallyLinkManager, and the task methods return early while that
 * manager is null. GetRallyURLInfo splits a Rally ID such as "DE12" into a prefix and a number,
 * and the link manager turns the prefix into query and open URLs. GetRallyDefect then fetches and
 * parses the item, and OpenTask or LogCheckinOnTask use its ObjectID. Branch names are mapped to
 * Rally IDs through each configured link's plasticprefix.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Net;
using System.Security;

using log4net;

namespace Codice.Client.Extension
{
    public class RallyExtension : OperationPlasticExtension
    {
        /// <summary>
        /// Name of the configuration file, shared with RallyGuiConfiguration so both work on the
        /// same file.
        /// </summary>
        public static string Configfile =
            "rallyextension.conf";

        protected RallyExtensionConfiguration mConfig;

        public RallyExtension()
        {
            try
            {
                bool isNew = false;
                mConfig = 
                    (RallyExtensionConfiguration)ExtensionServices.LoadConfig(
                        Configfile, typeof(RallyExtensionConfiguration),
                        out isNew);
                // When LoadConfig reports isNew as false, the constructor stops here and
                // mLinkManager stays null. LoadTask, OpenTask and LogCheckinOnTask then do
                // nothing, and GetIdFromBranchName returns empty.
                if (!isNew)
                {
                    mLog.WarnFormat("Unable to load configuration file: {0}",
                        Configfile);

                    return;
                }
                
                mConfig.SetDefaultAttributePrefix("rally");

                mBaseConfig = mConfig;

                // RequestTimeout is in milliseconds for HttpWebRequest.Timeout. A non-numeric
                // value throws, the catch below logs it, and mLinkManager stays null.
                if (mConfig.RequestTimeout != null &&
                    mConfig.RequestTimeout != string.Empty)
                    mTimeout = int.Parse(mConfig.RequestTimeout);

                // CertificatePolicy is a static, process-wide setting, so it applies to every
                // HttpWebRequest in the process, not only to Rally requests.
                ServicePointManager.CertificatePolicy = 
                    new ExtensionCertificatePolicy();
                
                mLinkManager = new RallyLinkManager(mConfig);
            }
            catch (Exception e)
            {
                mLog.ErrorFormat("RallyExtension: {0}\n\t{1}",
                    e.Message, e.StackTrace);
            }
        }

        public override string GetTaskIdForBranch(
            string fullBranchName,
            string repName)
        {
            string taskName = ExtensionServices.GetTaskNameFromBranch(
                fullBranchName);
                
            return GetIdFromBranchName(taskName);
        }

        public override PlasticTask GetTaskForBranch(
            string fullBranchName,
            string repName)
        {
            // An empty ID means no configured plasticprefix matched the branch, so no request is
            // made.
            string id = GetTaskIdForBranch(fullBranchName, repName);

            if (id == string.Empty)
                return null;
            
            PlasticTask[] tasks = LoadTask(new string[]{ id }, repName);

            if (tasks == null || tasks.Length <= 0)
                return null;

            return tasks[0];
        }

        public override string GetName()
        {
            return "Rally Extension";
        }

        /// <summary>
        /// Each id gets its own request, and a failed lookup still adds a null entry, so the result
        /// stays index-aligned with id. Apart from the null-manager case, null comes back only for
        /// an empty id array.
        /// </summary>
        public override PlasticTask[] LoadTask(string[] id, string repName)
        {
            if (mLinkManager == null)
                return null;

            ArrayList defectList = new ArrayList();
            for ( int i  = 0 ; i < id.Length ; i++ )
            {
                RallyDefect rallyDefect = GetRallyDefect(id[i], repName);
                defectList.Add(rallyDefect);
            }

            if ( defectList == null || defectList.Count < 1 )
                return null;

            return (PlasticTask[])defectList.ToArray(typeof(PlasticTask));
        }

        /// <summary>
        /// Resolves the ID to a query URL, performs an authenticated GET and returns the first
        /// parsed object. Any error, unknown prefix or empty result gives null, and errors are
        /// logged rather than thrown.
        /// </summary>
        private RallyDefect GetRallyDefect(string rallyId, string repName)
        {
            if (rallyId == null)
                return null;

            RallyDefect[] defectList = null;
            try
            {
                RallyURLInfo rallyURLInfo = GetRallyURLInfo(rallyId);

                if (rallyURLInfo == null)
                    return null;

                // QueryURL holds {0} where $number was. For example, "DE007" yields number 7, so
                // the query ends in "FormattedID = DE7)&fetch=true".
                string requestUrl = string.Format(rallyURLInfo.QueryURL,
                                rallyURLInfo.RallyFormattedNumber);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                NetworkCredential myNetworkCredential =
                    new NetworkCredential(mConfig.User, mConfig.Password);
                request.Credentials = myNetworkCredential;
                request.Method = "GET";
                request.ContentType = "text/xml";
                request.Timeout = mTimeout;

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                
                Stream tasksStream = response.GetResponseStream();
                try
                {
                    defectList = RallyXMLParser.Parse(tasksStream);
                }
                finally
                {
                    tasksStream.Close();
                    response.Close();
                }
            }
            catch (Exception e)
            {
                // A WebException can carry an error response such as a 401 or 404, and closing it
                // releases the underlying connection.
                WebException webException = e as WebException;
                if (webException != null && webException.Response != null)
                    webException.Response.Close();

                mLog.ErrorFormat("RallyExtension: {0}\n\t{1}",
                    e.Message, e.StackTrace);

                return null;
            }

            if ( defectList.Length > 0 && defectList[0] != null)
            {
                return defectList[0];
            }

            return null;
        }

        /// <summary>
        /// Needs a full lookup because the open URL is built from the ObjectID, not from the
        /// formatted ID. Process.Start hands the resulting URL to the system's default handler.
        /// </summary>
        public override void OpenTask(string id, string repName)
        {
            if (mLinkManager == null)
                return;

            RallyURLInfo rallyURLInfo = GetRallyURLInfo(id);

            if (rallyURLInfo == null) {
                return;
            }

            // A failed lookup or launch is logged by the catch below and not rethrown.
            try
            {
                RallyDefect rallyDefect = GetRallyDefect(id, repName);
                
                if (rallyDefect.ObjectID != null)
                {
                    string itemUrl = string.Format(rallyURLInfo.OpenURL,
                                rallyDefect.ObjectID);
                                    
                    Process.Start(itemUrl);
                }
            }
            catch (Exception e)
            {
                mLog.ErrorFormat("RallyExtension: {0}\n\t{1}",
                    e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Maps a task ID to its Plastic prefix and numeric ID, checking only configured links with
        /// a case-sensitive StartsWith. For example, rallyprefix "DE", plasticprefix "bug" and task
        /// "DE15" give PlasticPrefix "bug" and TaskId 15. Failures throw CmExtensionException
        /// instead of returning null.
        /// </summary>
        public override PlasticTaskConfiguration[] GetTaskConfiguration(
            string task)
        {
            if (mConfig == null)
            {
                throw new CmExtensionException("EXTENSION_INVALID_CONF");
            }

            RallyExtensionConfigurationLink link = GetTaskLink(task);
            if (link == null)
            {
                throw new CmExtensionException("INVALID_TASK",
                    new object[] { task });
            }

            PlasticTaskConfiguration taskConfiguration =
                new PlasticTaskConfiguration();

            taskConfiguration.PlasticPrefix = link.plasticprefix;

            try
            {
                // Any parse failure, such as "DEx" or an empty remainder, is rethrown as
                // INVALID_TASK with the task text.
                taskConfiguration.TaskId = long.Parse(
                    task.Substring(link.rallyprefix.Length));
            }
            catch
            {
                throw new CmExtensionException("INVALID_TASK",
                    new object[] { task });
            }

            return new PlasticTaskConfiguration[] { taskConfiguration };
        }

        /// <summary>
        /// The first configured link wins, so when prefixes overlap the earlier entry in Links
        /// takes precedence.
        /// </summary>
        RallyExtensionConfigurationLink GetTaskLink(string task)
        {
            foreach (RallyExtensionConfigurationLink link in mConfig.Links)
            {
                if (task.StartsWith(link.rallyprefix))
                {
                    return link;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a text log of the changeset and posts it as a Rally conversation entry on the
        /// item's ObjectID. An item that cannot be loaded is skipped, but errors from posting reach
        /// the caller.
        /// </summary>
        protected override void LogCheckinOnTask(
            string taskId,
            PlasticChangeset cset)
        {
            if (mLinkManager == null)
                return;

            RallyDefect rallyDefect = GetRallyDefect(taskId, "");

            if (rallyDefect == null)
                return;

            // AddCheckinLog returns an empty string for a null changeset or one with no items, and
            // the post is still sent.
            string checkinLog = AddCheckinLog(cset);
            CreateDiscussion(rallyDefect.ObjectID,
                checkinLog);
        }

        /// <summary>
        /// Item names go on one line, each wrapped in spaces, followed by a count. For example,
        /// items a.cs and b.cs produce " a.cs  b.cs " and then "Total: 2".
        /// </summary>
        string AddCheckinLog(PlasticChangeset plasticChangeset)
        {
            if (plasticChangeset == null) return string.Empty;

            if (plasticChangeset.Items == null ||
                plasticChangeset.Items.Length == 0) return string.Empty;

            string repository = 
                plasticChangeset.Repository != null ? plasticChangeset.Repository : string.Empty;

            string changesetId = plasticChangeset.Id.ToString();
            string owner = 
                plasticChangeset.Owner != null ? plasticChangeset.Owner : string.Empty;

            string date = plasticChangeset.Date.ToString();

            string description = 
                plasticChangeset.Comment != null ? plasticChangeset.Comment : string.Empty;

            StringBuilder changesetDescription = new StringBuilder();
            changesetDescription.AppendLine("Plastic SCM CHECKIN LOG:");

            changesetDescription.AppendLine(string.Format("Date:{0}", date));
            changesetDescription.AppendLine(string.Format("Owner:{0}", owner));
            changesetDescription.AppendLine(string.Format("Changeset:{0}", changesetId));
            changesetDescription.AppendLine(string.Format("Repository:{0}", repository));
            changesetDescription.AppendLine(string.Format("Description:{0}", description));
            foreach (PlasticItem item in plasticChangeset.Items)
            {
                changesetDescription.Append(string.Format(" {0} ",
                    item.Name));
            }

            changesetDescription.AppendLine();
            changesetDescription.Append(
                string.Format("Total: {0}",plasticChangeset.Items.Length));

            return changesetDescription.ToString();
        }

        /// <summary>
        /// Splits an ID into prefix and number and stores the number on the URL info, e.g. "US0042"
        /// gives prefix "US" and number 42. The cut uses the matched prefix's length, so "us42"
        /// also works. A non-numeric remainder makes int.Parse throw.
        /// </summary>
        RallyURLInfo GetRallyURLInfo(string rallyId)
        {
            string prefix = mLinkManager.GetPrefixForRallyId(rallyId);

            if (prefix == string.Empty)
                return null;

            int number = int.Parse(rallyId.Substring(prefix.Length));

            RallyURLInfo rallyURLInfo = mLinkManager.GetURLInfoByRallyPrefix(prefix);

            if (rallyURLInfo == null)
                return null;

            rallyURLInfo.RallyFormattedNumber = number;

            return rallyURLInfo;
        }

        /// <summary>
        /// Posts the text as a Rally ConversationPost linked to the artifact URL built from
        /// RallyBaseUrl and objectID. Any WebException is rethrown after its response is closed.
        /// </summary>
        void CreateDiscussion(string objectID, string discussionText)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                mConfig.RallyBaseUrl + "/webservice/1.10/conversationpost/create");
            NetworkCredential myNetworkCredential =
                new NetworkCredential(mConfig.User, mConfig.Password);
            request.Credentials = myNetworkCredential;
            request.Method = "POST";
            request.ContentType = "text/xml";

            // SecurityElement.Escape turns &, <, >, quotes and apostrophes into entities, so
            // changeset comments and file names cannot break the XML body.
            string postString = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ConversationPost><Artifact>{0}/webservice/1.10/artifact/{1}</Artifact><Text>{2}</Text></ConversationPost>",
                SecurityElement.Escape(mConfig.RallyBaseUrl),
                SecurityElement.Escape(objectID),
                SecurityElement.Escape(discussionText));

            // ContentLength must be the UTF-8 byte count, not the string length, and must be set
            // before GetRequestStream is called.
            byte[] byteArray = Encoding.UTF8.GetBytes(postString);
            request.ContentLength = byteArray.Length;

            Stream dataStream = request.GetRequestStream();
            try
            {
                dataStream.Write(byteArray, 0, byteArray.Length);

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                // The response body is unused, and closing the stream and the response frees the
                // connection.
                response.GetResponseStream().Close();
                response.Close();
            }
            catch (WebException e)
            {
                if (e.Response != null)
                    e.Response.Close();

                throw;
            }
            finally
            {
                dataStream.Close();
            }
        }

        /// <summary>
        /// Every configured link is checked, comparing plasticprefix without regard to case, and a
        /// later match overwrites an earlier one. For example, plasticprefix "task", rallyprefix
        /// "DE" and branch "Task042" yield "DE42". A link with an empty plasticprefix matches every
        /// branch, and a non-numeric remainder returns empty at once.
        /// </summary>
        string GetIdFromBranchName(string branchName)
        {
            string rallyIdFromBranch = string.Empty;

            if (mLinkManager == null)
                return rallyIdFromBranch;

            foreach (RallyExtensionConfigurationLink link in mConfig.Links)
            {
                if (branchName.ToLower().StartsWith(link.plasticprefix.ToLower()))
                {
                    string rallyprefix = link.rallyprefix;
                    string numberpart = branchName.Substring(
                        link.plasticprefix.Length);
                    try
                    {
                        int intnum = int.Parse(numberpart);
                        rallyIdFromBranch = rallyprefix + intnum.ToString();
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }

            return rallyIdFromBranch;
        }

        /// <summary>
        /// The 2000 ms default applies unless the constructor parses RequestTimeout.
        /// </summary>
        int mTimeout = 2000;
        RallyLinkManager mLinkManager = null;

        private static readonly ILog mLog = LogManager.GetLogger("extensions");
    }
}

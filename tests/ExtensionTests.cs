/*
 * Checks RallyExtension against the settings that the Workspace helper saves and, for loading,
 * posting, opening and connection tests, against the server that Workspace starts. xUnit builds a
 * new instance of this class for each test, so every test gets its own Workspace, and Dispose
 * releases it afterwards. The expected ids, titles and ObjectIDs come from that helper's settings
 * and server data. The tests cover mapping branch names to ids, failing without a settings file,
 * splitting an id into a prefix and number, loading tasks, posting a checkin, opening a task's
 * page, and credential checks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

using Codice.CM.Common;
using Xunit;

namespace Codice.Client.Extension.Tests
{
    public class ExtensionTests : IDisposable
    {
        Workspace mWorkspace = new Workspace();

        public void Dispose()
        {
            mWorkspace.Dispose();
        }

        [Fact]
        public void SettingsFileMapsBranchesToRallyIds()
        {
            mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);
            RallyExtension extension = new RallyExtension();

            // The id comes from the branch's last segment. "BUG007" gives "DE7", so the prefix
            // matches regardless of case and leading zeros in the number are dropped.
            Assert.Equal("TA12", extension.GetTaskIdForBranch("/main/task12", "rep"));
            Assert.Equal("DE7", extension.GetTaskIdForBranch("/main/fix/BUG007", "rep"));
            // "taskless" has no number after its prefix. "story4" uses a kind that the branch-mode
            // settings saved here do not map. Both give an empty id rather than an exception.
            Assert.Equal(string.Empty, extension.GetTaskIdForBranch("/main/taskless", "rep"));
            Assert.Equal(string.Empty, extension.GetTaskIdForBranch("/main/story4", "rep"));
        }

        [Fact]
        public void WithoutSettingsFileNoJobRuns()
        {
            RallyExtension extension = new RallyExtension();

            // With no settings file, the two lookups quietly return empty or null, but
            // GetTaskConfiguration throws the localized EXTENSION_INVALID_CONF text.
            Assert.Equal(string.Empty, extension.GetTaskIdForBranch("/main/task12", "rep"));
            Assert.Null(extension.LoadTask(new string[] { "TA12" }, "rep"));
            Exception e = Assert.Throws<CmExtensionException>(
                delegate { extension.GetTaskConfiguration("TA12"); });
            Assert.Equal(Localization.GetString("EXTENSION_INVALID_CONF"), e.Message);
        }

        [Fact]
        public void TaskIdSplitsIntoBranchPrefixAndNumber()
        {
            mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);
            RallyExtension extension = new RallyExtension();

            PlasticTaskConfiguration[] configs = extension.GetTaskConfiguration("DE7");
            // DE7 splits into the branch prefix mapped to defects, "bug", and the number 7.
            Assert.Equal("bug", configs[0].PlasticPrefix);
            Assert.Equal(7, configs[0].TaskId);

            // US4 fails because user stories are not mapped in these settings. DEseven fails
            // because its number part is not numeric. Both fill the INVALID_TASK template with the
            // id.
            foreach (string task in new string[] { "US4", "DEseven" })
            {
                Exception e = Assert.Throws<CmExtensionException>(
                    delegate { extension.GetTaskConfiguration(task); });
                Assert.Equal("Invalid task: " + task, e.Message);
            }
        }

        [Fact]
        public void BranchLoadsItsTask()
        {
            mWorkspace.StartServer();
            mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);

            // Finds TA12 from the branch name and then loads it from the server. Each field below
            // comes from that item in the server's data.
            PlasticTask task = new RallyExtension().GetTaskForBranch("/main/task12", "rep");

            Assert.Equal("TA12", task.Id);
            Assert.Equal("Show the build number in the title bar", task.Title);
            Assert.Equal("The main window's title names the build it runs.", task.Description);
            Assert.Equal("maria", task.Owner);
            Assert.Equal("In-Progress", task.Status);
        }

        [Fact]
        public void LoadsTasksByIdThroughLinksOrDefaultKinds()
        {
            mWorkspace.StartServer();
            mWorkspace.SaveConfig(ExtensionWorkingMode.Default);

            // In Default mode, ids of kinds that are not mapped (US404) still load. An unknown id
            // (TA99) leaves null in its slot, keeping the array aligned with the ids.
            PlasticTask[] tasks = new RallyExtension().LoadTask(
                new string[] { "DE7", "US404", "TA99" }, "rep");

            Assert.Equal("Crash when the server URL ends with a slash", tasks[0].Title);
            Assert.Equal("Export a report as PDF", tasks[1].Title);
            Assert.Null(tasks[2]);

            // In branch mode only the mapped kinds are known.
            mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);
            tasks = new RallyExtension().LoadTask(new string[] { "US404" }, "rep");
            Assert.Null(tasks[0]);
        }

        [Fact]
        public void CheckinIsPostedOnItsItem()
        {
            mWorkspace.StartServer();
            mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);
            PlasticChangeset cset = new PlasticChangeset();
            cset.Id = 1234;
            cset.Comment = "Fix the slash";
            cset.Items = new PlasticItem[] { new PlasticItem(), new PlasticItem() };
            cset.Items[0].Name = "/src/a.cs";
            cset.Items[1].Name = "/src/b.cs";

            // DE99 has no item on the server, yet LogCheckin does not throw. The single post on
            // ObjectID 52007 shows only DE7's checkin was posted.
            new RallyExtension().LogCheckin(new string[] { "DE7", "DE99" }, cset);

            Assert.Single(mWorkspace.Server.GetPosts("52007"));
            string post = (string)mWorkspace.Server.GetPosts("52007")[0];
            // The Repository line is empty because this changeset never sets Repository. Each item
            // name is wrapped in spaces, followed by the item count.
            Assert.Contains("\nChangeset:1234\nRepository:\nDescription:Fix the slash\n /src/a.cs  /src/b.cs \nTotal: 2", post);
        }

        [Fact]
        public void OpenTaskOpensTheItemsDetailPage()
        {
            mWorkspace.StartServer();
            mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);
            // Mono starts a URL as a path below the current folder: a script there records it.
            string page = mWorkspace.BaseUrl.Replace("//", "/") + "/detail/df/52007";
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            File.WriteAllText(page, "#!/bin/sh\necho \"$0\" > opened\n");
            Process.Start("chmod", "+x " + page).WaitForExit();

            new RallyExtension().OpenTask("DE7", "rep");

            // The page opens in a separate process, so this polls for the file for up to 50 × 100
            // ms, about five seconds.
            for (int i = 0; i < 50 && !File.Exists("opened"); i++)
                Thread.Sleep(100);
            // The expected text is the detail URL resolved below the current folder, plus the
            // newline that echo appends.
            Assert.Equal(Path.Combine(Environment.CurrentDirectory,
                mWorkspace.BaseUrl + "/detail/df/52007") + "\n",
                File.ReadAllText("opened"));
        }

        [Fact]
        public void TestConnectionNeedsTheRightCredentials()
        {
            mWorkspace.StartServer();
            RallyExtensionConfiguration config =
                mWorkspace.SaveConfig(ExtensionWorkingMode.TaskOnBranch);

            new RallyTestConnection().TestConnection(config);

            // The server answers 401 to a wrong password, which surfaces as a WebException that
            // carries the response.
            config.Password = "wrong";
            WebException e = Assert.Throws<WebException>(
                delegate { new RallyTestConnection().TestConnection(config); });
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
        }
    }
}

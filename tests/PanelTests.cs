/*
 * Drives the Rally settings panel through its child controls, looked up by Name, and checks
 * several behaviours. Settings must survive a set and get, and validation must reject empty fields
 * or a branch mode with no mapped kind. The kind checkboxes and mode radio buttons must enable or
 * show the mapping controls, and saved settings must be read back by both the extension and a
 * fresh panel. Field initializers run in order, so the Workspace exists before the settings object
 * and its panel are created. Each test gets new instances, and Dispose frees the panel and then
 * the Workspace.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Codice.CM.Common;
using Xunit;

namespace Codice.Client.Extension.Tests
{
    public class PanelTests : IDisposable
    {
        Workspace mWorkspace = new Workspace();
        RallyGuiConfiguration mGui = new RallyGuiConfiguration();
        BaseConfigurationPanel mPanel;

        public PanelTests()
        {
            mPanel = mGui.GetConfigurationPanel();
        }

        public void Dispose()
        {
            mPanel.Dispose();
            mWorkspace.Dispose();
        }

        /// <summary>
        /// The second argument to Find searches nested containers too. If no control has that name,
        /// [0] throws IndexOutOfRangeException, which fails the test.
        /// </summary>
        T Get<T>(string name) where T : Control
        {
            return (T)mPanel.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Switches to branch mode first, so validation also covers the kind mapping.
        /// </summary>
        void Fill(string server, string user, string password)
        {
            Get<RadioButton>("taskOnBranchRadioButton").Checked = true;
            Get<TextBox>("serverTextbox").Text = server;
            Get<TextBox>("userNameTextBox").Text = user;
            Get<TextBox>("passwordTextBox").Text = password;
        }

        [Fact]
        public void SetThenGetConfigurationKeepsTheSettings()
        {
            // The server URL is given with a trailing slash, and the settings that come back have
            // it dropped.
            mPanel.SetConfiguration(Workspace.NewConfig(
                ExtensionWorkingMode.TaskOnBranch, "http://localhost:8089/",
                RallyDefaultLinks.GetDefaultTestCaseLink(), "test",
                RallyDefaultLinks.GetDefaultUserStoryLink(), "story"));
            RallyExtensionConfiguration result = (RallyExtensionConfiguration)mPanel.GetConfiguration();

            Assert.Equal(ExtensionWorkingMode.TaskOnBranch, result.WorkingMode);
            Assert.Equal("http://localhost:8089", result.RallyBaseUrl);
            Assert.Equal("demo", result.User);
            Assert.Equal("secret", result.Password);
            Assert.Equal(2, result.Links.Length);
            // The test case link keeps its Rally object name, and the user story link keeps the
            // Rally prefix "US". Each link carries the branch prefix passed in.
            Assert.Equal("testcase", result.Links[0].rallyobject);
            Assert.Equal("test", result.Links[0].plasticprefix);
            Assert.Equal("US", result.Links[1].rallyprefix);
            Assert.Equal("story", result.Links[1].plasticprefix);
        }

        [Fact]
        public void ValidationRejectsEmptyFieldsAndNoKindInBranchMode()
        {
            Fill("http://localhost:8089", "", "secret");
            // Validation throws a plain Exception whose message quotes the empty field's name.
            Exception e = Assert.Throws<Exception>(delegate { mPanel.GetConfiguration(); });
            Assert.Contains("'User'", e.Message);

            Fill("http://localhost:8089", "demo", "secret");
            Get<TextBox>("defectPrefixTextbox").Text = "";
            e = Assert.Throws<Exception>(delegate { mPanel.GetConfiguration(); });
            Assert.Contains("'Defect prefix'", e.Message);

            // With the task and defect kinds both unchecked, branch mode has nothing mapped, so
            // validation fails with MAP_RALLY_OBJECTS_ERROR.
            Get<CheckBox>("tasksCheckbox").Checked = false;
            Get<CheckBox>("defectsChecbox").Checked = false;
            e = Assert.Throws<Exception>(delegate { mPanel.GetConfiguration(); });
            Assert.Equal(Localization.GetString("MAP_RALLY_OBJECTS_ERROR"), e.Message);

            // Changeset mode needs no mapping, so the same fields now validate and no links are
            // stored.
            Get<RadioButton>("taskOnChangesetRadioButton").Checked = true;
            Assert.Empty(((RallyExtensionConfiguration)mPanel.GetConfiguration()).Links);
        }

        [Fact]
        public void KindCheckboxEnablesItsPrefixAndMarksDirty()
        {
            int dirty = 0;
            mPanel.ConfigurationDirty += delegate { dirty++; };
            CheckBox userStories = Get<CheckBox>("userStoriesCheckbox");
            TextBox prefix = Get<TextBox>("userStoryPrefixTextbox");

            userStories.Checked = true;
            Assert.True(prefix.Enabled);
            userStories.Checked = false;
            Assert.False(prefix.Enabled);
            // Each toggle of the checkbox raised ConfigurationDirty once, and the two toggles add
            // up to 2.
            Assert.Equal(2, dirty);
        }

        [Fact]
        public void ModeRadioButtonsShowAndHideTheMapping()
        {
            // Control.Visible reports false while a control's parent chain is not displayed, so
            // the panel has to be shown in a form before visibility means anything.
            Form form = new Form();
            form.Controls.Add(mPanel);
            form.Show();

            // The panel starts in changeset mode, so the mapping controls are hidden.
            Assert.False(Get<CheckBox>("tasksCheckbox").Visible);
            Get<RadioButton>("taskOnBranchRadioButton").Checked = true;
            Assert.True(Get<CheckBox>("tasksCheckbox").Visible);
            Assert.True(Get<TextBox>("userStoryPrefixTextbox").Visible);
            Get<RadioButton>("taskOnChangesetRadioButton").Checked = true;
            Assert.False(Get<Label>("mapExplanationLabel").Visible);

            form.Close();
        }

        [Fact]
        public void SavedSettingsAreLoadedByTheExtensionAndThePanel()
        {
            Fill("http://localhost:8089/", "demo", "");
            // An empty password fails validation inside SaveConfiguration before the file is
            // opened, so no settings file is written.
            Assert.Throws<Exception>(delegate { mGui.SaveConfiguration(); });
            Assert.False(File.Exists(RallyExtension.Configfile));

            Fill("http://localhost:8089/", "demo", "secret");
            mGui.SaveConfiguration();

            RallyExtension extension = new RallyExtension();
            // The saved settings map the "bug" prefix to defects and "task" to tasks, as the
            // extension reads them back.
            Assert.Equal("DE7", extension.GetTaskIdForBranch("/main/bug7", "rep"));
            Assert.Equal("task", extension.GetTaskConfiguration("TA12")[0].PlasticPrefix);
            RallyExtensionConfiguration reloaded = (RallyExtensionConfiguration)
                new RallyGuiConfiguration().GetConfigurationPanel().GetConfiguration();
            // The trailing slash is dropped when the settings are taken from the panel, and the
            // password survives the save and reload.
            Assert.Equal("http://localhost:8089", reloaded.RallyBaseUrl);
            Assert.Equal("secret", reloaded.Password);
        }
    }
}

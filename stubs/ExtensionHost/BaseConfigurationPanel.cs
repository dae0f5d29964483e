// Stand-in for the host's extension API: the base of the settings panel an extension gives the
// host, with the working mode choice on top and the extension's own fields below it.
using System;
using System.Drawing;
using System.Windows.Forms;

using Codice.I3;

namespace Codice.Client.Extension
{
    public abstract class BaseConfigurationPanel : UserControl
    {
        public event EventHandler ConfigurationDirty;

        protected Panel topPanel = new Panel();
        protected Panel mediumPanel = new Panel();
        protected RadioButton taskOnBranchRadioButton = new RadioButton();
        protected RadioButton taskOnChangesetRadioButton = new RadioButton();
        protected I3Label i3Label1 = new I3Label();
        protected I3TextBox branchPrefixTextBox = new I3TextBox();
        protected Button i3Button1 = new Button();
        protected Label separatorLabel = new Label();
        protected internal Button testConnectionButton = new Button();

        public BaseConfigurationPanel()
        {
            taskOnBranchRadioButton.Location = new Point(10, 8);
            taskOnBranchRadioButton.Text = "Task on branch";
            taskOnChangesetRadioButton.Text = "Task on changeset";
            taskOnChangesetRadioButton.Checked = true;
            i3Label1.Text = "Branch prefix:";
            i3Button1.Visible = false;
            separatorLabel.BorderStyle = BorderStyle.Fixed3D;
            separatorLabel.Dock = DockStyle.Bottom;
            separatorLabel.Height = 2;
            testConnectionButton.Text = "Test connection";
            testConnectionButton.Size = new Size(110, 25);

            topPanel.Controls.AddRange(new Control[] {
                taskOnBranchRadioButton, taskOnChangesetRadioButton, i3Label1,
                branchPrefixTextBox, i3Button1, separatorLabel });
            mediumPanel.Controls.Add(testConnectionButton);
            Controls.Add(topPanel);
            Controls.Add(mediumPanel);
        }

        public abstract BaseExtensionConfiguration GetConfiguration();

        protected abstract void ValidateFields();

        public virtual void SetConfiguration(BaseExtensionConfiguration configuration)
        {
            bool onBranch = configuration.WorkingMode == ExtensionWorkingMode.TaskOnBranch;
            taskOnBranchRadioButton.Checked = onBranch;
            taskOnChangesetRadioButton.Checked = !onBranch;
        }

        protected void FillCommonFields(BaseExtensionConfiguration configuration)
        {
            configuration.WorkingMode = taskOnBranchRadioButton.Checked ?
                ExtensionWorkingMode.TaskOnBranch : ExtensionWorkingMode.Default;
        }

        protected void CheckField(string fieldName, string value)
        {
            if (value == null || value.Trim() == string.Empty)
                throw new Exception(string.Format(
                    "The field '{0}' cannot be empty.", fieldName.TrimEnd(':')));
        }

        protected void OnConfigurationDirty(object sender, EventArgs e)
        {
            if (ConfigurationDirty != null)
                ConfigurationDirty(sender, e);
        }
    }
}

/*
 * Edits the settings for linking to a Rally server: base URL, user name, password, and which Rally
 * object kinds (tasks, defects, test cases, user stories) are mapped, each with its own prefix.
 * Every edit to these controls calls OnConfigurationDirty on the base panel. GetConfiguration
 * validates first and throws before building anything if a field fails, then fills a
 * RallyExtensionConfiguration from the common fields plus these controls. SetConfiguration does
 * the reverse: the base runs first, then the controls are filled, including the checkboxes rebuilt
 * from the stored links. The mapping controls are shown while taskOnBranchRadioButton is checked
 * and hidden otherwise.
 */
namespace Codice.Client.Extension 
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections;

    using Codice.CM.Common;

    /// <summary>
    /// The radio buttons, topPanel, mediumPanel, testConnectionButton, CheckField, FillCommonFields
    /// and OnConfigurationDirty used here are not declared in this class, so they come from
    /// BaseConfigurationPanel.
    /// </summary>
    public class RallyConfigurationPanel : BaseConfigurationPanel 
    {
        #region Fields
        private Codice.I3.I3Label i3Label2;
        private Codice.I3.I3TextBox passwordTextBox;
        private Codice.I3.I3Label i3Label6;
        private Codice.I3.I3Label i3Label7;
        private Codice.I3.I3TextBox userStoryPrefixTextbox;
        private Codice.I3.I3CheckBox userStoriesCheckbox;
        private Codice.I3.I3TextBox testCasePrefixTextbox;
        private Codice.I3.I3CheckBox testCasesCheckbox;
        private Codice.I3.I3TextBox defectPrefixTextbox;
        private Codice.I3.I3CheckBox defectsChecbox;
        private Codice.I3.I3TextBox taskPrefixTextbox;
        private Codice.I3.I3CheckBox tasksCheckbox;
        private Codice.I3.I3Label mapExplanationLabel;
        private Codice.I3.I3TextBox userNameTextBox;
        private Codice.I3.I3Label serverLabel;
        private Codice.I3.I3Label userLabel;
        private Codice.I3.I3Label passwordLabel;
        private Codice.I3.I3TextBox serverTextbox;
        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent here never
        /// assigns it, so the null check is what keeps Dispose from throwing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Event and Delegate Handlers

        /// <summary>
        /// The four checkbox handlers share one pattern: the prefix box is editable only while its
        /// checkbox is checked, and the panel is then marked dirty.
        /// </summary>
        private void tasksCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            taskPrefixTextbox.Enabled = tasksCheckbox.Checked;

            OnConfigurationDirty(sender, e);
        }

        private void defectsChecbox_CheckedChanged(object sender, System.EventArgs e)
        {
            defectPrefixTextbox.Enabled = defectsChecbox.Checked;

            OnConfigurationDirty(sender, e);
        }

        private void testCasesCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            testCasePrefixTextbox.Enabled = testCasesCheckbox.Checked;

            OnConfigurationDirty(sender, e);
        }

        private void userStoriesCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            userStoryPrefixTextbox.Enabled = userStoriesCheckbox.Checked;

            OnConfigurationDirty(sender, e);
        }

        /// <summary>
        /// Wired to CheckedChanged of both radio buttons, so switching mode runs this twice; both
        /// runs read taskOnBranchRadioButton and end with the same visibility. Hiding does not
        /// uncheck the boxes, so hidden checked kinds are still validated and still produce links.
        /// </summary>
        private void asociations_enablement(object sender, EventArgs e)
        {
            bool value = taskOnBranchRadioButton.Checked;

            mapExplanationLabel.Visible = value;
            tasksCheckbox.Visible = value;
            taskPrefixTextbox.Visible = value;
            defectsChecbox.Visible = value;
            defectPrefixTextbox.Visible = value;
            testCasesCheckbox.Visible = value;
            testCasePrefixTextbox.Visible = value;
            userStoriesCheckbox.Visible = value;
            userStoryPrefixTextbox.Visible = value;

            OnConfigurationDirty(sender, e);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            OnConfigurationDirty(sender, e);
        }

        #endregion

        #region Public Methods
        public RallyConfigurationPanel()
        {
            InitializeComponent();
            // Set after InitializeComponent so it overrides the PasswordChar loaded from resources
            // there.
            passwordTextBox.PasswordChar = '●';
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Only an explicit dispose (disposing true) releases the container; the base class always
        /// runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RallyConfigurationPanel));
            this.i3Label2 = new Codice.I3.I3Label();
            this.serverLabel = new Codice.I3.I3Label();
            this.userLabel = new Codice.I3.I3Label();
            this.userNameTextBox = new Codice.I3.I3TextBox();
            this.passwordLabel = new Codice.I3.I3Label();
            this.passwordTextBox = new Codice.I3.I3TextBox();
            this.i3Label7 = new Codice.I3.I3Label();
            this.i3Label6 = new Codice.I3.I3Label();
            this.userStoryPrefixTextbox = new Codice.I3.I3TextBox();
            this.userStoriesCheckbox = new Codice.I3.I3CheckBox();
            this.testCasePrefixTextbox = new Codice.I3.I3TextBox();
            this.testCasesCheckbox = new Codice.I3.I3CheckBox();
            this.defectPrefixTextbox = new Codice.I3.I3TextBox();
            this.defectsChecbox = new Codice.I3.I3CheckBox();
            this.taskPrefixTextbox = new Codice.I3.I3TextBox();
            this.tasksCheckbox = new Codice.I3.I3CheckBox();
            this.mapExplanationLabel = new Codice.I3.I3Label();
            this.serverTextbox = new Codice.I3.I3TextBox();
            this.topPanel.SuspendLayout();
            this.mediumPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = ((System.Drawing.Size)(resources.GetObject("topPanel.Size")));
            // 
            // mediumPanel
            // 
            this.mediumPanel.Controls.Add(this.serverTextbox);
            this.mediumPanel.Controls.Add(this.mapExplanationLabel);
            this.mediumPanel.Controls.Add(this.userStoryPrefixTextbox);
            this.mediumPanel.Controls.Add(this.userStoriesCheckbox);
            this.mediumPanel.Controls.Add(this.testCasePrefixTextbox);
            this.mediumPanel.Controls.Add(this.testCasesCheckbox);
            this.mediumPanel.Controls.Add(this.defectPrefixTextbox);
            this.mediumPanel.Controls.Add(this.defectsChecbox);
            this.mediumPanel.Controls.Add(this.taskPrefixTextbox);
            this.mediumPanel.Controls.Add(this.tasksCheckbox);
            this.mediumPanel.Controls.Add(this.i3Label2);
            this.mediumPanel.Controls.Add(this.serverLabel);
            this.mediumPanel.Controls.Add(this.userLabel);
            this.mediumPanel.Controls.Add(this.userNameTextBox);
            this.mediumPanel.Controls.Add(this.passwordLabel);
            this.mediumPanel.Controls.Add(this.passwordTextBox);
            this.mediumPanel.Location = ((System.Drawing.Point)(resources.GetObject("mediumPanel.Location")));
            this.mediumPanel.Name = "mediumPanel";
            this.mediumPanel.Size = ((System.Drawing.Size)(resources.GetObject("mediumPanel.Size")));
            this.mediumPanel.Controls.SetChildIndex(this.testConnectionButton, 0);
            this.mediumPanel.Controls.SetChildIndex(this.passwordTextBox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.passwordLabel, 0);
            this.mediumPanel.Controls.SetChildIndex(this.userNameTextBox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.userLabel, 0);
            this.mediumPanel.Controls.SetChildIndex(this.serverLabel, 0);
            this.mediumPanel.Controls.SetChildIndex(this.i3Label2, 0);
            this.mediumPanel.Controls.SetChildIndex(this.tasksCheckbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.taskPrefixTextbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.defectsChecbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.defectPrefixTextbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.testCasesCheckbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.testCasePrefixTextbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.userStoriesCheckbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.userStoryPrefixTextbox, 0);
            this.mediumPanel.Controls.SetChildIndex(this.mapExplanationLabel, 0);
            this.mediumPanel.Controls.SetChildIndex(this.serverTextbox, 0);
            // 
            // taskOnBranchRadioButton
            // 
            this.taskOnBranchRadioButton.Name = "taskOnBranchRadioButton";
            this.taskOnBranchRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("taskOnBranchRadioButton.Size")));
            this.taskOnBranchRadioButton.Text = resources.GetString("taskOnBranchRadioButton.Text");
            this.taskOnBranchRadioButton.CheckedChanged += new System.EventHandler(this.asociations_enablement);
            // 
            // i3Label1
            // 
            this.i3Label1.Location = ((System.Drawing.Point)(resources.GetObject("i3Label1.Location")));
            this.i3Label1.Name = "i3Label1";
            this.i3Label1.Visible = ((bool)(resources.GetObject("i3Label1.Visible")));
            // 
            // taskOnChangesetRadioButton
            // 
            this.taskOnChangesetRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("taskOnChangesetRadioButton.Location")));
            this.taskOnChangesetRadioButton.Name = "taskOnChangesetRadioButton";
            this.taskOnChangesetRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("taskOnChangesetRadioButton.Size")));
            this.taskOnChangesetRadioButton.TabIndex = ((int)(resources.GetObject("taskOnChangesetRadioButton.TabIndex")));
            this.taskOnChangesetRadioButton.CheckedChanged += new System.EventHandler(this.asociations_enablement);
            // 
            // branchPrefixTextBox
            // 
            this.branchPrefixTextBox.Location = ((System.Drawing.Point)(resources.GetObject("branchPrefixTextBox.Location")));
            this.branchPrefixTextBox.Name = "branchPrefixTextBox";
            this.branchPrefixTextBox.TabStop = false;
            this.branchPrefixTextBox.Text = resources.GetString("branchPrefixTextBox.Text");
            this.branchPrefixTextBox.Visible = ((bool)(resources.GetObject("branchPrefixTextBox.Visible")));
            // 
            // i3Button1
            // 
            this.i3Button1.Name = "i3Button1";
            // 
            // testConnectionButton
            // 
            this.testConnectionButton.Location = ((System.Drawing.Point)(resources.GetObject("testConnectionButton.Location")));
            this.testConnectionButton.Name = "testConnectionButton";
            this.testConnectionButton.TabIndex = ((int)(resources.GetObject("testConnectionButton.TabIndex")));
            // 
            // separatorLabel
            // 
            this.separatorLabel.Name = "separatorLabel";
            // 
            // i3Label2
            // 
            this.i3Label2.AccessibleDescription = resources.GetString("i3Label2.AccessibleDescription");
            this.i3Label2.AccessibleName = resources.GetString("i3Label2.AccessibleName");
            this.i3Label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("i3Label2.Anchor")));
            this.i3Label2.AutoSize = ((bool)(resources.GetObject("i3Label2.AutoSize")));
            this.i3Label2.AutoWidth = false;
            this.i3Label2.BackColor = System.Drawing.Color.Transparent;
            this.i3Label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("i3Label2.Dock")));
            this.i3Label2.Enabled = ((bool)(resources.GetObject("i3Label2.Enabled")));
            this.i3Label2.Font = ((System.Drawing.Font)(resources.GetObject("i3Label2.Font")));
            this.i3Label2.ForeColor = System.Drawing.Color.Black;
            this.i3Label2.Image = ((System.Drawing.Image)(resources.GetObject("i3Label2.Image")));
            this.i3Label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("i3Label2.ImageAlign")));
            this.i3Label2.ImageIndex = ((int)(resources.GetObject("i3Label2.ImageIndex")));
            this.i3Label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("i3Label2.ImeMode")));
            this.i3Label2.Location = ((System.Drawing.Point)(resources.GetObject("i3Label2.Location")));
            this.i3Label2.Name = "i3Label2";
            this.i3Label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("i3Label2.RightToLeft")));
            this.i3Label2.Size = ((System.Drawing.Size)(resources.GetObject("i3Label2.Size")));
            this.i3Label2.TabIndex = ((int)(resources.GetObject("i3Label2.TabIndex")));
            this.i3Label2.Text = resources.GetString("i3Label2.Text");
            this.i3Label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("i3Label2.TextAlign")));
            this.i3Label2.Visible = ((bool)(resources.GetObject("i3Label2.Visible")));
            // 
            // serverLabel
            // 
            this.serverLabel.AccessibleDescription = resources.GetString("serverLabel.AccessibleDescription");
            this.serverLabel.AccessibleName = resources.GetString("serverLabel.AccessibleName");
            this.serverLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("serverLabel.Anchor")));
            this.serverLabel.AutoSize = ((bool)(resources.GetObject("serverLabel.AutoSize")));
            this.serverLabel.AutoWidth = false;
            this.serverLabel.BackColor = System.Drawing.Color.Transparent;
            this.serverLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("serverLabel.Dock")));
            this.serverLabel.Enabled = ((bool)(resources.GetObject("serverLabel.Enabled")));
            this.serverLabel.Font = ((System.Drawing.Font)(resources.GetObject("serverLabel.Font")));
            this.serverLabel.ForeColor = System.Drawing.Color.Black;
            this.serverLabel.Image = ((System.Drawing.Image)(resources.GetObject("serverLabel.Image")));
            this.serverLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("serverLabel.ImageAlign")));
            this.serverLabel.ImageIndex = ((int)(resources.GetObject("serverLabel.ImageIndex")));
            this.serverLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("serverLabel.ImeMode")));
            this.serverLabel.Location = ((System.Drawing.Point)(resources.GetObject("serverLabel.Location")));
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("serverLabel.RightToLeft")));
            this.serverLabel.Size = ((System.Drawing.Size)(resources.GetObject("serverLabel.Size")));
            this.serverLabel.TabIndex = ((int)(resources.GetObject("serverLabel.TabIndex")));
            this.serverLabel.Text = resources.GetString("serverLabel.Text");
            this.serverLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("serverLabel.TextAlign")));
            this.serverLabel.Visible = ((bool)(resources.GetObject("serverLabel.Visible")));
            // 
            // userLabel
            // 
            this.userLabel.AccessibleDescription = resources.GetString("userLabel.AccessibleDescription");
            this.userLabel.AccessibleName = resources.GetString("userLabel.AccessibleName");
            this.userLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userLabel.Anchor")));
            this.userLabel.AutoSize = ((bool)(resources.GetObject("userLabel.AutoSize")));
            this.userLabel.AutoWidth = false;
            this.userLabel.BackColor = System.Drawing.Color.Transparent;
            this.userLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userLabel.Dock")));
            this.userLabel.Enabled = ((bool)(resources.GetObject("userLabel.Enabled")));
            this.userLabel.Font = ((System.Drawing.Font)(resources.GetObject("userLabel.Font")));
            this.userLabel.ForeColor = System.Drawing.Color.Black;
            this.userLabel.Image = ((System.Drawing.Image)(resources.GetObject("userLabel.Image")));
            this.userLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("userLabel.ImageAlign")));
            this.userLabel.ImageIndex = ((int)(resources.GetObject("userLabel.ImageIndex")));
            this.userLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userLabel.ImeMode")));
            this.userLabel.Location = ((System.Drawing.Point)(resources.GetObject("userLabel.Location")));
            this.userLabel.Name = "userLabel";
            this.userLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userLabel.RightToLeft")));
            this.userLabel.Size = ((System.Drawing.Size)(resources.GetObject("userLabel.Size")));
            this.userLabel.TabIndex = ((int)(resources.GetObject("userLabel.TabIndex")));
            this.userLabel.Text = resources.GetString("userLabel.Text");
            this.userLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("userLabel.TextAlign")));
            this.userLabel.Visible = ((bool)(resources.GetObject("userLabel.Visible")));
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.AccessibleDescription = resources.GetString("userNameTextBox.AccessibleDescription");
            this.userNameTextBox.AccessibleName = resources.GetString("userNameTextBox.AccessibleName");
            this.userNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userNameTextBox.Anchor")));
            this.userNameTextBox.AutoSize = ((bool)(resources.GetObject("userNameTextBox.AutoSize")));
            this.userNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userNameTextBox.BackgroundImage")));
            this.userNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userNameTextBox.DelayedTextChangedMilliseconds = 250;
            this.userNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userNameTextBox.Dock")));
            this.userNameTextBox.Enabled = ((bool)(resources.GetObject("userNameTextBox.Enabled")));
            this.userNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("userNameTextBox.Font")));
            this.userNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userNameTextBox.ImeMode")));
            this.userNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("userNameTextBox.Location")));
            this.userNameTextBox.MaxLength = ((int)(resources.GetObject("userNameTextBox.MaxLength")));
            this.userNameTextBox.Multiline = ((bool)(resources.GetObject("userNameTextBox.Multiline")));
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.PasswordChar = ((char)(resources.GetObject("userNameTextBox.PasswordChar")));
            this.userNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userNameTextBox.RightToLeft")));
            this.userNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("userNameTextBox.ScrollBars")));
            this.userNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("userNameTextBox.Size")));
            this.userNameTextBox.TabIndex = ((int)(resources.GetObject("userNameTextBox.TabIndex")));
            this.userNameTextBox.Text = resources.GetString("userNameTextBox.Text");
            this.userNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("userNameTextBox.TextAlign")));
            this.userNameTextBox.Visible = ((bool)(resources.GetObject("userNameTextBox.Visible")));
            this.userNameTextBox.WordWrap = ((bool)(resources.GetObject("userNameTextBox.WordWrap")));
            this.userNameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AccessibleDescription = resources.GetString("passwordLabel.AccessibleDescription");
            this.passwordLabel.AccessibleName = resources.GetString("passwordLabel.AccessibleName");
            this.passwordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("passwordLabel.Anchor")));
            this.passwordLabel.AutoSize = ((bool)(resources.GetObject("passwordLabel.AutoSize")));
            this.passwordLabel.AutoWidth = false;
            this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("passwordLabel.Dock")));
            this.passwordLabel.Enabled = ((bool)(resources.GetObject("passwordLabel.Enabled")));
            this.passwordLabel.Font = ((System.Drawing.Font)(resources.GetObject("passwordLabel.Font")));
            this.passwordLabel.ForeColor = System.Drawing.Color.Black;
            this.passwordLabel.Image = ((System.Drawing.Image)(resources.GetObject("passwordLabel.Image")));
            this.passwordLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("passwordLabel.ImageAlign")));
            this.passwordLabel.ImageIndex = ((int)(resources.GetObject("passwordLabel.ImageIndex")));
            this.passwordLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("passwordLabel.ImeMode")));
            this.passwordLabel.Location = ((System.Drawing.Point)(resources.GetObject("passwordLabel.Location")));
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("passwordLabel.RightToLeft")));
            this.passwordLabel.Size = ((System.Drawing.Size)(resources.GetObject("passwordLabel.Size")));
            this.passwordLabel.TabIndex = ((int)(resources.GetObject("passwordLabel.TabIndex")));
            this.passwordLabel.Text = resources.GetString("passwordLabel.Text");
            this.passwordLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("passwordLabel.TextAlign")));
            this.passwordLabel.Visible = ((bool)(resources.GetObject("passwordLabel.Visible")));
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.AccessibleDescription = resources.GetString("passwordTextBox.AccessibleDescription");
            this.passwordTextBox.AccessibleName = resources.GetString("passwordTextBox.AccessibleName");
            this.passwordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("passwordTextBox.Anchor")));
            this.passwordTextBox.AutoSize = ((bool)(resources.GetObject("passwordTextBox.AutoSize")));
            this.passwordTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("passwordTextBox.BackgroundImage")));
            this.passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.passwordTextBox.DelayedTextChangedMilliseconds = 250;
            this.passwordTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("passwordTextBox.Dock")));
            this.passwordTextBox.Enabled = ((bool)(resources.GetObject("passwordTextBox.Enabled")));
            this.passwordTextBox.Font = ((System.Drawing.Font)(resources.GetObject("passwordTextBox.Font")));
            this.passwordTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("passwordTextBox.ImeMode")));
            this.passwordTextBox.Location = ((System.Drawing.Point)(resources.GetObject("passwordTextBox.Location")));
            this.passwordTextBox.MaxLength = ((int)(resources.GetObject("passwordTextBox.MaxLength")));
            this.passwordTextBox.Multiline = ((bool)(resources.GetObject("passwordTextBox.Multiline")));
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = ((char)(resources.GetObject("passwordTextBox.PasswordChar")));
            this.passwordTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("passwordTextBox.RightToLeft")));
            this.passwordTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("passwordTextBox.ScrollBars")));
            this.passwordTextBox.Size = ((System.Drawing.Size)(resources.GetObject("passwordTextBox.Size")));
            this.passwordTextBox.TabIndex = ((int)(resources.GetObject("passwordTextBox.TabIndex")));
            this.passwordTextBox.Text = resources.GetString("passwordTextBox.Text");
            this.passwordTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("passwordTextBox.TextAlign")));
            this.passwordTextBox.Visible = ((bool)(resources.GetObject("passwordTextBox.Visible")));
            this.passwordTextBox.WordWrap = ((bool)(resources.GetObject("passwordTextBox.WordWrap")));
            this.passwordTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // i3Label7
            // 
            this.i3Label7.AccessibleDescription = resources.GetString("i3Label7.AccessibleDescription");
            this.i3Label7.AccessibleName = resources.GetString("i3Label7.AccessibleName");
            this.i3Label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("i3Label7.Anchor")));
            this.i3Label7.AutoSize = ((bool)(resources.GetObject("i3Label7.AutoSize")));
            this.i3Label7.AutoWidth = false;
            this.i3Label7.BackColor = System.Drawing.Color.Transparent;
            this.i3Label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("i3Label7.Dock")));
            this.i3Label7.Enabled = ((bool)(resources.GetObject("i3Label7.Enabled")));
            this.i3Label7.Font = ((System.Drawing.Font)(resources.GetObject("i3Label7.Font")));
            this.i3Label7.ForeColor = System.Drawing.Color.Black;
            this.i3Label7.Image = ((System.Drawing.Image)(resources.GetObject("i3Label7.Image")));
            this.i3Label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("i3Label7.ImageAlign")));
            this.i3Label7.ImageIndex = ((int)(resources.GetObject("i3Label7.ImageIndex")));
            this.i3Label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("i3Label7.ImeMode")));
            this.i3Label7.Location = ((System.Drawing.Point)(resources.GetObject("i3Label7.Location")));
            this.i3Label7.Name = "i3Label7";
            this.i3Label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("i3Label7.RightToLeft")));
            this.i3Label7.Size = ((System.Drawing.Size)(resources.GetObject("i3Label7.Size")));
            this.i3Label7.TabIndex = ((int)(resources.GetObject("i3Label7.TabIndex")));
            this.i3Label7.Text = resources.GetString("i3Label7.Text");
            this.i3Label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("i3Label7.TextAlign")));
            this.i3Label7.Visible = ((bool)(resources.GetObject("i3Label7.Visible")));
            // 
            // i3Label6
            // 
            this.i3Label6.AccessibleDescription = resources.GetString("i3Label6.AccessibleDescription");
            this.i3Label6.AccessibleName = resources.GetString("i3Label6.AccessibleName");
            this.i3Label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("i3Label6.Anchor")));
            this.i3Label6.AutoSize = ((bool)(resources.GetObject("i3Label6.AutoSize")));
            this.i3Label6.AutoWidth = false;
            this.i3Label6.BackColor = System.Drawing.Color.Transparent;
            this.i3Label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("i3Label6.Dock")));
            this.i3Label6.Enabled = ((bool)(resources.GetObject("i3Label6.Enabled")));
            this.i3Label6.Font = ((System.Drawing.Font)(resources.GetObject("i3Label6.Font")));
            this.i3Label6.ForeColor = System.Drawing.Color.Black;
            this.i3Label6.Image = ((System.Drawing.Image)(resources.GetObject("i3Label6.Image")));
            this.i3Label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("i3Label6.ImageAlign")));
            this.i3Label6.ImageIndex = ((int)(resources.GetObject("i3Label6.ImageIndex")));
            this.i3Label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("i3Label6.ImeMode")));
            this.i3Label6.Location = ((System.Drawing.Point)(resources.GetObject("i3Label6.Location")));
            this.i3Label6.Name = "i3Label6";
            this.i3Label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("i3Label6.RightToLeft")));
            this.i3Label6.Size = ((System.Drawing.Size)(resources.GetObject("i3Label6.Size")));
            this.i3Label6.TabIndex = ((int)(resources.GetObject("i3Label6.TabIndex")));
            this.i3Label6.Text = resources.GetString("i3Label6.Text");
            this.i3Label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("i3Label6.TextAlign")));
            this.i3Label6.Visible = ((bool)(resources.GetObject("i3Label6.Visible")));
            // 
            // userStoryPrefixTextbox
            // 
            this.userStoryPrefixTextbox.AccessibleDescription = resources.GetString("userStoryPrefixTextbox.AccessibleDescription");
            this.userStoryPrefixTextbox.AccessibleName = resources.GetString("userStoryPrefixTextbox.AccessibleName");
            this.userStoryPrefixTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userStoryPrefixTextbox.Anchor")));
            this.userStoryPrefixTextbox.AutoSize = ((bool)(resources.GetObject("userStoryPrefixTextbox.AutoSize")));
            this.userStoryPrefixTextbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userStoryPrefixTextbox.BackgroundImage")));
            this.userStoryPrefixTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userStoryPrefixTextbox.DelayedTextChangedMilliseconds = 250;
            this.userStoryPrefixTextbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userStoryPrefixTextbox.Dock")));
            this.userStoryPrefixTextbox.Enabled = ((bool)(resources.GetObject("userStoryPrefixTextbox.Enabled")));
            this.userStoryPrefixTextbox.Font = ((System.Drawing.Font)(resources.GetObject("userStoryPrefixTextbox.Font")));
            this.userStoryPrefixTextbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userStoryPrefixTextbox.ImeMode")));
            this.userStoryPrefixTextbox.Location = ((System.Drawing.Point)(resources.GetObject("userStoryPrefixTextbox.Location")));
            this.userStoryPrefixTextbox.MaxLength = ((int)(resources.GetObject("userStoryPrefixTextbox.MaxLength")));
            this.userStoryPrefixTextbox.Multiline = ((bool)(resources.GetObject("userStoryPrefixTextbox.Multiline")));
            this.userStoryPrefixTextbox.Name = "userStoryPrefixTextbox";
            this.userStoryPrefixTextbox.PasswordChar = ((char)(resources.GetObject("userStoryPrefixTextbox.PasswordChar")));
            this.userStoryPrefixTextbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userStoryPrefixTextbox.RightToLeft")));
            this.userStoryPrefixTextbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("userStoryPrefixTextbox.ScrollBars")));
            this.userStoryPrefixTextbox.Size = ((System.Drawing.Size)(resources.GetObject("userStoryPrefixTextbox.Size")));
            this.userStoryPrefixTextbox.TabIndex = ((int)(resources.GetObject("userStoryPrefixTextbox.TabIndex")));
            this.userStoryPrefixTextbox.Tag = "User Story prefix";
            this.userStoryPrefixTextbox.Text = resources.GetString("userStoryPrefixTextbox.Text");
            this.userStoryPrefixTextbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("userStoryPrefixTextbox.TextAlign")));
            this.userStoryPrefixTextbox.Visible = ((bool)(resources.GetObject("userStoryPrefixTextbox.Visible")));
            this.userStoryPrefixTextbox.WordWrap = ((bool)(resources.GetObject("userStoryPrefixTextbox.WordWrap")));
            this.userStoryPrefixTextbox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userStoriesCheckbox
            // 
            this.userStoriesCheckbox.AccessibleDescription = resources.GetString("userStoriesCheckbox.AccessibleDescription");
            this.userStoriesCheckbox.AccessibleName = resources.GetString("userStoriesCheckbox.AccessibleName");
            this.userStoriesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userStoriesCheckbox.Anchor")));
            this.userStoriesCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("userStoriesCheckbox.Appearance")));
            this.userStoriesCheckbox.BackColor = System.Drawing.Color.White;
            this.userStoriesCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userStoriesCheckbox.BackgroundImage")));
            this.userStoriesCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("userStoriesCheckbox.CheckAlign")));
            this.userStoriesCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userStoriesCheckbox.Dock")));
            this.userStoriesCheckbox.Enabled = ((bool)(resources.GetObject("userStoriesCheckbox.Enabled")));
            this.userStoriesCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("userStoriesCheckbox.FlatStyle")));
            this.userStoriesCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("userStoriesCheckbox.Font")));
            this.userStoriesCheckbox.ForceDrawFocusBorder = false;
            this.userStoriesCheckbox.ForeColor = System.Drawing.Color.Black;
            this.userStoriesCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("userStoriesCheckbox.Image")));
            this.userStoriesCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("userStoriesCheckbox.ImageAlign")));
            this.userStoriesCheckbox.ImageIndex = ((int)(resources.GetObject("userStoriesCheckbox.ImageIndex")));
            this.userStoriesCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userStoriesCheckbox.ImeMode")));
            this.userStoriesCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("userStoriesCheckbox.Location")));
            this.userStoriesCheckbox.Name = "userStoriesCheckbox";
            this.userStoriesCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userStoriesCheckbox.RightToLeft")));
            this.userStoriesCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("userStoriesCheckbox.Size")));
            this.userStoriesCheckbox.TabIndex = ((int)(resources.GetObject("userStoriesCheckbox.TabIndex")));
            this.userStoriesCheckbox.Text = resources.GetString("userStoriesCheckbox.Text");
            this.userStoriesCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("userStoriesCheckbox.TextAlign")));
            this.userStoriesCheckbox.Visible = ((bool)(resources.GetObject("userStoriesCheckbox.Visible")));
            this.userStoriesCheckbox.CheckedChanged += new System.EventHandler(this.userStoriesCheckbox_CheckedChanged);
            // 
            // testCasePrefixTextbox
            // 
            this.testCasePrefixTextbox.AccessibleDescription = resources.GetString("testCasePrefixTextbox.AccessibleDescription");
            this.testCasePrefixTextbox.AccessibleName = resources.GetString("testCasePrefixTextbox.AccessibleName");
            this.testCasePrefixTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("testCasePrefixTextbox.Anchor")));
            this.testCasePrefixTextbox.AutoSize = ((bool)(resources.GetObject("testCasePrefixTextbox.AutoSize")));
            this.testCasePrefixTextbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testCasePrefixTextbox.BackgroundImage")));
            this.testCasePrefixTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.testCasePrefixTextbox.DelayedTextChangedMilliseconds = 250;
            this.testCasePrefixTextbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("testCasePrefixTextbox.Dock")));
            this.testCasePrefixTextbox.Enabled = ((bool)(resources.GetObject("testCasePrefixTextbox.Enabled")));
            this.testCasePrefixTextbox.Font = ((System.Drawing.Font)(resources.GetObject("testCasePrefixTextbox.Font")));
            this.testCasePrefixTextbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("testCasePrefixTextbox.ImeMode")));
            this.testCasePrefixTextbox.Location = ((System.Drawing.Point)(resources.GetObject("testCasePrefixTextbox.Location")));
            this.testCasePrefixTextbox.MaxLength = ((int)(resources.GetObject("testCasePrefixTextbox.MaxLength")));
            this.testCasePrefixTextbox.Multiline = ((bool)(resources.GetObject("testCasePrefixTextbox.Multiline")));
            this.testCasePrefixTextbox.Name = "testCasePrefixTextbox";
            this.testCasePrefixTextbox.PasswordChar = ((char)(resources.GetObject("testCasePrefixTextbox.PasswordChar")));
            this.testCasePrefixTextbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("testCasePrefixTextbox.RightToLeft")));
            this.testCasePrefixTextbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("testCasePrefixTextbox.ScrollBars")));
            this.testCasePrefixTextbox.Size = ((System.Drawing.Size)(resources.GetObject("testCasePrefixTextbox.Size")));
            this.testCasePrefixTextbox.TabIndex = ((int)(resources.GetObject("testCasePrefixTextbox.TabIndex")));
            this.testCasePrefixTextbox.Tag = "Test Case prefix";
            this.testCasePrefixTextbox.Text = resources.GetString("testCasePrefixTextbox.Text");
            this.testCasePrefixTextbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("testCasePrefixTextbox.TextAlign")));
            this.testCasePrefixTextbox.Visible = ((bool)(resources.GetObject("testCasePrefixTextbox.Visible")));
            this.testCasePrefixTextbox.WordWrap = ((bool)(resources.GetObject("testCasePrefixTextbox.WordWrap")));
            this.testCasePrefixTextbox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // testCasesCheckbox
            // 
            this.testCasesCheckbox.AccessibleDescription = resources.GetString("testCasesCheckbox.AccessibleDescription");
            this.testCasesCheckbox.AccessibleName = resources.GetString("testCasesCheckbox.AccessibleName");
            this.testCasesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("testCasesCheckbox.Anchor")));
            this.testCasesCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("testCasesCheckbox.Appearance")));
            this.testCasesCheckbox.BackColor = System.Drawing.Color.White;
            this.testCasesCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testCasesCheckbox.BackgroundImage")));
            this.testCasesCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("testCasesCheckbox.CheckAlign")));
            this.testCasesCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("testCasesCheckbox.Dock")));
            this.testCasesCheckbox.Enabled = ((bool)(resources.GetObject("testCasesCheckbox.Enabled")));
            this.testCasesCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("testCasesCheckbox.FlatStyle")));
            this.testCasesCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("testCasesCheckbox.Font")));
            this.testCasesCheckbox.ForceDrawFocusBorder = false;
            this.testCasesCheckbox.ForeColor = System.Drawing.Color.Black;
            this.testCasesCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("testCasesCheckbox.Image")));
            this.testCasesCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("testCasesCheckbox.ImageAlign")));
            this.testCasesCheckbox.ImageIndex = ((int)(resources.GetObject("testCasesCheckbox.ImageIndex")));
            this.testCasesCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("testCasesCheckbox.ImeMode")));
            this.testCasesCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("testCasesCheckbox.Location")));
            this.testCasesCheckbox.Name = "testCasesCheckbox";
            this.testCasesCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("testCasesCheckbox.RightToLeft")));
            this.testCasesCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("testCasesCheckbox.Size")));
            this.testCasesCheckbox.TabIndex = ((int)(resources.GetObject("testCasesCheckbox.TabIndex")));
            this.testCasesCheckbox.Text = resources.GetString("testCasesCheckbox.Text");
            this.testCasesCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("testCasesCheckbox.TextAlign")));
            this.testCasesCheckbox.Visible = ((bool)(resources.GetObject("testCasesCheckbox.Visible")));
            this.testCasesCheckbox.CheckedChanged += new System.EventHandler(this.testCasesCheckbox_CheckedChanged);
            // 
            // defectPrefixTextbox
            // 
            this.defectPrefixTextbox.AccessibleDescription = resources.GetString("defectPrefixTextbox.AccessibleDescription");
            this.defectPrefixTextbox.AccessibleName = resources.GetString("defectPrefixTextbox.AccessibleName");
            this.defectPrefixTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("defectPrefixTextbox.Anchor")));
            this.defectPrefixTextbox.AutoSize = ((bool)(resources.GetObject("defectPrefixTextbox.AutoSize")));
            this.defectPrefixTextbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("defectPrefixTextbox.BackgroundImage")));
            this.defectPrefixTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.defectPrefixTextbox.DelayedTextChangedMilliseconds = 250;
            this.defectPrefixTextbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("defectPrefixTextbox.Dock")));
            this.defectPrefixTextbox.Enabled = ((bool)(resources.GetObject("defectPrefixTextbox.Enabled")));
            this.defectPrefixTextbox.Font = ((System.Drawing.Font)(resources.GetObject("defectPrefixTextbox.Font")));
            this.defectPrefixTextbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("defectPrefixTextbox.ImeMode")));
            this.defectPrefixTextbox.Location = ((System.Drawing.Point)(resources.GetObject("defectPrefixTextbox.Location")));
            this.defectPrefixTextbox.MaxLength = ((int)(resources.GetObject("defectPrefixTextbox.MaxLength")));
            this.defectPrefixTextbox.Multiline = ((bool)(resources.GetObject("defectPrefixTextbox.Multiline")));
            this.defectPrefixTextbox.Name = "defectPrefixTextbox";
            this.defectPrefixTextbox.PasswordChar = ((char)(resources.GetObject("defectPrefixTextbox.PasswordChar")));
            this.defectPrefixTextbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("defectPrefixTextbox.RightToLeft")));
            this.defectPrefixTextbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("defectPrefixTextbox.ScrollBars")));
            this.defectPrefixTextbox.Size = ((System.Drawing.Size)(resources.GetObject("defectPrefixTextbox.Size")));
            this.defectPrefixTextbox.TabIndex = ((int)(resources.GetObject("defectPrefixTextbox.TabIndex")));
            this.defectPrefixTextbox.Tag = "Defect prefix";
            this.defectPrefixTextbox.Text = resources.GetString("defectPrefixTextbox.Text");
            this.defectPrefixTextbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("defectPrefixTextbox.TextAlign")));
            this.defectPrefixTextbox.Visible = ((bool)(resources.GetObject("defectPrefixTextbox.Visible")));
            this.defectPrefixTextbox.WordWrap = ((bool)(resources.GetObject("defectPrefixTextbox.WordWrap")));
            this.defectPrefixTextbox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // defectsChecbox
            // 
            this.defectsChecbox.AccessibleDescription = resources.GetString("defectsChecbox.AccessibleDescription");
            this.defectsChecbox.AccessibleName = resources.GetString("defectsChecbox.AccessibleName");
            this.defectsChecbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("defectsChecbox.Anchor")));
            this.defectsChecbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("defectsChecbox.Appearance")));
            this.defectsChecbox.BackColor = System.Drawing.Color.White;
            this.defectsChecbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("defectsChecbox.BackgroundImage")));
            this.defectsChecbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("defectsChecbox.CheckAlign")));
            this.defectsChecbox.Checked = true;
            this.defectsChecbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defectsChecbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("defectsChecbox.Dock")));
            this.defectsChecbox.Enabled = ((bool)(resources.GetObject("defectsChecbox.Enabled")));
            this.defectsChecbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("defectsChecbox.FlatStyle")));
            this.defectsChecbox.Font = ((System.Drawing.Font)(resources.GetObject("defectsChecbox.Font")));
            this.defectsChecbox.ForceDrawFocusBorder = false;
            this.defectsChecbox.ForeColor = System.Drawing.Color.Black;
            this.defectsChecbox.Image = ((System.Drawing.Image)(resources.GetObject("defectsChecbox.Image")));
            this.defectsChecbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("defectsChecbox.ImageAlign")));
            this.defectsChecbox.ImageIndex = ((int)(resources.GetObject("defectsChecbox.ImageIndex")));
            this.defectsChecbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("defectsChecbox.ImeMode")));
            this.defectsChecbox.Location = ((System.Drawing.Point)(resources.GetObject("defectsChecbox.Location")));
            this.defectsChecbox.Name = "defectsChecbox";
            this.defectsChecbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("defectsChecbox.RightToLeft")));
            this.defectsChecbox.Size = ((System.Drawing.Size)(resources.GetObject("defectsChecbox.Size")));
            this.defectsChecbox.TabIndex = ((int)(resources.GetObject("defectsChecbox.TabIndex")));
            this.defectsChecbox.Tag = "";
            this.defectsChecbox.Text = resources.GetString("defectsChecbox.Text");
            this.defectsChecbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("defectsChecbox.TextAlign")));
            this.defectsChecbox.Visible = ((bool)(resources.GetObject("defectsChecbox.Visible")));
            this.defectsChecbox.CheckedChanged += new System.EventHandler(this.defectsChecbox_CheckedChanged);
            // 
            // taskPrefixTextbox
            // 
            this.taskPrefixTextbox.AccessibleDescription = resources.GetString("taskPrefixTextbox.AccessibleDescription");
            this.taskPrefixTextbox.AccessibleName = resources.GetString("taskPrefixTextbox.AccessibleName");
            this.taskPrefixTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("taskPrefixTextbox.Anchor")));
            this.taskPrefixTextbox.AutoSize = ((bool)(resources.GetObject("taskPrefixTextbox.AutoSize")));
            this.taskPrefixTextbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("taskPrefixTextbox.BackgroundImage")));
            this.taskPrefixTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.taskPrefixTextbox.DelayedTextChangedMilliseconds = 250;
            this.taskPrefixTextbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("taskPrefixTextbox.Dock")));
            this.taskPrefixTextbox.Enabled = ((bool)(resources.GetObject("taskPrefixTextbox.Enabled")));
            this.taskPrefixTextbox.Font = ((System.Drawing.Font)(resources.GetObject("taskPrefixTextbox.Font")));
            this.taskPrefixTextbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("taskPrefixTextbox.ImeMode")));
            this.taskPrefixTextbox.Location = ((System.Drawing.Point)(resources.GetObject("taskPrefixTextbox.Location")));
            this.taskPrefixTextbox.MaxLength = ((int)(resources.GetObject("taskPrefixTextbox.MaxLength")));
            this.taskPrefixTextbox.Multiline = ((bool)(resources.GetObject("taskPrefixTextbox.Multiline")));
            this.taskPrefixTextbox.Name = "taskPrefixTextbox";
            this.taskPrefixTextbox.PasswordChar = ((char)(resources.GetObject("taskPrefixTextbox.PasswordChar")));
            this.taskPrefixTextbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("taskPrefixTextbox.RightToLeft")));
            this.taskPrefixTextbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("taskPrefixTextbox.ScrollBars")));
            this.taskPrefixTextbox.Size = ((System.Drawing.Size)(resources.GetObject("taskPrefixTextbox.Size")));
            this.taskPrefixTextbox.TabIndex = ((int)(resources.GetObject("taskPrefixTextbox.TabIndex")));
            this.taskPrefixTextbox.Tag = "Task prefix";
            this.taskPrefixTextbox.Text = resources.GetString("taskPrefixTextbox.Text");
            this.taskPrefixTextbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("taskPrefixTextbox.TextAlign")));
            this.taskPrefixTextbox.Visible = ((bool)(resources.GetObject("taskPrefixTextbox.Visible")));
            this.taskPrefixTextbox.WordWrap = ((bool)(resources.GetObject("taskPrefixTextbox.WordWrap")));
            this.taskPrefixTextbox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // tasksCheckbox
            // 
            this.tasksCheckbox.AccessibleDescription = resources.GetString("tasksCheckbox.AccessibleDescription");
            this.tasksCheckbox.AccessibleName = resources.GetString("tasksCheckbox.AccessibleName");
            this.tasksCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tasksCheckbox.Anchor")));
            this.tasksCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("tasksCheckbox.Appearance")));
            this.tasksCheckbox.BackColor = System.Drawing.Color.White;
            this.tasksCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tasksCheckbox.BackgroundImage")));
            this.tasksCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("tasksCheckbox.CheckAlign")));
            this.tasksCheckbox.Checked = true;
            this.tasksCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tasksCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tasksCheckbox.Dock")));
            this.tasksCheckbox.Enabled = ((bool)(resources.GetObject("tasksCheckbox.Enabled")));
            this.tasksCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("tasksCheckbox.FlatStyle")));
            this.tasksCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("tasksCheckbox.Font")));
            this.tasksCheckbox.ForceDrawFocusBorder = false;
            this.tasksCheckbox.ForeColor = System.Drawing.Color.Black;
            this.tasksCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("tasksCheckbox.Image")));
            this.tasksCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("tasksCheckbox.ImageAlign")));
            this.tasksCheckbox.ImageIndex = ((int)(resources.GetObject("tasksCheckbox.ImageIndex")));
            this.tasksCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tasksCheckbox.ImeMode")));
            this.tasksCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("tasksCheckbox.Location")));
            this.tasksCheckbox.Name = "tasksCheckbox";
            this.tasksCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tasksCheckbox.RightToLeft")));
            this.tasksCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("tasksCheckbox.Size")));
            this.tasksCheckbox.TabIndex = ((int)(resources.GetObject("tasksCheckbox.TabIndex")));
            this.tasksCheckbox.Tag = "";
            this.tasksCheckbox.Text = resources.GetString("tasksCheckbox.Text");
            this.tasksCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("tasksCheckbox.TextAlign")));
            this.tasksCheckbox.Visible = ((bool)(resources.GetObject("tasksCheckbox.Visible")));
            this.tasksCheckbox.CheckedChanged += new System.EventHandler(this.tasksCheckbox_CheckedChanged);
            // 
            // mapExplanationLabel
            // 
            this.mapExplanationLabel.AccessibleDescription = resources.GetString("mapExplanationLabel.AccessibleDescription");
            this.mapExplanationLabel.AccessibleName = resources.GetString("mapExplanationLabel.AccessibleName");
            this.mapExplanationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mapExplanationLabel.Anchor")));
            this.mapExplanationLabel.AutoSize = ((bool)(resources.GetObject("mapExplanationLabel.AutoSize")));
            this.mapExplanationLabel.AutoWidth = false;
            this.mapExplanationLabel.BackColor = System.Drawing.Color.Transparent;
            this.mapExplanationLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mapExplanationLabel.Dock")));
            this.mapExplanationLabel.Enabled = ((bool)(resources.GetObject("mapExplanationLabel.Enabled")));
            this.mapExplanationLabel.Font = ((System.Drawing.Font)(resources.GetObject("mapExplanationLabel.Font")));
            this.mapExplanationLabel.ForeColor = System.Drawing.Color.Black;
            this.mapExplanationLabel.Image = ((System.Drawing.Image)(resources.GetObject("mapExplanationLabel.Image")));
            this.mapExplanationLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mapExplanationLabel.ImageAlign")));
            this.mapExplanationLabel.ImageIndex = ((int)(resources.GetObject("mapExplanationLabel.ImageIndex")));
            this.mapExplanationLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mapExplanationLabel.ImeMode")));
            this.mapExplanationLabel.Location = ((System.Drawing.Point)(resources.GetObject("mapExplanationLabel.Location")));
            this.mapExplanationLabel.Name = "mapExplanationLabel";
            this.mapExplanationLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mapExplanationLabel.RightToLeft")));
            this.mapExplanationLabel.Size = ((System.Drawing.Size)(resources.GetObject("mapExplanationLabel.Size")));
            this.mapExplanationLabel.TabIndex = ((int)(resources.GetObject("mapExplanationLabel.TabIndex")));
            this.mapExplanationLabel.Text = resources.GetString("mapExplanationLabel.Text");
            this.mapExplanationLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mapExplanationLabel.TextAlign")));
            this.mapExplanationLabel.Visible = ((bool)(resources.GetObject("mapExplanationLabel.Visible")));
            // 
            // serverTextbox
            // 
            this.serverTextbox.AccessibleDescription = resources.GetString("serverTextbox.AccessibleDescription");
            this.serverTextbox.AccessibleName = resources.GetString("serverTextbox.AccessibleName");
            this.serverTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("serverTextbox.Anchor")));
            this.serverTextbox.AutoSize = ((bool)(resources.GetObject("serverTextbox.AutoSize")));
            this.serverTextbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("serverTextbox.BackgroundImage")));
            this.serverTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serverTextbox.DelayedTextChangedMilliseconds = 250;
            this.serverTextbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("serverTextbox.Dock")));
            this.serverTextbox.Enabled = ((bool)(resources.GetObject("serverTextbox.Enabled")));
            this.serverTextbox.Font = ((System.Drawing.Font)(resources.GetObject("serverTextbox.Font")));
            this.serverTextbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("serverTextbox.ImeMode")));
            this.serverTextbox.Location = ((System.Drawing.Point)(resources.GetObject("serverTextbox.Location")));
            this.serverTextbox.MaxLength = ((int)(resources.GetObject("serverTextbox.MaxLength")));
            this.serverTextbox.Multiline = ((bool)(resources.GetObject("serverTextbox.Multiline")));
            this.serverTextbox.Name = "serverTextbox";
            this.serverTextbox.PasswordChar = ((char)(resources.GetObject("serverTextbox.PasswordChar")));
            this.serverTextbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("serverTextbox.RightToLeft")));
            this.serverTextbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("serverTextbox.ScrollBars")));
            this.serverTextbox.Size = ((System.Drawing.Size)(resources.GetObject("serverTextbox.Size")));
            this.serverTextbox.TabIndex = ((int)(resources.GetObject("serverTextbox.TabIndex")));
            this.serverTextbox.Text = resources.GetString("serverTextbox.Text");
            this.serverTextbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("serverTextbox.TextAlign")));
            this.serverTextbox.Visible = ((bool)(resources.GetObject("serverTextbox.Visible")));
            this.serverTextbox.WordWrap = ((bool)(resources.GetObject("serverTextbox.WordWrap")));
            this.serverTextbox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "RallyConfigurationPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.topPanel.ResumeLayout(false);
            this.mediumPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Validations
        /// <summary>
        /// Each CheckField call gets a display name and the entered text; the prefix boxes have no
        /// label of their own, so their Tag strings set in InitializeComponent serve as the name.
        /// </summary>
        protected override void ValidateFields()
        {
            CheckField(this.serverLabel.Text, this.serverTextbox.Text);
            CheckField(this.userLabel.Text, this.userNameTextBox.Text);
            CheckField(this.passwordLabel.Text, this.passwordTextBox.Text);

            // Only prefixes of checked kinds are checked, so an empty prefix on an unchecked kind
            // passes.
            if (tasksCheckbox.Checked)
            {
                CheckField(this.taskPrefixTextbox.Tag.ToString(), this.taskPrefixTextbox.Text);
            }

            if (defectsChecbox.Checked)
            {
                CheckField(this.defectPrefixTextbox.Tag.ToString(), this.defectPrefixTextbox.Text);
            }

            if (testCasesCheckbox.Checked)
            {
                CheckField(this.testCasePrefixTextbox.Tag.ToString(), this.testCasePrefixTextbox.Text);
            }

            if (userStoriesCheckbox.Checked)
            {
                CheckField(this.userStoryPrefixTextbox.Tag.ToString(), this.userStoryPrefixTextbox.Text);
            }

            // In branch mode at least one kind must be mapped. With all four unchecked this throws
            // the localized error; in changeset mode the same state passes.
            if (taskOnBranchRadioButton.Checked)
            {
                if ( ! tasksCheckbox.Checked && 
                     ! defectsChecbox.Checked &&
                     ! testCasesCheckbox.Checked &&
                       ! userStoriesCheckbox.Checked)
                {
                    throw new System.Exception(Localization.GetString("MAP_RALLY_OBJECTS_ERROR"));
                }
            }
        }
        #endregion

        #region Configuration Saving/Setting
        public override BaseExtensionConfiguration GetConfiguration()
        {
            // Runs before the configuration object is created, so a failing field leaves the
            // caller with an exception and no partial result.
            ValidateFields();

            RallyExtensionConfiguration rallyConfig = new RallyExtensionConfiguration();
            FillCommonFields(rallyConfig);

            rallyConfig.RallyBaseUrl = RemoveLastSeparator(serverTextbox.Text);
            rallyConfig.User = userNameTextBox.Text;
            rallyConfig.Password = passwordTextBox.Text;
            rallyConfig.Links = GetConfigurationLinks();

            return rallyConfig;
        }

        /// <summary>
        /// Trims a single trailing slash: "a//" becomes "a/", "" and null come back unchanged.
        /// </summary>
        string RemoveLastSeparator(string s)
        {
            if (s != null && s.EndsWith("/")) 
                return s.Substring(0, s.Length - 1);

            return s;
        }

        public override void SetConfiguration(BaseExtensionConfiguration configuration)
        {
            base.SetConfiguration(configuration);

            RallyExtensionConfiguration rallyConfig = configuration as RallyExtensionConfiguration;

            // A configuration of another type still reaches the base, but these controls keep
            // their current values.
            if (rallyConfig == null)
                return;

            serverTextbox.Text = rallyConfig.RallyBaseUrl;
            userNameTextBox.Text = rallyConfig.User;
            passwordTextBox.Text = rallyConfig.Password;

            SetConfigurationLinks(rallyConfig.Links);
        }

        /// <summary>
        /// Builds one link per checked kind, in the fixed order task, defect, test case, user
        /// story. Each link starts from RallyDefaultLinks' default and gets only its prefix
        /// replaced. With all four unchecked the result is an empty array, not null.
        /// </summary>
        RallyExtensionConfigurationLink[] GetConfigurationLinks()
        {
            ArrayList links = new ArrayList();

            if (tasksCheckbox.Checked)
            {
                RallyExtensionConfigurationLink taskLink = RallyDefaultLinks.GetDefaultTaskLink();
                taskLink.plasticprefix = taskPrefixTextbox.Text;

                links.Add(taskLink);
            }

            if (defectsChecbox.Checked)
            {
                RallyExtensionConfigurationLink defectLink = RallyDefaultLinks.GetDefaultDefectLink();
                defectLink.plasticprefix = defectPrefixTextbox.Text;

                links.Add(defectLink);
            }

            if (testCasesCheckbox.Checked)
            {
                RallyExtensionConfigurationLink testCaseLink = RallyDefaultLinks.GetDefaultTestCaseLink();
                testCaseLink.plasticprefix = testCasePrefixTextbox.Text;

                links.Add(testCaseLink);
            }

            if (userStoriesCheckbox.Checked)
            {
                RallyExtensionConfigurationLink userStoryLink = RallyDefaultLinks.GetDefaultUserStoryLink();
                userStoryLink.plasticprefix = userStoryPrefixTextbox.Text;

                links.Add(userStoryLink);
            }

            return (RallyExtensionConfigurationLink[])links.ToArray(
                                    typeof(RallyExtensionConfigurationLink));
        }

        /// <summary>
        /// A null array leaves the checkboxes as they are. Otherwise all four are cleared first, so
        /// any kind missing from the array ends unchecked. Each Checked assignment raises
        /// CheckedChanged, which enables or disables the prefix box and marks the panel dirty.
        /// </summary>
        void SetConfigurationLinks(RallyExtensionConfigurationLink[] links)
        {
            if (links == null)
                return;

            tasksCheckbox.Checked = false;
            defectsChecbox.Checked = false;
            testCasesCheckbox.Checked = false;
            userStoriesCheckbox.Checked = false;

            foreach (RallyExtensionConfigurationLink link in links)
            {
                // Matching is by exact, case-sensitive string. Unknown values are ignored, and if
                // a kind appears twice, the prefix of the last one wins.
                if (link.rallyobject == "task")
                { 
                    tasksCheckbox.Checked = true;
                    taskPrefixTextbox.Text = link.plasticprefix;
                }

                if (link.rallyobject == "defect")
                {
                    defectsChecbox.Checked = true;
                    defectPrefixTextbox.Text = link.plasticprefix;
                }

                if (link.rallyobject == "testcase")
                {
                    testCasesCheckbox.Checked = true;
                    testCasePrefixTextbox.Text = link.plasticprefix;
                }

                // The user-story checkbox and its prefix are driven by links whose object is
                // "hierarchicalrequirement".
                if (link.rallyobject == "hierarchicalrequirement")
                {
                    userStoriesCheckbox.Checked = true;
                    userStoryPrefixTextbox.Text = link.plasticprefix;
                }
            }
        }
        #endregion
    }
}

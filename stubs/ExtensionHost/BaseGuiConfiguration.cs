// Stand-in for the host's extension API: what the host's preferences window calls to show,
// save and test an extension's settings.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Codice.Client.Extension
{
    public abstract class BaseGuiConfiguration
    {
        public const string DOCUMENTATION_BASE = "doc/";

        public BaseGuiConfiguration()
        {
            GetRawConfigurationPanel().testConnectionButton.Click +=
                new EventHandler(TestConnectionButton_Click);
        }

        // The panel, with the saved settings loaded into it.
        public BaseConfigurationPanel GetConfigurationPanel()
        {
            BaseConfigurationPanel panel = GetRawConfigurationPanel();

            bool loaded;
            object config = ExtensionServices.LoadConfig(
                GetConfigFileName(), GetConfigurationType(), out loaded);
            if (loaded)
                panel.SetConfiguration((BaseExtensionConfiguration)config);

            return panel;
        }

        // Throws, and writes nothing, when the panel's fields do not validate.
        public void SaveConfiguration()
        {
            BaseExtensionConfiguration config = GetRawConfigurationPanel().GetConfiguration();

            using (StreamWriter writer = new StreamWriter(GetConfigFileName()))
            {
                new XmlSerializer(GetConfigurationType()).Serialize(writer, config);
            }
        }

        public string GetHelpURL()
        {
            return DOCUMENTATION_BASE + GetRelativeHelpURI();
        }

        void TestConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                TestConnection(GetRawConfigurationPanel().GetConfiguration());
                MessageBox.Show("The connection works.", "Test connection");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Test connection",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected abstract BaseConfigurationPanel GetRawConfigurationPanel();

        protected abstract void TestConnection(BaseExtensionConfiguration configuration);

        protected abstract string GetConfigFileName();

        protected abstract Type GetConfigurationType();

        protected abstract string GetRelativeHelpURI();
    }
}

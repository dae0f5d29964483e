/*
 * Plugs the Rally settings into the shared configuration GUI. It supplies the panel, the
 * configuration file and type, and a help anchor, and hands connection tests to
 * RallyTestConnection.
 */
using System;

namespace Codice.Client.Extension
{
    public class RallyGuiConfiguration : BaseGuiConfiguration
    {
        protected override BaseConfigurationPanel GetRawConfigurationPanel()
        {
            return mPanel;
        }

        protected override void TestConnection(BaseExtensionConfiguration configuration)
        {
            RallyTestConnection rallyTestConnection = new RallyTestConnection();

            rallyTestConnection.TestConnection(configuration);
        }

        protected override string GetConfigFileName()
        {
            return RallyExtension.Configfile;
        }

        protected override Type GetConfigurationType()
        {
            return typeof(RallyExtensionConfiguration);
        }

        protected override string GetRelativeHelpURI()
        {
            return "ExtensionsGuide-EN.htm" +
                "#Rally";
        }

        /// <summary>
        /// Created once per instance, so GetRawConfigurationPanel always returns the same panel.
        /// </summary>
        private RallyConfigurationPanel mPanel = new RallyConfigurationPanel();
    }
}

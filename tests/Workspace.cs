/*
 * Gives each test a fresh temporary folder as the process's current directory, and optionally a
 * local Rally server on a free loopback port, so tests can write and read the extension's settings
 * in isolation. Because the current directory is shared by the whole process, test parallelization
 * is turned off for the assembly. StartServer must run before SaveConfig, since SaveConfig copies
 * BaseUrl into the settings. Dispose stops the server and removes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Codice.Client.Extension.Tests
{
    // A folder of its own as the current one, where the host keeps rallyextension.conf,
    // and the Rally stand-in on a free port.
    public class Workspace : IDisposable
    {
        public string BaseUrl;
        public RallyServer Server;

        public Workspace()
        {
            mFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(mFolder);
            Environment.CurrentDirectory = mFolder;
        }

        public void StartServer()
        {
            // Binding to port 0 lets the operating system pick a free port, which is read back and
            // released so the server can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // These credentials match the User and Password that NewConfig writes, so the saved
            // settings can log in.
            Server = new RallyServer(port, "demo", "secret",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RallyData.xml"));
            Server.Start();
            BaseUrl = "http://localhost:" + port;
        }

        public static RallyExtensionConfiguration NewConfig(
            ExtensionWorkingMode mode, string baseUrl,
            RallyExtensionConfigurationLink first, string firstPrefix,
            RallyExtensionConfigurationLink second, string secondPrefix)
        {
            RallyExtensionConfiguration config = new RallyExtensionConfiguration();
            config.WorkingMode = mode;
            config.RallyBaseUrl = baseUrl;
            config.User = "demo";
            config.Password = "secret";
            // The prefixes are set on the link objects passed in, so the caller's objects are
            // changed.
            first.plasticprefix = firstPrefix;
            second.plasticprefix = secondPrefix;
            config.Links = new RallyExtensionConfigurationLink[] { first, second };
            return config;
        }

        // Saves the settings: the task and defect kinds mapped to the branch prefixes task and bug.
        public RallyExtensionConfiguration SaveConfig(ExtensionWorkingMode mode)
        {
            RallyExtensionConfiguration config = NewConfig(mode, BaseUrl,
                RallyDefaultLinks.GetDefaultTaskLink(), "task",
                RallyDefaultLinks.GetDefaultDefectLink(), "bug");

            // The file is written relative to the current directory, the fixture folder.
            using (StreamWriter writer = new StreamWriter(RallyExtension.Configfile))
            {
                new XmlSerializer(typeof(RallyExtensionConfiguration)).Serialize(writer, config);
            }
            return config;
        }

        public void Dispose()
        {
            if (Server != null)
                Server.Stop();
            // Leaves the folder before deleting it, so it is no longer the process's current
            // directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(mFolder, true);
        }

        string mFolder;
    }
}

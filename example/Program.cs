// An example of the host's part: it creates the extension and its settings window as the
// version-control client does, and runs one job per command.
using System;
using System.Drawing;
using System.Windows.Forms;

using log4net.Config;

namespace Codice.Client.Extension
{
    /// <summary>
    /// Reads the command from the first argument. Every command except settings builds a new
    /// RallyExtension, which looks for its settings file in the current folder, and prints what the
    /// call returns.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// The ID... in load stands for one or more ids. In checkin, every argument after the
        /// comment becomes one changeset item.
        /// </summary>
        const string USAGE = "Commands (run in the folder of rallyextension.conf):\n" +
            "  name | branch BRANCH | load ID... | open ID | config ID\n" +
            "  checkin ID CHANGESET COMMENT ITEM... | settings";

        /// <summary>
        /// Windows Forms needs the single-threaded apartment for the settings window that
        /// ShowSettings runs.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Sends log4net output to the console, so the extension's log lines appear next to the
            // printed results.
            BasicConfigurator.Configure();

            if (args.Length == 0)
            {
                Console.WriteLine(USAGE);
                return 1;
            }

            // The settings command takes no ids. It opens a window instead of running a job, so it
            // skips the argument copying in Run.
            if (args[0] == "settings")
            {
                ShowSettings();
                return 0;
            }

            try
            {
                // Any exception ends as "Error: message" with exit code 1. That includes a missing
                // argument, such as "branch" with no name, or a changeset number that long.Parse
                // rejects.
                return Run(args);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
                return 1;
            }
        }

        static int Run(string[] args)
        {
            RallyExtension extension = new RallyExtension();
            // Holds every argument after the command. For "load TA12 DE7" it is {"TA12", "DE7"}.
            // The other commands index args directly.
            string[] ids = new string[args.Length - 1];
            Array.Copy(args, 1, ids, 0, ids.Length);

            switch (args[0])
            {
                case "name":
                    Console.WriteLine(extension.GetName());
                    break;
                case "branch":
                    Console.WriteLine("Task id: " + extension.GetTaskIdForBranch(args[1], REPOSITORY));
                    Print(extension.GetTaskForBranch(args[1], REPOSITORY));
                    break;
                case "load":
                    PlasticTask[] tasks = extension.LoadTask(ids, REPOSITORY);
                    // LoadTask can return null, for example when no settings file exists. Entries
                    // line up with ids by index, so a missing task prints "not found" under its
                    // own id.
                    for (int i = 0; tasks != null && i < tasks.Length; i++)
                    {
                        Console.WriteLine("{0}:", ids[i]);
                        Print(tasks[i]);
                    }
                    break;
                case "open":
                    extension.OpenTask(args[1], REPOSITORY);
                    break;
                case "config":
                    foreach (PlasticTaskConfiguration config in extension.GetTaskConfiguration(args[1]))
                        Console.WriteLine("Branch prefix: {0}, number: {1}", config.PlasticPrefix, config.TaskId);
                    break;
                case "checkin":
                    // For "checkin DE7 1234 Fix a.cs b.cs" this builds changeset 1234 with two
                    // items. With exactly four arguments the item array is empty.
                    PlasticChangeset cset = new PlasticChangeset();
                    cset.Id = long.Parse(args[2]);
                    cset.Repository = REPOSITORY;
                    cset.Owner = Environment.UserName;
                    cset.Date = DateTime.Now;
                    cset.Comment = args[3];
                    cset.Items = new PlasticItem[args.Length - 4];
                    for (int i = 0; i < cset.Items.Length; i++)
                    {
                        cset.Items[i] = new PlasticItem();
                        cset.Items[i].Name = args[i + 4];
                    }
                    // The base class calls LogCheckinOnTask once for each id, so this logs on the
                    // single task given.
                    extension.LogCheckin(new string[] { args[1] }, cset);
                    Console.WriteLine("Logged changeset {0} on {1}", cset.Id, args[1]);
                    break;
                default:
                    Console.WriteLine(USAGE);
                    return 1;
            }

            return 0;
        }

        /// <summary>
        /// A null task is how LoadTask and GetTaskForBranch report an id they could not find.
        /// </summary>
        static void Print(PlasticTask task)
        {
            if (task == null)
            {
                Console.WriteLine("  not found");
                return;
            }

            Console.WriteLine("  {0}: {1}\n  Owner: {2}\n  Status: {3}\n  {4}",
                task.Id, task.Title, task.Owner, task.Status, task.Description);
        }

        /// <summary>
        /// The panel arrives with any saved settings already loaded. Save stays disabled until the
        /// panel raises ConfigurationDirty and is disabled again after a successful save. A failed
        /// save shows the message and leaves Save enabled, so the user can correct the fields and
        /// retry.
        /// </summary>
        static void ShowSettings()
        {
            RallyGuiConfiguration gui = new RallyGuiConfiguration();
            BaseConfigurationPanel panel = gui.GetConfigurationPanel();

            Form form = new Form();
            form.Text = "Rally extension settings";
            // The extra 40 pixels below the panel leave room for the Save button and the help
            // label.
            form.ClientSize = new Size(panel.Width, panel.Height + 40);

            Button save = new Button();
            save.Text = "Save";
            save.Enabled = false;
            save.Location = new Point(panel.Width - 90, panel.Height + 8);
            save.Click += delegate
            {
                try
                {
                    gui.SaveConfiguration();
                    save.Enabled = false;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            panel.ConfigurationDirty += delegate { save.Enabled = true; };

            Label help = new Label();
            help.Text = "Help: " + gui.GetHelpURL();
            help.AutoSize = true;
            help.Location = new Point(10, panel.Height + 12);

            form.Controls.Add(panel);
            form.Controls.Add(save);
            form.Controls.Add(help);
            // Blocks until the window is closed.
            Application.Run(form);
        }

        /// <summary>
        /// Every job passes this repository name to the extension.
        /// </summary>
        const string REPOSITORY = "default";
    }
}

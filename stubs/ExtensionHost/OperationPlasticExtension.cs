// Stand-in for the host's extension API: the base class of an issue-tracker extension,
// with the calls the host makes on it.
namespace Codice.Client.Extension
{
    public abstract class OperationPlasticExtension
    {
        protected BaseExtensionConfiguration mBaseConfig;

        public abstract string GetName();

        public abstract string GetTaskIdForBranch(string fullBranchName, string repName);

        public abstract PlasticTask GetTaskForBranch(string fullBranchName, string repName);

        public abstract PlasticTask[] LoadTask(string[] id, string repName);

        public abstract void OpenTask(string id, string repName);

        public abstract PlasticTaskConfiguration[] GetTaskConfiguration(string task);

        protected abstract void LogCheckinOnTask(string taskId, PlasticChangeset cset);

        // The host calls this after a checkin, with the ids of the tasks linked to the changeset.
        public void LogCheckin(string[] taskIds, PlasticChangeset cset)
        {
            foreach (string taskId in taskIds)
            {
                LogCheckinOnTask(taskId, cset);
            }
        }
    }
}

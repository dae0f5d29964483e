// Stand-in for the host's extension API: the settings every extension shares.
using System;
using System.Collections;
using System.Reflection;

namespace Codice.Client.Extension
{
    public enum ExtensionWorkingMode
    {
        // The task is named on each changeset.
        Default,
        // The task is named by the branch.
        TaskOnBranch
    }

    [Serializable]
    public class BaseExtensionConfiguration
    {
        public ExtensionWorkingMode WorkingMode = ExtensionWorkingMode.Default;

        // The prefix of the attribute the host links changesets to tasks with.
        public void SetDefaultAttributePrefix(string prefix)
        {
            if (mAttributePrefix == null)
                mAttributePrefix = prefix;
        }

        // Describes the configuration's nested objects to the host, each with its key field.
        public virtual IList GetSubDescriptors()
        {
            return new ArrayList();
        }

        string mAttributePrefix;
    }

    public class ObjectDescriptor
    {
        public ObjectDescriptor(Type type, FieldInfo keyField)
        {
            mType = type;
            mKeyField = keyField;
        }

        Type mType;
        FieldInfo mKeyField;
    }
}

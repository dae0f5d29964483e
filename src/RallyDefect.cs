/*
 * Task type that adds Rally's ObjectID, which RallyExtension uses to open items and post
 * discussion entries.
 */
namespace Codice.Client.Extension
{
    public class RallyDefect : PlasticTask
    {
        public string ObjectID
        {
            get
            {
                return mObjectID;
            }

            set
            {
                mObjectID = value;
            }
        }

        private string mObjectID = null;
    }
}

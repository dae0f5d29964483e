// Stand-in for the host's control library (Codice.I3): the WinForms controls with the
// properties that designer code sets on them.
using System.Windows.Forms;

namespace Codice.I3
{
    public class I3Label : Label
    {
        public bool AutoWidth
        {
            get { return mAutoWidth; }
            set { mAutoWidth = value; }
        }

        bool mAutoWidth;
    }

    public class I3TextBox : TextBox
    {
        public int DelayedTextChangedMilliseconds
        {
            get { return mDelayedTextChangedMilliseconds; }
            set { mDelayedTextChangedMilliseconds = value; }
        }

        int mDelayedTextChangedMilliseconds;
    }

    public class I3CheckBox : CheckBox
    {
        public bool ForceDrawFocusBorder
        {
            get { return mForceDrawFocusBorder; }
            set { mForceDrawFocusBorder = value; }
        }

        bool mForceDrawFocusBorder;
    }
}

// Stand-in for the Windows Mobile soft-keyboard panel (Microsoft.WindowsCE.Forms.InputPanel),
// a device that a desktop doesn't have: it holds only the members the forms use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        private bool enabled;

        /// <summary>
        /// Raised when Enabled changes.
        /// </summary>
        public event EventHandler EnabledChanged;

        /// <summary>
        /// Gets or sets whether the soft keyboard is shown.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                if (EnabledChanged != null) EnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the desktop left visible by the soft keyboard: with none, the primary screen's
        /// working area.
        /// </summary>
        public Rectangle VisibleDesktop
        {
            get { return Screen.PrimaryScreen.WorkingArea; }
        }
    }
}

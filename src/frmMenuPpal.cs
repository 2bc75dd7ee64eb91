using System;
using System.Windows.Forms;

namespace Schedulle2010
{
    /// <summary>
    /// The preset window. Only what the main window uses is here: it is opened with the main
    /// window and copies its command-mode state. The rest of the preset program is not part of
    /// this repository.
    /// </summary>
    public class frmMenuPpal : Form
    {
        public bool InCommandMode = false;

        public frmMenuPpal(frmppal f)
        {
            this.InCommandMode = f.InCommandMode;
            this.Text = "Presets";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}

using System.Windows.Forms;
using System.Resources;

namespace Developer
{
    public partial class Main : Form
    {
        /*
         * Variables used in the modules
         */
        public static char[] chrSeparators = { '^' };

        // The folders of the material loaded on the PV, SV, SPD and RT tabs
        private string PV_Folder = "";
        private string SV_Folder = "";
        private string SPD_Folder = "";
        private string RT_Folder = "";
    }
}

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
    }
}

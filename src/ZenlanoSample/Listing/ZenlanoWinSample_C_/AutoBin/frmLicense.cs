using System.Windows.Forms;

namespace AutoBin
{
    public partial class frmLicense : Form
    {
        /// ------------------------------------------------
        /// <summary>
        ///     Class Constructor
        ///     使用許諾。[同意する] で OK、[同意しない] で Cancel を返します。 </summary>
        /// ------------------------------------------------
        public frmLicense()
        {
            // The buttons' DialogResult makes ShowDialog return OK for 同意する and Cancel for 同意しない;
            // Enter and Esc map to them.
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;

namespace DRARETRO
{
    /// <summary>
    /// Start and cancel times for the download; the caller reads the boxes on OK.
    /// </summary>
    public partial class TimersDialog : Form
    {
        public TimersDialog()
        {
            InitializeComponent();
        }
    }
}

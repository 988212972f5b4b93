using System.Windows.Forms;

namespace DRARETRO
{
    /// <summary>
    /// One "AND" term of a plugin condition: the variable, the checking type and the value.
    /// </summary>
    public partial class AddCondition : Form
    {
        public AddCondition()
        {
            InitializeComponent();
        }
    }
}

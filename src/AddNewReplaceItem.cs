/*
 * Dialog that collects a name and a link; after OK, callers read the public NameBox and LinkBox.
 */
using System;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class AddNewReplaceItem : Form
    {
        public AddNewReplaceItem()
        {
            InitializeComponent();
        }
    }
}

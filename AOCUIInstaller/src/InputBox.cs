using System.Windows.Forms;

namespace AOC_UI_Installer
{
    /// <summary>
    /// Asks for the name of the UI that Build UI makes.
    /// </summary>
    public partial class InputBox : Form
    {
        public InputBox()
        {
            InitializeComponent();
        }

        public string UIName
        {
            get { return this.tbUIName.Text; }
        }
    }
}

/*
 * Shows three fixed interface files as check boxes and turns the ticked ones into a list of
 * lower-cased file names. The ItemCheck handler keeps each UIFile's Exclude flag in step with its
 * box. GetExcludedFiles reads only those flags, so callers read the result after the dialog
 * closes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AOC_UI_Installer_Core;

namespace AOC_UI_Installer
{
    /// <summary>
    /// Lets the user tick interface files that the install must not copy.
    /// </summary>
    public partial class FormAdvanced : Form
    {
        public FormAdvanced()
        {
            InitializeComponent();

            this.clbFiles.Items.Add(new UIFile("Top HUD (HUDView.xml)", "HUDView.xml"));
            this.clbFiles.Items.Add(new UIFile("Self portrait (CharPortraitLeft.xml)", "CharPortraitLeft.xml"));
            this.clbFiles.Items.Add(new UIFile("Target portrait (CharPortraitRight.xml)", "CharPortraitRight.xml"));
        }

        /// <summary>
        /// ItemCheck fires before the box changes state, so the handler uses e.NewValue rather than
        /// the item's current check state.
        /// </summary>
        void ClbFilesItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((UIFile)this.clbFiles.Items[e.Index]).Exclude = (e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// File names are lower-cased, as MainForm.CopyAll compares them.
        /// </summary>
        public List<string> GetExcludedFiles()
        {
            List<string> excluded = new List<string>();
            foreach (UIFile file in this.clbFiles.Items)
            {
                if (file.Exclude)
                {
                    excluded.Add(file.FileName.ToLower());
                }
            }
            return excluded;
        }
    }
}

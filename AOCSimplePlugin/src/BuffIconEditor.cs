/*
 * Shows one buff icon layout in editable controls: SetBuffInfo loads a BuffInfo from the HUD
 * folder or, if that file is missing, from the default HUD folder, and fills the controls from it;
 * the Save button writes the control values back into that same object and saves it, so
 * SetBuffInfo must run before Save is clicked.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AOC_UI_Installer_Core;

namespace AOCSimplePlugin
{
    public partial class BuffIconEditor : UserControl
    {
        private BuffInfo buffInfo;
        public BuffIconEditor()
        {
            InitializeComponent();
        }

        public void SetBuffInfo(AOCPaths Paths, string FileName, string Name)
        {
            gbBuffInfo.Text = Name;
            string LocalFile = Path.Combine(Paths.HUDPath, FileName);
            try
            {
                // The object is built with the HUDPath file even when its values are read from the
                // default copy.
                buffInfo = new BuffInfo(LocalFile);
                if (!File.Exists(LocalFile))
                    buffInfo.Load(Path.Combine(Paths.DefaultHudPath, FileName));
                else
                    buffInfo.Load(LocalFile);

                // A stored value outside a spinner's Minimum to Maximum range makes the Value
                // setter throw, which lands in the catch below.
                nudIconSize.Value = buffInfo.Icon_Size;
                nudIconSpacing.Value = buffInfo.Icon_Spacing;
                nudFullSizeLimit.Value = buffInfo.Full_Size_Limit;
                nudMaxColumns.Value = buffInfo.Max_Columns;
                lblError.Visible = false;
                switch (buffInfo.Filter)
                {
                    case "friendly": cbFilter.SelectedIndex = 0; break;
                    case "hostile": cbFilter.SelectedIndex = 1; break;
                    case "friendly|hostile": cbFilter.SelectedIndex = 2; break;
                    // Any unrecognised filter text is shown as Friendly.
                    default: cbFilter.SelectedIndex = 0; break;
                }
            }
            catch
            {
                // Disabling the group box also disables the Save button inside it, so a failed
                // load cannot be saved.
                gbBuffInfo.Enabled = false;
                lblError.Text = "Could not load buff information";
                lblError.Visible = true;
            }
        }

        private void btnSaveBuffInfo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            buffInfo.Icon_Size = Convert.ToInt32(nudIconSize.Value);
            buffInfo.Icon_Spacing = Convert.ToInt32(nudIconSpacing.Value);
            buffInfo.Full_Size_Limit = Convert.ToInt32(nudFullSizeLimit.Value);
            buffInfo.Max_Columns = Convert.ToInt32(nudMaxColumns.Value);
            // With no item selected the index is -1, and Filter keeps the value it was loaded
            // with.
            switch (cbFilter.SelectedIndex)
            {
                case 0: buffInfo.Filter = "friendly"; break;
                case 1: buffInfo.Filter = "hostile"; break;
                case 2: buffInfo.Filter = "friendly|hostile"; break;
            }
            buffInfo.Save();
            Cursor.Current = Cursors.Default;
        }
    }
}

/*
 * Hosts three stacked buff editors as one plugin page: the constructor creates and docks them, and
 * Initialize, reached only through an IAOCPlugin reference, points them at the self, target and
 * top HUD files and returns this control for display.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AOC_UI_Installer_Core;

namespace AOCSimplePlugin
{
    public partial class ucBuff : UserControl, IAOCPlugin
    {
        private AOCPaths aocPath;
        private BuffIconEditor topBuffs;
        private BuffIconEditor selfBuffs;
        private BuffIconEditor targetBuffs;
        public ucBuff()
        {
            InitializeComponent();

            // Each Top-docked control added later sits above the earlier ones, so the stack reads
            // Self, Target, Top from the top down.
            topBuffs = new BuffIconEditor();
            this.Controls.Add(topBuffs);
            topBuffs.Dock = DockStyle.Top;

            targetBuffs = new BuffIconEditor();
            this.Controls.Add(targetBuffs);
            targetBuffs.Dock = DockStyle.Top;

            selfBuffs = new BuffIconEditor();
            this.Controls.Add(selfBuffs);
            selfBuffs.Dock = DockStyle.Top;

            this.Width = topBuffs.Width + 20;
            // Leaves room for three editors plus a margin; with the designer height of 120 this
            // gives 370.
            this.Height = (topBuffs.Height * 3) + 10;
        }
        #region IAOCPlugin Members

       
        UserControl IAOCPlugin.Initialize(AOCPaths aocPaths)
        {
            aocPath = aocPaths;
            // Each editor catches its own load failure, so one bad file leaves the other two
            // usable.
            selfBuffs.SetBuffInfo(aocPath, "CharPortraitLeft.xml", "Self");
            targetBuffs.SetBuffInfo(aocPath, "CharPortraitRight.xml", "Target");
            topBuffs.SetBuffInfo(aocPath, "HUDView.xml", "Top");
            return this;
        }

        public string Description
        {
            get { return "Allows you to modify your buff settings, top, self and target"; }
        }

        public string PluginName
        {
            get { return "Buff tweaks"; }
        }

        #endregion
    }
}

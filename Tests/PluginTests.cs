/*
 * These tests load the buff plugin DLL and initialise it against a new game folder. They find each
 * editor by the caption of its group box. The first test gets the plugin through
 * MainForm.SetPlugin, changes two values, saves, and checks the customised HUDView.xml. The second
 * creates AOCSimplePlugin.ucBuff straight from the DLL, with no form, and checks that a bare
 * customised portrait file disables only the Target editor.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AOC_UI_Installer;
using AOC_UI_Installer_Core;
using Xunit;
using static AOCUIInstaller.Tests.Harness;

namespace AOCUIInstaller.Tests
{
    public class PluginTests
    {
        private static string PluginFile
        {
            // The DLL is looked up in a Plugins folder beside MainForm's assembly, so it must be
            // copied there before these tests run.
            get { return Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Plugins", "AOCSimplePlugin.dll"); }
        }

        [Fact]
        public void BuffTweaksReadDefaultValuesAndSaveThemIntoCustomized()
        {
            string game = NewGame();
            using (MainForm form = Start(game))
            {
                IAOCPlugin plugin = form.SetPlugin(PluginFile);
                Control editors = plugin.Initialize(new AOCPaths(game));

                // The lookups below start from the "Top" group box's parent, not from the box
                // itself.
                Control top = All(editors).OfType<GroupBox>().Single(g => g.Text == "Top").Parent;
                NumericUpDown iconSize = Get<NumericUpDown>(top, "nudIconSize");
                Assert.Equal(24, iconSize.Value);
                // The column count is never edited, so the max_columns check after saving shows
                // that unchanged values are written out too.
                Assert.Equal(8, Get<NumericUpDown>(top, "nudMaxColumns").Value);
                iconSize.Value = 30;
                Get<ComboBox>(top, "cbFilter").SelectedIndex = 1;
                Get<Button>(top, "btnSaveBuffInfo").PerformClick();

                string saved = Read(game, "Data/Gui/Customized/Views/HUD/HUDView.xml");
                // The edited size 30 is saved as the square Point(30,30), and filter index 1 is
                // saved as "hostile".
                Assert.Contains("icon_size = \"Point(30,30)\"", saved);
                Assert.Contains("filter = \"hostile\"", saved);
                Assert.Contains("max_columns = \"8\"", saved);
            }
        }

        [Fact]
        public void AHudFileWithoutBuffValuesDisablesOnlyItsEditor()
        {
            string game = NewGame();
            Write(game, "Data/Gui/Customized/Views/HUD/CharPortraitRight.xml", "<View/>");
            IAOCPlugin plugin = (IAOCPlugin)Assembly.LoadFile(PluginFile).CreateInstance("AOCSimplePlugin.ucBuff");
            Control editors = plugin.Initialize(new AOCPaths(game));

            GroupBox target = All(editors).OfType<GroupBox>().Single(g => g.Text == "Target");
            // A bare <View/> in CharPortraitRight.xml is expected to disable only the Target box
            // and show the error label next to it, while Self stays enabled.
            Assert.False(target.Enabled);
            Assert.Equal("Could not load buff information", Get<Label>(target.Parent, "lblError").Text);
            Assert.True(All(editors).OfType<GroupBox>().Single(g => g.Text == "Self").Enabled);
        }
    }
}

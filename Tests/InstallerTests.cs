/*
 * Checks MainForm end to end. Each test makes a game folder, starts the form with saved settings,
 * presses buttons through their handlers, then asserts on files under Data/Gui/Customized, on form
 * fields and on what the log stub recorded. Dialogs answers the boxes a click opens, in order, and
 * its count shows which path was taken. Rules come from the zip's own AOCUIInstaller.xml, from
 * bundled rules matched on the archive name, or from the log service's folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AOC_UI_Installer;
using AOC_UI_Installer_Core;
using Xunit;
using static AOCUIInstaller.Tests.Harness;

namespace AOCUIInstaller.Tests
{
    public class InstallerTests
    {
        [Fact]
        public void StartReadsTheSavedFolderListsPluginsLogsAndAutoPatches()
        {
            string game = NewGame();
            // An older HUDView (tag 100) in Customized gives the start-up auto patch exactly one
            // file to patch.
            Write(game, "Data/Gui/Customized/Views/HUD/HUDView.xml", Hud.Replace("200", "100"));

            // Service is made first so the URL setting names its port before MainForm reads it.
            using (Service service = new Service())
            using (MainForm form = Start(game, true))
            {
                Assert.Equal(game, Get<TextBox>(form, "TbInstallDir").Text);
                Assert.True(Get<Button>(form, "btnPatchFiles").Enabled);
                Assert.Equal("1", Get<Label>(form, "lblFilesPatchedCount").Text);
                GradientInfoButton plugin = Get<TabPage>(form, "tabPlugins").Controls.OfType<GradientInfoButton>().Single();
                Assert.Equal("Buff tweaks", plugin.Header);
                Assert.True(plugin.Enabled);
                // Start-up logs one LogData line: the program name, a tab-free field, then the
                // program version with or without a fourth part.
                Assert.Matches(@"LogData\tAOC UI Installer\t[^\t]*\t3\.1\.0(\.0)?\r?\n", service.Log);
            }
        }

        [Fact]
        public void GameFolderIsRefusedWithoutDefaultAndSavedWithIt()
        {
            string game = NewGame();
            using (MainForm form = Start(""))
            {
                Assert.False(Get<Button>(form, "btnPatchFiles").Enabled);
                FolderBrowserDialog browser = Get<FolderBrowserDialog>(form, "folderBrowserDialog");

                // A bare new folder has no Data/Gui/Default, so a second box opens, and the folder
                // is neither shown nor saved.
                browser.SelectedPath = NewFolder();
                // The first answer closes the folder browser with OK; the second presses OK on the
                // message that follows.
                using (Dialogs dialogs = new Dialogs(d => d.DialogResult = DialogResult.OK, Press("OK")))
                {
                    Click(form, "BtnFindDir_Click");
                    Assert.Equal(2, dialogs.Opened);
                }
                Assert.Equal("", Get<TextBox>(form, "TbInstallDir").Text);
                Assert.False(Get<Button>(form, "btnPatchFiles").Enabled);

                browser.SelectedPath = game;
                using (new Dialogs(d => d.DialogResult = DialogResult.OK))
                {
                    Click(form, "BtnFindDir_Click");
                }
                // A valid folder is saved to ConanPath at once and enables both patching and the
                // plugin.
                Assert.Equal(game, Setting("ConanPath", null));
                Assert.True(Get<Button>(form, "btnPatchFiles").Enabled);
                Assert.True(Get<TabPage>(form, "tabPlugins").Controls.OfType<GradientInfoButton>().Single().Enabled);
            }
        }

        [Fact]
        public void OwnRulesFillTheBarSizesWithTheDefaultSizeAndEnableMoreOptions()
        {
            using (MainForm form = Start(NewGame()))
            {
                // The zip carries its own rules, so both bar sizes are listed and index 1 selects
                // Large.
                Load(form, OwnRuleZip("MyUI_2.0.zip"));

                ComboBox sizes = Get<ComboBox>(form, "cbBarSize");
                Assert.Equal(2, sizes.Items.Count);
                Assert.Equal("Large", ((BottomBarSize)sizes.SelectedItem).Name);
                // Option groups in the rules turn the wizard on; the bundled-rule test below
                // expects it off.
                Assert.True(Get<Button>(form, "btnWizard").Enabled);
                Assert.Equal("Install - My UI", Get<GroupBox>(form, "gbInstall").Text);
            }
        }

        [Theory]
        [InlineData("CorUI_1.2.5.zip", "Corruption 1.2.5")]
        [InlineData("DemonUI_1.2.5.zip", "DemonOz")]
        [InlineData("Furia_1.75.zip", "FuriA")]
        public void BundledRulesAreMatchedOnTheArchiveName(string zipName, string uiName)
        {
            using (MainForm form = Start(NewGame()))
            {
                // With no rule file in the zip, the rules are chosen by archive name alone; each
                // one tested here yields one bar size and leaves the wizard off.
                Load(form, Zip(zipName, "Views/HUD/HUDView.xml", Hud));

                Assert.Equal(uiName, Get<string>(form, "uiFound"));
                Assert.Single(Get<ComboBox>(form, "cbBarSize").Items);
                Assert.False(Get<Button>(form, "btnWizard").Enabled);
            }
        }

        [Fact]
        public void TheLogServiceGivesRulesByArchiveNameAndItsAbsenceEndsInTheAutoInstallOffer()
        {
            string game = NewGame();
            // No rule file, and a name expected to match no bundled rule, so the rules come from
            // the service.
            string zip = Zip("RemoteUI_3.zip", "big/Views/HUD/HUDView.xml", Hud);
            Service service = new Service();
            using (MainForm form = Start(game))
            {
                using (service)
                {
                    // Written before Load because the service is asked when the zip is picked; the
                    // file is named after the archive without .zip.
                    Write(service.Rules, "RemoteUI_3.xml", "<install name=\"Remote UI\"><corefiles/><options><option name=\"Big\" path=\"big\"/></options></install>");
                    Load(form, zip);
                    Assert.Equal("Big", ((BottomBarSize)Get<ComboBox>(form, "cbBarSize").SelectedItem).Name);

                    Click(form, "BtnInstallClick");
                    Assert.NotNull(Read(game, "Data/Gui/Customized/Views/HUD/HUDView.xml"));
                    // This log line names the archive without .zip, whereas an install from the
                    // zip's own rules logs the rule's name.
                    Assert.Contains("LogUIInstall\tRemoteUI_3\tBig", service.Log);
                }

                // With the service stopped, its error is shown and the auto install is offered.
                Dialogs dialogs = Load(form, zip, Press("OK"), Press("No"));
                // Opened includes the file dialog, so 3 means exactly the error box and the
                // auto-install offer appeared.
                Assert.Equal(3, dialogs.Opened);
            }
        }

        [Fact]
        public void InstallReplacesTheOldUiCopiesCoreSizeAndOptionsPatchesAndLogs()
        {
            string game = NewGame();
            // The leftover file must be gone afterwards, so install replaces the old UI rather
            // than merging into it.
            Write(game, "Data/Gui/Customized/old.txt", "old");
            using (Service service = new Service())
            using (MainForm form = Start(game))
            {
                Load(form, OwnRuleZip("MyUI_2.1.zip"));
                // Timers patch the HUD icon size to 31, and the script option writes scripts/op.
                Get<CheckBox>(form, "cbShowTimer").Checked = true;
                Get<CheckBox>(form, "cbInstallTimerBarScript").Checked = true;
                Click(form, "BtnInstallClick");

                string customized = Path.Combine(game, "Data/Gui/Customized");
                Assert.Null(Read(customized, "old.txt"));
                Assert.Equal("core", Read(customized, "Core/core.txt"));
                // Large's size.txt lands at the Customized root, while core and options go to
                // their topath folders.
                Assert.Equal("large", Read(customized, "size.txt"));
                Assert.Equal("red", Read(customized, "Colour/colour.txt"));
                Assert.Equal("serif", Read(customized, "Font/font.txt"));
                string hud = Read(customized, "Views/HUD/HUDView.xml");
                // HUDView came from Large with tag 100 and ends with 200, the Default tag.
                Assert.Contains("$Change: 200 $", hud);
                Assert.Contains("icon_size = \"Point(31,31)\"", hud);
                Assert.True(File.Exists(Path.Combine(game, "scripts/op")));
                Assert.Contains("LogUIInstall\tMy UI\tLarge", service.Log);
                Assert.Equal("My UI installed", Get<StatusStrip>(form, "statusStrip").Items[0].Text);
            }
        }

        [Fact]
        public void InstallStopsAtARuleThatPointsOutsideTheGameFolder()
        {
            string game = NewGame();
            // The topath climbs out of the game folder with .., which install must refuse before
            // copying anything.
            string rules = "<install name=\"Bad\"><corefiles><corefile path=\"core\" topath=\"..\\Elsewhere\"/></corefiles>"
                + "<options><option name=\"All\" path=\"\"/></options></install>";
            using (MainForm form = Start(game))
            {
                Load(form, Zip("Bad_1.zip", "AOCUIInstaller.xml", rules, "core/core.txt", "core"));
                using (Dialogs dialogs = new Dialogs(Press("OK")))
                {
                    Click(form, "BtnInstallClick");
                    // One error box, and no folder created beside the game folder.
                    Assert.Equal(1, dialogs.Opened);
                }
                Assert.Equal("Bad not installed", Get<StatusStrip>(form, "statusStrip").Items[0].Text);
                Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(game), "Elsewhere")));
            }
        }

        [Fact]
        public void ARuleWithoutOptionsCannotBeLoaded()
        {
            using (MainForm form = Start(NewGame()))
            {
                // A rule with no options fails to load: the file dialog plus one error box, and
                // Install stays disabled.
                Dialogs dialogs = Load(form, Zip("Broken_1.zip", "AOCUIInstaller.xml", "<install name=\"Broken\"><corefiles/></install>"), Press("OK"));
                Assert.Equal(2, dialogs.Opened);
                Assert.Equal("Broken UI could not be loaded", Get<StatusStrip>(form, "statusStrip").Items[0].Text);
                Assert.False(Get<Button>(form, "btnInstall").Enabled);
            }
        }

        [Fact]
        public void WizardChoiceReachesTheInstallAndCancelKeepsIt()
        {
            string game = NewGame();
            using (MainForm form = Start(game))
            {
                Load(form, OwnRuleZip("MyUI_2.2.zip"));
                PictureBox preview = null;
                // Blue has a preview, so the picture box shows it; the Font page has no preview,
                // so Next clears the image.
                using (new Dialogs(wizard =>
                {
                    All(wizard).OfType<RadioButton>().Single(r => r.Text == "Blue").Checked = true;
                    preview = All(wizard).OfType<PictureBox>().Single();
                    Assert.NotNull(preview.Image);
                    Press("Next >>")(wizard);
                    Assert.Null(preview.Image);
                    All(wizard).OfType<RadioButton>().Single(r => r.Text == "Sans").Checked = true;
                    Press("Finish")(wizard);
                }))
                {
                    Click(form, "BtnWizardClick");
                }
                // The second run picks Red and then cancels; the install still uses Blue and Sans,
                // so cancelling discards the new choice.
                using (new Dialogs(wizard =>
                {
                    All(wizard).OfType<RadioButton>().Single(r => r.Text == "Red").Checked = true;
                    Press("Cancel")(wizard);
                }))
                {
                    Click(form, "BtnWizardClick");
                }
                Click(form, "BtnInstallClick");

                Assert.Equal("blue", Read(game, "Data/Gui/Customized/Colour/colour.txt"));
                Assert.Equal("sans", Read(game, "Data/Gui/Customized/Font/font.txt"));
            }
        }

        [Fact]
        public void ExcludedFilesStayOutOfTheInstallUntilTheDialogIsCancelled()
        {
            string game = NewGame();
            using (MainForm form = Start(game))
            {
                Load(form, OwnRuleZip("MyUI_2.3.zip"));
                using (new Dialogs(exclude =>
                {
                    CheckedListBox files = All(exclude).OfType<CheckedListBox>().Single();
                    // Checked items are the ones left out: ticking HUDView keeps it from
                    // installing while CharPortraitLeft still installs.
                    files.SetItemChecked(files.Items.Cast<UIFile>().ToList().FindIndex(f => f.FileName == "HUDView.xml"), true);
                    Press("OK")(exclude);
                }))
                {
                    Click(form, "BtnAdvancedClick");
                }
                Click(form, "BtnInstallClick");
                Assert.Null(Read(game, "Data/Gui/Customized/Views/HUD/HUDView.xml"));
                Assert.NotNull(Read(game, "Data/Gui/Customized/Views/HUD/CharPortraitLeft.xml"));

                // Cancelling the dialog drops the exclusion, so the next install brings HUDView
                // back.
                using (new Dialogs(Press("Cancel")))
                {
                    Click(form, "BtnAdvancedClick");
                }
                Click(form, "BtnInstallClick");
                Assert.NotNull(Read(game, "Data/Gui/Customized/Views/HUD/HUDView.xml"));
            }
        }

        [Fact]
        public void AutoInstallCopiesTheParentOfTheFirstViewsFolder()
        {
            string game = NewGame();
            using (Service service = new Service())
            using (MainForm form = Start(game))
            {
                // No rules are found anywhere, so the auto-install offer is accepted. The folder
                // holding views is MyMod, and all of its content, readme included, lands in
                // Customized.
                Dialogs dialogs = Load(form, Zip("Unknown_9.zip", "MyMod/views/HUD/HUDView.xml", Hud, "MyMod/readme.txt", "mod"), Press("Yes"));

                Assert.Equal(2, dialogs.Opened);
                Assert.Equal("mod", Read(game, "Data/Gui/Customized/readme.txt"));
                Assert.NotNull(Read(game, "Data/Gui/Customized/views/HUD/HUDView.xml"));
                // The log line names the zip with its extension and gives the size as Auto
                // install.
                Assert.Contains("LogUIInstall\tAuto Install - Unknown_9.zip\tAuto install", service.Log);
            }
        }

        [Fact]
        public void BuildUiZipsCustomizedSoThatItInstallsAgain()
        {
            string game = NewGame();
            Write(game, "Data/Gui/Customized/Views/HUD/HUDView.xml", Hud);
            using (MainForm form = Start(game))
            {
                // Cancelling the name prompt builds nothing.
                using (new Dialogs(Press("Cancel")))
                {
                    Click(form, "BtnMakeUIClick");
                }
                Assert.False(File.Exists(Path.Combine(game, "Data/Gui/MyBuild.zip")));

                using (new Dialogs(input =>
                {
                    All(input).OfType<TextBox>().Single().Text = "MyBuild";
                    Press("OK")(input);
                }))
                {
                    Click(form, "BtnMakeUIClick");
                }
                // The zip is written into Data/Gui, beside Customized.
                Assert.Equal("MyBuild.zip created (Gui folder)", Get<StatusStrip>(form, "statusStrip").Items[0].Text);

                // Deleting Customized and then loading the built zip checks the round trip: one
                // bar size, and the HUD file comes back with equal text.
                Directory.Delete(Path.Combine(game, "Data/Gui/Customized"), true);
                Load(form, Path.Combine(game, "Data/Gui/MyBuild.zip"));
                Assert.Single(Get<ComboBox>(form, "cbBarSize").Items);
                Click(form, "BtnInstallClick");
                Assert.Equal(Hud, Read(game, "Data/Gui/Customized/Views/HUD/HUDView.xml"));
            }
        }

        [Fact]
        public void ShowTimersPatchesTheThreeHudFiles()
        {
            string game = NewGame();
            foreach (string file in HudFiles)
            {
                Write(game, "Data/Gui/Customized/Views/HUD/" + file, Hud);
            }
            using (MainForm form = Start(game))
            {
                // Only the copies in Customized are patched; Default keeps the original Hud.
                Click(form, "BtnShowBuffsClick");
            }
            foreach (string file in HudFiles)
            {
                string hud = Read(game, "Data/Gui/Customized/Views/HUD/" + file);
                Assert.Contains("icon_size = \"Point(31,31)\"", hud);
                // In each file, icon size 24 becomes 31 and spacing 2 becomes 3.
                Assert.Contains("icon_spacing = \"Point(3,3)\"", hud);
            }
        }

        [Fact]
        public void TimerbarScriptIsWrittenButNeverOverwritten()
        {
            string game = NewGame();
            using (MainForm form = Start(game))
            {
                // The script is created when absent, and a second click leaves an existing file as
                // it is.
                Click(form, "BtnTimerbarScriptClick");
                Assert.Contains("Quick options", Read(game, "scripts/op"));

                Write(game, "scripts/op", "mine");
                Click(form, "BtnTimerbarScriptClick");
                Assert.Equal("mine", Read(game, "scripts/op"));
            }
        }

        [Fact]
        public void PatchCopiesTheDefaultVersionTagAndAutoPatchIsSaved()
        {
            string game = NewGame();
            // Both files are older, but only HUDView has a Default counterpart: it gets tag 200,
            // Extra.xml keeps 100, and the count is 1.
            Write(game, "Data/Gui/Customized/Views/HUD/HUDView.xml", Hud.Replace("200", "100"));
            Write(game, "Data/Gui/Customized/Views/HUD/Extra.xml", Hud.Replace("200", "100"));
            using (MainForm form = Start(game))
            {
                Click(form, "BtnPatchFilesClick");
                Assert.Equal("1", Get<Label>(form, "lblFilesPatchedCount").Text);
                Assert.Contains("$Change: 200 $", Read(game, "Data/Gui/Customized/Views/HUD/HUDView.xml"));
                Assert.Contains("$Change: 100 $", Read(game, "Data/Gui/Customized/Views/HUD/Extra.xml"));

                // A second run finds nothing older, so the count drops to 0.
                Click(form, "BtnPatchFilesClick");
                Assert.Equal("0", Get<Label>(form, "lblFilesPatchedCount").Text);

                // Ticking the box saves AutoPatch at once.
                Get<CheckBox>(form, "cbAutoPatch").Checked = true;
                Assert.Equal(true, Setting("AutoPatch", null));
            }
        }

        [Fact]
        public void PluginButtonOpensThePluginWindow()
        {
            using (MainForm form = Start(NewGame()))
            {
                GradientInfoButton button = Get<TabPage>(form, "tabPlugins").Controls.OfType<GradientInfoButton>().Single();
                // The plugin window opens modeless, so no Dialogs is used; the test finds it in
                // OpenForms, compares its group titles sorted, and closes it.
                Call(form, "pluginButton_Click", button, EventArgs.Empty);

                Form plugin = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Buff tweaks");
                Assert.Equal(new[] { "Self", "Target", "Top" }, All(plugin).OfType<GroupBox>().Select(g => g.Text).OrderBy(t => t));
                plugin.Close();
            }
        }
    }
}

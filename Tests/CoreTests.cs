/*
 * Checks the core library on its own, with no main window: each test builds its input in memory or
 * in a fresh temp folder from Harness, calls one core type and asserts on what it returns or
 * writes. The rule test loads XML straight into AOCInstallerXml and probes how folder and file
 * lookups treat letter case. The build test feeds BuildUI's output back into AOCInstallerXml and
 * opens the zip it made. The buff test saves an edited file and reads it back, and the settings
 * test captures the document handed to OnDocumentSave.
 */
using System.IO;
using System.Xml;
using AOC_UI_Installer_Core;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static AOCUIInstaller.Tests.Harness;

namespace AOCUIInstaller.Tests
{
    public class CoreTests
    {
        [Fact]
        public void InstallerXmlLoadsRulesAndLooksUpFoldersAndFiles()
        {
            XmlDocument doc = new XmlDocument();
            // The XML has comments inside corefiles, an optiongroup and an option, an options
            // index of 1, and a second group with no description; Assert.Single below expects that
            // group not to be counted.
            doc.LoadXml("<install><corefiles><!-- c --><corefile path=\"Core\" topath=\"x\"/></corefiles><options index=\"1\">"
                + "<option name=\"Small\" path=\"Small\"/><option name=\"Big\" path=\"Big\"/>"
                + "<optiongroup name=\"G\" description=\"D\"><!-- c --><option name=\"A\" path=\"Opt\\A.xml\"><!-- c --><size sizeindex=\"1\" path=\"p\"/></option></optiongroup>"
                + "<optiongroup name=\"NoDescription\"/></options></install>");
            AOCInstallerXml rules = new AOCInstallerXml();
            rules.LoadXml(doc);

            // The install element has no name or version attribute, so the loader is expected to
            // fall back to "Unknown UI" and "1.0".
            Assert.Equal("Unknown UI", rules.UIName);
            Assert.Equal("1.0", rules.Version);
            Assert.Equal(1, rules.DefaultBarIdx);
            Assert.Single(rules.OptionGroups);
            Assert.Equal(1, rules.OptionGroups[0].options[0].optionPaths[0].sizeIndex);
            // Core folder lookup ignores case ("core" finds "Core"), but bar-size lookup is exact
            // ("big" finds nothing). File lookup ignores case in both the name and the extension.
            Assert.IsType<CoreFile>(rules.ExistsDir("core"));
            Assert.Equal("Big", ((BottomBarSize)rules.ExistsDir("Big")).Name);
            Assert.Null(rules.ExistsDir("big"));
            Assert.Equal("A", ((AOCUIOption)rules.ExistsFile("opt\\a.XML")).optionName);
            Assert.Null(rules.ExistsFile("other.xml"));
        }

        [Fact]
        public void BuildUiWritesItsRuleAndZipsTheFolderBesideIt()
        {
            string gui = NewFolder();
            Write(gui, "Customized/Views/a.xml", "a");
            // BuildUI is given the Customized folder itself; the asserts expect AOCUIInstaller.xml
            // inside that folder and Mine.zip in its parent.
            new BuildUI("Mine", Path.Combine(gui, "Customized")).Build();

            AOCInstallerXml rules = new AOCInstallerXml();
            rules.LoadXml(Path.Combine(gui, "Customized/AOCUIInstaller.xml"));
            Assert.Equal("Mine", rules.UIName);
            Assert.Equal("", rules.Sizes[0].Path);
            using (ZipFile zip = new ZipFile(Path.Combine(gui, "Mine.zip")))
            {
                // Entry names are relative to Customized ("Views/a.xml", not
                // "Customized/Views/a.xml"), and the rule file is zipped along with the views.
                Assert.NotNull(zip.GetEntry("Views/a.xml"));
                Assert.NotNull(zip.GetEntry("AOCUIInstaller.xml"));
            }
        }

        [Fact]
        public void BuffInfoSaveEditsOnlyTheFirstBuffList()
        {
            string folder = NewFolder();
            // Hud twice gives two BuffListView elements, both at Point(24,24).
            string file = Write(folder, "hud.xml", Hud + Hud);
            BuffInfo info = new BuffInfo(file);
            info.Load(file);
            info.Icon_Size = 40;
            info.Save();

            string saved = File.ReadAllText(file);
            // After Icon_Size is set to 40 and saved, one element reads Point(40,40) and the other
            // still reads Point(24,24).
            Assert.Contains("icon_size = \"Point(40,40)\"", saved);
            Assert.Contains("icon_size = \"Point(24,24)\"", saved);
        }

        [Fact]
        public void SettingsManagerFirstSaveAddsTheApplicationAndKeepsOthers()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<manager><settings application=\"other\"><setting key=\"k\" value=\"o\"/></settings></manager>");
            XmlDocument saved = null;
            // The manager works over an in-memory document that already holds a key for the
            // application "other".
            SettingsManager.SettingsManager manager = new SettingsManager.SettingsManager("mine", doc);
            manager.OnDocumentSave += d => saved = d;
            // Two writes to one key; after saving, GetValue must read the second one.
            manager.SetValue("k", "1");
            manager.SetValue("k", "2");
            manager.SaveSettings();

            // The handler gets the very document passed to the constructor, so saving edits it in
            // place. Fresh managers over that document then read "mine"'s new value and "other"'s
            // untouched one.
            Assert.Same(doc, saved);
            Assert.Equal("2", new SettingsManager.SettingsManager("mine", doc).GetValue("k"));
            Assert.Equal("o", new SettingsManager.SettingsManager("other", doc).GetValue("k"));
        }
    }
}

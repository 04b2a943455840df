/*
 * Lets a user pick the game folder and a UI zip, then installs that UI into the game's Gui
 * folders. The constructor finds the game folder from settings or the registry and builds the
 * shared AOCPaths that every install, patch and plugin step reads. Choosing a zip runs
 * LoadInstallSettings, which extracts it to a temp folder and loads install rules from the zip,
 * from built-in resources or from a web service. BtnInstallClick then copies core files, the
 * chosen bar size and the wizard options in that order, and finishes with optional patching.
 * Plugin DLLs from a Plugins folder appear as buttons that open their own forms.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using AOC_UI_Installer_Core;
using System.Reflection;
using AOC_UI_Installer.dk.caltaro.logws;
using System.Deployment.Application;

namespace AOC_UI_Installer
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created only when the SharpZipLib DLL is present; it is shown modally again on each
        /// Exclude click, so its choices carry over between clicks.
        /// </summary>
        private FormAdvanced advancedForm;
        /// <summary>
        /// Lowercase file and folder names that CopyAll skips; CopyAll compares lowercased names
        /// against it, so an entry with capitals never matches.
        /// </summary>
        private List<string> excludeFileList;
        /// <summary>
        /// Full paths of the plugin DLLs found at the last LoadPlugins call.
        /// </summary>
        private List<string> plugins;
        /// <summary>
        /// Set to the system temp folder; each zip is extracted into a subfolder of it named after
        /// the zip.
        /// </summary>
        private string ZipPath;
        /// <summary>
        /// Display name of the loaded UI, used in status text, the Install group title and the
        /// install log.
        /// </summary>
        private string uiFound;
        private String ProgramId = "<PROGRAM_ID>";
        /// <summary>
        /// Stays null until a game folder is known, either at startup or from a valid folder pick;
        /// plugin buttons are disabled while it is null.
        /// </summary>
        private AOCPaths Paths;
        private LogService logService;
        /// <summary>
        /// Holds the rules parsed from the last supported UI; BtnInstallClick and BtnWizardClick
        /// both read its sizes, core files and option groups.
        /// </summary>
        private AOCInstallerXml installerXml;

        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
   
            // Created before the DLL check so the version log below can run whether or not
            // SharpZipLib is present.
            installerXml = new AOCInstallerXml();
            logService = new LogService();

            string Version;
            // Logging is best effort: any failure, such as no network, is swallowed so startup
            // goes on.
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    // A network-deployed copy reports its deployment version; any other copy falls
                    // back to the product version.
                    Version = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                    logService.LogData("AOC UI Installer", ProgramId, Version);
                }
                else
                {
                    logService.LogData("AOC UI Installer", ProgramId, Application.ProductVersion);
                }
            }
            catch
            {
            }


            // Every zip extraction goes through SharpZipLib, so without the DLL the whole tab
            // control is disabled instead of failing later.
            string filePath = Path.Combine(Application.StartupPath, "ICSharpCode.SharpZipLib.dll");
            if (File.Exists(filePath))
            {
                //Load conan path here
                this.TbInstallDir.Text = GetInstallDir();

                if (this.TbInstallDir.Text != "")
                {
                    this.tsslStatus.Text = "Select UI Zip file";

                    // Paths is built here only for a non-empty folder, which is why later code can
                    // test the folder text instead of Paths.
                    Paths = new AOCPaths(this.TbInstallDir.Text);

                    LoadPlugins();
                }
                else
                {
                    this.tsslStatus.Text = "Select the Age of Conan folder";
                }

                // Install, wizard and exclude buttons are not in this set; they stay disabled
                // until a UI zip loads.
                EnableButtons(this.TbInstallDir.Text != "");

                this.ZipPath = Path.GetTempPath();

                advancedForm = new FormAdvanced();
                excludeFileList = new List<string>();
            }
            else
            {
                MessageBox.Show("The file \"ICSharpCode.SharpZipLib.dll\" was not found in the same directory as the AOC UI Installer.\n\nReinstall the AOC UI Installer and try again.\nThe file is included in the download!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                this.tabAOCUI.Enabled = false;
            }

            // Setting Checked raises CbAutoPatchCheckedChanged, which saves the same value
            // straight back.
            this.cbAutoPatch.Checked = Properties.Settings.Default.AutoPatch;

            //Perform initial auto patch
            if (this.cbAutoPatch.Checked && this.TbInstallDir.Text != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                // Needs Paths, which the non-empty folder test above guarantees; the count of
                // files whose version tag changed is shown in the patch group.
                int FilesPatched = SetAllVersion(new System.IO.DirectoryInfo(Paths.CustomizedPath));
                this.lblFilesPatchedCount.Text = FilesPatched.ToString();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles only the buttons that need a game folder; the buttons that also need a loaded UI
        /// are handled in LoadInstallSettings.
        /// </summary>
        private void EnableButtons(bool enabled)
        {
            this.btnMakeUI.Enabled = enabled;
            this.btnShowBuffs.Enabled = enabled;
            this.btnTimerbarScript.Enabled = enabled;
            this.btnUIPath.Enabled = enabled;
            this.btnPatchFiles.Enabled = enabled;
        }

        /// <summary>
        /// Rebuilds the Plugins tab from scratch, so calling it again after a folder change leaves
        /// no stale buttons.
        /// </summary>
        private void LoadPlugins()
        {
            this.tabPlugins.Controls.Clear();

            this.plugins = this.GetPluginList();

            foreach (string plugin in this.plugins)
            {                
                GradientInfoButton plugginButton = new GradientInfoButton();
                // A DLL with no usable plugin type yields null and gets no button.
                AOC_UI_Installer_Core.IAOCPlugin aocPlugin = this.SetPlugin(plugin);
                if (aocPlugin != null)
                {
                    plugginButton.HeaderFont = new Font("Verdana", 10, FontStyle.Bold);
                    plugginButton.Header = aocPlugin.PluginName;
                    plugginButton.Description = aocPlugin.Description;

                    plugginButton.FirstGradientColor = Color.White;
                    plugginButton.SecondGradientColor = Color.LightSteelBlue;
                    plugginButton.FirstHoverGradientColor = Color.White;
                    plugginButton.SecondHoverGradientColor = Color.SteelBlue;

                    plugginButton.PlugInPath = plugin;

                    plugginButton.Click += new EventHandler(this.pluginButton_Click);
                    plugginButton.EnableHoverEffect = true;
                    plugginButton.EnableHoverCursorHand = true;
                    // The button is 50 pixels high; each one is followed by a 5-pixel white panel
                    // that separates it from the next.
                    plugginButton.Height = 50;
                    plugginButton.LeftPadding = 2;
                    this.tabPlugins.Controls.Add(plugginButton);
                    plugginButton.Dock = DockStyle.Top;
                    
                    //If Paths is null it means AoC was not found so disable plugins
                    plugginButton.Enabled = (this.Paths != null);

                    //Add sepparator
                    Panel sepPanel = new Panel();
                    sepPanel.Height = 5;
                    sepPanel.BackColor = Color.White;
                    this.tabPlugins.Controls.Add(sepPanel);
                    sepPanel.Dock = DockStyle.Top;
                }
            }
        }

        /// <summary>
        /// Loads the plugin DLL and creates a fresh instance on every click, then hosts the
        /// UserControl it returns in a new modeless window.
        /// </summary>
        void pluginButton_Click(object sender, EventArgs e)
        {
            GradientInfoButton button = (GradientInfoButton)sender;
            IAOCPlugin aocPlugin = this.SetPlugin(button.PlugInPath);
            Form pluginForm = new Form();
            // Paths is non-null here because the button is disabled while no game folder is known.
            UserControl plugin = aocPlugin.Initialize(Paths);

            pluginForm.Text = aocPlugin.PluginName;

            pluginForm.Controls.Add(plugin);
            plugin.Left = 4;

            // The window is the control's size plus 15 pixels wide and 25 high, making room for
            // the border and title bar; for a 300x200 control the window is 315x225.
            pluginForm.Width = plugin.Width + 15;
            pluginForm.Height = plugin.Height + 25;
            pluginForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            pluginForm.StartPosition = FormStartPosition.CenterScreen;
            pluginForm.ShowIcon = false;
            pluginForm.MinimizeBox = false;
            pluginForm.MaximizeBox = false;
            pluginForm.BackColor = System.Drawing.Color.White;

            pluginForm.Show();
        }

        /// <summary>
        /// True when both names occur in the path, ignoring case; the whole path is tested, folder
        /// names included, so "C:\Mods\CorUI_1.2.4.zip" matches "cor" and "1.2.4".
        /// </summary>
        private bool IsUIVersion(string filename, string uiName, string version)
        {
            return (filename.ToLower().Contains(uiName.ToLower()) && filename.ToLower().Contains(version.ToLower()));
        }

        /// <summary>
        /// Extracts the zip and finds install rules for it by trying, in order, an
        /// AOCUIInstaller.xml inside the zip, built-in resources matched by file name, and the web
        /// service matched by zip name. The first match wins; with none the user is offered auto
        /// install. On success the bar size list and buttons are filled from the rules.
        /// </summary>
        private void LoadInstallSettings(string path)
        {
            XmlDocument XmlUIFile = new XmlDocument();
            // With no resolver the document loads without fetching any external DTD or entity.
            XmlUIFile.XmlResolver = null;
            bool XmlFound = true;
            string TempFileName = Path.GetFileNameWithoutExtension(path);
            
            // TempPath is shared state: BtnInstallClick, InstallOptions and AutoInstall all read
            // files from it later.
            Paths.TempPath = Path.Combine(this.ZipPath, TempFileName);

            if (Directory.Exists(Paths.TempPath))
            {
                // Clears an earlier extraction of a zip with the same name, so old files do not
                // mix with the new ones.
                Directory.Delete(Paths.TempPath, true);
            }

            this.tsslStatus.Text = "Extracting zip file...";
            FastZip zip = new FastZip();
            // The empty file filter extracts every entry.
            zip.ExtractZip(path, Paths.TempPath, "");

            // The rules file may sit at any depth in the zip; the first one the search returns is
            // used.
            string XmlPath = this.FindFile(new DirectoryInfo(Paths.TempPath), "AOCUIInstaller.xml");
            if (XmlPath != "")
            {
                XmlUIFile.Load(XmlPath);
                // The root element must be named "install"; a file with another root counts as not
                // found and still goes on to the service lookup and the auto install offer.
                XmlNode XmlContent = XmlUIFile.SelectSingleNode("install");
                if (XmlContent != null)
                {
                    // A zip with its own rules starts with HUD timer patching off; the user can
                    // still tick it on.
                    this.cbShowTimer.Checked = false;

                    if (XmlContent.Attributes["name"] != null)
                    {
                        this.uiFound = XmlContent.Attributes["name"].Value;
                    }
                    else
                    {
                        this.uiFound = "Unknown UI";
                    }

                    XmlFound = true;
                }
                else
                {
                    XmlFound = false;

                    this.tbUIPath.Text = "";
                    MessageBox.Show("The selected UI is not suported by this version of AOC Installer", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else if (IsUIVersion(path, "cor", "1.2.4"))
            {
                // The name checks run top to bottom and the first match wins, so a path that fits
                // several entries gets the earliest one.
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.CORUI_1_2_4);
                this.cbShowTimer.Checked = true;
                this.uiFound = "Corruption 1.2.4";
            }
            else if(IsUIVersion(path,"cor","1.2.5"))
            {            
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.CorUI_1_2_5);
                this.uiFound = "Corruption 1.2.5";
            }            
            else if (IsUIVersion(path,"inspiration", "1.13"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.Inspiration_1_13);
                this.cbShowTimer.Checked = false;
                this.uiFound = "Inspiration";
            }
            else if (IsUIVersion(path,"inspiration", "1.14"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.Inspiration_1_14);
                this.cbShowTimer.Checked = false;
                this.uiFound = "Inspiration";
            }
            else if (IsUIVersion(path,"plagued", "1.7"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.PlaguedUI_1_7);
                this.cbShowTimer.Checked = false;
                this.uiFound = "Plagued";
            }            
            else if (IsUIVersion(path,"plagued","1.8"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.PlaguedUI_1_8);
                this.cbShowTimer.Checked = false;
                this.uiFound = "Plagued";
            }
            else if (IsUIVersion(path,"mirage", "1.7"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.MirageUI1_72);
                this.cbShowTimer.Checked = false;
                this.uiFound = "Mirage";
            }
            else if (IsUIVersion(path,"1.2.5", "1.2.5"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.DemonUI1_2_5);
                this.cbShowTimer.Checked = true;
                this.uiFound = "DemonOz";
            }
            else if (IsUIVersion(path, "furia", "1.7"))
            {
                XmlUIFile.LoadXml(AOC_UI_Installer.Properties.Resources.FuryA1_75);
                this.cbShowTimer.Checked = false;
                this.uiFound = "FuriA";
            }
            else
            {
                XmlFound = false;
            }


            if (!XmlFound)
            {
                try
                {
                    // Looks the rules up by the zip name without extension; an empty reply or one
                    // starting with "ERROR" counts as not found.
                    string XmlFile = this.logService.GetUIInstallXml(TempFileName);
                    if (XmlFile.Length > 0 && !XmlFile.StartsWith("ERROR"))
                    {
                        XmlUIFile.LoadXml(XmlFile);
                        this.uiFound = TempFileName;
                        XmlFound = true;
                    }
                }
                catch (Exception ex)
                {
                    // A service or XML failure only shows its message; XmlFound stays false, so
                    // the auto install offer below still follows.
                    MessageBox.Show(ex.Message);
                }
            }

            if (!XmlFound)
            {
                // The earlier UI's rules do not fit the new temp folder, so Install waits for a UI
                // that has rules.
                this.btnInstall.Enabled = false;
                if (MessageBox.Show("The selected UI is not suported by this version of AOC Installer\n\nDo you want to try auto install?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.AutoInstall();
                }
            }
            else
            {
                // From here on, installerXml drives the install: bar sizes, core files and option
                // groups all come from it.
                installerXml.LoadXml(XmlUIFile);
                
                this.cbBarSize.DataSource = installerXml.Sizes;
                this.cbBarSize.DisplayMember = "Name";
                // The combo is bound to the size list, so its SelectedIndex also picks entries in
                // each option's per-size path list during InstallOptions.
                this.cbBarSize.SelectedIndex = installerXml.DefaultBarIdx;

                if (installerXml.OptionGroups.Count > 0)
                {
                    // The wizard is only useful when the UI has option groups.
                    this.btnWizard.Enabled = true;
                }
                else
                {
                    this.btnWizard.Enabled = false;
                }

                this.btnInstall.Enabled = true;
                this.cbBarSize.Enabled = true;
                this.btnAdvanced.Enabled = true;
                this.tsslStatus.Text = "UI selected, select bar size and press Install";
                this.gbInstall.Text = "Install - " + this.uiFound;
            }
        }

        /// <summary>
        /// Installs a UI that has no rules by finding the first folder named "views" anywhere in
        /// the extraction and copying its parent into the Customized folder. For
        /// "temp\MyUI\Gui\Customized\Views" the parent "Customized" folder is copied. The old UI is
        /// not removed first, and the exclude list still applies.
        /// </summary>
        private void AutoInstall()
        {
            DirectoryInfo di = new DirectoryInfo(Paths.TempPath);
            // The match on "views" ignores case on Windows file systems, so "Views" is found too.
            System.IO.DirectoryInfo[] subDir = di.GetDirectories("views", System.IO.SearchOption.AllDirectories);

            if (subDir.Length > 0)
            {
                DirectoryInfo views = subDir[0];
                if (views.Parent != null)
                {
                    this.CopyAll(views.Parent, new DirectoryInfo(Paths.CustomizedPath));

                    if (this.cbLatestVersion.Checked)
                    {
                        // Runs after the copy so the newly placed files get the version tags from
                        // their Default counterparts.
                        this.SetAllVersion(new DirectoryInfo(Paths.CustomizedPath));
                    }

                    if (this.cbInstallTimerBarScript.Checked)
                    {
                        this.InstallTimerBarScript();
                    }

                    try
                    {
                        // Logging is best effort; a failure does not stop the install.
                        this.logService.LogUIInstall("Auto Install - " + Path.GetFileName(this.tbUIPath.Text), "Auto install");
                    }
                    catch
                    {
                    }

                    this.tsslStatus.Text = "UI auto installed";
                }
            }
            else
            {
                this.tbUIPath.Text = "";
                MessageBox.Show("Could not auto install this UI", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes each radio button's state back into the option it carries in Tag, so
        /// option.selected always mirrors the screen. Both the newly checked and the unchecked
        /// buttons raise this.
        /// </summary>
        private void RadioButtonChanged(object sender, EventArgs e)
        {
            RadioButton senderButton = (RadioButton)sender;
            AOCUIOption option = (AOCUIOption)senderButton.Tag;
            option.selected = senderButton.Checked;
        }

        /// <summary>
        /// Builds one tab per option group, each with its description and one radio button per
        /// option. Each group sits in its own panel, so the radio buttons of one group do not
        /// uncheck those of another.
        /// </summary>
        public void InitializeGroupOptions(List<AOCUIOptionGroup> groups)
        {
            this.tcOptionGroups.Controls.Clear();
            
            int pageNo = 0;
            foreach (AOCUIOptionGroup group in groups)
            {
                pageNo++;
                TabPage tbGroup = new TabPage(group.groupName);
                tbGroup.Tag = group;
                tbGroup.BackColor = Color.White;

                FlowLayoutPanel panel = new FlowLayoutPanel();
                tbGroup.Controls.Add(panel);
                panel.Dock = DockStyle.Fill;
                panel.FlowDirection = FlowDirection.TopDown;


                Label label = new Label();
                label.Text = group.description;
                label.AutoSize = true;
                panel.Controls.Add(label);

                this.tcOptionGroups.TabPages.Add(tbGroup);

                foreach (AOCUIOption option in group.options)
                {
                    RadioButton rbOption = new RadioButton();
                    rbOption.Text = option.optionName;
                    rbOption.Tag = option;
                    // The handler is attached before Checked is set, so the starting value runs
                    // through RadioButtonChanged and is written back unchanged.
                    rbOption.CheckedChanged += new EventHandler(this.RadioButtonChanged);
                    rbOption.Checked = option.selected;
                    panel.Controls.Add(rbOption);
                }

                // Next goes on every page but the last and Previous on every page but the first;
                // with three groups, page 1 has Next, page 2 has both and page 3 has Previous.
                if (pageNo < groups.Count)
                {
                    Button btnNext = new Button();
                    btnNext.Text = ">> Next";
                    btnNext.Click += new EventHandler(this.next_Click);
                    panel.Controls.Add(btnNext);
                }

                if (pageNo > 1)
                {
                    Button btnPreviuos = new Button();
                    btnPreviuos.Text = "<< Previous";
                    btnPreviuos.Click += new EventHandler(this.prev_Click);
                    panel.Controls.Add(btnPreviuos);
                }
            }
        }

        /// <summary>
        /// Only reached from a page that has a tab before it, so the index stays in range.
        /// </summary>
        void prev_Click(object sender, EventArgs e)
        {
            this.tcOptionGroups.SelectedIndex--;
        }

        /// <summary>
        /// Only reached from a page that has a tab after it.
        /// </summary>
        void next_Click(object sender, EventArgs e)
        {
            this.tcOptionGroups.SelectedIndex++;
        }

        /// <summary>
        /// Copies a folder tree into target, overwriting files of the same name and creating
        /// folders as needed. Names in the exclude list are skipped at every depth, and any
        /// AOCUIInstaller.xml file is never copied. An excluded folder's whole subtree is left out.
        /// </summary>
        private void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            if (!Directory.Exists(target.FullName))
            {
                Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into it’s new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                if (!excludeFileList.Contains(fi.Name.ToLower()) && !fi.Name.ToLower().Equals("aocuiinstaller.xml"))
                {
                    fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
                }
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                if (!excludeFileList.Contains(diSourceSubDir.Name.ToLower()))
                {
                    DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                    CopyAll(diSourceSubDir, nextTargetSubDir);
                }
            }
        }
      
        /// <summary>
        /// Searches the whole tree for the name, which may hold wildcards; returns the first hit
        /// the search gives, or an empty string when there is none.
        /// </summary>
        private string FindFile(DirectoryInfo source, string filename)
        {
            System.IO.FileInfo[] subDirs = source.GetFiles(filename, System.IO.SearchOption.AllDirectories);
            if ( subDirs.Length > 0 )
            {
                return subDirs[0].FullName;
            }
            
            return "";
        }

        /// <summary>
        /// Walks the Customized tree and gives each XML file the version tag of the same file in
        /// the Default tree, returning how many files were rewritten. A missing folder returns 0.
        /// </summary>
        private int SetAllVersion(DirectoryInfo source)
        {

            if (source.Exists)
            {
                string version;
                string orgFilePath;
                int filesPatched = 0;
                foreach (FileInfo fi in source.GetFiles())
                {
                    // The extension test is case-sensitive, so a file ending in ".XML" is skipped.
                    if (fi.Extension == ".xml")
                    {
                        orgFilePath = fi.FullName;
                        // Every "Customized" in the full path becomes "Default";
                        // "...\Gui\Customized\Views\HUDView.xml" maps to
                        // "...\Gui\Default\Views\HUDView.xml".
                        orgFilePath = orgFilePath.Replace("Customized", "Default");

                        if (File.Exists(orgFilePath))
                        {
                            version = this.GetLatestVersion(orgFilePath);
                            // A Default file without a tag has no version to hand on.
                            if (version.Length > 0 && SetLatestVersionXml(fi.FullName, version))
                            {
                                filesPatched++;
                            }
                        }
                    }
                }

                foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
                {
                    // Subfolder counts are summed, so the returned total covers the whole tree.
                    filesPatched = filesPatched + this.SetAllVersion(diSourceSubDir);
                }

                return filesPatched;
            }

            return 0;
        }

        /// <summary>
        /// Returns the saved game folder if there is one; otherwise reads the install location from
        /// the registry, first the plain key and then the 32-bit node on 64-bit Windows. A found
        /// value is cached in settings, which are saved when the form closes. Returns an empty
        /// string when neither key has the value.
        /// </summary>
        private string GetInstallDir()
        {
            if (Properties.Settings.Default.ConanPath.Length > 0 )
            {
                return Properties.Settings.Default.ConanPath;
            }

            Microsoft.Win32.RegistryKey myKey;

            //Check 32 bit reg
            myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Funcom\Age Of Conan");
            if (myKey != null)
            {
                if (myKey.GetValue("LastInstalledClient") != null)
                {
                    Properties.Settings.Default.ConanPath = myKey.GetValue("LastInstalledClient").ToString();
                    myKey.Close();
                    return Properties.Settings.Default.ConanPath;
                }
                myKey.Close();
            }
          
            //Check 64 bit
            myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\wow6432node\Funcom\Age Of Conan");
            if (myKey != null)
            {
                if (myKey.GetValue("LastInstalledClient") != null)
                {
                    Properties.Settings.Default.ConanPath = myKey.GetValue("LastInstalledClient").ToString();
                    myKey.Close();
                    return Properties.Settings.Default.ConanPath;
                }
                myKey.Close();
            }

            return "";
        }

        /// <summary>
        /// Lets the user choose the game folder; a valid choice replaces Paths, is stored in
        /// settings and reloads the plugins with the new paths. An invalid choice clears the text
        /// box, which also disables the folder-dependent buttons at the end.
        /// </summary>
        void BtnFindDir_Click(object sender, EventArgs e)
        {
            if (this.TbInstallDir.Text != "")
            {
                this.folderBrowserDialog.SelectedPath = this.TbInstallDir.Text;
            }

            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.ValidateConanDir(this.folderBrowserDialog.SelectedPath))
                {
                    this.TbInstallDir.Text = folderBrowserDialog.SelectedPath;

                    Properties.Settings.Default.ConanPath = this.TbInstallDir.Text;

                    Paths = new AOCPaths(this.TbInstallDir.Text);

                    this.LoadPlugins();

                    this.tsslStatus.Text = "Select UI Zip file";
                }
                else
                {
                    this.TbInstallDir.Text = "";
                    MessageBox.Show("The selected folder is not the Age of Conan directory!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }               
            }

            EnableButtons(this.TbInstallDir.Text != "");
        }

        /// <summary>
        /// A folder counts as the game folder when it has a Data\Gui\Default subfolder.
        /// </summary>
        private bool ValidateConanDir(string path)
        {          
            return Directory.Exists(Path.Combine(path, @"Data\Gui\Default"));
        }

        /// <summary>
        /// Installs the loaded UI. The steps run in a fixed order: remove the old Customized folder
        /// if asked, copy core files into the game folder, copy the chosen bar size into
        /// Customized, apply the wizard options over it, then patch HUD timers, versions and the
        /// timer bar script. Options come after the main copy so their files overwrite it, and
        /// version patching comes last so it sees every copied file. Any exception stops the
        /// remaining steps and is shown to the user.
        /// </summary>
        void BtnInstallClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (this.cbRemoveOldUI.Checked && Directory.Exists(Paths.CustomizedPath))
                {
                    Directory.Delete(Paths.CustomizedPath, true);
                }

                string path;
                // The combo is bound to installerXml.Sizes, so its selected item is a
                // BottomBarSize; an empty Path means the UI's files sit at the root of the
                // extraction.
                string barSizePath = ((BottomBarSize)this.cbBarSize.SelectedItem).Path;

                if (barSizePath != "")
                {
                    path = Path.Combine(Paths.TempPath, barSizePath);
                }
                else
                {
                    path = Paths.TempPath;//files are copied to \Gui\Customized, later it's up to the UI to update path to \Default or \Customized
                }

                string tempPath;
                string aocPath;

                foreach (CoreFile core in installerXml.CoreFiles)
                {
                    tempPath = Path.Combine(Paths.TempPath, core.Path);
                    // CombineInside throws when a core file's target would leave the game folder,
                    // which aborts the install through the catch below.
                    aocPath = CombineInside(Paths.AOCPath, core.Topath);
                    this.CopyAll(new DirectoryInfo(tempPath), new DirectoryInfo(aocPath));
                }
                this.CopyAll(new DirectoryInfo(path), new DirectoryInfo(Paths.CustomizedPath));

                if (installerXml.OptionGroups.Count > 0)
                {
                    this.InstallOptions(installerXml.OptionGroups);
                }

                // The HUD files are patched only when the HUD folder exists; a missing file inside
                // it is skipped by EnableHUDTimers.
                if (this.cbShowTimer.Checked && Directory.Exists(Paths.HUDPath))
                {
                    //CharPortraitLeft.xml
                    EnableHUDTimers(Path.Combine(Paths.HUDPath, "CharPortraitLeft.xml"));

                    //CharPortraitRight.xml
                    EnableHUDTimers(Path.Combine(Paths.HUDPath, "CharPortraitRight.xml"));

                    //HUDView.xml
                    EnableHUDTimers(Path.Combine(Paths.HUDPath, "HUDView.xml"));
                }

                if (this.cbLatestVersion.Checked)
                {
                    this.SetAllVersion(new DirectoryInfo(Paths.CustomizedPath));
                }

                if (this.cbInstallTimerBarScript.Checked)
                {
                    this.InstallTimerBarScript();
                }

                //Log install
                try
                {
                    // Logs the UI name and bar size name; a logging failure is ignored.
                    this.logService.LogUIInstall(uiFound, ((BottomBarSize)this.cbBarSize.SelectedItem).Name);
                }
                catch
                {
                }

                this.tsslStatus.Text = this.uiFound + " installed";

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                this.tsslStatus.Text =this.uiFound + " not installed";
                MessageBox.Show("An error occurred while trying to install the UI\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Copies the selected option of each group. An option whose per-size list covers the
        /// chosen bar size uses the entry at that index, which may carry its own target; otherwise
        /// the option's own path and target are used. A target naming a file copies one file; a
        /// target without an extension copies a folder. With no target, CopyFindOrig matches files
        /// by name against the Default tree.
        /// </summary>
        private void InstallOptions(List<AOCUIOptionGroup> wizardOptions)
        {
            AOCUIOption option;
            string optionPath;

            foreach (AOCUIOptionGroup ogroup in wizardOptions)
            {
                option = ogroup.GetSelectedOption();

                if (option != null)
                {
                    optionPath = Path.Combine(Paths.TempPath, option.path);

                    // With bar size index 1 and three per-size entries, entry 1 is used; with
                    // index 3 and three entries, the option falls to the size-independent branch
                    // below.
                    if (option.optionPaths.Count > 0 && this.cbBarSize.SelectedIndex < option.optionPaths.Count)
                    {                        
                        AOCUIOptionPath aocOptionPath = option.optionPaths[this.cbBarSize.SelectedIndex];

                        // A per-size entry with an empty path copies nothing for that bar size.
                        if (aocOptionPath.path != null && aocOptionPath.path != "")
                        {
                            optionPath = Path.Combine(optionPath, aocOptionPath.path);

                            if (aocOptionPath.toPath != null && aocOptionPath.toPath != "")
                            {
                                string toOptionPath = CombineInside(Paths.AOCPath, aocOptionPath.toPath);
                                // A source with an extension is treated as one file and copied to
                                // a target resolved against the game folder.
                                if (Path.HasExtension(optionPath))
                                {
                                    System.IO.FileInfo file = new FileInfo(optionPath);
                                    file.CopyTo(toOptionPath, true);
                                }
                                else
                                {
                                    this.CopyAll(new DirectoryInfo(optionPath), new DirectoryInfo(toOptionPath));
                                }
                            }
                            else if (option.toPath != null && option.toPath != "")
                            {
                                // The option's own target is resolved against the Gui folder here,
                                // not the game folder.
                                this.CopyAll(new DirectoryInfo(optionPath), new DirectoryInfo(CombineInside(Paths.GuiPath, option.toPath)));
                            }
                            else
                            {
                                this.CopyFindOrig(optionPath);
                            }
                        }
                    }
                    else
                    {
                        if (option.toPath != null && option.toPath != "")
                        {
                            if (Path.HasExtension(optionPath))
                            {
                                // A file target for the option resolves against the game folder,
                                // while a folder target just below resolves against the Gui
                                // folder.
                                string toPath = CombineInside(Paths.AOCPath, option.toPath);
                                System.IO.FileInfo file = new FileInfo(optionPath);
                                file.CopyTo(toPath, true);
                            }
                            else
                            {
                                this.CopyAll(new DirectoryInfo(optionPath), new DirectoryInfo(CombineInside(Paths.GuiPath, option.toPath)));
                            }
                        }
                        else if (option.path != null && option.path != "")
                        {
                            this.CopyFindOrig(optionPath);
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Joins the two paths and throws unless the normalized result is the base folder or lies
        /// inside it. With base "C:\Game", "..\Other" resolves to "C:\Other" and throws;
        /// "C:\GameX\a" also throws because the base is compared with a trailing separator added. A
        /// rooted relativePath replaces the base in Path.Combine and is caught the same way. The
        /// check ignores case, and the path returned is the combined path before normalization.
        /// </summary>
        private static string CombineInside(string basePath, string relativePath)
        {
            string combined = Path.Combine(basePath, relativePath);
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string full = Path.GetFullPath(combined).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(full, baseFull, StringComparison.OrdinalIgnoreCase) &&
                !full.StartsWith(baseFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("The install path \"" + relativePath + "\" is outside of \"" + basePath + "\"");
            }
            return combined;
        }

        /// <summary>
        /// For each file under the option folder, finds the first file with the same name anywhere
        /// in the Default tree and copies the option file to the matching place in Customized.
        /// Files with no Default counterpart are skipped.
        /// </summary>
        private void CopyFindOrig(string optionPath)
        {
            DirectoryInfo di = new DirectoryInfo(optionPath);
            System.IO.FileInfo[] optionFiles = di.GetFiles("*.*", SearchOption.AllDirectories);

            DirectoryInfo defaultDir = new DirectoryInfo(Paths.DefaultPath);

            foreach (System.IO.FileInfo optionFile in optionFiles)
            {
                string orgFile = this.FindFile(defaultDir, optionFile.Name);
                if (orgFile != "")
                {
                    // Every "Default" in the path becomes "Customized":
                    // "...\Gui\Default\Views\HUD\HUDView.xml" maps to
                    // "...\Gui\Customized\Views\HUD\HUDView.xml".
                    string toFile = orgFile.Replace("Default", "Customized");
                    optionFile.CopyTo(toFile, true);
                }
            }
        }

        /// <summary>
        /// Returns the text between "$Change: " and the next " $" at its first occurrence; for
        /// "$Change: 12345 $" the result is "12345". A file without the tag gives an empty string.
        /// </summary>
        private string GetLatestVersion(string path)
        {
            String file;
            StreamReader reader = new StreamReader(path);
            try
            {
                file = reader.ReadToEnd();
                reader.Close();

                return Regex.Match(file, @"\$Change: (?<number>.+?) \$").Groups["number"].Value;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Replaces every "$Change: ... $" tag in the file with the given version and writes the
        /// file back only if the text changed. Returns true only on a rewrite, so a file that
        /// already has the version, or has no tag, is neither written nor counted.
        /// </summary>
        private bool SetLatestVersionXml(string path, string version)
        {
            string newfile, file;
            bool hasVersion = false;

            StreamReader reader = new StreamReader(path);
            try
            {
                file = reader.ReadToEnd();
                // The file is read whole and the reader closed before the same path is opened for
                // writing.
                reader.Close();

                newfile = Regex.Replace(file, @"\$Change: (?<number>.+?) \$", "$Change: " + version + " $");

                //Check if patched
                hasVersion = (newfile != file);

                if (hasVersion)
                {
                    using (StreamWriter writer = new StreamWriter(path))
                    {
                        writer.Write(newfile);
                        writer.Flush();
                        writer.Close();
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }

            return hasVersion;
        }      

        /// <summary>
        /// Sets every icon_size to Point(31,31) and every icon_spacing to Point(3,3) in the file,
        /// then writes it back; a missing file is skipped. Singleline lets each match run across
        /// line breaks from the attribute name to the first quoted Point(...) after it.
        /// </summary>
        private void EnableHUDTimers(String path)
        {
            if (File.Exists(path))
            {
                string newfile = "";
                using (StreamReader reader = new StreamReader(path))
                {
                    newfile = reader.ReadToEnd();

                    Regex rx = new Regex(@"icon_size(.*?)""Point\((.+?)\)""", RegexOptions.Singleline);
                    newfile = rx.Replace(newfile, "icon_size = \"Point(31,31)\"");

                    rx = new Regex(@"icon_spacing(.*?)""Point\((.+?)\)""", RegexOptions.Singleline);
                    newfile = rx.Replace(newfile, "icon_spacing = \"Point(3,3)\"");

                    // The reader must be closed before the writer below opens the same file.
                    reader.Close();
                }

                using (StreamWriter writer = new StreamWriter(path))
                {
                    writer.Write(newfile);
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Lets the user pick a UI zip, starting in the folder of the previous one, and loads its
        /// rules. Any failure is logged to a file and shown; the status line then uses the name of
        /// the last UI that loaded.
        /// </summary>
        void BtnFindZipClick(object sender, EventArgs e)
        {
            if (this.tbUIPath.Text != "")
            {
                this.openFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(this.tbUIPath.Text));
            }

           
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbUIPath.Text = this.openFileDialog.FileName;

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    LoadInstallSettings(this.tbUIPath.Text);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    this.tsslStatus.Text = this.uiFound + " UI could not be loaded";
                    LogException(ex);
                    MessageBox.Show("An error occurred while trying to load the UI\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Appends a timestamped stack trace to AOCUIInstaller.log beside the executable, creating
        /// the file if needed; the message itself is not written.
        /// </summary>
        private static void LogException(Exception ex)
        {
            if (ex.StackTrace != "")
            {
                using (StreamWriter writer = new StreamWriter(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AOCUIInstaller.log"), true))
                {
                    writer.WriteLine();
                    writer.WriteLine("****** " + DateTime.Now.ToString() + "******");
                    writer.WriteLine(ex.StackTrace);
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// OK replaces the exclude list with the dialog's choices; any other result empties it, so
        /// cancelling removes every exclusion. The list applies to every later CopyAll call.
        /// </summary>
        void BtnAdvancedClick(object sender, EventArgs e)
        {
            if (this.advancedForm.ShowDialog() == DialogResult.OK)
            { 
                this.excludeFileList = advancedForm.GetExcludedFiles();
            }
            else
            {
                this.excludeFileList.Clear();
            }
        }

        void BtnMakeUIClick(object sender, EventArgs e)
        {
            InputBox input = new InputBox();
            if (input.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Zips the current Customized folder under the name the user typed.
                BuildUI build = new BuildUI(input.UIName, Paths.CustomizedPath);
                build.Build();
                Cursor.Current = Cursors.Default;

                this.tsslStatus.Text = input.UIName + ".zip created (Gui folder)";
            }
        }

        /// <summary>
        /// Applies the same HUD timer patch as the install step to whatever UI is already in place;
        /// the status changes only when the HUD folder exists.
        /// </summary>
        void BtnShowBuffsClick(object sender, EventArgs e)
        {
            if (Directory.Exists(Paths.HUDPath))
            {
                //CharPortraitLeft.xml
                EnableHUDTimers(Path.Combine(Paths.HUDPath, "CharPortraitLeft.xml"));

                //CharPortraitRight.xml
                EnableHUDTimers(Path.Combine(Paths.HUDPath, "CharPortraitRight.xml"));

                //HUDView.xml
                EnableHUDTimers(Path.Combine(Paths.HUDPath, "HUDView.xml"));

                this.tsslStatus.Text = "Timers enabled";
            }
        }

        void BtnTimerbarScriptClick(object sender, EventArgs e)
        {            
            this.InstallTimerBarScript();
        }

        /// <summary>
        /// Writes the "op" chat script into the script folder, creating the folder if needed. An
        /// existing "op" file is left as it is.
        /// </summary>
        private void InstallTimerBarScript()
        {
            if (!Directory.Exists(Paths.ScriptPath))
            {
                Directory.CreateDirectory(Paths.ScriptPath);
            }

            if (!File.Exists(Path.Combine(Paths.ScriptPath, "op")))
            {
                string content = "/text <a style=\"text-decoration:none\" href=\"text://<center><font face='HYBORIANLARGE' color='#33FF33'>Quick options</font></center><br><br><font face='SMALL'>&#09; &#09; &#09; Movable Casting Bars : <a href='chatcmd:///setoption DisplayTimerBar 1 '>On</a> - <a href='chatcmd:///setoption DisplayTimerBar 0'>Off</a><br><br><font face='SMALL'>&#09; &#09; &#09; Auto Target : <a href='chatcmd:///setoption AutoTarget 1 '>On</a> - <a href='chatcmd:///setoption AutoTarget 0'>Off</a><br><br><font face='SMALL'>&#09; &#09; &#09; Autoface Target : <a href='chatcmd:///setoption AutofacingTarget 1 '>On</a> - <a href='chatcmd:///setoption AutofacingTarget 0'>Off</a><br><br><font face='SMALL'>&#09; &#09; &#09; Show Targets target : <a href='chatcmd:///setoption ShowTargetsTarget true'>On</a> - <a href='chatcmd:///setoption ShowTargetsTarget false'>Off</a>\"><font face='HYBORIANSMALL' color='#33FF33'>Quick options</font></a>";

                System.IO.StreamWriter writer = new System.IO.StreamWriter(Path.Combine(Paths.ScriptPath, "op"));
                writer.WriteLine(content);
                writer.Flush();
                writer.Close();
            }
        }

        void BtnPatchFilesClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Same version patch as at startup; the label shows how many files were rewritten.
            int FilesPatched = this.SetAllVersion(new System.IO.DirectoryInfo(Paths.CustomizedPath));
            this.lblFilesPatchedCount.Text = FilesPatched.ToString();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lists the files ending in ".dll" (case-sensitive) in the Plugins folder beside the
        /// running assembly; a missing folder gives an empty list.
        /// </summary>
        List<string> GetPluginList()
        {            
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            path = Path.Combine(path, "Plugins");
            List<string> fileList = new List<string>();

            if (!Directory.Exists(path))
            {
                return fileList;
            }

            foreach (string file in Directory.GetFiles(path))
            {
                FileInfo tmpFileInfo = new FileInfo(file);
                if(tmpFileInfo.Extension.Equals(".dll"))
                {
                    fileList.Add(tmpFileInfo.FullName);

                }
            }

            return fileList;
        }

        /// <summary>
        /// Loads the DLL and creates an instance of a type that has an interface named IAOCPlugin,
        /// matched ignoring case. When several types qualify, the last one found wins. Returns null
        /// when the file is missing, no type qualifies, or the instance is not the core plugin
        /// interface.
        /// </summary>
        public AOC_UI_Installer_Core.IAOCPlugin SetPlugin(string PluginFile)
        {
            AOC_UI_Installer_Core.IAOCPlugin plugin = null;

            if (!File.Exists(PluginFile))
            {
                return null;
            }

            Assembly pluginAssembly = Assembly.LoadFile(PluginFile);
            if (pluginAssembly != null)
            {
                foreach (Type pluginType in pluginAssembly.GetTypes())
                {
                    if (pluginType.GetInterface("IAOCPlugin", true) != null)
                    {
                        plugin = Activator.CreateInstance(pluginType) as AOC_UI_Installer_Core.IAOCPlugin;
                    }
                }
            }

            return plugin;
        }

        /// <summary>
        /// Persists settings on close, including a game folder found in the registry or picked by
        /// the user.
        /// </summary>
        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens the option wizard on the loaded UI's groups; on OK its choices replace the groups
        /// that InstallOptions reads at install time, and on cancel the earlier choices stay.
        /// </summary>
        void BtnWizardClick(object sender, EventArgs e)
        {
            DialogResult res = DialogResult.None;
         
            if (installerXml.OptionGroups.Count > 0)
            {
                FormUIWizard UIWizard = new FormUIWizard(installerXml.OptionGroups, Paths);
                res = UIWizard.ShowDialog();

                if (res == DialogResult.OK)
                {
                    this.installerXml.OptionGroups = UIWizard.GetWizardOptions();
                }
            }
        }

        /// <summary>
        /// Saves at once instead of waiting for close, so the startup auto patch choice survives an
        /// abnormal exit.
        /// </summary>
        void CbAutoPatchCheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.AutoPatch = this.cbAutoPatch.Checked;
            Properties.Settings.Default.Save();
        }
        
    }
}

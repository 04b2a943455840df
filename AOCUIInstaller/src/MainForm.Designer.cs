namespace AOC_UI_Installer
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.notworking = new System.Windows.Forms.ToolStripStatusLabel();
            this.ttBuildUI = new System.Windows.Forms.ToolTip(this.components);
            this.btnMakeUI = new System.Windows.Forms.Button();
            this.btnWizard = new System.Windows.Forms.Button();
            this.tabPlugins = new System.Windows.Forms.TabPage();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.cbInstallTimerBarScript = new System.Windows.Forms.CheckBox();
            this.btnShowBuffs = new System.Windows.Forms.Button();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.cbShowTimer = new System.Windows.Forms.CheckBox();
            this.cbRemoveOldUI = new System.Windows.Forms.CheckBox();
            this.cbLatestVersion = new System.Windows.Forms.CheckBox();
            this.gbScripts = new System.Windows.Forms.GroupBox();
            this.lblTimerbarscriptDesc = new System.Windows.Forms.Label();
            this.btnTimerbarScript = new System.Windows.Forms.Button();
            this.tabInstall = new System.Windows.Forms.TabPage();
            this.gbPatchFiles = new System.Windows.Forms.GroupBox();
            this.cbAutoPatch = new System.Windows.Forms.CheckBox();
            this.lblFilesPatchedCount = new System.Windows.Forms.Label();
            this.lblFilesPatched = new System.Windows.Forms.Label();
            this.btnPatchFiles = new System.Windows.Forms.Button();
            this.gbPaths = new System.Windows.Forms.GroupBox();
            this.lblConanPath = new System.Windows.Forms.Label();
            this.TbInstallDir = new System.Windows.Forms.TextBox();
            this.BtnFindDir = new System.Windows.Forms.Button();
            this.tbUIPath = new System.Windows.Forms.TextBox();
            this.lblCorruptionPath = new System.Windows.Forms.Label();
            this.btnUIPath = new System.Windows.Forms.Button();
            this.gbInstall = new System.Windows.Forms.GroupBox();
            this.cbBarSize = new System.Windows.Forms.ComboBox();
            this.btnInstall = new System.Windows.Forms.Button();
            this.lblBottomBarSize = new System.Windows.Forms.Label();
            this.gbGroupOptions = new System.Windows.Forms.GroupBox();
            this.tcOptionGroups = new System.Windows.Forms.TabControl();
            this.tabAOCUI = new System.Windows.Forms.TabControl();
            this.statusStrip.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.gbScripts.SuspendLayout();
            this.tabInstall.SuspendLayout();
            this.gbPatchFiles.SuspendLayout();
            this.gbPaths.SuspendLayout();
            this.gbInstall.SuspendLayout();
            this.gbGroupOptions.SuspendLayout();
            this.tabAOCUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Zip Files|*.zip";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.statusStrip.Location = new System.Drawing.Point(0, 350);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(310, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 12;
            this.statusStrip.Text = "test";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(89, 17);
            this.tsslStatus.Text = "Select UI zip file";
            // 
            // notworking
            // 
            this.notworking.Name = "notworking";
            this.notworking.Size = new System.Drawing.Size(0, 17);
            this.notworking.Text = "sdfsdfsdf";
            this.notworking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ttBuildUI
            // 
            this.ttBuildUI.AutoPopDelay = 10000;
            this.ttBuildUI.InitialDelay = 500;
            this.ttBuildUI.ReshowDelay = 100;
            // 
            // btnMakeUI
            // 
            this.btnMakeUI.Location = new System.Drawing.Point(129, 113);
            this.btnMakeUI.Name = "btnMakeUI";
            this.btnMakeUI.Size = new System.Drawing.Size(75, 23);
            this.btnMakeUI.TabIndex = 13;
            this.btnMakeUI.Text = "Build UI";
            this.ttBuildUI.SetToolTip(this.btnMakeUI, resources.GetString("btnMakeUI.ToolTip"));
            this.btnMakeUI.UseVisualStyleBackColor = true;
            this.btnMakeUI.Click += new System.EventHandler(this.BtnMakeUIClick);
            // 
            // btnWizard
            // 
            this.btnWizard.Enabled = false;
            this.btnWizard.Location = new System.Drawing.Point(6, 64);
            this.btnWizard.Name = "btnWizard";
            this.btnWizard.Size = new System.Drawing.Size(80, 23);
            this.btnWizard.TabIndex = 11;
            this.btnWizard.Text = "More options";
            this.ttBuildUI.SetToolTip(this.btnWizard, "Show the advanced options for this UI");
            this.btnWizard.UseVisualStyleBackColor = true;
            this.btnWizard.Click += new System.EventHandler(this.BtnWizardClick);
            // 
            // tabPlugins
            // 
            this.tabPlugins.AutoScroll = true;
            this.tabPlugins.Location = new System.Drawing.Point(4, 22);
            this.tabPlugins.Name = "tabPlugins";
            this.tabPlugins.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlugins.Size = new System.Drawing.Size(302, 324);
            this.tabPlugins.TabIndex = 4;
            this.tabPlugins.Text = "Plugins";
            this.tabPlugins.UseVisualStyleBackColor = true;
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.gbSettings);
            this.tabAdvanced.Controls.Add(this.gbScripts);
            this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvanced.Size = new System.Drawing.Size(302, 324);
            this.tabAdvanced.TabIndex = 1;
            this.tabAdvanced.Text = "Advanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.cbInstallTimerBarScript);
            this.gbSettings.Controls.Add(this.btnShowBuffs);
            this.gbSettings.Controls.Add(this.btnMakeUI);
            this.gbSettings.Controls.Add(this.btnAdvanced);
            this.gbSettings.Controls.Add(this.cbShowTimer);
            this.gbSettings.Controls.Add(this.cbRemoveOldUI);
            this.gbSettings.Controls.Add(this.cbLatestVersion);
            this.gbSettings.Location = new System.Drawing.Point(4, 3);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(291, 143);
            this.gbSettings.TabIndex = 22;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // cbInstallTimerBarScript
            // 
            this.cbInstallTimerBarScript.AutoSize = true;
            this.cbInstallTimerBarScript.Location = new System.Drawing.Point(6, 88);
            this.cbInstallTimerBarScript.Name = "cbInstallTimerBarScript";
            this.cbInstallTimerBarScript.Size = new System.Drawing.Size(201, 17);
            this.cbInstallTimerBarScript.TabIndex = 15;
            this.cbInstallTimerBarScript.Text = "Install timerbar script (See Advanced)";
            this.cbInstallTimerBarScript.UseVisualStyleBackColor = true;
            // 
            // btnShowBuffs
            // 
            this.btnShowBuffs.Location = new System.Drawing.Point(43, 113);
            this.btnShowBuffs.Name = "btnShowBuffs";
            this.btnShowBuffs.Size = new System.Drawing.Size(80, 23);
            this.btnShowBuffs.TabIndex = 14;
            this.btnShowBuffs.Text = "Show Timers";
            this.btnShowBuffs.UseVisualStyleBackColor = true;
            this.btnShowBuffs.Click += new System.EventHandler(this.BtnShowBuffsClick);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Enabled = false;
            this.btnAdvanced.Location = new System.Drawing.Point(210, 113);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanced.TabIndex = 12;
            this.btnAdvanced.Text = "Exclude";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.BtnAdvancedClick);
            // 
            // cbShowTimer
            // 
            this.cbShowTimer.AutoSize = true;
            this.cbShowTimer.Location = new System.Drawing.Point(6, 42);
            this.cbShowTimer.Name = "cbShowTimer";
            this.cbShowTimer.Size = new System.Drawing.Size(170, 17);
            this.cbShowTimer.TabIndex = 10;
            this.cbShowTimer.Text = "Patch XML to show buff timers";
            this.cbShowTimer.UseVisualStyleBackColor = true;
            // 
            // cbRemoveOldUI
            // 
            this.cbRemoveOldUI.AutoSize = true;
            this.cbRemoveOldUI.Checked = true;
            this.cbRemoveOldUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRemoveOldUI.Location = new System.Drawing.Point(6, 19);
            this.cbRemoveOldUI.Name = "cbRemoveOldUI";
            this.cbRemoveOldUI.Size = new System.Drawing.Size(97, 17);
            this.cbRemoveOldUI.TabIndex = 3;
            this.cbRemoveOldUI.Text = "Remove old UI";
            this.cbRemoveOldUI.UseVisualStyleBackColor = true;
            // 
            // cbLatestVersion
            // 
            this.cbLatestVersion.AutoSize = true;
            this.cbLatestVersion.Checked = true;
            this.cbLatestVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLatestVersion.Location = new System.Drawing.Point(6, 65);
            this.cbLatestVersion.Name = "cbLatestVersion";
            this.cbLatestVersion.Size = new System.Drawing.Size(177, 17);
            this.cbLatestVersion.TabIndex = 11;
            this.cbLatestVersion.Text = "Patch XML files to latest version";
            this.cbLatestVersion.UseVisualStyleBackColor = true;
            // 
            // gbScripts
            // 
            this.gbScripts.Controls.Add(this.lblTimerbarscriptDesc);
            this.gbScripts.Controls.Add(this.btnTimerbarScript);
            this.gbScripts.Location = new System.Drawing.Point(3, 208);
            this.gbScripts.Name = "gbScripts";
            this.gbScripts.Size = new System.Drawing.Size(291, 100);
            this.gbScripts.TabIndex = 20;
            this.gbScripts.TabStop = false;
            this.gbScripts.Text = "Scripts";
            // 
            // lblTimerbarscriptDesc
            // 
            this.lblTimerbarscriptDesc.Location = new System.Drawing.Point(3, 16);
            this.lblTimerbarscriptDesc.Name = "lblTimerbarscriptDesc";
            this.lblTimerbarscriptDesc.Size = new System.Drawing.Size(282, 54);
            this.lblTimerbarscriptDesc.TabIndex = 5;
            this.lblTimerbarscriptDesc.Text = "This will install a simple script to show/hide your castbar and a few extras.\r\nType /op in the game to see your options";
            // 
            // btnTimerbarScript
            // 
            this.btnTimerbarScript.Enabled = false;
            this.btnTimerbarScript.Location = new System.Drawing.Point(6, 73);
            this.btnTimerbarScript.Name = "btnTimerbarScript";
            this.btnTimerbarScript.Size = new System.Drawing.Size(75, 23);
            this.btnTimerbarScript.TabIndex = 4;
            this.btnTimerbarScript.Text = "Install";
            this.btnTimerbarScript.UseVisualStyleBackColor = true;
            this.btnTimerbarScript.Click += new System.EventHandler(this.BtnTimerbarScriptClick);
            // 
            // tabInstall
            // 
            this.tabInstall.Controls.Add(this.gbPatchFiles);
            this.tabInstall.Controls.Add(this.gbPaths);
            this.tabInstall.Controls.Add(this.gbInstall);
            this.tabInstall.Controls.Add(this.gbGroupOptions);
            this.tabInstall.Location = new System.Drawing.Point(4, 22);
            this.tabInstall.Name = "tabInstall";
            this.tabInstall.Padding = new System.Windows.Forms.Padding(3);
            this.tabInstall.Size = new System.Drawing.Size(302, 324);
            this.tabInstall.TabIndex = 0;
            this.tabInstall.Text = "UI Install";
            this.tabInstall.UseVisualStyleBackColor = true;
            // 
            // gbPatchFiles
            // 
            this.gbPatchFiles.Controls.Add(this.cbAutoPatch);
            this.gbPatchFiles.Controls.Add(this.lblFilesPatchedCount);
            this.gbPatchFiles.Controls.Add(this.lblFilesPatched);
            this.gbPatchFiles.Controls.Add(this.btnPatchFiles);
            this.gbPatchFiles.Location = new System.Drawing.Point(4, 248);
            this.gbPatchFiles.Name = "gbPatchFiles";
            this.gbPatchFiles.Size = new System.Drawing.Size(291, 69);
            this.gbPatchFiles.TabIndex = 22;
            this.gbPatchFiles.TabStop = false;
            this.gbPatchFiles.Text = "Patch UI files";
            // 
            // cbAutoPatch
            // 
            this.cbAutoPatch.AutoSize = true;
            this.cbAutoPatch.Location = new System.Drawing.Point(6, 48);
            this.cbAutoPatch.Name = "cbAutoPatch";
            this.cbAutoPatch.Size = new System.Drawing.Size(206, 17);
            this.cbAutoPatch.TabIndex = 7;
            this.cbAutoPatch.Text = "Auto patch on AOC UI Installer startup";
            this.cbAutoPatch.UseVisualStyleBackColor = true;
            this.cbAutoPatch.CheckedChanged += new System.EventHandler(this.CbAutoPatchCheckedChanged);
            // 
            // lblFilesPatchedCount
            // 
            this.lblFilesPatchedCount.AutoSize = true;
            this.lblFilesPatchedCount.Location = new System.Drawing.Point(158, 24);
            this.lblFilesPatchedCount.Name = "lblFilesPatchedCount";
            this.lblFilesPatchedCount.Size = new System.Drawing.Size(0, 13);
            this.lblFilesPatchedCount.TabIndex = 6;
            // 
            // lblFilesPatched
            // 
            this.lblFilesPatched.AutoSize = true;
            this.lblFilesPatched.Location = new System.Drawing.Point(85, 24);
            this.lblFilesPatched.Name = "lblFilesPatched";
            this.lblFilesPatched.Size = new System.Drawing.Size(73, 13);
            this.lblFilesPatched.TabIndex = 5;
            this.lblFilesPatched.Text = "Files patched:";
            // 
            // btnPatchFiles
            // 
            this.btnPatchFiles.Location = new System.Drawing.Point(6, 19);
            this.btnPatchFiles.Name = "btnPatchFiles";
            this.btnPatchFiles.Size = new System.Drawing.Size(75, 23);
            this.btnPatchFiles.TabIndex = 4;
            this.btnPatchFiles.Text = "Patch";
            this.btnPatchFiles.UseVisualStyleBackColor = true;
            this.btnPatchFiles.Click += new System.EventHandler(this.BtnPatchFilesClick);
            // 
            // gbPaths
            // 
            this.gbPaths.Controls.Add(this.lblConanPath);
            this.gbPaths.Controls.Add(this.TbInstallDir);
            this.gbPaths.Controls.Add(this.BtnFindDir);
            this.gbPaths.Controls.Add(this.tbUIPath);
            this.gbPaths.Controls.Add(this.lblCorruptionPath);
            this.gbPaths.Controls.Add(this.btnUIPath);
            this.gbPaths.Location = new System.Drawing.Point(4, 6);
            this.gbPaths.Name = "gbPaths";
            this.gbPaths.Size = new System.Drawing.Size(291, 106);
            this.gbPaths.TabIndex = 18;
            this.gbPaths.TabStop = false;
            this.gbPaths.Text = "Paths";
            // 
            // lblConanPath
            // 
            this.lblConanPath.AutoSize = true;
            this.lblConanPath.Location = new System.Drawing.Point(3, 16);
            this.lblConanPath.Name = "lblConanPath";
            this.lblConanPath.Size = new System.Drawing.Size(99, 13);
            this.lblConanPath.TabIndex = 2;
            this.lblConanPath.Text = "Age of Conan path:";
            // 
            // TbInstallDir
            // 
            this.TbInstallDir.Location = new System.Drawing.Point(6, 32);
            this.TbInstallDir.Name = "TbInstallDir";
            this.TbInstallDir.ReadOnly = true;
            this.TbInstallDir.Size = new System.Drawing.Size(242, 20);
            this.TbInstallDir.TabIndex = 0;
            // 
            // BtnFindDir
            // 
            this.BtnFindDir.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFindDir.Location = new System.Drawing.Point(254, 31);
            this.BtnFindDir.Name = "BtnFindDir";
            this.BtnFindDir.Size = new System.Drawing.Size(31, 21);
            this.BtnFindDir.TabIndex = 1;
            this.BtnFindDir.Text = "...";
            this.BtnFindDir.UseVisualStyleBackColor = true;
            this.BtnFindDir.Click += new System.EventHandler(this.BtnFindDir_Click);
            // 
            // tbUIPath
            // 
            this.tbUIPath.Location = new System.Drawing.Point(6, 76);
            this.tbUIPath.Name = "tbUIPath";
            this.tbUIPath.ReadOnly = true;
            this.tbUIPath.Size = new System.Drawing.Size(242, 20);
            this.tbUIPath.TabIndex = 5;
            this.tbUIPath.WordWrap = false;
            // 
            // lblCorruptionPath
            // 
            this.lblCorruptionPath.AutoSize = true;
            this.lblCorruptionPath.Location = new System.Drawing.Point(3, 60);
            this.lblCorruptionPath.Name = "lblCorruptionPath";
            this.lblCorruptionPath.Size = new System.Drawing.Size(83, 13);
            this.lblCorruptionPath.TabIndex = 7;
            this.lblCorruptionPath.Text = "Select UI zip file";
            // 
            // btnUIPath
            // 
            this.btnUIPath.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUIPath.Location = new System.Drawing.Point(254, 75);
            this.btnUIPath.Name = "btnUIPath";
            this.btnUIPath.Size = new System.Drawing.Size(31, 21);
            this.btnUIPath.TabIndex = 6;
            this.btnUIPath.Text = "...";
            this.btnUIPath.UseVisualStyleBackColor = true;
            this.btnUIPath.Click += new System.EventHandler(this.BtnFindZipClick);
            // 
            // gbInstall
            // 
            this.gbInstall.Controls.Add(this.btnWizard);
            this.gbInstall.Controls.Add(this.cbBarSize);
            this.gbInstall.Controls.Add(this.btnInstall);
            this.gbInstall.Controls.Add(this.lblBottomBarSize);
            this.gbInstall.Location = new System.Drawing.Point(4, 118);
            this.gbInstall.Name = "gbInstall";
            this.gbInstall.Size = new System.Drawing.Size(291, 98);
            this.gbInstall.TabIndex = 16;
            this.gbInstall.TabStop = false;
            this.gbInstall.Text = "Install";
            // 
            // cbBarSize
            // 
            this.cbBarSize.Enabled = false;
            this.cbBarSize.FormattingEnabled = true;
            this.cbBarSize.Location = new System.Drawing.Point(6, 37);
            this.cbBarSize.Name = "cbBarSize";
            this.cbBarSize.Size = new System.Drawing.Size(198, 21);
            this.cbBarSize.TabIndex = 8;
            // 
            // btnInstall
            // 
            this.btnInstall.Enabled = false;
            this.btnInstall.Location = new System.Drawing.Point(210, 36);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(75, 23);
            this.btnInstall.TabIndex = 4;
            this.btnInstall.Text = "Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.BtnInstallClick);
            // 
            // lblBottomBarSize
            // 
            this.lblBottomBarSize.AutoSize = true;
            this.lblBottomBarSize.Location = new System.Drawing.Point(3, 21);
            this.lblBottomBarSize.Name = "lblBottomBarSize";
            this.lblBottomBarSize.Size = new System.Drawing.Size(76, 13);
            this.lblBottomBarSize.TabIndex = 9;
            this.lblBottomBarSize.Text = "Select bar size";
            // 
            // gbGroupOptions
            // 
            this.gbGroupOptions.Controls.Add(this.tcOptionGroups);
            this.gbGroupOptions.Location = new System.Drawing.Point(303, 6);
            this.gbGroupOptions.Name = "gbGroupOptions";
            this.gbGroupOptions.Size = new System.Drawing.Size(291, 314);
            this.gbGroupOptions.TabIndex = 19;
            this.gbGroupOptions.TabStop = false;
            this.gbGroupOptions.Text = "UI options";
            // 
            // tcOptionGroups
            // 
            this.tcOptionGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcOptionGroups.Location = new System.Drawing.Point(3, 16);
            this.tcOptionGroups.Name = "tcOptionGroups";
            this.tcOptionGroups.SelectedIndex = 0;
            this.tcOptionGroups.Size = new System.Drawing.Size(285, 295);
            this.tcOptionGroups.TabIndex = 0;
            // 
            // tabAOCUI
            // 
            this.tabAOCUI.Controls.Add(this.tabInstall);
            this.tabAOCUI.Controls.Add(this.tabAdvanced);
            this.tabAOCUI.Controls.Add(this.tabPlugins);
            this.tabAOCUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAOCUI.Location = new System.Drawing.Point(0, 0);
            this.tabAOCUI.Name = "tabAOCUI";
            this.tabAOCUI.SelectedIndex = 0;
            this.tabAOCUI.Size = new System.Drawing.Size(310, 350);
            this.tabAOCUI.TabIndex = 20;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 372);
            this.Controls.Add(this.tabAOCUI);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AOC UI Installer 3.1.0 (by Calvonor)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.gbScripts.ResumeLayout(false);
            this.tabInstall.ResumeLayout(false);
            this.gbPatchFiles.ResumeLayout(false);
            this.gbPatchFiles.PerformLayout();
            this.gbPaths.ResumeLayout(false);
            this.gbPaths.PerformLayout();
            this.gbInstall.ResumeLayout(false);
            this.gbInstall.PerformLayout();
            this.gbGroupOptions.ResumeLayout(false);
            this.tabAOCUI.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel notworking;
        private System.Windows.Forms.ToolTip ttBuildUI;
        private System.Windows.Forms.TabPage tabPlugins;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.GroupBox gbScripts;
        private System.Windows.Forms.Label lblTimerbarscriptDesc;
        private System.Windows.Forms.Button btnTimerbarScript;
        private System.Windows.Forms.TabPage tabInstall;
        private System.Windows.Forms.GroupBox gbPaths;
        private System.Windows.Forms.Label lblConanPath;
        private System.Windows.Forms.TextBox TbInstallDir;
        private System.Windows.Forms.Button BtnFindDir;
        private System.Windows.Forms.TextBox tbUIPath;
        private System.Windows.Forms.Label lblCorruptionPath;
        private System.Windows.Forms.Button btnUIPath;
        private System.Windows.Forms.GroupBox gbInstall;
        private System.Windows.Forms.ComboBox cbBarSize;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Label lblBottomBarSize;
        private System.Windows.Forms.TabControl tabAOCUI;
        private System.Windows.Forms.GroupBox gbGroupOptions;
        private System.Windows.Forms.TabControl tcOptionGroups;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.CheckBox cbInstallTimerBarScript;
        private System.Windows.Forms.Button btnShowBuffs;
        private System.Windows.Forms.Button btnMakeUI;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.CheckBox cbShowTimer;
        private System.Windows.Forms.CheckBox cbRemoveOldUI;
        private System.Windows.Forms.CheckBox cbLatestVersion;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.Button btnWizard;
        private System.Windows.Forms.GroupBox gbPatchFiles;
        private System.Windows.Forms.CheckBox cbAutoPatch;
        private System.Windows.Forms.Label lblFilesPatchedCount;
        private System.Windows.Forms.Label lblFilesPatched;
        private System.Windows.Forms.Button btnPatchFiles;
    }
}

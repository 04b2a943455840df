namespace AOCSimplePlugin
{
    partial class BuffIconEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbBuffInfo = new System.Windows.Forms.GroupBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnSaveBuffInfo = new System.Windows.Forms.Button();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblMaxColumns = new System.Windows.Forms.Label();
            this.nudMaxColumns = new System.Windows.Forms.NumericUpDown();
            this.lblFullSizeLimit = new System.Windows.Forms.Label();
            this.nudFullSizeLimit = new System.Windows.Forms.NumericUpDown();
            this.lblIconSpacing = new System.Windows.Forms.Label();
            this.nudIconSpacing = new System.Windows.Forms.NumericUpDown();
            this.lblIconSize = new System.Windows.Forms.Label();
            this.nudIconSize = new System.Windows.Forms.NumericUpDown();
            this.gbBuffInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFullSizeLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIconSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIconSize)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBuffInfo
            // 
            this.gbBuffInfo.Controls.Add(this.lblError);
            this.gbBuffInfo.Controls.Add(this.btnSaveBuffInfo);
            this.gbBuffInfo.Controls.Add(this.cbFilter);
            this.gbBuffInfo.Controls.Add(this.lblFilter);
            this.gbBuffInfo.Controls.Add(this.lblMaxColumns);
            this.gbBuffInfo.Controls.Add(this.nudMaxColumns);
            this.gbBuffInfo.Controls.Add(this.lblFullSizeLimit);
            this.gbBuffInfo.Controls.Add(this.nudFullSizeLimit);
            this.gbBuffInfo.Controls.Add(this.lblIconSpacing);
            this.gbBuffInfo.Controls.Add(this.nudIconSpacing);
            this.gbBuffInfo.Controls.Add(this.lblIconSize);
            this.gbBuffInfo.Controls.Add(this.nudIconSize);
            this.gbBuffInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBuffInfo.Location = new System.Drawing.Point(0, 0);
            this.gbBuffInfo.Name = "gbBuffInfo";
            this.gbBuffInfo.Size = new System.Drawing.Size(291, 120);
            this.gbBuffInfo.TabIndex = 0;
            this.gbBuffInfo.TabStop = false;
            this.gbBuffInfo.Text = "Buff";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(6, 96);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(150, 13);
            this.lblError.TabIndex = 11;
            this.lblError.Text = "Could not load buff information";
            this.lblError.Visible = false;
            // 
            // btnSaveBuffInfo
            // 
            this.btnSaveBuffInfo.Location = new System.Drawing.Point(210, 91);
            this.btnSaveBuffInfo.Name = "btnSaveBuffInfo";
            this.btnSaveBuffInfo.Size = new System.Drawing.Size(75, 23);
            this.btnSaveBuffInfo.TabIndex = 10;
            this.btnSaveBuffInfo.Text = "Save";
            this.btnSaveBuffInfo.UseVisualStyleBackColor = true;
            this.btnSaveBuffInfo.Click += new System.EventHandler(this.btnSaveBuffInfo_Click);
            // 
            // cbFilter
            // 
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Items.AddRange(new object[] {
            "Friendly",
            "Hostile",
            "Friendly and Hostile"});
            this.cbFilter.Location = new System.Drawing.Point(85, 64);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(196, 21);
            this.cbFilter.TabIndex = 9;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(6, 67);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(32, 13);
            this.lblFilter.TabIndex = 8;
            this.lblFilter.Text = "Filter:";
            // 
            // lblMaxColumns
            // 
            this.lblMaxColumns.AutoSize = true;
            this.lblMaxColumns.Location = new System.Drawing.Point(155, 44);
            this.lblMaxColumns.Name = "lblMaxColumns";
            this.lblMaxColumns.Size = new System.Drawing.Size(73, 13);
            this.lblMaxColumns.TabIndex = 7;
            this.lblMaxColumns.Text = "Max Columns:";
            // 
            // nudMaxColumns
            // 
            this.nudMaxColumns.Location = new System.Drawing.Point(234, 38);
            this.nudMaxColumns.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudMaxColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxColumns.Name = "nudMaxColumns";
            this.nudMaxColumns.Size = new System.Drawing.Size(47, 20);
            this.nudMaxColumns.TabIndex = 6;
            this.nudMaxColumns.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblFullSizeLimit
            // 
            this.lblFullSizeLimit.AutoSize = true;
            this.lblFullSizeLimit.Location = new System.Drawing.Point(155, 19);
            this.lblFullSizeLimit.Name = "lblFullSizeLimit";
            this.lblFullSizeLimit.Size = new System.Drawing.Size(73, 13);
            this.lblFullSizeLimit.TabIndex = 5;
            this.lblFullSizeLimit.Text = "Full Size Limit:";
            // 
            // nudFullSizeLimit
            // 
            this.nudFullSizeLimit.Location = new System.Drawing.Point(234, 12);
            this.nudFullSizeLimit.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudFullSizeLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFullSizeLimit.Name = "nudFullSizeLimit";
            this.nudFullSizeLimit.Size = new System.Drawing.Size(47, 20);
            this.nudFullSizeLimit.TabIndex = 4;
            this.nudFullSizeLimit.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // lblIconSpacing
            // 
            this.lblIconSpacing.AutoSize = true;
            this.lblIconSpacing.Location = new System.Drawing.Point(6, 44);
            this.lblIconSpacing.Name = "lblIconSpacing";
            this.lblIconSpacing.Size = new System.Drawing.Size(73, 13);
            this.lblIconSpacing.TabIndex = 3;
            this.lblIconSpacing.Text = "Icon Spacing:";
            // 
            // nudIconSpacing
            // 
            this.nudIconSpacing.Location = new System.Drawing.Point(85, 38);
            this.nudIconSpacing.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudIconSpacing.Name = "nudIconSpacing";
            this.nudIconSpacing.Size = new System.Drawing.Size(47, 20);
            this.nudIconSpacing.TabIndex = 2;
            this.nudIconSpacing.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblIconSize
            // 
            this.lblIconSize.AutoSize = true;
            this.lblIconSize.Location = new System.Drawing.Point(6, 19);
            this.lblIconSize.Name = "lblIconSize";
            this.lblIconSize.Size = new System.Drawing.Size(54, 13);
            this.lblIconSize.TabIndex = 1;
            this.lblIconSize.Text = "Icon Size:";
            // 
            // nudIconSize
            // 
            this.nudIconSize.Location = new System.Drawing.Point(85, 12);
            this.nudIconSize.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudIconSize.Minimum = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.nudIconSize.Name = "nudIconSize";
            this.nudIconSize.Size = new System.Drawing.Size(47, 20);
            this.nudIconSize.TabIndex = 0;
            this.nudIconSize.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // BuffIconEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBuffInfo);
            this.Name = "BuffIconEditor";
            this.Size = new System.Drawing.Size(291, 120);
            this.gbBuffInfo.ResumeLayout(false);
            this.gbBuffInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFullSizeLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIconSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIconSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbBuffInfo;
        private System.Windows.Forms.Label lblIconSpacing;
        private System.Windows.Forms.NumericUpDown nudIconSpacing;
        private System.Windows.Forms.Label lblIconSize;
        private System.Windows.Forms.NumericUpDown nudIconSize;
        private System.Windows.Forms.Label lblFullSizeLimit;
        private System.Windows.Forms.NumericUpDown nudFullSizeLimit;
        private System.Windows.Forms.Label lblMaxColumns;
        private System.Windows.Forms.NumericUpDown nudMaxColumns;
        private System.Windows.Forms.ComboBox cbFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Button btnSaveBuffInfo;
        private System.Windows.Forms.Label lblError;
    }
}

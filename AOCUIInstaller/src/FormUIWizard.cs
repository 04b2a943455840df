/*
 * Builds one hidden page of radio buttons for each option group and pairs each page with a
 * breadcrumb in the header. It shows one page at a time, with a picture preview of the checked
 * option. Previous and Next move the page index and the breadcrumb together. Checking a button
 * only changes the preview; the options' selected flags are written back when GetWizardOptions is
 * called after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AOC_UI_Installer_Core;
using DrabeVik;

namespace AOC_UI_Installer
{
    /// <summary>
    /// Walks the option groups of a UI one step at a time. The choices reach the groups only
    /// through GetWizardOptions, so a cancelled wizard leaves the earlier ones in place.
    /// </summary>
    public partial class FormUIWizard : Form
    {
        private List<AOCUIOptionGroup> optionGroups;
        private AOCPaths paths;
        private List<Panel> pages;
        private List<RadioButton> optionButtons;
        /// <summary>
        /// Index in pages of the page now visible. It starts at 0, which the first ShowPage call
        /// relies on when it hides the old page.
        /// </summary>
        private int pageIdx;

        public FormUIWizard(List<AOCUIOptionGroup> groups, AOCPaths paths)
        {
            InitializeComponent();

            this.optionGroups = groups;
            this.paths = paths;
            this.pages = new List<Panel>();
            this.optionButtons = new List<RadioButton>();

            foreach (AOCUIOptionGroup group in groups)
            {
                Crumb crumb = this.smHeader.BreadCrumb.AddCrumb();
                crumb.Heading = group.groupName;
                crumb.Description = group.description;
                // pages.Count is still zero only for the first group, so its crumb alone starts as
                // current and every later crumb starts as not visited.
                crumb.State = (this.pages.Count == 0) ? BreadCrumbState.Current : BreadCrumbState.NotVisited;

                FlowLayoutPanel page = new FlowLayoutPanel();
                page.FlowDirection = FlowDirection.TopDown;
                page.Dock = DockStyle.Fill;
                page.Visible = false;

                foreach (AOCUIOption option in group.options)
                {
                    RadioButton rbOption = new RadioButton();
                    rbOption.Text = option.optionName;
                    rbOption.Tag = option;
                    rbOption.AutoSize = true;
                    // Earlier choices are shown here. The handler is attached after Checked is
                    // set, so no preview runs during construction. Buttons that share a page act
                    // as one radio group.
                    rbOption.Checked = option.selected;
                    rbOption.CheckedChanged += new EventHandler(this.OptionCheckedChanged);
                    page.Controls.Add(rbOption);
                    this.optionButtons.Add(rbOption);
                }

                this.pnlPages.Controls.Add(page);
                this.pages.Add(page);
            }
            this.smHeader.InitializeBreadCrumb();

            // Needs at least one group; with none, pages[0] does not exist and this call throws.
            this.ShowPage(0);
        }

        private void ShowPage(int idx)
        {
            // Hides the old page before showing the new one. On the first call both indexes are 0,
            // so the same page is hidden and then shown again.
            this.pages[this.pageIdx].Visible = false;
            this.pageIdx = idx;
            this.pages[idx].Visible = true;

            // With 3 pages, idx 0 disables Previous and idx 2 disables Next, so the click handlers
            // never step outside 0 to Count-1.
            this.btnPrevious.Enabled = (idx > 0);
            this.btnNext.Enabled = (idx < this.pages.Count - 1);

            // Clearing first leaves a page with no checked button without a picture. The loop
            // casts every control to RadioButton, which holds because the constructor adds only
            // radio buttons to a page.
            this.ShowPreview(null);
            foreach (RadioButton rbOption in this.pages[idx].Controls)
            {
                if (rbOption.Checked)
                {
                    this.ShowPreview((AOCUIOption)rbOption.Tag);
                }
            }
        }

        /// <summary>
        /// The preview is read through a FileStream, which honours MONO_IOMAP where
        /// Image.FromFile does not; an option without a preview clears the picture.
        /// </summary>
        private void ShowPreview(AOCUIOption option)
        {
            // The old image is detached before it is disposed, so the PictureBox never paints a
            // disposed image.
            Image old = this.pbPreview.Image;
            this.pbPreview.Image = null;
            if (old != null)
            {
                old.Dispose();
            }

            if (option != null && !String.IsNullOrEmpty(option.previewPath))
            {
                string previewFile = Path.Combine(this.paths.TempPath, option.previewPath);
                if (File.Exists(previewFile))
                {
                    using (FileStream stream = new FileStream(previewFile, FileMode.Open, FileAccess.Read))
                    using (Image image = Image.FromStream(stream))
                    {
                        // An Image made from a stream needs that stream to stay open, so it is
                        // copied into a new Bitmap that outlives both using blocks.
                        this.pbPreview.Image = new Bitmap(image);
                    }
                }
            }
        }

        void OptionCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbOption = (RadioButton)sender;
            // CheckedChanged fires both for the button losing its check and for the one gaining
            // it; only the newly checked one updates the preview.
            if (rbOption.Checked)
            {
                this.ShowPreview((AOCUIOption)rbOption.Tag);
            }
        }

        void BtnPreviousClick(object sender, EventArgs e)
        {
            this.ShowPage(this.pageIdx - 1);
            // The breadcrumb steps in the same direction as the page, so both stay on the same
            // group.
            this.smHeader.PreviousCrumb();
        }

        void BtnNextClick(object sender, EventArgs e)
        {
            this.ShowPage(this.pageIdx + 1);
            this.smHeader.NextCrumb();
        }

        /// <summary>
        /// Sets each option's selected flag from its radio button and returns the groups.
        /// </summary>
        public List<AOCUIOptionGroup> GetWizardOptions()
        {
            // Writes every button's state, so unchecked options are cleared as well as the checked
            // ones set. The list returned is the one given to the constructor, changed in place.
            foreach (RadioButton rbOption in this.optionButtons)
            {
                ((AOCUIOption)rbOption.Tag).selected = rbOption.Checked;
            }
            return this.optionGroups;
        }
    }
}

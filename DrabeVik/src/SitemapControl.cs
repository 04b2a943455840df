/*
 * Draws a two-band breadcrumb strip: a top row of step images with a centred caption label per
 * crumb, and a red gradient band below that shows the current crumb's description. Crumb holds
 * each step's text and its BreadCrumbState. InitializeBreadCrumb builds one hidden Label per crumb
 * and stores the crumb in the label's Tag, and the other methods then reach crumbs only through
 * those labels. GotoCrumb, NextCrumb and PreviousCrumb only rewrite crumb states and invalidate.
 * OnPaintBackground then picks images, places and enables labels, and records the current crumb,
 * whose description OnPaint draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrabeVik
{
    /// <summary>
    /// One step of the trail: Id is set at construction and the other properties by callers, and
    /// SitemapControl reads State to pick the step image and to enable the label.
    /// </summary>
    public class Crumb
    {
        private string id;
        private string heading;
        private string description;
        private string contextId;
        private BreadCrumbState state;

        public Crumb(string id)
        {
            this.id = id;
        }

        public string ContextId
        {
            get { return contextId; }
            set { contextId = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Heading
        {
            get { return heading; }
            set { heading = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public BreadCrumbState State
        {
            get { return state; }
            set { state = value; }
        }
    }

    public class SitemapControl : UserControl
    {
        /// <summary>
        /// Each step image is drawn 90x32, and consecutive steps start 90 - 10 = 80 pixels apart,
        /// so each image overlaps the previous one by imageOverlap.
        /// </summary>
        private int imageWidth = 90;
        private int imageHeight = 32;
        private int imageOverlap = 10;
        private Rectangle mapRectangle;
        private Rectangle descriptionRectangle;
        private BreadCrumb breadCrumb;
        private System.Collections.Generic.List<Label> labels;
        /// <summary>
        /// Set to the first crumb by InitializeBreadCrumb, then replaced whenever a background
        /// paint meets a crumb in the Current state.
        /// </summary>
        private Crumb currentCrumb;

        public SitemapControl()
        {
            InitializeComponent();

            this.TabStop = false;
            this.Resize += new EventHandler(SitemapControl_Resize);
            this.DoubleBuffered = true;
            // 64 is two bands of imageHeight (32): the step images on top and the description band
            // below, matching the rectangles built in the Resize handler.
            this.Height = 64;
            breadCrumb = new BreadCrumb(this);
            labels = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        }

        /// <summary>
        /// Stores the flag as text on each label instead of setting Enabled directly, because
        /// OnPaintBackground recomputes Enabled on every paint. It does not invalidate, so the
        /// change shows at the next repaint.
        /// </summary>
        public void ToggleEnable(bool enabled)
        {
            foreach (Label link in labels)
            {
                link.AccessibleDescription = enabled.ToString();
            }
        }

        /// <summary>
        /// Labels start hidden and unpositioned, and the first background paint places and shows
        /// them. The list is never cleared, so a second call appends another full set of labels.
        /// </summary>
        public void InitializeBreadCrumb()
        {
            Label label;
            foreach (Crumb crumb in breadCrumb.GetBreadCrumb())
            {
                label = new Label();
                label.BackColor = Color.Transparent;
                label.Text = crumb.Heading;
                label.Tag = crumb;
                label.Font = new Font("Arial", 8, FontStyle.Regular);
                label.ForeColor = Color.DarkGray;
                labels.Add(label);
                label.Visible = false;
                this.Controls.Add(label);
            }
            // Indexing element 0 assumes the trail holds at least one crumb.
            currentCrumb = breadCrumb.GetBreadCrumb()[0];
        }

        public BreadCrumb BreadCrumb
        {
            get { return breadCrumb; }
            set { breadCrumb = value; }
        }

        private void SitemapControl_Resize(object sender, EventArgs e)
        {
            // The top band holds the step images and the band directly below holds the
            // description, both as wide as the control.
            mapRectangle = new Rectangle(0, 0, this.Width, imageHeight);
            descriptionRectangle = new Rectangle(0, imageHeight, this.Width, imageHeight);
            this.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Fill the description rectangle and draw the line below it
            Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                descriptionRectangle,
                Color.FromArgb(210, 35, 42),
                Color.FromArgb(165, 0, 0),
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            e.Graphics.FillRectangle(brush, descriptionRectangle);
            brush.Dispose();
            // Bottom - 1 keeps the line inside the band, since Bottom is the first row below it.
            e.Graphics.DrawLine(Pens.DarkGray,
                0, descriptionRectangle.Bottom - 1,
                this.Width, descriptionRectangle.Bottom - 1);

            // Draw labels
            int x = 0;
            for (int i = 0; i < labels.Count; i++)
            {
                Image img = null;
                Crumb crumb = (Crumb)labels[i].Tag;
                // Only Current and NotRequired crumbs can be enabled, and only if ToggleEnable has
                // not disabled them. Every other state is always disabled.
                if (crumb.State == BreadCrumbState.Current || crumb.State == BreadCrumbState.NotRequired)
                {
                    bool enabled = true;
                    if (labels[i].AccessibleDescription != null)
                    {
                        // bool.ToString yields "True" or "False", so this matches what
                        // ToggleEnable stored. A label with no stored value stays enabled.
                        enabled = labels[i].AccessibleDescription == "True";
                    }
                    labels[i].Enabled = enabled;
                    if (crumb.State == BreadCrumbState.Current)
                    {
                        currentCrumb = crumb;
                    }
                }
                else
                {
                    labels[i].Enabled = false;
                }

                // The first label gets the start image and the last gets the finish image, in the
                // variant for its state. A single-crumb trail therefore shows only a start image.
                if (i == 0)
                {
                    switch (crumb.State)
                    {
                        case BreadCrumbState.Current:
                            img = ResourceImages.active_start;
                            break;
                        case BreadCrumbState.NotVisited:
                            img = ResourceImages.unvisited_start;
                            break;
                        case BreadCrumbState.Visited:
                            img = ResourceImages.visited_start;
                            break;
                    }
                }
                else if (i == labels.Count - 1)
                {
                    switch (crumb.State)
                    {
                        case BreadCrumbState.Current:
                            img = ResourceImages.active_finish;
                            break;
                        case BreadCrumbState.NotVisited:
                            img = ResourceImages.unvisited_finish;
                            break;
                        case BreadCrumbState.Visited:
                            img = ResourceImages.visited_finish;
                            break;
                    }
                }
                else
                {
                    switch (crumb.State)
                    {
                        case BreadCrumbState.Current:
                            img = ResourceImages.active_step;
                            break;
                        case BreadCrumbState.NotVisited:
                            img = ResourceImages.unvisited_step;
                            break;
                        case BreadCrumbState.Visited:
                            img = ResourceImages.visited_step;
                            break;
                    }
                }

                e.Graphics.DrawImage(img, x, 0, imageWidth, imageHeight);

                // Center the text
                Label label = labels[i];
                label.AutoSize = true;
                if (crumb.State == BreadCrumbState.Current)
                {
                    label.ForeColor = Color.White;
                }
                // Centres the label under its image. For step 2 with a 40-pixel label, x = 160 and
                // the adjustment is 45 - 20 = 25, giving Left = 185. For step 0, x is 0, so both
                // branches give the same value.
                int TextBoxAdjust = (imageWidth / 2 - label.Width / 2);
                label.Left = (i == 0)
                    ? imageWidth / 2 - label.Width / 2
                    : x + TextBoxAdjust;

                // Center the text vertically
                label.Top = 8;
                label.Visible = true;
                // Advancing by 80 instead of 90 produces the 10-pixel overlap between neighbouring
                // images.
                x = x + (imageWidth - imageOverlap);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // WinForms paints the background before OnPaint, so currentCrumb already reflects the
            // crumb found Current in this same paint pass.
            if (currentCrumb != null)
            {
                Font font = new Font("Verdana", this.Font.Size,FontStyle.Regular);
                // The text is inset 5 pixels on the left and right and 4 at the top of the
                // description band.
                e.Graphics.DrawString(currentCrumb.Description,
                    font,
                    Brushes.GhostWhite,
                    new Rectangle(
                        descriptionRectangle.X +5,
                        descriptionRectangle.Y +4,
                        descriptionRectangle.Width - 10,
                        descriptionRectangle.Height - 4));
                font.Dispose();
            }
        }

        /// <summary>
        /// Does not check that fromIdx is the current crumb. An index outside the label list
        /// throws, and equal indices leave that crumb Current.
        /// </summary>
        public void GotoCrumb(int fromIdx, int toIdx)
        {
            Crumb crumb = (Crumb)labels[fromIdx].Tag;
            crumb.State = BreadCrumbState.Visited;
            crumb = (Crumb)labels[toIdx].Tag;
            crumb.State = BreadCrumbState.Current;
            this.Invalidate();
        }

        /// <summary>
        /// Moves Current to the next crumb and stops at the first match. When the last crumb is
        /// current nothing changes.
        /// </summary>
        public void NextCrumb()
        {
            for (int i = 0; i < labels.Count; i++)
            {
                Crumb crumb = (Crumb)labels[i].Tag;
                if (crumb.State == BreadCrumbState.Current &&
                    i + 1 < labels.Count)
                {
                    crumb.State = BreadCrumbState.Visited;
                    crumb = (Crumb)labels[i + 1].Tag;
                    crumb.State = BreadCrumbState.Current;
                    this.Invalidate();
                    break;
                }
            }
        }

        /// <summary>
        /// Without a break the loop keeps scanning, but the crumb just left is now Visited, so
        /// later iterations match only if another crumb is also Current. When the first crumb is
        /// current nothing changes.
        /// </summary>
        public void PreviousCrumb()
        {
            for (int i = 0; i < labels.Count; i++)
            {
                Crumb crumb = (Crumb)labels[i].Tag;
                if (crumb.State == BreadCrumbState.Current &&
                    i - 1 >= 0)
                {
                    crumb.State = BreadCrumbState.Visited;
                    crumb = (Crumb)labels[i - 1].Tag;
                    crumb.State = BreadCrumbState.Current;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Frees the designer container created in InitializeComponent before the base control
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}

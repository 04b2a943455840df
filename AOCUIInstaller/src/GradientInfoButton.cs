/*
 * A control that fills its client area with a vertical two-colour gradient and draws a header line
 * and a word-wrapped description on top. Mouse enter and leave set a hovering flag and repaint.
 * OnPaint switches to the hover colours only when that flag and EnableHoverEffect are both true.
 * Most property setters call Invalidate so a change shows on the next paint; PlugInPath and
 * EnableHoverCursorHand only store their value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AOC_UI_Installer
{
    /// <summary>
    /// A clickable panel for one plugin: a vertical gradient behind a header and a description.
    /// </summary>
    public class GradientInfoButton : Control
    {
        private string header = "";
        private string description = "";
        private string plugInPath;
        private Font headerFont;
        private Color firstGradientColor = Color.White;
        private Color secondGradientColor = Color.LightGray;
        private Color firstHoverGradientColor = Color.White;
        private Color secondHoverGradientColor = Color.Gray;
        private bool enableHoverEffect;
        private bool enableHoverCursorHand;
        private int leftPadding;
        /// <summary>
        /// True between MouseEnter and MouseLeave; only OnPaint reads it.
        /// </summary>
        private bool hovering;

        public GradientInfoButton()
        {
            // Double buffering avoids flicker when the gradient is repainted on every hover
            // change. ResizeRedraw repaints the whole control on resize, because the gradient
            // spans its full height.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            // Takes the control's font as it is at construction, so the header matches the
            // description until HeaderFont is set. A later change to Font does not reach the
            // header.
            this.headerFont = this.Font;
        }

        public string Header
        {
            get { return header; }
            set { header = value; this.Invalidate(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; this.Invalidate(); }
        }

        public Font HeaderFont
        {
            get { return headerFont; }
            set { headerFont = value; this.Invalidate(); }
        }

        public Color FirstGradientColor
        {
            get { return firstGradientColor; }
            set { firstGradientColor = value; this.Invalidate(); }
        }

        public Color SecondGradientColor
        {
            get { return secondGradientColor; }
            set { secondGradientColor = value; this.Invalidate(); }
        }

        public Color FirstHoverGradientColor
        {
            get { return firstHoverGradientColor; }
            set { firstHoverGradientColor = value; this.Invalidate(); }
        }

        public Color SecondHoverGradientColor
        {
            get { return secondHoverGradientColor; }
            set { secondHoverGradientColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The plugin DLL this button opens.
        /// </summary>
        public string PlugInPath
        {
            get { return plugInPath; }
            set { plugInPath = value; }
        }

        public bool EnableHoverEffect
        {
            get { return enableHoverEffect; }
            set { enableHoverEffect = value; this.Invalidate(); }
        }

        public bool EnableHoverCursorHand
        {
            get { return enableHoverCursorHand; }
            // Without Invalidate the new value is only read on the next MouseEnter, so a change
            // made while the pointer is over the control shows after the pointer leaves and
            // re-enters.
            set { enableHoverCursorHand = value; }
        }

        /// <summary>
        /// Distance of the header and description from the left edge.
        /// </summary>
        public int LeftPadding
        {
            get { return leftPadding; }
            set { leftPadding = value; this.Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.hovering = true;
            this.Cursor = this.enableHoverCursorHand ? Cursors.Hand : Cursors.Default;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.hovering = false;
            this.Cursor = Cursors.Default;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // LinearGradientBrush throws for a rectangle with zero width or height, so a zero-size
            // control paints nothing.
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }

            bool hover = this.hovering && this.enableHoverEffect;
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle,
                hover ? this.firstHoverGradientColor : this.firstGradientColor,
                hover ? this.secondHoverGradientColor : this.secondGradientColor,
                LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }

            // A disabled button draws both texts in the system grey instead of ForeColor.
            Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            // The header row is the font's line height rounded up, so 15.6 pixels becomes 16. The
            // header starts 2 pixels from the top and the description starts right below it, at 2
            // + headerHeight.
            int headerHeight = (int)Math.Ceiling(this.headerFont.GetHeight(e.Graphics));
            // EndEllipsis cuts a header too wide for one line instead of wrapping it into the
            // description's area.
            TextRenderer.DrawText(e.Graphics, this.header, this.headerFont,
                new Rectangle(this.leftPadding, 2, this.Width - this.leftPadding, headerHeight),
                textColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            // For a height of 60 and a header of 16, the description box starts at y 18 with
            // height 42, ending at the bottom edge; longer wrapped text is cut off there.
            TextRenderer.DrawText(e.Graphics, this.description, this.Font,
                new Rectangle(this.leftPadding, 2 + headerHeight, this.Width - this.leftPadding, this.Height - headerHeight - 2),
                textColor, TextFormatFlags.Left | TextFormatFlags.WordBreak);
        }
    }
}

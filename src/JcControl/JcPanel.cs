/*
 * Panel that paints in layers: the gradient fill (Gradient style only), then the image stretched
 * over the client area, then the text. Later layers cover earlier ones. Every property setter
 * repaints. Outline supplies the fill's shape, and TextFlags turns TextAlign into TextRenderer
 * flags.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JcControl
{
    /// <summary>
    /// With Solid, OnPaint adds no fill and the background comes from the ordinary BackColor
    /// painting.
    /// </summary>
    public enum ColorStyle
    {
        Solid,
        Gradient
    }

    /// <summary>
    /// A panel with a top to bottom gradient from BeginColor to EndColor, an Image, and its Text
    /// drawn at TextAlign inside Padding.
    /// </summary>
    public class JcPanel : Panel
    {
        Color _beginColor = Color.White;
        Color _endColor = Color.Gray;
        /// <summary>
        /// Defaults to Solid, the enum's zero value.
        /// </summary>
        ColorStyle _colorStyle;
        Image _image;
        ContentAlignment _textAlign = ContentAlignment.TopLeft;
        bool _roundedCorner;

        public JcPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color BeginColor
        {
            get { return _beginColor; }
            set { _beginColor = value; Invalidate(); }
        }
        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; Invalidate(); }
        }
        public ColorStyle ColorStyle
        {
            get { return _colorStyle; }
            set { _colorStyle = value; Invalidate(); }
        }
        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }
        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(); }
        }
        public bool RoundedCorner
        {
            get { return _roundedCorner; }
            set { _roundedCorner = value; Invalidate(); }
        }
        /// <summary>
        /// Overridden only to repaint, because the text is drawn in OnPaint rather than by a child
        /// control.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            // LinearGradientBrush rejects an empty rectangle, which a zero-sized panel has.
            if (_colorStyle == ColorStyle.Gradient && rect.Width > 0 && rect.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _beginColor, _endColor, LinearGradientMode.Vertical))
                using (GraphicsPath path = Outline(rect))
                {
                    // Anti-aliasing smooths the rounded arcs, and it stays on for the image and
                    // text drawn after it.
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillPath(brush, path);
                }
            }
            if (_image != null)
            {
                e.Graphics.DrawImage(_image, rect);
            }

            // The text box is the client area shrunk by Padding. Width 200 with Padding 10 on each
            // side gives a 180-wide box starting at x 10.
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(rect.Left + Padding.Left, rect.Top + Padding.Top,
                rect.Width - Padding.Horizontal, rect.Height - Padding.Vertical), ForeColor, TextFlags());
            base.OnPaint(e);
        }
        /// <summary>
        /// The rectangle, with corners of a 10 pixel radius when RoundedCorner is set.
        /// </summary>
        GraphicsPath Outline(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            if (!_roundedCorner)
            {
                path.AddRectangle(rect);
                return path;
            }
            // d is the arc diameter, so the corner radius is 10.
            int d = 20;
            path.AddArc(rect.Left, rect.Top, d, d, 180, 90);
            // Right and Bottom lie one past the last pixel, so subtracting 1 keeps the arcs inside
            // the control.
            path.AddArc(rect.Right - d - 1, rect.Top, d, d, 270, 90);
            path.AddArc(rect.Right - d - 1, rect.Bottom - d - 1, d, d, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - d - 1, d, d, 90, 90);
            // CloseFigure adds the left edge back to the first arc; the other edges come from
            // AddArc joining each arc to the one before.
            path.CloseFigure();
            return path;
        }
        TextFormatFlags TextFlags()
        {
            // WordBreak wraps long text within the padded box.
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            int a = (int)_textAlign;
            // ContentAlignment keeps one bit a cell: 0x007 top, 0x070 middle, 0x700 bottom; within
            // each, left, center, right.
            if ((a & 0x070) != 0) flags |= TextFormatFlags.VerticalCenter;
            // Top and Left are the zero flags, so only the other cells are tested. MiddleRight
            // (0x040) gives VerticalCenter and Right.
            if ((a & 0x700) != 0) flags |= TextFormatFlags.Bottom;
            if ((a & 0x222) != 0) flags |= TextFormatFlags.HorizontalCenter;
            if ((a & 0x444) != 0) flags |= TextFormatFlags.Right;
            return flags;
        }
    }
}

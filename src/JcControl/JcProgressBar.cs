/*
 * Draws a bar whose filled width is Value's share of Minimum..Maximum, painted with a two-color
 * gradient, with an optional border and percentage text. Each property that changes the picture
 * calls Invalidate, so the next paint picks up the change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JcControl
{
    /// <summary>
    /// A progress bar that fills the part Value takes of Minimum..Maximum with a gradient from
    /// GradientColor1 to GradientColor2.
    /// </summary>
    public class JcProgressBar : Control
    {
        int _minimum;
        int _maximum = 100;
        int _value;
        bool _showPercent;
        BorderStyle _borderStyle;

        public JcProgressBar()
        {
            // Double buffering keeps the bar and text from flickering on repaint, and ResizeRedraw
            // matters because the bar's width is derived from Width.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            GradientColor1 = Color.DodgerBlue;
            GradientColor2 = Color.DimGray;
        }

        public Color GradientColor1 { get; set; }
        public Color GradientColor2 { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Invalidate(); }
        }
        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Invalidate(); }
        }
        public int Value
        {
            get { return _value; }
            set { _value = value; Invalidate(); }
        }
        public bool ShowPercent
        {
            get { return _showPercent; }
            set { _showPercent = value; Invalidate(); }
        }
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Example: Minimum 0, Maximum 200, Value 50 gives 0.25, so a 400-pixel-wide control
            // gets a 100-pixel bar and the text 25%. An empty or reversed range gives 0 instead of
            // dividing by zero or by a negative span.
            double fraction = _maximum > _minimum ? (double)(_value - _minimum) / (_maximum - _minimum) : 0;
            // Out-of-range values are clamped, so 250 of 0..200 draws a full bar and 100%.
            fraction = Math.Max(0, Math.Min(1, fraction));
            Rectangle bar = new Rectangle(0, 0, (int)(Width * fraction), Height);
            if (bar.Width > 0 && bar.Height > 0)
            {
                // The brush spans the whole client area rather than the bar, so a partly filled
                // bar shows only the start of the gradient. The check above means this rectangle
                // is never empty here.
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, GradientColor1, GradientColor2, GradientMode))
                {
                    e.Graphics.FillRectangle(brush, bar);
                }
            }
            if (_borderStyle != BorderStyle.None)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.DimGray, ButtonBorderStyle.Solid);
            }
            if (_showPercent)
            {
                // Truncates instead of rounding, so 0.999 shows 99%.
                TextRenderer.DrawText(e.Graphics, (int)(fraction * 100) + "%", Font, ClientRectangle, ForeColor);
            }
            // Called last, so Paint event handlers draw on top of the bar.
            base.OnPaint(e);
        }
    }
}

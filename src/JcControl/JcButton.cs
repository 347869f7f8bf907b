/*
 * Owner-drawn image button. Each image property and state field triggers a repaint when it
 * changes, and mouse enter and leave flip the hover state. OnPaint picks one image per paint by
 * priority and stretches it over the whole client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JcControl
{
    /// <summary>
    /// A button drawn as an image: HoverImage under the mouse, DisableImage when disabled and
    /// CheckedImage when checked, each only when set; Image otherwise.
    /// </summary>
    public class JcButton : Control
    {
        bool _checked;
        bool _hover;
        Image _image;
        Image _hoverImage;
        Image _disableImage;
        Image _checkedImage;

        public JcButton()
        {
            // Transparent back color lets the parent show around the image. Double buffering
            // avoids flicker on hover repaints. ResizeRedraw repaints the whole control after a
            // resize, which the stretched image needs.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public bool Checked
        {
            get { return _checked; }
            // Nothing in this class toggles this on click; the owner sets it.
            set { _checked = value; Invalidate(); }
        }
        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }
        public Image HoverImage
        {
            get { return _hoverImage; }
            set { _hoverImage = value; Invalidate(); }
        }
        public Image DisableImage
        {
            get { return _disableImage; }
            set { _disableImage = value; Invalidate(); }
        }
        public Image CheckedImage
        {
            get { return _checkedImage; }
            set { _checkedImage = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Control has no hover property, so hover is tracked here and cleared in OnMouseLeave.
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = _image;
            // Priority is disabled, then checked, then hover. A disabled, checked button with no
            // DisableImage draws Image, not CheckedImage.
            if (!Enabled)
            {
                image = _disableImage ?? _image;
            }
            else if (_checked && _checkedImage != null)
            {
                image = _checkedImage;
            }
            else if (_hover && _hoverImage != null)
            {
                image = _hoverImage;
            }

            if (image != null)
            {
                // The image is scaled to the control's size, ignoring its aspect ratio.
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}

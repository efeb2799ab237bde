#pragma warning disable 1591
namespace renbeRen.lmUI.Controls
{
    #region using directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// The base of the controls drawn from images (MButton, MRadioButton, MHSlider): it paints
    /// itself over a transparent background, tracks whether the pointer is over it, repainting on
    /// each change, and draws an image stretched over the control or at its own size.
    /// </summary>
    public abstract class MImageControl : Control
    {
        protected bool isHover { get; private set; }

        protected MImageControl()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isHover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isHover = false;
            Invalidate();
        }

        protected void DrawBack(Graphics g, Image back, bool stretch)
        {
            if (back != null)
            {
                g.DrawImage(back, stretch ? ClientRectangle : new Rectangle(Point.Empty, back.Size));
            }
        }
    }
}
#pragma warning restore 1591

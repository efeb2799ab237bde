#pragma warning disable 1591
namespace renbeRen.lmUI.Controls
{
    #region using directives
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using lmCore;
    #endregion

    /// <summary>
    /// A horizontal slider drawn from images. The thumb's centre runs from thumbStartX (v = 0) to
    /// ThumbEndX (v = maximum). The Up and Down keys and the wheel are left to MSliderParam.
    /// </summary>
    [DefaultEvent("ValueChanged"), ToolboxItem(true)]
    public class MHSlider : MImageControl
    {
        #region Variables

        private short curr;

        /// <summary>
        /// Until Init or initUpperLimit sets it, the cap is 0.
        /// </summary>
        private short _initUpperLimit;

        private bool isPressed;

        /// <summary>
        /// Must not be 0, because ThumbX divides by it on every paint.
        /// </summary>
        public short maximum { get; set; }

        public int thumbStartX { get; set; }

        public int ThumbEndX { get; set; }

        public int thumbCenterY { get; set; }

        public int thumbWidth { get; set; }

        public int thumbHeight { get; set; }

        public Point backLeftTop { get; set; }

        public Image background { get; set; }

        public Image backgroundNormal { get; set; }

        public Image backgroundDisabled { get; set; }

        public Image thumbNormal { get; set; }

        public Image thumbHover { get; set; }

        public Image thumbPressed { get; set; }

        public Image thumbDisabled { get; set; }
        #endregion

        #region Events

        public event EventHandler<EventArgs> ValueChanged;

        public event EventHandler ParamGotFocused;
        #endregion

        /// <summary>
        /// Kept within 0 and initUpperLimit. A change repaints and raises ValueChanged.
        /// </summary>
        public short v
        {
            get { return curr; }
            set
            {
                value = Constrain(value);
                if (value != curr)
                {
                    curr = value;
                    Invalidate();
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Sets v without raising ValueChanged.
        /// </summary>
        public short initV
        {
            get { return curr; }
            set
            {
                curr = Constrain(value);
                Invalidate();
            }
        }

        /// <summary>
        /// A cap on v, like MParam.upperLimit.
        /// </summary>
        public short initUpperLimit
        {
            get { return _initUpperLimit; }
            set
            {
                _initUpperLimit = value;
                // Reapplies the new cap to the current value through initV, so lowering the cap
                // pulls v down without raising ValueChanged.
                initV = curr;
            }
        }

        public MHSlider()
        {
            // DoubleBuffer stops flicker while the thumb repaints during a drag. Selectable lets
            // the Focus call in OnMouseDown succeed.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, true);
        }

        /// <summary>
        /// maximum and initUpperLimit become max_, and v becomes curr_ without raising ValueChanged.
        /// </summary>
        public void Init(short max_, short curr_)
        {
            maximum = max_;
            // Sets the field rather than the property, whose setter would clamp and repaint the
            // old curr before curr_ is applied.
            _initUpperLimit = max_;
            initV = curr_;
        }

        private short Constrain(short value)
        {
            // The (short)0 selects the short overload of Math.Max, so the result needs no cast.
            return Math.Max((short)0, Utils.ConstrainMax(value, _initUpperLimit));
        }

        private int ThumbX
        {
            // Integer maths, with the product taken before the division, so the result truncates.
            // Example: thumbStartX 10, ThumbEndX 210, maximum 144, curr 72 gives 10 + 200 * 72 /
            // 144 = 110.
            get { return thumbStartX + (ThumbEndX - thumbStartX) * curr / maximum; }
        }

        private void MoveThumbTo(int x)
        {
            // The inverse of ThumbX, worked in double and rounded. With the numbers above, x = 110
            // gives 72. An x left of the track comes out negative and an x past the end comes out
            // above maximum.
            double value = (double)(x - thumbStartX) * maximum / (ThumbEndX - thumbStartX);
            // Clamped to 0..maximum before the cast to short. The v setter then also applies
            // initUpperLimit.
            v = (short)Math.Max(0, Math.Min(Math.Round(value), maximum));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                if (ParamGotFocused != null)
                {
                    ParamGotFocused(this, EventArgs.Empty);
                }
                // The extra Invalidate shows the pressed thumb even when the press lands on the
                // current value and v does not change.
                isPressed = true;
                MoveThumbTo(e.X);
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // isPressed is set only by a left-button press, so a move without one never changes v.
            if (isPressed)
            {
                MoveThumbTo(e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends the drag.
            isPressed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            Image track = Enabled ? backgroundNormal : backgroundDisabled;
            if (track != null)
            {
                g.DrawImage(track, new Rectangle(backLeftTop, track.Size));
            }
            int thumbX = ThumbX;
            // The fill reaches from the track's left edge to the thumb and is capped at the image
            // width. The source rectangle crops the image rather than stretching it.
            if (Enabled && background != null && thumbX > backLeftTop.X)
            {
                int width = Math.Min(thumbX - backLeftTop.X, background.Width);
                g.DrawImage(background, new Rectangle(backLeftTop.X, backLeftTop.Y, width, background.Height),
                    new Rectangle(0, 0, width, background.Height), GraphicsUnit.Pixel);
            }
            // Order of precedence: disabled, then pressed, then hover, then normal.
            Image thumb = !Enabled ? thumbDisabled : (isPressed ? thumbPressed : (isHover ? thumbHover : thumbNormal));
            if (thumb != null)
            {
                g.DrawImage(thumb, new Rectangle(thumbX - thumbWidth / 2, thumbCenterY - thumbHeight / 2, thumbWidth, thumbHeight));
            }
            base.OnPaint(pe);
        }
    }
}
#pragma warning restore 1591

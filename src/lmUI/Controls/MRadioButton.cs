#pragma warning disable 1591
namespace renbeRen.lmUI.Controls
{
    #region using directives
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// A radio button drawn from images, with its Text centred over the image. Checking one
    /// unchecks the other MRadioButtons of the same parent. No double buffering: under Mono a
    /// double-buffered, transparent child of the double-buffered MNavigationBar never reaches the
    /// screen.
    /// </summary>
    [DefaultEvent("CheckedChanged"), ToolboxItem(true)]
    public class MRadioButton : MImageControl
    {
        #region Variables

        private bool _isChecked;

        public Image backNormal { get; set; }

        public Image backHover { get; set; }

        public Image backChecked { get; set; }

        public Image backDisabled { get; set; }

        /// <summary>
        /// True stretches the image over the control, false draws it at its own size.
        /// </summary>
        public bool isStretch { get; set; }

        /// <summary>
        /// A disabled button that is checked shows backChecked instead of backDisabled.
        /// </summary>
        public bool isShowCheckedBackWhenDisabled { get; set; }

        /// <summary>
        /// A left click on an enabled button checks it.
        /// </summary>
        public bool isAutoCheck { get; set; }
        #endregion

        #region Events

        public event EventHandler<EventArgs> CheckedChanged;
        #endregion

        /// <summary>
        /// A change repaints and raises CheckedChanged, here and on each sibling it unchecks.
        /// </summary>
        public bool isChecked
        {
            get { return _isChecked; }
            set { SetChecked(value, true); }
        }

        /// <summary>
        /// Sets the same state as isChecked, the siblings included, without raising CheckedChanged.
        /// </summary>
        public bool isCheckInit
        {
            get { return _isChecked; }
            set { SetChecked(value, false); }
        }

        private void SetChecked(bool value, bool raiseEvent)
        {
            if (_isChecked == value)
            {
                return;
            }
            _isChecked = value;
            if (_isChecked && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    MRadioButton sibling = control as MRadioButton;
                    if (sibling != null && sibling != this)
                    {
                        sibling.SetChecked(false, raiseEvent);
                    }
                }
            }
            Invalidate();
            if (raiseEvent && CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (isAutoCheck && Enabled && e.Button == MouseButtons.Left)
            {
                isChecked = true;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image back;
            if (!Enabled)
            {
                back = (_isChecked && isShowCheckedBackWhenDisabled) ? backChecked : backDisabled;
            }
            else
            {
                back = _isChecked ? backChecked : (isHover ? backHover : backNormal);
            }
            DrawBack(pe.Graphics, back, isStretch);
            TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(pe);
        }
    }
}
#pragma warning restore 1591

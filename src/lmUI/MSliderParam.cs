/*
 * Combines a horizontal slider and an editable parameter box into one control for a single short
 * value. A change from either child is copied into the other through its initV property, and then
 * the control raises its own ValueChanged carrying the slider's value. Init gives both children
 * the same maximum and starting value and hands the label and parsing delegates to the parameter
 * box. Up/Down keys and the mouse wheel step the slider by one. Focus notices from either child,
 * or a click on the control itself, are forwarded as ParamGotFocused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmUtility;
using renbeRen.lmUI.Controls;

namespace renbeRen.lmUI {
    public partial class MSliderParam : UserControl {

        /// <summary>
        /// The handler receives an lmSliderValueEventArgs holding v, so it must cast the EventArgs
        /// to read the value.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;
        public event EventHandler ParamGotFocused;

        public Image background {
            get { return this.slider.background; }
            set { this.slider.background = value; }
        }

        public Image backgroundNormal {
            get { return this.slider.backgroundNormal; }
            set { this.slider.backgroundNormal = value; }
        }

        public Image backgroundDisabled {
            get { return this.slider.backgroundDisabled; }
            set { this.slider.backgroundDisabled = value; }
        }

        /// <summary>
        /// The getter reads the slider, but the setter writes initV on both children, so the two
        /// start from the same value.
        /// </summary>
        public short v {
            get { return slider.v; }
            set {
                slider.initV = value;
                param.initV = value;
            }
        }

        public int ThumbEndX {
            get { return this.slider.ThumbEndX; }
            set { this.slider.ThumbEndX = value; }
        }

        /// <summary>
        /// Hides Control.Focused: it reads true when either child holds focus. The setter ignores
        /// the assigned value and focuses the slider when neither child has focus.
        /// </summary>
        public new bool Focused {
            get {
                return this.slider.Focused || this.param.Focused;
            }
            set {
                if(!this.Focused) {
                    this.slider.Focus();
                }
            }
        }

        public MSliderParam() {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Calling this public method again subscribes each handler a second time, so value and
        /// focus events would then be raised twice.
        /// </summary>
        public void InitControl() {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.StandardClick, true);


            this.slider.ValueChanged += new System.EventHandler<System.EventArgs>(this.SliderParam_ValueChanged);
            this.param.ValueChanged += new System.EventHandler<System.EventArgs>(this.SliderParam_ValueChanged);
            this.slider.ParamGotFocused += new System.EventHandler(this.param_ParamGotFocused);
            this.param.ParamGotFocused += new System.EventHandler(this.param_ParamGotFocused);
        }

        private void param_ParamGotFocused(object sender, EventArgs e) {
            OnParamGotFocused();
        }

        /// <summary>
        /// The sender is matched by reference so the value flows only to the other child: if the
        /// slider moves to 40, param.initV becomes 40 and ValueChanged is raised once.
        /// </summary>
        private void SliderParam_ValueChanged(object sender, EventArgs e) {
            if(sender.Equals(this.slider)) {
                param.initV = slider.v;
                OnValueChanged();
            } else if(sender.Equals(this.param)) {
                slider.initV = param.v;
                OnValueChanged();
            }
        }

        public void Init(short max_, short curr_, GetLabelDelegate getLabel_,
                            CalcIndexFromEditTextDelegate calcIndexFromEditText_ = null) {
            slider.Init(max_, curr_);
            param.Init(max_, curr_, getLabel_, calcIndexFromEditText_);
        }

        private void OnValueChanged() {
            if(ValueChanged != null) {
                ValueChanged(this, new lmSliderValueEventArgs(v));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            OnParamGotFocused();
        }

        /// <summary>
        /// Returning true consumes Up and Down, so they step the value instead of reaching the base
        /// key handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if(keyData == Keys.Down) {
                Decrease();
                return true;
            } else if(keyData == Keys.Up) {
                Increase();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            // Marking the wheel event handled keeps it from reaching the parent. A positive delta
            // steps up, and zero or a negative delta steps down, by one per message whatever the
            // delta's size.
            HandledMouseEventArgs me = e as HandledMouseEventArgs;
            if(me != null) {
                me.Handled = true;
            }
            if(e.Delta > 0) {
                Increase();
            } else {
                Decrease();
            }
        }

        /// <summary>
        /// Steps only while below the slider's initUpperLimit, and Decrease stops at 0, so keys and
        /// wheel stay within 0..initUpperLimit.
        /// </summary>
        private void Increase() {
            if(slider.v < slider.initUpperLimit) {
                slider.v += 1;
            }
        }

        private void Decrease() {
            if(slider.v > 0) {
                slider.v -= 1;
            }
        }

        private void OnParamGotFocused() {
            if(ParamGotFocused != null) {
                ParamGotFocused(this, EventArgs.Empty);
            }
        }
    }
}

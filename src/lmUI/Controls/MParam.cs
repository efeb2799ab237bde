/*
 * Lets the user step a short value between 0 and an upper limit with up and down buttons, arrow
 * keys or the mouse wheel, and optionally type it. The owner first calls Init with the maximum,
 * the start value and a delegate that turns a value into text. Without that delegate the text box
 * is never filled, and a second delegate that parses typed text is what makes the box editable.
 * curr is kept at or below _upperLimit, which in turn is kept at or below max. Each change also
 * enables or disables the two buttons at the ends of the range. Changes made by the user raise
 * ValueChanged, while initV and upperLimit change the value silently.
 */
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

    [DefaultEvent("ValueChanged"), ToolboxItem(true)]
    public class MParam : UserControl
    {

        #region Variables

        private short curr;

        private short max;

        /// <summary>
        /// A movable ceiling under max, for example max 100 with upperLimit 60 stops stepping at
        /// 60.
        /// </summary>
        private short _upperLimit;

        private GetLabelDelegate getLabel;

        private CalcIndexFromEditTextDelegate calcIndexFromEditText;

        private IContainer components;

        private TextBox textBox;

        private MButton btnUp;

        private MButton btnDown;
        #endregion


        #region Events

        public event EventHandler<EventArgs> ValueChanged;

        public event EventHandler ParamGotFocused;
        #endregion

        public short v
        {
            get { return curr; }
            set
            {
                value = Utils.ConstrainMax(value,_upperLimit);
                // The event fires only when the constrained value differs from the current one, so
                // setting the same value twice notifies once.
                if (value != curr)
                {
                    curr = value;
                    btnDown.Enabled = (curr > 0);
                    btnUp.Enabled = (curr < _upperLimit);
                    UpdateLabel();
                    OnValueChanged();
                }
            }
        }
        /// <summary>
        /// Same steps as v without the equality check and without ValueChanged, for loading values
        /// that should not echo back to listeners.
        /// </summary>
        public short initV
        {
            get { return curr; }
            set
            {
                value = Utils.ConstrainMax(value, _upperLimit);
                curr = value;
                btnDown.Enabled = (curr > 0);
                btnUp.Enabled = (curr < _upperLimit);
                UpdateLabel();
            }
        }

        public short upperLimit
        {
            get { return _upperLimit; }
            set
            {
                value = Utils.ConstrainMax(value, max);
                _upperLimit = value;
                btnDown.Enabled = (curr > 0);
                btnUp.Enabled = (curr < _upperLimit);
                // Pulling the limit below curr lowers curr to the limit and refreshes the text,
                // but raises no ValueChanged.
                if (_upperLimit < curr)
                {
                    curr = _upperLimit;
                    UpdateLabel();
                }
            }
        }

        #region Constructors

        public MParam()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            Init();
        }

        #endregion

        #region Private Methods

        private void Init()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            textBox.LostFocus += new System.EventHandler(this.textBox_LostFocus);
            textBox.GotFocus += new System.EventHandler(this.textBox_GotFocus);
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            UpdateValueFromEditText();
        }

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            OnParamGotFocused();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return commits the typed text; Escape discards it by redrawing the label from curr.
            // Marking both handled keeps the text box from processing them further.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateValueFromEditText();
                e.Handled = true;
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                UpdateLabel();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does nothing when no parser was given, which matches the read-only text box. A negative
        /// parser result means rejected text and restores the label. An accepted index equal to v
        /// also rewrites the label, so text typed in another format is shown in canonical form
        /// again.
        /// </summary>
        void UpdateValueFromEditText()
        {
            if(calcIndexFromEditText != null)
            {
                short idx = calcIndexFromEditText(textBox.Text);
                if (idx >= 0)
                {
                    idx = Utils.ConstrainMax(idx, _upperLimit);
                    if (idx != v)
                    {
                        v = idx;
                    }
                    else
                    {
                        UpdateLabel();
                    }
                }
                else
                {
                    UpdateLabel();
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Marking the wheel event handled keeps it from also scrolling a parent container.
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            if (hme != null)
            {
                hme.Handled = true;
            }
            if (!this.Focused)
            {
                this.Focus();
            }
            // Each wheel event moves one step whatever the size of Delta, so 120 and 240 both add
            // one; a Delta of 0 falls into the else branch.
            if (e.Delta > 0)
            {
                Increase();
            }
            else
            {
                Decrease();
            }
        }

        #endregion


        #region Public Methods
        /// <summary>
        /// Sets curr and max directly without constraining them, and resets the limit to max. Call
        /// this before the properties are used, since their checks compare against max and
        /// _upperLimit.
        /// </summary>
        public void Init(short max_, short curr_, GetLabelDelegate getLabel_, CalcIndexFromEditTextDelegate calcIndexFromEditText_ = null)
        {
            curr = curr_;
            max = max_;
            _upperLimit = max;

            getLabel = getLabel_;
            calcIndexFromEditText = calcIndexFromEditText_;
            textBox.ReadOnly = (calcIndexFromEditText == null);
            UpdateLabel();

            btnDown.Enabled = (curr > 0);
            btnUp.Enabled = (curr < _upperLimit);
        }

        public void UpdateLabel()
        {
            if (getLabel != null)
            {
                textBox.Text = getLabel(curr);
                // Puts the caret after the last character of the new text.
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        /// <summary>
        /// Steps one unit and stops at _upperLimit; for example at curr 59 with limit 60 one call
        /// gives 60, disables btnUp, and a further call does nothing.
        /// </summary>
        void Increase()
        {
            if (curr < _upperLimit)
            {
                curr++;
                btnDown.Enabled = (curr > 0);
                btnUp.Enabled = (curr < _upperLimit);
                UpdateLabel();
                OnValueChanged();
            }
        }

        /// <summary>
        /// Steps one unit down and stops at 0, where btnDown becomes disabled.
        /// </summary>
        void Decrease()
        {
            if (curr > 0)
            {
                curr--;
                btnDown.Enabled = (curr > 0);
                btnUp.Enabled = (curr < _upperLimit);
                UpdateLabel();
                OnValueChanged();
            }
        }

        public void UpdateDisplay()
        {
            Invalidate();
            Update();
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void OnParamGotFocused()
        {
            if (ParamGotFocused != null)
            {
                ParamGotFocused(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Up and Down arrows are taken here, before the focused text box sees them, and returning
        /// true consumes them. Only the bare keys match, so a modifier such as Shift passes through
        /// to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Down)
            {
                Decrease();
                return true;
            }
            else if (keyData == Keys.Up)
            {
                Increase();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Both buttons are wired to this handler in InitializeComponent, and the sender tells
        /// which way to step.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnDown))
            {
                Decrease();
            }
            else if (sender.Equals(btnUp))
            {
                Increase();
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two 11 by 7 arrow buttons sit at x 83, at y 1 and 10, and are anchored right so they
        /// stay on the edge when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.btnUp = new MButton();
            this.btnDown = new MButton();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.textBox.BackColor = Color.FromArgb(228, 228, 228);
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.textBox.ForeColor = Color.Black;
            this.textBox.Location = new Point(3, 2);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(76, 14);
            this.textBox.TabIndex = 0;
            this.textBox.Text = "1234567890";
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.btnUp.BackColor = Color.Transparent;
            this.btnUp.backDisabled = global::renbeRen.Properties.Resources.up_button_disabled;
            this.btnUp.backHover = global::renbeRen.Properties.Resources.up_button_hover;
            this.btnUp.backNormal = global::renbeRen.Properties.Resources.up_button_normal;
            this.btnUp.backPressed = global::renbeRen.Properties.Resources.up_button_pressed;
            this.btnUp.DisabledForeColor = Color.FromArgb(32, 32, 32);
            this.btnUp.ForeColor = Color.White;
            this.btnUp.isStretch = false;
            this.btnUp.Location = new Point(83, 1);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(11, 7);
            this.btnUp.TabIndex = 1;
            this.btnUp.useGDIPaint = true;
            this.btnUp.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.btnDown.BackColor = Color.Transparent;
            this.btnDown.backDisabled = global::renbeRen.Properties.Resources.down_button_disabled;
            this.btnDown.backHover = global::renbeRen.Properties.Resources.down_button_hover;
            this.btnDown.backNormal = global::renbeRen.Properties.Resources.down_button_normal;
            this.btnDown.backPressed = global::renbeRen.Properties.Resources.down_button_pressed;
            this.btnDown.DisabledForeColor = Color.FromArgb(32, 32, 32);
            this.btnDown.ForeColor = Color.White;
            this.btnDown.isStretch = false;
            this.btnDown.Location = new Point(83, 10);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(11, 7);
            this.btnDown.TabIndex = 2;
            this.btnDown.useGDIPaint = true;
            this.btnDown.Click += new System.EventHandler(this.btn_Click);
            // 
            // MParam
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(228, 228, 228);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.textBox);
            this.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "MParam";
            this.Size = new Size(96, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
#pragma warning restore 1591

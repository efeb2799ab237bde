/*
 * Shows a vertical column of eight radio buttons, one per page, and tracks which page is selected.
 * Two dictionaries map each button to its PageItem and back; Init builds them after
 * InitializeComponent has created the buttons, so the constructor must keep that order. A user
 * click reaches rdo_CheckedChanged, which stores the page and raises CheckedChanged. Code sets the
 * page through pageItem, which also raises the event, or through initPageItem, which does not.
 * LoadLanguage replaces the Chinese designer captions with localized header strings.
 */
#pragma warning disable 1591
namespace renbeRen.lmUI.Controls
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using lmCore;
    using renbeRen.Properties;

    #endregion

    [DefaultEvent("CheckedChanged"), ToolboxItem(true)]
    public class MNavigationBar : UserControl
    {


        #region Variables

        public lmResource resource = lmResource.GetInstance();
        protected PageItem _pageItem;
        /// <summary>
        /// Holds the same eight pairs as item2BtnMap in reverse; the two dictionaries must be kept
        /// in step.
        /// </summary>
        protected Dictionary<MRadioButton, PageItem> btn2ItemMap;
        protected Dictionary<PageItem, MRadioButton> item2BtnMap;

        private IContainer components;
        private MRadioButton rdoMic;
        private MRadioButton rdoMusic;
        private MRadioButton rdoEffect;
        private MRadioButton rdoMainOutput;
        private MRadioButton rdoSubOutput;
        private MRadioButton rdoCenterOutput;
        private MRadioButton rdoSurOutput;
        private MRadioButton rdoSystem;
        #endregion

        #region Events

        public event EventHandler<EventArgs> CheckedChanged;
        #endregion

        /// <summary>
        /// Used to set and get renbeRen.lmUI.Controls.PageItem
        /// </summary>
        public PageItem pageItem
        {
            get { return _pageItem; }
            set
            {
                if (_pageItem != value)
                {
                    _pageItem = value;
                    // Only a PageItem that has a button in item2BtnMap may be assigned; any other
                    // value makes the indexer throw KeyNotFoundException after _pageItem has
                    // already changed.
                    item2BtnMap[_pageItem].isCheckInit = true;
                    if (CheckedChanged != null)
                    {
                        CheckedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// To Init the pageItem.
        /// </summary>
        public PageItem initPageItem
        {
            get { return _pageItem; }
            set
            {
                if (_pageItem != value)
                {
                    _pageItem = value;
                    // Same as pageItem but raises no CheckedChanged, so startup code can restore a
                    // selection without listeners reacting to it.
                    item2BtnMap[_pageItem].isCheckInit = true;
                }
            }
        }

        #region Constructors

        public MNavigationBar()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            Init();
        }

        #endregion

        #region Private Methods
        private void Init()
        {
            item2BtnMap = new Dictionary<PageItem, MRadioButton>
            {
                { PageItem.Music, rdoMusic },
                { PageItem.Mic, rdoMic },
                { PageItem.Effect, rdoEffect },
                { PageItem.MainOutput, rdoMainOutput },
                { PageItem.SubOutput, rdoSubOutput },
                { PageItem.CenterOutput, rdoCenterOutput },
                { PageItem.SurOutput, rdoSurOutput },
                { PageItem.System, rdoSystem }
            };

            btn2ItemMap = new Dictionary<MRadioButton,PageItem>
            {
                { rdoMusic, PageItem.Music },
                { rdoMic, PageItem.Mic },
                { rdoEffect, PageItem.Effect },
                { rdoMainOutput, PageItem.MainOutput },
                { rdoSubOutput, PageItem.SubOutput },
                { rdoCenterOutput, PageItem.CenterOutput },
                { rdoSurOutput, PageItem.SurOutput },
                { rdoSystem, PageItem.System }
            };

            // _pageItem still holds its default value here, so that button is marked only if the
            // default value has an entry in the map.
            if (item2BtnMap.ContainsKey(_pageItem))
            {
                item2BtnMap[_pageItem].isCheckInit = true;
            }

            // Only the eight mapped buttons get this handler, which is why rdo_CheckedChanged can
            // look them up in btn2ItemMap.
            foreach(var btn in btn2ItemMap.Keys)
            {
                btn.CheckedChanged += rdo_CheckedChanged;
            }
        }

        protected void rdo_CheckedChanged(object sender, EventArgs e)
        {
            MRadioButton rdb = sender as MRadioButton;
            // Unchecking the previous button also raises CheckedChanged, so only the button that
            // became checked updates the page.
            if(rdb.isChecked && btn2ItemMap.ContainsKey(rdb))
            {
                // Writes the field rather than the pageItem property, so the button is not marked
                // again and the event is raised only once here.
                _pageItem = btn2ItemMap[rdb];
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }
        }
        #endregion


        public void LoadLanguage()
        {
            // Header indexes 0 to 7 follow the button order top to bottom: Music, Mic, Effect,
            // main, sub, center, surround, System.
            rdoMusic.Text = resource._headerDict[0];
            rdoMic.Text = resource._headerDict[1];
            rdoEffect.Text = resource._headerDict[2];
            rdoMainOutput.Text = resource._headerDict[3];
            rdoSubOutput.Text = resource._headerDict[4];
            rdoCenterOutput.Text = resource._headerDict[5];
            rdoSurOutput.Text = resource._headerDict[6];
            rdoSystem.Text = resource._headerDict[7];
            // Invalidate followed by Update repaints at once instead of waiting for the next paint
            // message.
            Invalidate();
            Update();
        }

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
        /// Buttons are 88 by 20 and placed every 32 pixels down from y 0; the last sits at y 224,
        /// so its bottom edge at 244 matches the control height.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoMic = new MRadioButton();
            this.rdoMusic = new MRadioButton();
            this.rdoEffect = new MRadioButton();
            this.rdoMainOutput = new MRadioButton();
            this.rdoSubOutput = new MRadioButton();
            this.rdoCenterOutput = new MRadioButton();
            this.rdoSurOutput = new MRadioButton();
            this.rdoSystem = new MRadioButton();
            this.SuspendLayout();
            // 
            // rdoMic
            // 
            this.rdoMic.backChecked = Resources.btn_pressed;
            this.rdoMic.BackColor = Color.Transparent;
            this.rdoMic.backDisabled = Resources.btn_disabled;
            this.rdoMic.backHover = Resources.btn_hover;
            this.rdoMic.backNormal = Resources.btn_normal;
            this.rdoMic.isAutoCheck = true;
            this.rdoMic.isChecked = false;
            this.rdoMic.isCheckInit = false;
            this.rdoMic.isShowCheckedBackWhenDisabled = true;
            this.rdoMic.isStretch = false;
            this.rdoMic.Location = new Point(0, 32);
            this.rdoMic.Name = "rdoMic";
            this.rdoMic.Size = new Size(88, 20);
            this.rdoMic.TabIndex = 13;
            this.rdoMic.Text = "麦克风";
            // 
            // rdoMusic
            // 
            this.rdoMusic.backChecked = Resources.btn_pressed;
            this.rdoMusic.BackColor = Color.Transparent;
            this.rdoMusic.backDisabled = Resources.btn_disabled;
            this.rdoMusic.backHover = Resources.btn_hover;
            this.rdoMusic.backNormal = Resources.btn_normal;
            this.rdoMusic.isAutoCheck = true;
            this.rdoMusic.isChecked = false;
            this.rdoMusic.isCheckInit = false;
            this.rdoMusic.isShowCheckedBackWhenDisabled = true;
            this.rdoMusic.isStretch = false;
            this.rdoMusic.Location = new Point(0, 0);
            this.rdoMusic.Name = "rdoMusic";
            this.rdoMusic.Size = new Size(88, 20);
            this.rdoMusic.TabIndex = 14;
            this.rdoMusic.Text = "音乐";
            // 
            // rdoEffect
            // 
            this.rdoEffect.backChecked = Resources.btn_pressed;
            this.rdoEffect.BackColor = Color.Transparent;
            this.rdoEffect.backDisabled = Resources.btn_disabled;
            this.rdoEffect.backHover = Resources.btn_hover;
            this.rdoEffect.backNormal = Resources.btn_normal;
            this.rdoEffect.isAutoCheck = true;
            this.rdoEffect.isChecked = false;
            this.rdoEffect.isCheckInit = false;
            this.rdoEffect.isShowCheckedBackWhenDisabled = true;
            this.rdoEffect.isStretch = false;
            this.rdoEffect.Location = new Point(0, 64);
            this.rdoEffect.Name = "rdoEffect";
            this.rdoEffect.Size = new Size(88, 20);
            this.rdoEffect.TabIndex = 13;
            this.rdoEffect.Text = "效果";
            // 
            // rdoMainOutput
            // 
            this.rdoMainOutput.backChecked = Resources.btn_pressed;
            this.rdoMainOutput.BackColor = Color.Transparent;
            this.rdoMainOutput.backDisabled = Resources.btn_disabled;
            this.rdoMainOutput.backHover = Resources.btn_hover;
            this.rdoMainOutput.backNormal = Resources.btn_normal;
            this.rdoMainOutput.isAutoCheck = true;
            this.rdoMainOutput.isChecked = false;
            this.rdoMainOutput.isCheckInit = false;
            this.rdoMainOutput.isShowCheckedBackWhenDisabled = true;
            this.rdoMainOutput.isStretch = false;
            this.rdoMainOutput.Location = new Point(0, 96);
            this.rdoMainOutput.Name = "rdoMainOutput";
            this.rdoMainOutput.Size = new Size(88, 20);
            this.rdoMainOutput.TabIndex = 13;
            this.rdoMainOutput.Text = "主输出";
            // 
            // rdoSubOutput
            // 
            this.rdoSubOutput.backChecked = Resources.btn_pressed;
            this.rdoSubOutput.BackColor = Color.Transparent;
            this.rdoSubOutput.backDisabled = Resources.btn_disabled;
            this.rdoSubOutput.backHover = Resources.btn_hover;
            this.rdoSubOutput.backNormal = Resources.btn_normal;
            this.rdoSubOutput.isAutoCheck = true;
            this.rdoSubOutput.isChecked = false;
            this.rdoSubOutput.isCheckInit = false;
            this.rdoSubOutput.isShowCheckedBackWhenDisabled = true;
            this.rdoSubOutput.isStretch = false;
            this.rdoSubOutput.Location = new Point(0, 128);
            this.rdoSubOutput.Name = "rdoSubOutput";
            this.rdoSubOutput.Size = new Size(88, 20);
            this.rdoSubOutput.TabIndex = 13;
            this.rdoSubOutput.Text = "超低输出";
            // 
            // rdoCenterOutput
            // 
            this.rdoCenterOutput.backChecked = Resources.btn_pressed;
            this.rdoCenterOutput.BackColor = Color.Transparent;
            this.rdoCenterOutput.backDisabled = Resources.btn_disabled;
            this.rdoCenterOutput.backHover = Resources.btn_hover;
            this.rdoCenterOutput.backNormal = Resources.btn_normal;
            this.rdoCenterOutput.isAutoCheck = true;
            this.rdoCenterOutput.isChecked = false;
            this.rdoCenterOutput.isCheckInit = false;
            this.rdoCenterOutput.isShowCheckedBackWhenDisabled = true;
            this.rdoCenterOutput.isStretch = false;
            this.rdoCenterOutput.Location = new Point(0, 160);
            this.rdoCenterOutput.Name = "rdoCenterOutput";
            this.rdoCenterOutput.Size = new Size(88, 20);
            this.rdoCenterOutput.TabIndex = 13;
            this.rdoCenterOutput.Text = "中置输出";
            // 
            // rdoSurOutput
            // 
            this.rdoSurOutput.backChecked = Resources.btn_pressed;
            this.rdoSurOutput.BackColor = Color.Transparent;
            this.rdoSurOutput.backDisabled = Resources.btn_disabled;
            this.rdoSurOutput.backHover = Resources.btn_hover;
            this.rdoSurOutput.backNormal = Resources.btn_normal;
            this.rdoSurOutput.isAutoCheck = true;
            this.rdoSurOutput.isChecked = false;
            this.rdoSurOutput.isCheckInit = false;
            this.rdoSurOutput.isShowCheckedBackWhenDisabled = true;
            this.rdoSurOutput.isStretch = false;
            this.rdoSurOutput.Location = new Point(0, 192);
            this.rdoSurOutput.Name = "rdoSurOutput";
            this.rdoSurOutput.Size = new Size(88, 20);
            this.rdoSurOutput.TabIndex = 13;
            this.rdoSurOutput.Text = "后置输出";
            // 
            // rdoSystem
            // 
            this.rdoSystem.backChecked = Resources.btn_pressed;
            this.rdoSystem.BackColor = Color.Transparent;
            this.rdoSystem.backDisabled = Resources.btn_disabled;
            this.rdoSystem.backHover = Resources.btn_hover;
            this.rdoSystem.backNormal = Resources.btn_normal;
            this.rdoSystem.isAutoCheck = true;
            this.rdoSystem.isChecked = false;
            this.rdoSystem.isCheckInit = false;
            this.rdoSystem.isShowCheckedBackWhenDisabled = true;
            this.rdoSystem.isStretch = false;
            this.rdoSystem.Location = new Point(0, 224);
            this.rdoSystem.Name = "rdoSystem";
            this.rdoSystem.Size = new Size(88, 20);
            this.rdoSystem.TabIndex = 13;
            this.rdoSystem.Text = "系统";
            // 
            // MNavigationBar
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(35, 35, 35);
            this.Controls.Add(this.rdoSystem);
            this.Controls.Add(this.rdoSurOutput);
            this.Controls.Add(this.rdoCenterOutput);
            this.Controls.Add(this.rdoSubOutput);
            this.Controls.Add(this.rdoMainOutput);
            this.Controls.Add(this.rdoEffect);
            this.Controls.Add(this.rdoMic);
            this.Controls.Add(this.rdoMusic);
            this.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "MNavigationBar";
            this.Size = new Size(88, 244);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
#pragma warning restore 1591

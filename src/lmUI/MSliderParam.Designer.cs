namespace renbeRen.lmUI {
    partial class MSliderParam {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.slider = new renbeRen.lmUI.Controls.MHSlider();
            this.param = new renbeRen.lmUI.Controls.MParam();
            this.SuspendLayout();
            // 
            // slider
            // 
            this.slider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slider.BackColor = System.Drawing.Color.Transparent;
            this.slider.background = global::renbeRen.Properties.Resources.music_slider_background;
            this.slider.backgroundDisabled = global::renbeRen.Properties.Resources.music_slider_background_disabled;
            this.slider.backgroundNormal = global::renbeRen.Properties.Resources.music_slider_background_normal;
            this.slider.backLeftTop = new System.Drawing.Point(3, 3);
            this.slider.Location = new System.Drawing.Point(0, 5);
            this.slider.maximum = 100;
            this.slider.Name = "slider";
            this.slider.Size = new System.Drawing.Size(196, 10);
            this.slider.TabIndex = 17;
            this.slider.thumbCenterY = 5;
            this.slider.thumbDisabled = global::renbeRen.Properties.Resources.slider_thumb_btn_disabled;
            this.slider.ThumbEndX = 186;
            this.slider.thumbHeight = 10;
            this.slider.thumbHover = global::renbeRen.Properties.Resources.slider_thumb_btn_hover;
            this.slider.thumbNormal = global::renbeRen.Properties.Resources.slider_thumb_btn_normal;
            this.slider.thumbPressed = global::renbeRen.Properties.Resources.slider_thumb_btn_pressed;
            this.slider.thumbStartX = 10;
            this.slider.thumbWidth = 18;
            this.slider.initUpperLimit = 100;
            this.slider.v = 0;
            // 
            // param
            // 
            this.param.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.param.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.param.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.param.initV = 0;
            this.param.Location = new System.Drawing.Point(202, 1);
            this.param.Name = "param";
            this.param.Size = new System.Drawing.Size(66, 18);
            this.param.TabIndex = 18;
            this.param.upperLimit = 0;
            this.param.v = 0;
            // 
            // MSliderParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.Controls.Add(this.param);
            this.Controls.Add(this.slider);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "MSliderParam";
            this.Size = new System.Drawing.Size(268, 20);
            this.ResumeLayout(false);
        }
        #endregion

        private renbeRen.lmUI.Controls.MHSlider slider;
        private renbeRen.lmUI.Controls.MParam param;
    }
}

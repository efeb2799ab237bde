using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.lmUI.Controls;

namespace renbeRen.lmUI.Pages {
    /// <summary>
    /// The settings of one page: a row of a caption and an MSliderParam for each filter setting.
    /// A value change is logged as "&lt;page&gt; &lt;caption&gt;: &lt;label&gt;".
    /// </summary>
    public class ParamPage : UserControl {
        /// <summary>
        /// Row n sits at y = 12 + 28n, so the third row is at 68.
        /// </summary>
        const int RowHeight = 28;

        private readonly string pageName;
        private int rowCount;

        public ParamPage(PageItem page) {
            // The caption comes from the header entry at the enum's integer value, so every
            // PageItem needs an entry there.
            pageName = lmResource.GetInstance()._headerDict[(int)page];
            // Pages are looked up by this name, for example "Music" or "Effect".
            Name = page.ToString();
            BackColor = Color.FromArgb(35, 35, 35);
            Dock = DockStyle.Fill;

            // HPF and FBE rows start at index 0 and LPF rows at their maximum; each of those is
            // the "Off" position, so every filter starts off.
            switch(page) {
                case PageItem.Music:
                    AddRow("HPF", ParamLabelHelper.MaxMusicHpfFreqIndex, 0,
                        ParamLabelHelper.GetMusicOrMicHpfFreqLabel, ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText);
                    break;
                case PageItem.Mic:
                    AddRow("HPF", ParamLabelHelper.MaxMicHpfFreqIndex, 0,
                        ParamLabelHelper.GetMusicOrMicHpfFreqLabel, ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText);
                    AddRow("FBE", ParamLabelHelper.MaxMicFbeIndex, 0,
                        ParamLabelHelper.GetMicFbeLabel, ParamLabelHelper.CalcMicFbeIndexFromText);
                    break;
                case PageItem.Effect:
                    AddRow("HPF", ParamLabelHelper.MaxEffectHpfFreqIndex, 0,
                        ParamLabelHelper.GetEffectHpfFreqLabel, ParamLabelHelper.CalcEffectHpfFreqIndexFromText);
                    AddRow("LPF", ParamLabelHelper.MaxEffectLpfFreqIndex, ParamLabelHelper.MaxEffectLpfFreqIndex,
                        ParamLabelHelper.GetEffectLpfFreqLabel, ParamLabelHelper.CalcEffectLpfFreqIndexFromText);
                    break;
                case PageItem.System:
                    break;
                // Any PageItem not named above gets the three output rows.
                default:
                    AddRow("HPF", ParamLabelHelper.MaxOutputHpfFreqIndex, 0,
                        ParamLabelHelper.GetOutputHpfFreqLabel, ParamLabelHelper.CalcOutputHpfFreqIndexFromText);
                    AddRow("LPF", ParamLabelHelper.MaxOutputLpfFreqIndex, ParamLabelHelper.MaxOutputLpfFreqIndex,
                        ParamLabelHelper.GetOutputLpfFreqLabel, ParamLabelHelper.CalOutputLpfFreqIndexFromText);
                    AddRow("Q", ParamLabelHelper.MaxOutputXpfQIndex, 0,
                        ParamLabelHelper.GetOutputXpfQLabel, ParamLabelHelper.CalOutputXpfQIndexFromText);
                    break;
            }
        }

        private void AddRow(string caption, short max, short curr, GetLabelDelegate getLabel,
                            CalcIndexFromEditTextDelegate calcIndexFromEditText) {
            // top is computed before rowCount is incremented, so the first row is at 12.
            int top = 12 + rowCount * RowHeight;
            rowCount++;
            Label label = new Label();
            label.Text = caption;
            label.ForeColor = Color.White;
            label.Location = new Point(12, top);
            label.Size = new Size(40, 20);

            MSliderParam sliderParam = new MSliderParam();
            // Rows are found by caption through Controls[caption], so captions must be unique on a
            // page.
            sliderParam.Name = caption;
            sliderParam.Location = new Point(56, top);
            sliderParam.Init(max, curr, getLabel, calcIndexFromEditText);
            // Each row's lambda captures its own caption, getLabel and slider, and logs the new
            // value as its label, for example "Effect LPF: <label>".
            sliderParam.ValueChanged += (sender, e) =>
                Log.OutputLine("{0} {1}: {2}", pageName, caption, getLabel(sliderParam.v));

            Controls.Add(label);
            Controls.Add(sliderParam);
        }
    }
}

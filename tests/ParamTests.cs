/*
 * Drives an MParam value box and an MSliderParam through Ui helpers that invoke their protected
 * mouse and key handlers. After each step it checks the stored index, the shown label and how
 * often ValueChanged has fired. The raised counter runs on through each test, so the steps must
 * stay in this order.
 */
using System;
using System.Windows.Forms;
using lmUtility;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;
using Xunit;

namespace renbeRen.Tests {
    public class ParamTests {
        [Fact]
        public void ValueBoxStepsReadsTypedTextAndKeepsItsLimit() {
            using(MParam param = new MParam()) {
                param.Init(ParamLabelHelper.MaxMicFbeIndex, 0, ParamLabelHelper.GetMicFbeLabel, ParamLabelHelper.CalcMicFbeIndexFromText);
                Control textBox = param.Controls["textBox"];
                int raised = 0;
                param.ValueChanged += (s, e) => raised++;

                // One up-click moves the index from 0 to 1, which the label function shows as "2
                // Hz".
                Ui.Click(param.Controls["btnUp"]);
                Assert.Equal(1, param.v);
                Assert.Equal(1, raised);
                Assert.Equal("2 Hz", textBox.Text);

                // The parser accepts surrounding spaces and lower case, and Enter commits index 4
                // with the label rewritten in its own spelling.
                Ui.Type(textBox, " 5 hz", '\r');
                Assert.Equal(4, param.v);
                Assert.Equal("5 Hz", textBox.Text);
                Assert.Equal(2, raised);

                // Rejected text on Enter, and any edit ended with Escape, both restore the last
                // committed label without changing v.
                Ui.Type(textBox, "loud", '\r');
                Assert.Equal("5 Hz", textBox.Text);
                Ui.Type(textBox, "3 Hz", (char)Keys.Escape);
                Assert.Equal("5 Hz", textBox.Text);
                Assert.Equal(4, param.v);

                // Lowering upperLimit below v clamps v to 2 and disables btnUp, but raised stays
                // at 2, so neither the clamp nor the attempts past the limit fire ValueChanged.
                param.upperLimit = 2;
                Assert.Equal(2, param.v);
                Assert.Equal("3 Hz", textBox.Text);
                Assert.False(param.Controls["btnUp"].Enabled);
                Ui.Type(textBox, "8 Hz", '\r');
                Ui.Click(param.Controls["btnUp"]);
                Assert.Equal(2, param.v);
                Assert.Equal(2, raised);
            }
        }

        [Fact]
        public void SliderAndValueBoxFollowEachOther() {
            using(MSliderParam sliderParam = new MSliderParam()) {
                sliderParam.Init(ParamLabelHelper.MaxMusicHpfFreqIndex, 0,
                    ParamLabelHelper.GetMusicOrMicHpfFreqLabel, ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText);
                MHSlider slider = (MHSlider)sliderParam.Controls["slider"];
                Control textBox = sliderParam.Controls["param"].Controls["textBox"];
                EventArgs last = null;
                int raised = 0;
                sliderParam.ValueChanged += (s, e) => { raised++; last = e; };

                // A press at ThumbEndX jumps straight to the maximum index, with
                // lmSliderValueEventArgs carrying it.
                Ui.Raise(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, sliderParam.ThumbEndX, 5, 0));
                Assert.Equal(ParamLabelHelper.MaxMusicHpfFreqIndex, sliderParam.v);
                Assert.Equal(ParamLabelHelper.GetMusicOrMicHpfFreqLabel(ParamLabelHelper.MaxMusicHpfFreqIndex), textBox.Text);
                Assert.Equal(1, raised);
                Assert.Equal(ParamLabelHelper.MaxMusicHpfFreqIndex, Assert.IsType<lmSliderValueEventArgs>(last).v);

                Ui.Raise(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (slider.thumbStartX + slider.ThumbEndX) / 2, 5, 0));
                Assert.Equal(72, sliderParam.v);
                // After release, a move with no button held leaves v alone.
                Ui.Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 5, 0));
                Ui.Raise(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 0, 5, 0));
                Assert.Equal(72, sliderParam.v);
                Assert.Equal(2, raised);

                // An edit in the inner box moves the slider too and fires the outer event.
                Ui.Type(textBox, "Off", '\r');
                Assert.Equal(0, slider.v);
                Assert.Equal(3, raised);
            }
        }
    }
}

using System;
using renbeRen.lmUI;
using renbeRen.lmUI.Controls;
using Xunit;

namespace renbeRen.Tests {
    public class ParamLabelHelperTests {
        /// <summary>
        /// Each tuple holds the maximum index, the label maker and the text reader for one kind of
        /// setting; these match the rows ParamPage builds.
        /// </summary>
        static readonly Tuple<short, GetLabelDelegate, CalcIndexFromEditTextDelegate>[] Kinds = {
            Tuple.Create(ParamLabelHelper.MaxMusicHpfFreqIndex, (GetLabelDelegate)ParamLabelHelper.GetMusicOrMicHpfFreqLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText),
            Tuple.Create(ParamLabelHelper.MaxMicFbeIndex, (GetLabelDelegate)ParamLabelHelper.GetMicFbeLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalcMicFbeIndexFromText),
            Tuple.Create(ParamLabelHelper.MaxEffectHpfFreqIndex, (GetLabelDelegate)ParamLabelHelper.GetEffectHpfFreqLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalcEffectHpfFreqIndexFromText),
            Tuple.Create(ParamLabelHelper.MaxEffectLpfFreqIndex, (GetLabelDelegate)ParamLabelHelper.GetEffectLpfFreqLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalcEffectLpfFreqIndexFromText),
            Tuple.Create(ParamLabelHelper.MaxOutputHpfFreqIndex, (GetLabelDelegate)ParamLabelHelper.GetOutputHpfFreqLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalcOutputHpfFreqIndexFromText),
            Tuple.Create(ParamLabelHelper.MaxOutputLpfFreqIndex, (GetLabelDelegate)ParamLabelHelper.GetOutputLpfFreqLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalOutputLpfFreqIndexFromText),
            Tuple.Create(ParamLabelHelper.MaxOutputXpfQIndex, (GetLabelDelegate)ParamLabelHelper.GetOutputXpfQLabel,
                (CalcIndexFromEditTextDelegate)ParamLabelHelper.CalOutputXpfQIndexFromText),
        };

        [Fact]
        public void EveryLabelIsReadBackToItsOwnIndex() {
            foreach(var kind in Kinds) {
                // Indexes run from 0 to the maximum inclusive. Reading a label back must give its
                // own index, so no two labels of a kind can be the same.
                for(short i = 0; i <= kind.Item1; i++) {
                    Assert.Equal(i, kind.Item3(kind.Item2(i)));
                }
            }
            Assert.Equal("20.4 Hz", ParamLabelHelper.GetMusicOrMicHpfFreqLabel(1));
            Assert.Equal("5 Hz", ParamLabelHelper.GetMicFbeLabel(4));
            Assert.Equal("0.7", ParamLabelHelper.GetOutputXpfQLabel(2));
        }

        [Fact]
        public void OffStandsAtTheRightEndOfEachKind() {
            // HPF and FBE read Off at index 0, and LPF reads Off at its maximum; only that one end
            // of each kind is Off.
            Assert.Equal("Off", ParamLabelHelper.GetMusicOrMicHpfFreqLabel(0));
            Assert.Equal("Off", ParamLabelHelper.GetMicFbeLabel(0));
            Assert.Equal("Off", ParamLabelHelper.GetEffectHpfFreqLabel(0));
            Assert.Equal("Off", ParamLabelHelper.GetOutputHpfFreqLabel(0));
            Assert.Equal("Off", ParamLabelHelper.GetEffectLpfFreqLabel(ParamLabelHelper.MaxEffectLpfFreqIndex));
            Assert.Equal("Off", ParamLabelHelper.GetOutputLpfFreqLabel(ParamLabelHelper.MaxOutputLpfFreqIndex));
            Assert.NotEqual("Off", ParamLabelHelper.GetEffectLpfFreqLabel(0));
            Assert.NotEqual("Off", ParamLabelHelper.GetOutputLpfFreqLabel(ParamLabelHelper.MaxOutputLpfFreqIndex - 1));
            // Reading ignores case and surrounding spaces.
            Assert.Equal(ParamLabelHelper.MaxEffectLpfFreqIndex, ParamLabelHelper.CalcEffectLpfFreqIndexFromText(" OFF "));
            // Q has no Off position, so "Off" is unreadable there and gives -1.
            Assert.Equal(-1, ParamLabelHelper.CalOutputXpfQIndexFromText("Off"));
        }

        [Fact]
        public void KiloAndHertzAreOptionalAndUnreadableTextGivesMinusOne() {
            // "kHz", a bare "k" and plain hertz all read to the same index; 1200 is 1.2k.
            short kHz = ParamLabelHelper.CalcOutputHpfFreqIndexFromText("1.2 kHz");
            Assert.Equal(kHz, ParamLabelHelper.CalcOutputHpfFreqIndexFromText("1.2k"));
            Assert.Equal(kHz, ParamLabelHelper.CalcOutputHpfFreqIndexFromText("1200"));
            // Kilohertz labels carry two decimals.
            Assert.Equal("1.20 kHz", ParamLabelHelper.GetOutputHpfFreqLabel(kHz));
            // Text above the range gives maximum + 1, not -1, so callers must clamp it themselves
            // and tell it apart from unreadable text.
            Assert.Equal(ParamLabelHelper.MaxOutputHpfFreqIndex + 1, ParamLabelHelper.CalcOutputHpfFreqIndexFromText("99 kHz"));
            // On FBE, 1 Hz reads as index 0, whose label is Off.
            Assert.Equal(0, ParamLabelHelper.CalcMicFbeIndexFromText("1 Hz"));
            foreach(var kind in Kinds) {
                Assert.Equal(-1, kind.Item3("loud"));
                // A unit with no number is unreadable.
                Assert.Equal(-1, kind.Item3("k"));
            }
        }
    }
}

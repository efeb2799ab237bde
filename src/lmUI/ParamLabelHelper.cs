/*
 * Converts filter parameter indices to display labels and parses typed text back to indices, with
 * a Get/Calc pair for each parameter kind. Frequency labels read lmEQData.filter_freqs at the
 * index, shifted by a fixed offset for the low-pass ranges. High-pass ranges show Off at index 0,
 * and low-pass ranges show Off once the shifted index reaches maxFilterFreqIndex. The parsers trim
 * and lower-case the input, accept Off, strip the Hz unit and an optional k multiplier, and let
 * lmEQData map the number to an index, returning -1 for text that does not parse. The signatures
 * match GetLabelDelegate and CalcIndexFromEditTextDelegate, so the methods can be passed to
 * MSliderParam.Init.
 */
using System;
using System.Collections.Generic;
using lmCore;
using lmEQ;
using lmUtility;

namespace renbeRen.lmUI {
    class ParamLabelHelper {
        /// <summary>
        /// Input is compared with this after both are lower-cased, so OFF, Off and off all parse.
        /// </summary>
        public readonly static string Off = "Off";
        public readonly static string FreqUnit = "Hz";
        /// <summary>
        /// Once the Hz unit has been stripped, a trailing k multiplies the parsed number by 1000.
        /// </summary>
        const string Kilo = "k";

        /// <summary>
        /// This and the Max constants below are each label method's highest index, passed with the
        /// index to Utils.ConstrainMax before the table lookup.
        /// </summary>
        public const short MaxMusicHpfFreqIndex = 143;

        public const short MaxMicHpfFreqIndex = 143;

        public const short MaxMicFbeIndex = 7;

        public const short MaxEffectHpfFreqIndex = 205;

        public const short MaxEffectLpfFreqIndex = 65;
        /// <summary>
        /// Added to the Effect LPF index before the filter_freqs lookup and subtracted again when
        /// parsing, so index 2 reads filter_freqs[300].
        /// </summary>
        public const short EffectLpfFreqIndexOffset = 298;

        public const short MaxOutputHpfFreqIndex = 362;

        public const short MaxOutputLpfFreqIndex = 362;
        /// <summary>
        /// Output LPF index 0 reads filter_freqs[1], and parsing subtracts the 1 back.
        /// </summary>
        public const short OutputLpfFreqIndexOffset = 1;

        public const short MaxOutputXpfQIndex = 23;
        #region Music and Mic HPF Frequency
        /// <summary>
        /// Mic labels also use MaxMusicHpfFreqIndex; the two bounds are both 143. The label shows
        /// the table frequency at the index, not a computed one.
        /// </summary>
        public static string GetMusicOrMicHpfFreqLabel(short freqIndex) {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxMusicHpfFreqIndex);
            if(freqIndex > 0) {
                return lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
            } else {
                return Off;
            }
        }

        /// <summary>
        /// Trace of "2.5 kHz": lower-cased to "2.5 khz", "hz" removed and trimmed to "2.5 k", cut
        /// at the k to "2.5 " and scaled to 2500 before the table lookup. A lone "k" has its k at
        /// position 0, so it is left intact, fails to parse and yields -1.
        /// </summary>
        public static short CalcMusicOrMicFilterFreqIndexFromText(string text) {
            string t = text.Trim().ToLower();
            if(t == Off.ToLower()) { return 0; }

            t = t.Replace(FreqUnit.ToLower(), string.Empty).Trim();
            float freq;
            Single unit = 1f;
            if(t.EndsWith(Kilo)) {
                int idx = t.IndexOf(Kilo);
                if(idx > 0) {
                    t = t.Remove(idx);
                    unit = 1000f;
                }
            }
            // -1 marks unparseable text, so callers can tell it apart from the valid index 0,
            // which means Off.
            if(float.TryParse(t, out freq)) {
                return lmEQData.CalcFilterFreqIndex(freq * unit);
            } else {
                return -1;
            }
        }
        #endregion

        #region Mic FBE Frequency
        /// <summary>
        /// The label is the index plus one with the unit, so 3 gives "4 Hz". Index 0 shows Off.
        /// </summary>
        public static string GetMicFbeLabel(short fbe) {
            fbe = Utils.ConstrainMax(fbe, MaxMicFbeIndex);
            if(fbe > 0) {
                return string.Format("{0} {1}", fbe + 1, FreqUnit);
            } else {
                return Off;
            }
        }
        /// <summary>
        /// Inverse of GetMicFbeLabel: "4 Hz" becomes "4" and then 3. Only whole numbers parse, so
        /// "4.5" returns -1.
        /// </summary>
        public static short CalcMicFbeIndexFromText(string text) {
            string t = text.Trim().ToLower();
            if(t == Off.ToLower()) { return 0; }

            t = t.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            short f;
            if(short.TryParse(t, out f)) {
                if(f < 2) { return 0; } //Json value 1 和 1+1 （Low Cut）都无效。
                return (short)(f - 1); //convert from 2,3,...,8 to 1,2,...,7
            } else {
                return -1;
            }
        }
        #endregion

        #region Effect HPF Frequency
        /// <summary>
        /// Same scheme as the music and mic label, but the index range runs up to 205.
        /// </summary>
        public static string GetEffectHpfFreqLabel(short freqIndex) {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxEffectHpfFreqIndex);
            if(freqIndex > 0) {
                return lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
            } else {
                return Off;
            }
        }

        /// <summary>
        /// Parses the same way as CalcMusicOrMicFilterFreqIndexFromText, including the k multiplier
        /// and the -1 result.
        /// </summary>
        public static short CalcEffectHpfFreqIndexFromText(string text) {
            string t = text.Trim().ToLower();
            if(t == Off.ToLower()) { return 0; }

            t = t.Replace(FreqUnit.ToLower(), string.Empty).Trim();
            float freq;
            Single unit = 1f;
            if(t.EndsWith(Kilo)) {
                int idx = t.IndexOf(Kilo);
                if(idx > 0) {
                    t = t.Remove(idx);
                    unit = 1000f;
                }
            }
            if(float.TryParse(t, out freq)) {
                return lmEQData.CalcFilterFreqIndex(freq * unit);
            } else {
                return -1;
            }
        }

        #endregion

        #region Effect LPF Frequency
        /// <summary>
        /// The index is shifted by 298 before the lookup, so Off appears at the high end of this
        /// range rather than at index 0.
        /// </summary>
        public static string GetEffectLpfFreqLabel(short freqIndex) {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxEffectLpfFreqIndex);
            freqIndex += EffectLpfFreqIndexOffset;
            if(freqIndex < lmEQBaseData.maxFilterFreqIndex) {
                return lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
            } else {
                return Off;
            }
        }

        /// <summary>
        /// Typed Off returns MaxEffectLpfFreqIndex (65) rather than 0, matching the label side. A
        /// frequency whose table index is 300 gives 300 − 298 = 2.
        /// </summary>
        public static short CalcEffectLpfFreqIndexFromText(string text) {
            string t = text.Trim().ToLower();
            if(t == Off.ToLower()) { return MaxEffectLpfFreqIndex; }

            t = t.Replace(FreqUnit.ToLower(), string.Empty).Trim();
            float freq;
            Single unit = 1f;
            if(t.EndsWith(Kilo)) {
                int idx = t.IndexOf(Kilo);
                if(idx > 0) {
                    t = t.Remove(idx);
                    unit = 1000f;
                }
            }
            if(float.TryParse(t, out freq)) {
                short i = lmEQData.CalcFilterFreqIndex(freq * unit);
                return (short)(i - EffectLpfFreqIndexOffset);
            } else {
                return -1;
            }
        }

        #endregion

        #region Output HPF Frequency
        /// <summary>
        /// Output HPF uses the 0..362 bound, with 0 shown as Off.
        /// </summary>
        public static string GetOutputHpfFreqLabel(short freqIndex) {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxOutputHpfFreqIndex);
            if(freqIndex > 0) {
                return lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
            } else {
                return Off;
            }
        }

        public static short CalcOutputHpfFreqIndexFromText(string text) {
            string t = text.Trim().ToLower();
            if(t == Off.ToLower()) { return 0; }

            t = t.Replace(FreqUnit.ToLower(), string.Empty).Trim();
            float freq;
            Single unit = 1f;
            if(t.EndsWith(Kilo)) {
                int idx = t.IndexOf(Kilo);
                if(idx > 0) {
                    t = t.Remove(idx);
                    unit = 1000f;
                }
            }
            if(float.TryParse(t, out freq)) {
                return lmEQData.CalcFilterFreqIndex(freq * unit);
            } else {
                return -1;
            }
        }

        #endregion

        #region Output LPF Frequency
        /// <summary>
        /// Here the shift is only 1, so index 0 shows filter_freqs[1]; Off again sits at the high
        /// end.
        /// </summary>
        public static string GetOutputLpfFreqLabel(short freqIndex) {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxOutputLpfFreqIndex);
            freqIndex += OutputLpfFreqIndexOffset;
            if(freqIndex < lmEQBaseData.maxFilterFreqIndex) {
                return lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
            } else {
                return Off;
            }
        }

        /// <summary>
        /// Off returns MaxOutputLpfFreqIndex. A parsed table index i becomes i − 1, so 10 gives 9.
        /// </summary>
        public static short CalOutputLpfFreqIndexFromText(string text) {
            string t = text.Trim().ToLower();
            if(t == Off.ToLower()) { return MaxOutputLpfFreqIndex; }

            t = t.Replace(FreqUnit.ToLower(), string.Empty).Trim();
            float freq;
            Single unit = 1f;
            if(t.EndsWith(Kilo)) {
                int idx = t.IndexOf(Kilo);
                if(idx > 0) {
                    t = t.Remove(idx);
                    unit = 1000f;
                }
            }
            if(float.TryParse(t, out freq)) {
                short i = lmEQData.CalcFilterFreqIndex(freq * unit);
                return (short)(i - OutputLpfFreqIndexOffset);
            } else {
                return -1;
            }
        }
        #endregion

        #region Output XPF Q
        /// <summary>
        /// Q has no Off state; the index is handed straight to EQS2String for formatting.
        /// </summary>
        public static string GetOutputXpfQLabel(short qIndex) {
            qIndex = Utils.ConstrainMax(qIndex, MaxOutputXpfQIndex);
            return lmUtility.lmUtility.EQS2String(qIndex);
        }

        /// <summary>
        /// There is no unit or Off handling, so the text must be a bare number, which
        /// CalcFilterQIndex maps to an index; anything else returns -1.
        /// </summary>
        public static short CalOutputXpfQIndexFromText(string text) {
            string t = text.Trim().ToLower();
            float q;
            if(float.TryParse(t, out q)) {
                return lmEQData.CalcFilterQIndex(q);
            } else {
                return -1;
            }
        }
        #endregion

    }
}

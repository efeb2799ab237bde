// Stand-in for the maker's lmUtility library, which can't be had: only the members that renbeRen calls.
using System;
using System.Globalization;
using lmEQ;

namespace lmUtility {
    public static class lmUtility {
        /// <summary>
        /// freq in three significant digits, in Hz below 1 kHz and in kHz from there: "20.4 Hz",
        /// "304 Hz", "1.22 kHz", "12.3 kHz".
        /// </summary>
        public static string lmFreq2String(float freq) {
            double scale = Math.Pow(10, Math.Floor(Math.Log10(freq)) - 2);
            double v = Math.Round(freq / scale) * scale;
            string unit = "Hz";
            if(v >= 1000) {
                v /= 1000;
                unit = "kHz";
            }
            int decimals = v < 10 ? 2 : (v < 100 ? 1 : 0);
            return string.Format("{0} {1}", v.ToString("F" + decimals, CultureInfo.CurrentCulture), unit);
        }

        /// <summary>
        /// The Q value of qIndex, such as "0.7" for 2.
        /// </summary>
        public static string EQS2String(short qIndex) {
            return (lmEQData.MinQ + qIndex * lmEQData.QStep).ToString("0.0", CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Carries a slider's value with its ValueChanged event.
    /// </summary>
    public class lmSliderValueEventArgs : EventArgs {
        public readonly short v;

        public lmSliderValueEventArgs(short v) {
            this.v = v;
        }
    }
}

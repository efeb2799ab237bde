// Stand-in for the maker's lmEQ library, which can't be had: only the members that renbeRen calls.
using System;

namespace lmEQ {
    /// <summary>
    /// The filter frequency table: indexes 0 to maxFilterFreqIndex, rising geometrically from
    /// 20 Hz to 20 kHz.
    /// </summary>
    public class lmEQBaseData {
        public const short maxFilterFreqIndex = 363;
        const float MinFreq = 20f;
        const float MaxFreq = 20000f;

        public static readonly float[] filter_freqs = CreateFilterFreqs();

        static float[] CreateFilterFreqs() {
            float[] freqs = new float[maxFilterFreqIndex + 1];
            for(int i = 0; i <= maxFilterFreqIndex; i++) {
                freqs[i] = (float)(MinFreq * Math.Pow(MaxFreq / MinFreq, (double)i / maxFilterFreqIndex));
            }
            return freqs;
        }

        /// <summary>
        /// The index of the table frequency nearest to hz on a log scale, kept within 0 and
        /// maxFilterFreqIndex.
        /// </summary>
        public static short CalcFilterFreqIndex(float hz) {
            double i = Math.Round(Math.Log(hz / MinFreq) / Math.Log(MaxFreq / MinFreq) * maxFilterFreqIndex);
            if(!(i > 0)) { return 0; }
            return (short)Math.Min(i, maxFilterFreqIndex);
        }
    }

    public class lmEQData : lmEQBaseData {
        public const float MinQ = 0.5f;
        public const float QStep = 0.1f;
        public const short MaxQIndex = 23;

        /// <summary>
        /// The index of the nearest of the Q values MinQ, MinQ + QStep, ... up to MaxQIndex.
        /// </summary>
        public static short CalcFilterQIndex(float q) {
            double i = Math.Round((q - MinQ) / QStep);
            if(!(i > 0)) { return 0; }
            return (short)Math.Min(i, MaxQIndex);
        }
    }
}

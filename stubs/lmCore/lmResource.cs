// Stand-in for the maker's lmCore library, which can't be had: only the members that renbeRen calls.
using System.Collections.Generic;

namespace lmCore {
    /// <summary>
    /// The program's texts. _headerDict holds the page captions, from Music = 0 through System = 7.
    /// </summary>
    public class lmResource {
        private static readonly lmResource instance = new lmResource();

        public Dictionary<int, string> _headerDict = new Dictionary<int, string> {
            { 0, "Music" },
            { 1, "Mic" },
            { 2, "Effect" },
            { 3, "Main Out" },
            { 4, "Sub Out" },
            { 5, "Center Out" },
            { 6, "Sur Out" },
            { 7, "System" }
        };

        public static lmResource GetInstance() {
            return instance;
        }
    }
}

// Stand-in for the maker's lmCore library, which can't be had: only the members that renbeRen calls.
namespace lmCore {
    public static class Utils {
        /// <summary>
        /// value, capped at max.
        /// </summary>
        public static short ConstrainMax(short value, short max) {
            return value > max ? max : value;
        }
    }
}

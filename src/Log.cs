/*
 * Writes one composite-format line, with its arguments, to the console.
 */
using System;

namespace renbeRen {
    class Log {
        public static void OutputLine(string format, params object[] arg) {
            Console.WriteLine(format, arg);
        }
    }
}

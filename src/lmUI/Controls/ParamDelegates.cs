/*
 * Delegate signatures for turning a short index into label text and back.
 */
using lmUtility;

namespace renbeRen.lmUI.Controls {
    public delegate string GetLabelDelegate(short index);
    public delegate short CalcIndexFromEditTextDelegate(string text);
    
}

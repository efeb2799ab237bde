using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace renbeRen.Tests {
    /// <summary>
    /// Raises the events that a user's mouse and keyboard raise, through the controls' own
    /// protected On... methods.
    /// </summary>
    static class Ui {
        public static void Raise(Control control, string method, object args) {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new[] { args });
        }

        public static void Click(Control control) {
            Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Raise(control, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static void Type(Control textBox, string text, char key) {
            textBox.Text = text;
            Raise(textBox, "OnKeyPress", new KeyPressEventArgs(key));
        }
    }
}

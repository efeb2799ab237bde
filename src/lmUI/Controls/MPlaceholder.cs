/*
 * An empty control that paints nothing beyond what the base Control paints, with user painting,
 * double buffering and redraw on resize turned on, so it only takes up space and can receive
 * focus.
 */
#pragma warning disable 1591
namespace renbeRen.lmUI.Controls
{
    #region using directives
    using System.ComponentModel;
    using System.Windows.Forms;
    #endregion

    public class MPlaceholder : Control
    {
        private IContainer components;

        public MPlaceholder()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container is created here so that Dispose has a non-null components object to
        /// release.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
#pragma warning restore 1591

using System.Drawing;

namespace renbeRen.Properties {
    /// <summary>
    /// The art, one Bitmap for each PNG embedded from src/Resources/. The PNGs are blank
    /// placeholders: plain fills at the size that each is drawn, the states told apart by shade.
    /// </summary>
    internal class Resources {
        /// <summary>
        /// Each call opens the stream anew and returns a new Bitmap, so every property read makes
        /// another copy; callers should keep the image they get. The resource name is the default
        /// namespace, then the folder, then the file name, so renaming the folder or a file changes
        /// it. An unknown name gives a null stream, and the Bitmap constructor then throws.
        /// </summary>
        static Bitmap Load(string name) {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("renbeRen.Resources." + name + ".png"));
        }

        /// <summary>
        /// Each control has one image per state: normal, hover, pressed and disabled. MHSlider
        /// chooses among its thumb images by these states.
        /// </summary>
        internal static Bitmap btn_normal {
            get { return Load("btn_normal"); }
        }

        internal static Bitmap btn_hover {
            get { return Load("btn_hover"); }
        }

        internal static Bitmap btn_pressed {
            get { return Load("btn_pressed"); }
        }

        internal static Bitmap btn_disabled {
            get { return Load("btn_disabled"); }
        }

        internal static Bitmap up_button_normal {
            get { return Load("up_button_normal"); }
        }

        internal static Bitmap up_button_hover {
            get { return Load("up_button_hover"); }
        }

        internal static Bitmap up_button_pressed {
            get { return Load("up_button_pressed"); }
        }

        internal static Bitmap up_button_disabled {
            get { return Load("up_button_disabled"); }
        }

        internal static Bitmap down_button_normal {
            get { return Load("down_button_normal"); }
        }

        internal static Bitmap down_button_hover {
            get { return Load("down_button_hover"); }
        }

        internal static Bitmap down_button_pressed {
            get { return Load("down_button_pressed"); }
        }

        internal static Bitmap down_button_disabled {
            get { return Load("down_button_disabled"); }
        }

        internal static Bitmap slider_thumb_btn_normal {
            get { return Load("slider_thumb_btn_normal"); }
        }

        internal static Bitmap slider_thumb_btn_hover {
            get { return Load("slider_thumb_btn_hover"); }
        }

        internal static Bitmap slider_thumb_btn_pressed {
            get { return Load("slider_thumb_btn_pressed"); }
        }

        internal static Bitmap slider_thumb_btn_disabled {
            get { return Load("slider_thumb_btn_disabled"); }
        }

        /// <summary>
        /// The background has a plain version plus normal and disabled versions. MHSlider draws the
        /// plain one only up to the thumb, over the full normal or disabled track.
        /// </summary>
        internal static Bitmap music_slider_background {
            get { return Load("music_slider_background"); }
        }

        internal static Bitmap music_slider_background_normal {
            get { return Load("music_slider_background_normal"); }
        }

        internal static Bitmap music_slider_background_disabled {
            get { return Load("music_slider_background_disabled"); }
        }
    }
}

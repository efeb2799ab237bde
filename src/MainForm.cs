using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.lmUI.Controls;
using renbeRen.lmUI.Pages;

namespace renbeRen {
    /// <summary>
    /// The main window: the page bar on the left and, to its right, the page area, which shows the
    /// page of the bar's pageItem.
    /// </summary>
    public class MainForm : Form {
        private readonly MNavigationBar navigationBar;
        private readonly MPlaceholder pageArea;
        /// <summary>
        /// One page per PageItem, built once and kept, so a page keeps its slider values while
        /// another page is shown.
        /// </summary>
        private readonly Dictionary<PageItem, ParamPage> pages = new Dictionary<PageItem, ParamPage>();

        public MainForm() {
            Text = "renbeRen";
            BackColor = Color.FromArgb(35, 35, 35);
            ClientSize = new Size(440, 244);

            navigationBar = new MNavigationBar();
            navigationBar.Name = "navigationBar";
            navigationBar.Location = new Point(0, 0);
            pageArea = new MPlaceholder();
            pageArea.Name = "pageArea";
            pageArea.Location = new Point(96, 0);
            pageArea.Size = new Size(344, 244);
            Controls.Add(navigationBar);
            Controls.Add(pageArea);

            navigationBar.LoadLanguage();
            // ShowPage indexes this dictionary by navigationBar.pageItem, so every PageItem value
            // needs a page here.
            foreach(PageItem item in Enum.GetValues(typeof(PageItem))) {
                pages[item] = new ParamPage(item);
            }
            // Shown before the handler is attached, so the start-up page writes no "Page:" log
            // line.
            ShowPage();
            navigationBar.CheckedChanged += navigationBar_CheckedChanged;
        }

        private void navigationBar_CheckedChanged(object sender, EventArgs e) {
            ShowPage();
            Log.OutputLine("Page: {0}", navigationBar.resource._headerDict[(int)navigationBar.pageItem]);
        }

        private void ShowPage() {
            // Controls.Clear removes without disposing, so the cached page can be added back
            // later. Clearing first keeps exactly one page in the area.
            pageArea.Controls.Clear();
            pageArea.Controls.Add(pages[navigationBar.pageItem]);
        }
    }
}

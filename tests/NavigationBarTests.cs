using System.Linq;
using lmCore;
using renbeRen.lmUI.Controls;
using Xunit;

namespace renbeRen.Tests {
    public class NavigationBarTests {
        /// <summary>
        /// Must follow PageItem order, because the LoadLanguage test pairs button i with caption i.
        /// </summary>
        static readonly string[] ButtonNames = {
            "rdoMusic", "rdoMic", "rdoEffect", "rdoMainOutput", "rdoSubOutput", "rdoCenterOutput", "rdoSurOutput", "rdoSystem"
        };

        static string[] Checked(MNavigationBar bar) {
            return ButtonNames.Where(n => ((MRadioButton)bar.Controls[n]).isChecked).ToArray();
        }

        [Fact]
        public void ClickAndPageItemSelectAPageAndRaiseOnce() {
            using(MNavigationBar bar = new MNavigationBar()) {
                int raised = 0;
                bar.CheckedChanged += (s, e) => raised++;
                // A new bar starts on Music, with exactly one button checked.
                Assert.Equal(new[] { "rdoMusic" }, Checked(bar));

                Ui.Click(bar.Controls["rdoMic"]);
                Assert.Equal(PageItem.Mic, bar.pageItem);
                Assert.Equal(1, raised);
                Assert.Equal(new[] { "rdoMic" }, Checked(bar));

                // Setting pageItem in code raises CheckedChanged like a click does, and setting
                // the same page again raises nothing.
                bar.pageItem = PageItem.Effect;
                Assert.Equal(new[] { "rdoEffect" }, Checked(bar));
                Assert.Equal(2, raised);
                bar.pageItem = PageItem.Effect;
                Assert.Equal(2, raised);

                // initPageItem moves the selection without raising the event.
                bar.initPageItem = PageItem.System;
                Assert.Equal(new[] { "rdoSystem" }, Checked(bar));
                Assert.Equal(2, raised);
            }
        }

        [Fact]
        public void ADisabledButtonTakesNoClick() {
            using(MNavigationBar bar = new MNavigationBar()) {
                // A disabled button ignores the click, and pageItem stays on Music.
                bar.Controls["rdoMic"].Enabled = false;
                Ui.Click(bar.Controls["rdoMic"]);
                Assert.Equal(PageItem.Music, bar.pageItem);
            }
        }

        [Fact]
        public void LoadLanguagePutsTheCaptionsOnTheButtons() {
            using(MNavigationBar bar = new MNavigationBar()) {
                bar.LoadLanguage();
                var captions = lmResource.GetInstance()._headerDict;
                // Eight buttons, taking caption indexes 0 to 7 in order.
                Assert.Equal(Enumerable.Range(0, 8).Select(i => captions[i]), ButtonNames.Select(n => bar.Controls[n].Text));
                Assert.Equal("Main Out", bar.Controls["rdoMainOutput"].Text);
            }
        }
    }
}

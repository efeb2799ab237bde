using System.IO;
using renbeRen.lmUI;
using renbeRen.lmUI.Pages;
using Xunit;

namespace renbeRen.Tests {
    public class MainFormTests {
        [Fact]
        public void PageButtonShowsItsPageAndValueChangesAreLogged() {
            // Log output is read from the console. The writer is restored in finally so later
            // tests still write to the real console.
            TextWriter console = System.Console.Out;
            StringWriter output = new StringWriter();
            System.Console.SetOut(output);
            try {
                using(MainForm form = new MainForm()) {
                    var pageArea = form.Controls["pageArea"];
                    // The start-up page is Music.
                    Assert.Equal("Music", pageArea.Controls[0].Name);

                    Ui.Click(form.Controls["navigationBar"].Controls["rdoEffect"]);
                    ParamPage page = Assert.IsType<ParamPage>(Assert.Single(pageArea.Controls));
                    Assert.Equal("Effect", page.Name);
                    Assert.Contains("Page: Effect", output.ToString());

                    MSliderParam lpf = (MSliderParam)page.Controls["LPF"];
                    // The Effect LPF row starts at its maximum, the Off position.
                    Assert.Equal(ParamLabelHelper.MaxEffectLpfFreqIndex, lpf.v);
                    Ui.Click(lpf.Controls["param"].Controls["btnDown"]);
                    // One down step from the maximum reaches index 64, so this test assumes
                    // MaxEffectLpfFreqIndex is 65.
                    Assert.Contains("Effect LPF: " + ParamLabelHelper.GetEffectLpfFreqLabel(64), output.ToString());
                }
            } finally {
                System.Console.SetOut(console);
            }
        }
    }
}

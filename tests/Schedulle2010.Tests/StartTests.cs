/*
 * Starts the program through its entry point with two schedules put straight into storage by
 * clsDbLayer, and opens the preset window from the main window. The entry point is invoked on the
 * test thread, so a Windows Forms timer, started just before, ticks while it runs, reads the main
 * window's grid and closes that window. listed stays null if the tick never runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Schedulle2010.Tests
{
    public class StartTests : IDisposable
    {
        private readonly FreshDatabase db = new FreshDatabase();

        public void Dispose()
        {
            this.db.Dispose();
        }

        [Fact]
        public void TheStartOpensTheMainWindowWithTheSchedulesOfTheDatabase()
        {
            clsDbLayer.DataLayer_AddSchedulle("Lobby", "Front lobby");
            clsDbLayer.DataLayer_AddSchedulle("Stage", "Main stage");
            string[] listed = null;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var main = Application.OpenForms.OfType<frmppal>().Single();
                    listed = Ui.Get<DataGridView>(main, "dgvSchedulle").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
                    timer.Stop();
                    main.Close();
                };
                timer.Start();
                typeof(frmppal).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.Equal(new[] { "Lobby|Front lobby", "Stage|Main stage" }, listed);
        }

        [Fact]
        public void PresetsOpensThePresetWindowOverTheMainWindow()
        {
            using (var main = new frmppal(null))
            {
                // Set before the window opens the preset window, which is expected to carry the
                // same InCommandMode.
                main.InCommandMode = true;
                main.Show();
                frmMenuPpal presets = null;
                // The dialog action keeps the preset window and closes it so the click can return.
                Ui.Answering(() => Ui.Get<Button>(main, "btnPresets").PerformClick(), f => { presets = (frmMenuPpal)f; f.Close(); });
                Assert.Equal("Presets", presets.Text);
                Assert.True(presets.InCommandMode);
            }
        }
    }
}

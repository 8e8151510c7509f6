/*
 * Checks the data logger window opened from tab 2, and the about link. The logger test sets the
 * window's only NumericUpDown to 7, sends two raw frames over the serial port and reads the grid
 * cells back. It then closes the window and checks that the button opens a new one.
 * Settings.Default.Reset at the end restores default settings for later tests.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalleNo.Tests
{
    public class LoggerTests
    {
        /// <summary>
        /// Application.OpenForms is read inside Harness.Ui, as all form access in these tests is.
        /// </summary>
        private static DataLoggerForm[] Loggers() => Harness.Ui(() => Application.OpenForms.OfType<DataLoggerForm>().ToArray());

        [Fact]
        public void The_data_logger_opens_once_shows_each_frame_as_a_row_and_reopens_after_closing()
        {
            using (Harness esc = new Harness())
            {
                esc.SelectTab(2);
                esc.Click("OpenDatalogger_button");
                DataLoggerForm logger = Assert.Single(Loggers());
                Harness.Ui(() => logger.Controls.OfType<NumericUpDown>().Single().Value = 7);
                esc.Open();
                // The expected rows fit each frame read as a leading byte and then four big-endian
                // words. 0x04B0 = 1200 shows as 12.00, 0x01F4 = 500 as 5.00 and 0x0064 as 100.
                // 0x015E = 350 shows as 5000, which is 350 * 100 / 7 with the spinner at 7;
                // likewise 7 gives 100.
                esc.Send(25, 0x04, 0xB0, 0x01, 0xF4, 0x00, 0x64, 0x01, 0x5E);
                esc.Send(30, 0x04, 0xB1, 0x00, 0x00, 0x01, 0x00, 0x00, 0x07);
                Assert.Equal(new[] { new object[] { 25, 12.00m, 5.00m, 100, 5000 }, new object[] { 30, 12.01m, 0.00m, 256, 100 } },
                    Harness.Ui(() => logger.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(row => row.Cells.Cast<DataGridViewCell>().Skip(1).Select(cell => cell.Value).ToArray()).ToArray()));

                // Closing posts a status line, and the button then creates a new logger instead of
                // reusing the closed form.
                Harness.Ui(() => logger.Close());
                Assert.StartsWith("The \"DataLogger\" window has been closed.", esc.Text("txtDataLoggerStatus"));
                esc.Click("OpenDatalogger_button");
                Assert.NotSame(logger, Assert.Single(Loggers()));
            }
            DalleNo.Properties.Settings.Default.Reset();
        }

        [Fact]
        public void The_about_link_opens_the_about_box()
        {
            using (Harness esc = new Harness())
            {
                esc.ClickLink("lnkAbout");
                Assert.Single(Harness.Ui(() => Application.OpenForms.OfType<AboutBox1>().ToArray()));
            }
        }
    }
}

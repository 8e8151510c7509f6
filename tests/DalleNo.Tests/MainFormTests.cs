/*
 * Checks the main form through a Harness. It covers the tab titles and the port list at startup,
 * the open/close button toggling the serial port and its LED pictures, the current limit rounding
 * on validation, the timing radio buttons enabling the degree box, and the help file found next to
 * the program.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DalleNo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void The_main_form_starts_with_three_tabs_and_the_port_list()
        {
            using (Harness esc = new Harness())
            {
                Assert.Equal(new[] { "ESC Settings", "Firmware Update", "Data Logger" },
                    Harness.Ui(() => esc.Get<TabControl>("MainTabControl").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray()));
                // The combo box must list exactly what SerialPort.GetPortNames returns, in the
                // same order.
                Assert.Equal(SerialPort.GetPortNames(), Harness.Ui(() => esc.Get<ComboBox>("cmbPort").Items.Cast<string>().ToArray()));
            }
        }

        [Fact]
        public void The_open_button_opens_the_named_port_and_closes_it_again()
        {
            using (Harness esc = new Harness())
            {
                // The port opened by esc.Open must carry the name shown in cmbPort. Opening swaps
                // the visible LED picture and changes the button text to "Close".
                esc.Open();
                Assert.True(esc.Port.IsOpen);
                Assert.Equal(esc.Text("cmbPort"), esc.Port.PortName);
                Assert.Equal("Close", esc.Text("bnOpenClose"));
                Assert.True(Harness.Ui(() => esc.Get<PictureBox>("pbLEDon").Visible && !esc.Get<PictureBox>("pbLEDoff").Visible));

                esc.Click("bnOpenClose");
                Assert.False(esc.Port.IsOpen);
                Assert.Equal("Open", esc.Text("bnOpenClose"));
                Assert.True(Harness.Ui(() => esc.Get<PictureBox>("pbLEDoff").Visible && !esc.Get<PictureBox>("pbLEDon").Visible));
            }
        }

        [Fact]
        public void The_current_limit_rounds_to_an_even_value_on_validating()
        {
            using (Harness esc = new Harness())
            {
                NumericUpDown limit = esc.Get<NumericUpDown>("CurrentLimit_numericUpDown");
                Harness.Ui(() => limit.Value = 43);
                // Validating is raised by calling the protected OnValidating method by name. An
                // odd 43 becomes 44.
                Harness.Raise(limit, "OnValidating", new CancelEventArgs());
                Assert.Equal(44, Harness.Ui(() => limit.Value));
            }
        }

        [Fact]
        public void Timing_other_enables_the_degree_box_and_a_preset_disables_it()
        {
            using (Harness esc = new Harness())
            {
                NumericUpDown degree = esc.Get<NumericUpDown>("numTimingDegree");
                esc.Check("rbnTimingOther");
                Assert.True(Harness.Ui(() => degree.Enabled));
                esc.Check("rbnTiming5");
                Assert.False(Harness.Ui(() => degree.Enabled));
            }
        }

        [Fact]
        public void The_instructions_link_finds_an_html_help_file_beside_the_program()
        {
            // CodeBase is a file URI, so it goes through Uri.LocalPath before the folder is taken.
            string help = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Main_Form).Assembly.CodeBase).LocalPath), "help.chm");
            byte[] header = new byte[4];
            using (FileStream file = File.OpenRead(help))
            {
                file.Read(header, 0, header.Length);
            }
            // "ITSF" is the signature at the start of a compiled HTML Help file. Only those four
            // bytes are checked.
            Assert.Equal("ITSF", Encoding.ASCII.GetString(header));
        }
    }
}

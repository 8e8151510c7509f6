/*
 * Feeds settings packets to the main form over the serial port and checks the results: the
 * controls it fills, the repairs and warnings for bad bytes, the write with its read-back check,
 * the disconnect timer, factory defaults, and saving and loading a settings file. Settings builds
 * an 80-byte settings image. Read opens a Harness, sends '@' and then that image wrapped by
 * Harness.Packet at a given length. With 161 bytes the name at offset 48 is used, while the
 * 129-byte layout has none, so the type name appears in the name box. Tests that call Read dispose
 * the returned Harness through using.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalleNo.Tests
{
    public class SettingsTests
    {
        /// <summary>An "Air 2-8S" ESC, version 2.3, named "TestFW", with a valid value in every setting.</summary>
        private static byte[] Settings()
        {
            // Every byte starts at 1, a valid value for settings not set below. Byte 2 (0x23) is
            // shown as Ver2.3, and byte 5 (3) selects the Air 2-8S type.
            byte[] settings = Enumerable.Repeat((byte)1, 80).ToArray();
            settings[2] = 0x23;
            settings[4] = 1;
            settings[5] = 3;
            byte[] values = { 2, 0, 0, 3, 2, 16, 2, 3, 2, 5, 6, 13, 2, 3, 4, 2, 2, 2, 2, 3, 4, 5, 2, 1, 2, 1, 0, 101 };
            // The values fill bytes 9..36. Byte 13 is 2 (Start Power index 1) and byte 36 is 101,
            // shown as a 200 A limit. 251 shows as 500 A, so the limit fits 2 * byte - 2.
            Array.Copy(values, 0, settings, 9, values.Length);
            // 0x13 = 19 = 1 * 16 + 3 gives year offset 1 and month 3. 0x52 = 82 = 10 * 8 + 2 gives
            // day 10 and the third three-hour band. This matches the expected manufacture text.
            settings[44] = 0x13;
            settings[45] = 0x52;
            // Bytes 46 and 47 are little-endian 0x012C = 300, the work-times count.
            settings[46] = 0x2C;
            settings[47] = 0x01;
            // The name is terminated by '\n'.
            System.Text.Encoding.ASCII.GetBytes("TestFW\n").CopyTo(settings, 48);
            return settings;
        }

        private static Harness Read(byte[] settings, int length = 161)
        {
            Harness esc = new Harness();
            esc.Open();
            esc.Send("@");
            esc.Send(Harness.Packet(settings, length));
            return esc;
        }

        [Fact]
        public void A_settings_packet_names_the_esc_and_sets_the_controls()
        {
            using (Harness esc = new Harness())
            {
                esc.Open();
                // '=' is answered with '?' before any settings packet arrives.
                esc.Send("=");
                Assert.Equal("?", esc.ReceiveText(1));
                esc.Send("@");
                esc.Send(Harness.Packet(Settings()));

                Assert.Equal("Air 2-8S", esc.Text("cmbESCVersion"));
                Assert.StartsWith("TestFW", esc.Text("ESC_file_name_textBox"));
                Assert.Contains("The firmware version is Ver2.3", esc.Text("rtbState"));
                Assert.Equal("2025-03-10 06:00-08:59", esc.Text("ESC_Manufacture_Date_textBox"));
                Assert.Equal("300", esc.Text("work_times_numericUpDown"));
                Assert.True(esc.IsChecked("rbnDragBrakeLow") && esc.IsChecked("rbnForwardReverse") && esc.IsChecked("rbnTiming15"));
                Assert.True(esc.IsChecked("rbnBatteryLi") && esc.IsChecked("rbnBrakeProportional") && esc.IsChecked("rbnTimingMonitorOn"));
                Assert.Equal(new[] { 1, 12, 3, 4, 1, 2, 3, 1 }, new[] { "cmbStartPower", "cmbCutOffLi", "cmbEndPoint", "cmbForPoint", "cmbPowerLimitFor", "cmbPowerLimitRev", "cmbDelay", "cmbRevPoint" }.Select(esc.Index));
                Assert.Equal("6S", esc.Text("cmbCellCount"));
                Assert.Equal("200", esc.Text("CurrentLimit_numericUpDown"));
                Assert.True(Harness.Ui(() => esc.Get<Button>("btnWriteToESC").Enabled));
                Assert.Empty(esc.Boxes);
            }
        }

        [Fact]
        public void A_short_packet_uses_the_129_byte_layout_without_a_name()
        {
            using (Harness esc = Read(Settings(), 129))
            {
                Assert.Equal("Air 2-8S", esc.Text("ESC_file_name_textBox"));
                Assert.Equal("200", esc.Text("CurrentLimit_numericUpDown"));
            }
        }

        [Fact]
        public void A_bad_checksum_or_a_truncated_packet_asks_again_and_changes_nothing()
        {
            using (Harness esc = new Harness())
            {
                esc.Open();
                byte[] packet = Harness.Packet(Settings());
                // Changing byte 160 spoils the checksum. The form replies '!' to ask again, as it
                // does for a packet cut to 100 bytes.
                packet[160]++;
                esc.Send("@");
                esc.Send(packet);
                Assert.Equal("!", esc.ReceiveText(1));
                esc.Send("@");
                esc.Send(packet.Take(100).ToArray());
                Assert.Equal("!", esc.ReceiveText(1));
                // Neither bad packet changes the controls: the type box stays empty and no Start
                // Power item is selected.
                Assert.Equal("", esc.Text("cmbESCVersion"));
                Assert.Equal(-1, esc.Index("cmbStartPower"));
            }
        }

        [Fact]
        public void An_out_of_range_byte_is_repaired_and_named_in_the_warning()
        {
            byte[] settings = Settings();
            // 9 is outside 1..5 for Start Power and 3 is below 11 for the current limit. Both end
            // up in one warning box. Start Power goes to the low end, index 0, and the limit to
            // the high end, 251 or 500 A.
            settings[13] = 9;
            settings[36] = 3;
            using (Harness esc = Read(settings))
            {
                string warning = Assert.Single(esc.Boxes);
                Assert.Contains("Start Power: byteData[13] raw 9, valid range 1..5, repaired to 1 (Level 1).", warning);
                Assert.Contains("Current limit: byteData[36] raw 3, valid range 11..251, repaired to 251 (500 A).", warning);
                Assert.Equal(0, esc.Index("cmbStartPower"));
                Assert.Equal("500", esc.Text("CurrentLimit_numericUpDown"));
            }
        }

        [Fact]
        public void An_unknown_esc_type_is_reported_and_not_read()
        {
            byte[] settings = Settings();
            // Type byte 4 is not a known ESC, so no setting is read.
            settings[5] = 4;
            using (Harness esc = Read(settings))
            {
                Assert.Equal("Unrecognizable ESC or ESC Disconnection error", esc.Text("rtbState"));
                Assert.Equal(-1, esc.Index("cmbStartPower"));
            }
        }

        [Fact]
        public void Write_sends_the_settings_resends_on_request_and_verifies_the_read_back()
        {
            using (Harness esc = Read(Settings()))
            {
                // Drag brake High turns byte 9 from 2 into 4 in the 48 bytes sent. Byte 43 is
                // refreshed to day * 8 + hour / 3.
                esc.Check("rbnDragBrakeHigh");
                esc.Click("btnWriteToESC");
                byte[] written = esc.Receive(48);
                Assert.Equal(esc.Get<byte[]>("byteData").Take(48), written);
                Assert.Equal(4, written[9]);
                Assert.Equal(DateTime.Now.Day * 8 + DateTime.Now.Hour / 3, written[43]);

                // A '!' makes the form send again, and only the first 40 of the 48 bytes are
                // expected.
                esc.Send("!");
                Assert.Equal(written.Take(40), esc.Receive(40));

                // After the acknowledgement, a read-back that matches the written bytes gives one
                // success box.
                esc.Acknowledge();
                Assert.StartsWith("\nThe ESC acknowledged the EEPROM write.", esc.Text("rtbState"));
                byte[] readBack = Settings();
                written.CopyTo(readBack, 0);
                esc.Send("@");
                esc.Send(Harness.Packet(readBack));
                Assert.Equal(new[] { "All written parameters were saved by the ESC." }, esc.Boxes);

                esc.Click("btnWriteToESC");
                esc.Receive(48);
                esc.Acknowledge();
                // A read-back value of 3 where 2 was written yields a box naming byte 13. A second
                // identical read-back adds no box, so the box count stays at 2.
                readBack[13] = 3;
                esc.Send("@");
                esc.Send(Harness.Packet(readBack));
                Assert.Contains("byteData[13] written 2, read back 3", esc.Boxes[1]);

                esc.Send("@");
                esc.Send(Harness.Packet(readBack));
                Assert.Equal(2, esc.Boxes.Count);
            }
        }

        [Fact]
        public void After_an_acknowledged_write_the_ninth_second_reports_a_disconnect()
        {
            using (Harness esc = Read(Settings()))
            {
                // Ticks are raised directly, so no real seconds pass. Eight ticks leave the timer
                // running, and the ninth reports the disconnect and disables both the timer and
                // the write button.
                esc.Acknowledge();
                Timer timer = esc.Get<Timer>("timerOnTime");
                for (int i = 0; i < 8; i++)
                {
                    Harness.Raise(timer, "OnTick", EventArgs.Empty);
                }
                Assert.True(Harness.Ui(() => timer.Enabled));
                Harness.Raise(timer, "OnTick", EventArgs.Empty);
                Assert.Equal("\nYour ESC is disconnected!", esc.Text("rtbState"));
                Assert.False(Harness.Ui(() => timer.Enabled || esc.Get<Button>("btnWriteToESC").Enabled));
            }
        }

        [Fact]
        public void Load_factory_defaults_sets_every_control_to_its_default()
        {
            using (Harness esc = Read(Settings()))
            {
                esc.Click("btnLoadDefaults");
                // Factory defaults are checked against every radio button group and combo box
                // listed here. The current limit default is 500 A and the cell count is Auto.
                Assert.True(new[] { "rbnDragBrakeOff", "rbnForwardBrake", "rbnFrequency8", "rbnAccelerationSoft", "rbnBatteryLi", "rbnLVCReduce",
                    "rbnBrakeNormal", "rbnRotationCW", "rbnABSOff", "rbnTimingMonitorOff", "rbnTiming0" }.All(esc.IsChecked));
                Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0, 4, 12, 0 }, new[] { "cmbStartPower", "cmbIniPoint", "cmbEndPoint", "cmbPowerLimitFor",
                    "cmbPowerLimitRev", "cmbDelay", "cmbForPoint", "cmbRevPoint", "cmbCutOffNi", "cmbCutOffLi", "cmbCutOffFe" }.Select(esc.Index));
                Assert.Equal("Auto", esc.Text("cmbCellCount"));
                Assert.Equal("500", esc.Text("CurrentLimit_numericUpDown"));
            }
        }

        [Fact]
        public void A_saved_settings_file_loads_back_and_a_changed_one_warns()
        {
            // A new GUID name keeps the file apart from other runs. It is deleted at the end.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using (Harness esc = Read(Settings()))
            {
                esc.FilePath = path;
                esc.Click("btnSaveValues");
                esc.Click("btnLoadDefaults");
                // With esc.Answer left as it is, loading goes ahead after the confirmation and
                // restores Low drag brake, 15° timing and 6S over the defaults.
                esc.Click("btnLoadValues");
                Assert.Equal(new[] { "Values saved successfully.", "Do you want to load Values?\n If yes,your setting will be overwriten!" }, esc.Boxes);
                Assert.True(esc.IsChecked("rbnDragBrakeLow") && esc.IsChecked("rbnTiming15"));
                Assert.Equal("6S", esc.Text("cmbCellCount"));
                esc.Click("clear_work_times_button");
                Assert.Equal("0", esc.Text("work_times_numericUpDown"));

                string[] lines = File.ReadAllLines(path);
                lines[13] = ((byte.Parse(lines[13]) + 1) % 256).ToString();
                File.WriteAllLines(path, lines);
                esc.Answer = DialogResult.No;
                esc.Click("btnLoadValues");
                Assert.StartsWith("Warning: Data has been modified", esc.Boxes.Last());
                Assert.Equal(1, esc.Index("cmbStartPower"));

                int boxes = esc.Boxes.Count;
                esc.Click("load_full_button");
                Assert.Equal(boxes, esc.Boxes.Count);
                Assert.Equal(2, esc.Index("cmbStartPower"));
                lines[46] = ((byte.Parse(lines[46]) + 1) % 256).ToString();
                File.WriteAllLines(path, lines);
                esc.Click("load_full_button");
                Assert.StartsWith("Warning: Work Times value has been modified!", esc.Boxes.Last());
            }
            File.Delete(path);
        }
    }
}

/*
 * Drives the firmware-update tab through a Harness: it loads Intel HEX files from disk, fetches
 * the firmware list and an image from a local HTTP server, and runs the serial handshake and
 * page-by-page write to the bootloader. Record and Hex build the HEX text, so each test knows
 * exactly which bytes it feeds in. LoadLocal writes that text to one fixed temp file and clicks
 * the open button. Each test opens its own Harness and selects tab 1 before it uses that tab's
 * controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalleNo.Properties;
using Xunit;

namespace DalleNo.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Builds one Intel HEX record from the byte count, the address as two big-endian bytes,
        /// the type and the data, then appends a checksum that makes all the bytes sum to zero mod
        /// 256. For example, Record(0, 1, empty) has bytes 00 00 00 01 summing to 1, so the
        /// checksum is FF and the record reads ":00000001FF". Only the low 16 bits of address are
        /// kept.
        /// </summary>
        private static string Record(int address, int type, byte[] data)
        {
            byte[] bytes = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToArray();
            // BitConverter writes dash-separated uppercase pairs, and removing the dashes gives
            // the record's compact form. Negating the int sum and casting to byte takes the two's
            // complement mod 256.
            return ":" + BitConverter.ToString(bytes).Replace("-", "") + ((byte)-bytes.Sum(b => b)).ToString("X2");
        }

        /// <summary>Intel HEX of the given byte count in 16-byte records (the last may be shorter), then the end record.</summary>
        private static string Hex(int count) =>
            string.Join("\n", Enumerable.Range(0, (count + 15) / 16)
                .Select(i => Record(16 * i, 0, Enumerable.Range(16 * i, Math.Min(16, count - 16 * i)).Select(b => (byte)b).ToArray()))
                .Concat(new[] { Record(0, 1, new byte[0]) }));

        /// <summary>
        /// FilePath is set before the click because the open button is expected to read the file
        /// named there. Every call reuses the same "fw.hex" path, which is also the name the
        /// bootloader test expects to be reported.
        /// </summary>
        private static void LoadLocal(Harness esc, string hex)
        {
            esc.FilePath = Path.Combine(Path.GetTempPath(), "fw.hex");
            File.WriteAllText(esc.FilePath, hex);
            esc.Click("bnOpenLocalFile");
        }

        [Fact]
        public void A_local_hex_file_loads_at_its_addresses_and_a_broken_one_is_refused()
        {
            using (Harness esc = new Harness())
            {
                esc.SelectTab(1);
                Assert.StartsWith("Update Step 1:", esc.Text("txtFile"));
                // Hex(40) gives records of 16, 16 and 8 bytes plus the end record, so 40 bytes are
                // expected to load.
                LoadLocal(esc, Hex(40));
                Assert.Equal(40, esc.Get<int>("lFile"));
                Assert.StartsWith("Firmware loaded successfully: ", esc.Text("txtFile"));

                // Short records, a gap and extended addresses, from a start that is not 0.
                LoadLocal(esc, string.Join("\n", Record(0, 4, new byte[] { 0, 1 }), Record(0xFFF8, 0, new byte[] { 0, 1, 2, 3, 4, 5, 6, 7 }), Record(0, 4, new byte[] { 0, 2 }),
                    Record(0, 0, new byte[] { 8, 9, 10, 11, 12, 13, 14, 15 }), Record(0x14, 0, new byte[] { 16, 17, 18, 19 }), Record(0, 1, new byte[0])));
                // The type-4 records set the upper address to 0x0001 and then 0x0002, so the first
                // eight bytes land at 0x1FFF8..0x1FFFF and the next eight at 0x20000..0x20007. The
                // record at 0x20014 leaves 0x20008..0x20013 empty. The buffer starts at the lowest
                // address and fills the 12-byte gap with 0xFF, giving 16 + 12 + 4 = 32 bytes.
                Assert.Equal(Enumerable.Range(0, 16).Select(b => (byte)b).Concat(Enumerable.Repeat(byte.MaxValue, 12)).Concat(new byte[] { 16, 17, 18, 19 }), esc.Get<byte[]>("FlashBuf"));

                string hex = Hex(40);
                LoadLocal(esc, hex.Substring(0, 42) + (hex[42] == '0' ? '1' : '0') + hex.Substring(43));
                // An end record alone has no data records, which produces the second expected
                // message.
                LoadLocal(esc, Record(0, 1, new byte[0]));
                Assert.Equal(new[] { "Unable to load the firmware file.\n\nHEX line 1: checksum validation failed.",
                    "Unable to load the firmware file.\n\nThe Intel HEX file contains no data records." }, esc.Boxes);
                // After the failures lFile is back to 0, so a refused file does not leave the
                // earlier image counted as loaded.
                Assert.Equal(0, esc.Get<int>("lFile"));
                Assert.Equal("Firmware load failed.", esc.Text("txtFile"));
            }
        }

        [Fact]
        public void The_list_and_a_firmware_come_from_the_server_and_an_unreachable_server_is_reported()
        {
            // The stub folder is five levels above the test binaries. The served file is chosen by
            // the last segment of the request path.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/firmware/");
            // Starting a listener on port 0 lets the system pick a free port. Its number is read
            // and the listener released, so the HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/firmware/";
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            Task serving = Task.Run(() =>
            {
                // The server answers exactly two requests, the list and one firmware. serving.Wait
                // later confirms that both were made.
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext context = server.GetContext();
                    byte[] body = File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath)));
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            // The URL is set before the Harness is created so the form talks to the local server.
            // Settings.Default.Reload at the end brings back the stored value.
            Settings.Default.FirmwareServerUrl = url;
            using (Harness esc = new Harness())
            {
                esc.SelectTab(1);
                // The expected text shows cmdFlash on this tab fetching the firmware list from the
                // server.
                esc.Click("cmdFlash");
                Assert.EndsWith("\nFlashed the list of ESC firmware sucessfully!", esc.Text("txtFile"));
                Assert.Equal(new[] { "Air_2-8S_V2.4" }, Harness.Ui(() => esc.Get<ComboBox>("cmbFile").Items.Cast<string>().ToArray()));

                Harness.Ui(() => esc.Get<ComboBox>("cmbFile").SelectedIndex = 0);
                esc.Click("bnOpenNetFile");
                Assert.Equal("Loading ......\nLoad Air_2-8S_V2.4 firmware successfully!", esc.Text("txtFile"));
                // 64 is the byte count the stub firmware file is expected to yield.
                Assert.Equal(64, esc.Get<int>("lFile"));
                Assert.True(serving.Wait(1000));

                // With the listener stopped, both the list and the download fail, and the failed
                // download also resets lFile to 0.
                server.Stop();
                esc.Click("cmdFlash");
                Assert.EndsWith("\nInternet Connection Error!", esc.Text("txtFile"));
                esc.Click("bnOpenNetFile");
                Assert.EndsWith("\nCan not download the website file!\nCheck your internet connection!", esc.Text("txtFile"));
                Assert.Equal(0, esc.Get<int>("lFile"));
            }
            Settings.Default.Reload();
        }

        [Fact]
        public void Without_firmware_the_bootloader_is_told_nothing()
        {
            using (Harness esc = new Harness())
            {
                esc.SelectTab(1);
                esc.Open();
                // Send runs on a task with a two-second limit, so a blocked port fails the test
                // instead of hanging it. No reply is expected within 300 ms when nothing is
                // loaded.
                Assert.True(Task.Run(() => esc.Send(">")).Wait(2000));
                Assert.Empty(esc.Receive(waitMs: 300));
                Assert.StartsWith("Error! No firmware is loaded!", esc.Text("txtFile"));
            }
        }

        [Fact]
        public void The_bootloader_update_sends_every_page_and_reports_success()
        {
            using (Harness esc = new Harness())
            {
                esc.SelectTab(1);
                // This is 112 pages of 64 bytes, 7168 in all, where byte i holds i mod 256.
                LoadLocal(esc, Hex(112 * 64));
                esc.Open();
                esc.Send(">");
                // The bootloader handshake is '>' answered by '<'. After "1df" come 11 bytes: '$',
                // the file name line "fw.hex\n" (7 characters) and three more bytes.
                Assert.Equal("<", esc.ReceiveText(1));
                esc.Send("1df");
                byte[] reply = esc.Receive(1 + 7 + 3);
                Assert.Equal("$fw.hex\n", Encoding.ASCII.GetString(reply, 0, 8));
                // The two date bytes are (year - 2024) * 16 + month and day * 8 + hour / 3. For
                // example, year offset 1 and month 3 give 19, and day 10 at hour 7 gives 80 + 2 =
                // 82.
                Assert.Equal(new[] { (byte)((DateTime.Now.Year - 2024) * 16 + DateTime.Now.Month), (byte)(DateTime.Now.Day * 8 + DateTime.Now.Hour / 3), (byte)170 }, reply.Skip(8));
                Assert.Contains("The ESC's bootloader version is 1.1", esc.Text("txtFile"));

                // Each page frame is 67 bytes: page number high and low, 64 data bytes and one
                // checksum byte. A '@' reply to page 0 makes the same frame go out again, and the
                // status then counts 0 pages and one error.
                esc.Click("bnWrite");
                Assert.Equal("W", esc.ReceiveText(1));
                esc.Send("!");
                byte[] first = esc.Receive(67);
                esc.Send("@");
                Assert.Equal(first, esc.Receive(67));
                Assert.EndsWith("Update to 0 Pages,Error times:1", esc.Text("txtFile"));

                esc.Click("bnWrite");
                Assert.Equal("W", esc.ReceiveText(1));
                for (int page = 0; page < 112; page++)
                {
                    esc.Send("!");
                    byte[] data = Enumerable.Range(page * 64, 64).Select(b => (byte)b).ToArray();
                    // The checksum byte is the page number plus the sum of the data bytes,
                    // truncated to a byte.
                    Assert.Equal(new[] { (byte)(page / 256), (byte)page }.Concat(data).Concat(new[] { (byte)(page + data.Sum(b => b)) }), esc.Receive(67));
                }
                // One more '!' after page 111 gets the two-byte 255, 255 end marker and a 100%
                // progress label.
                esc.Send("!");
                Assert.Equal(new byte[] { 255, 255 }, esc.Receive(2));
                Assert.Equal("100%", esc.Text("lblPercent"));
                Assert.Contains("Congratulations! Your ESC is updated sucessfully!", esc.Text("txtFile"));
            }
        }
    }
}

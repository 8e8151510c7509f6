/*
 * Drives the main form from tests on a private UI thread, with a pseudo-terminal standing in for
 * the ESC. A static background STA thread runs a message loop around a hidden control, and every
 * UI access goes through it with Invoke. Each harness creates and shows a form on that thread and
 * starts a 50 ms timer that closes message boxes and file dialogs. Open points the form's port at
 * the terminal's slave; Send writes to the master and raises DataReceived, and Receive reads back
 * what the program wrote. Parallel tests are disabled because the UI thread and its forms are
 * shared.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalleNo.Tests
{
    /// <summary>
    /// Runs the program's main form on a UI thread, plays the ESC on the master side of a
    /// pseudo-terminal whose slave the form opens as its serial port, and answers modal boxes.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Built once, when the type initialises, so every harness instance shares this one thread.
        /// </summary>
        private static readonly Control ui = StartUi();

        public readonly Main_Form Form;
        /// <summary>
        /// Text of each message box the answerer closed, in the order they were closed.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Result given to every message box, so tests set it before the action that opens one.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        public string FilePath;
        private readonly System.Windows.Forms.Timer answerer;
        /// <summary>
        /// Stays -1 until Open runs, so Dispose closes the descriptor only when one exists.
        /// </summary>
        private int master = -1;

        public Harness()
        {
            Form = Ui(() => { Main_Form form = new Main_Form(); form.Show(); return form; });
            // The timer ticks on its creating thread's message loop, which keeps pumping while a
            // modal box runs, so it can close that box.
            answerer = Ui(() => new System.Windows.Forms.Timer { Interval = 50 });
            answerer.Tick += (sender, e) => AnswerOpenDialogs();
            Ui(() => answerer.Start());
        }

        private static Control StartUi()
        {
            Control host = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                host = new Control();
                host.CreateControl();
                ready.Set();
                // Application.Run with no form just pumps messages for the life of the thread.
                Application.Run();
            });
            // The wait below ensures the host's handle exists before any Invoke, which needs a
            // created handle; a background thread won't keep the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return host;
        }

        /// <summary>
        /// Invoke blocks until the delegate has run on the UI thread and hands back its result.
        /// </summary>
        public static T Ui<T>(Func<T> function) => (T)ui.Invoke(function);

        public static void Ui(Action action) => ui.Invoke(action);

        /// <summary>
        /// Reads a private form field by name without marshalling, so callers that touch control
        /// properties wrap it in Ui; an unknown name throws NullReferenceException.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(Main_Form).GetField(field, Private).GetValue(Form);

        public string Text(string control) => Ui(() => Get<Control>(control).Text);

        public void Click(string button) => Ui(() => Get<Button>(button).PerformClick());

        public void Check(string radio) => Ui(() => Get<RadioButton>(radio).Checked = true);

        public bool IsChecked(string radio) => Ui(() => Get<RadioButton>(radio).Checked);

        public int Index(string combo) => Ui(() => Get<ComboBox>(combo).SelectedIndex);

        public void SelectTab(int index) => Ui(() => Get<TabControl>("MainTabControl").SelectedIndex = index);

        /// <summary>
        /// Finds the protected handler by its exact argument type and calls it on the UI thread, as
        /// a user action would.
        /// </summary>
        public static void Raise(object target, string method, EventArgs args) =>
            Ui(() => target.GetType().GetMethod(method, Private, null, new[] { args.GetType() }, null).Invoke(target, new object[] { args }));

        public void ClickLink(string link)
        {
            LinkLabel label = Get<LinkLabel>(link);
            Raise(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
        }

        /// <summary>Boxes and file dialogs are modal: this closes them, keeping their text.</summary>
        private void AnswerOpenDialogs()
        {
            // Copied first because forms close while the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // A private msgbox_text field marks a message box; a private owner field holding a
                // FileDialog marks that dialog's window.
                FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                FieldInfo owner = form.GetType().GetField("owner", Private);
                if (text != null)
                {
                    Boxes.Add((string)text.GetValue(form));
                    // Setting DialogResult ends the modal loop, so the program's Show call returns
                    // Answer.
                    form.DialogResult = Answer;
                }
                else if (owner != null && owner.GetValue(form) is FileDialog dialog)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = FilePath;
                    // Calls the dialog's own open/save handler, as if its button were pressed, so
                    // it accepts the typed FilePath.
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
            }
        }

        /// <summary>Opens a pseudo-terminal and the form's port on its slave, through the Open button.</summary>
        public void Open()
        {
            master = posix_openpt(2 | 0x100);
            // grantpt and unlockpt must follow before the slave can be opened; ptsname then gives
            // its path.
            grantpt(master);
            unlockpt(master);
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            Ui(() => Get<ComboBox>("cmbPort").Text = slave);
            Click("bnOpenClose");
        }

        public SerialPort Port => Get<SerialPort>("SerialPort1");

        /// <summary>The ESC sends bytes; the port's own DataReceived is raised once they have arrived.</summary>
        public void Send(params byte[] bytes)
        {
            write(master, bytes, (IntPtr)bytes.Length);
            // Polls up to 100 times at 10 ms, about one second, for all bytes to be buffered, then
            // raises the event even if they haven't.
            for (int i = 0; i < 100 && Port.BytesToRead < bytes.Length; i++)
            {
                Thread.Sleep(10);
            }
            // The event-args constructor isn't public, so it is built by reflection.
            SerialDataReceivedEventArgs args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), Private, null, new object[] { SerialData.Chars }, null);
            typeof(SerialPort).GetMethod("OnDataReceived", Private, null, new[] { typeof(SerialDataReceivedEventArgs) }, null).Invoke(Port, new object[] { args });
        }

        public void Send(string text) => Send(Encoding.ASCII.GetBytes(text));

        /// <summary>The ESC's '#' after a write, with a spare byte for the program's Read of what follows it (see Packet).</summary>
        public void Acknowledge() => Send("#\n");

        /// <summary>What the program wrote to the ESC: count bytes, or all that came within the wait.</summary>
        public byte[] Receive(int count = int.MaxValue, int waitMs = 3000)
        {
            List<byte> received = new List<byte>();
            byte[] buffer = new byte[256];
            // The flag asked for in events is the one tested in revents to see that data is ready.
            PollFd fd = new PollFd { fd = master, events = 1 };
            DateTime end = DateTime.Now.AddMilliseconds(waitMs);
            // Stops at count bytes, at the deadline or on a poll error; each poll waits at most 20
            // ms.
            while (received.Count < count && DateTime.Now < end && poll(ref fd, 1, 20) >= 0)
            {
                if ((fd.revents & 1) != 0)
                {
                    // Asks for no more than is still missing: with count 5 and 3 received, at most
                    // 2 are read.
                    int n = (int)read(master, buffer, (IntPtr)Math.Min(buffer.Length, count - received.Count));
                    received.AddRange(buffer.Take(n));
                }
            }
            return received.ToArray();
        }

        public string ReceiveText(int count = int.MaxValue, int waitMs = 3000) => Encoding.ASCII.GetString(Receive(count, waitMs));

        /// <summary>
        /// A settings packet as the ESC sends it: each byte as an XOR pair, then the checksum. Mono's
        /// ReadExisting waits for data when none is buffered (Windows returns at once), so one spare
        /// byte follows for the program's ReadExisting after the packet.
        /// </summary>
        public static byte[] Packet(byte[] settings, int length = 161)
        {
            byte[] wire = new byte[length + 1];
            // With length 161, 80 pairs fill wire[0..159], the checksum goes in wire[160] and the
            // spare newline in wire[161]; each key is 0x5A+i, so XOR with it recovers the setting.
            for (int i = 0; i < (length - 1) / 2; i++)
            {
                wire[2 * i] = (byte)(0x5A + i);
                wire[2 * i + 1] = (byte)(wire[2 * i] ^ settings[i]);
            }
            // Checksum is the low byte of the sum of every pair byte.
            wire[length - 1] = (byte)wire.Take(length - 1).Sum(b => b);
            wire[length] = (byte)'\n';
            return wire;
        }

        public void Dispose()
        {
            Ui(() =>
            {
                answerer.Dispose();
                Form.Close();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    form.Close();
                }
            });
            // Closing the master after the forms lets the port close first.
            if (master >= 0)
            {
                close(master);
            }
        }

        /// <summary>
        /// Field order and sizes follow the C pollfd layout that poll expects.
        /// </summary>
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int poll(ref PollFd fds, uint count, int timeoutMs);
        [DllImport("libc")] private static extern int close(int fd);
    }
}

/*
 * Configures an ESC over a serial port by moving its parameter block between the port and Windows
 * Forms controls. The DataReceived handler works differently depending on the selected tab. On the
 * settings tab it runs a one-character handshake that switches into packet mode. It then checks
 * each packet's checksum, folds byte pairs into byteData and fills the controls through ReadValues
 * on the UI thread. The firmware tab passes incoming data to RecvCmd, and the logger tab forwards
 * 9-byte frames. ValuesToByteData maps the controls back into byteData, and the handshake writes
 * part of that buffer to the ESC when asked. byteData, iWaitChar and TabValue are shared between
 * the serial event thread and the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace DalleNo
{
    public partial class Main_Form : System.Windows.Forms.Form
    {
        private const string CloseButtonText = "Close";
        private const string ErrorTitle = "Error";
        /// <summary>
        /// These are the Win32 message id for device-change notifications and the event code for a
        /// cancelled configuration change.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_CONFIGCHANGECANCELED = 0x0019;

        /// <summary>
        /// Holds the decoded parameter block. Each entry is one XOR-folded pair from a received
        /// packet, so a 161-byte packet fills indices 0..79 and a 129-byte packet fills 0..63.
        /// Indices that receive no pair are set to 255.
        /// </summary>
        private byte[] byteData = new byte[80];
        /// <summary>
        /// Holds the firmware name copied from byteData[48..79]. Everything after the first byte
        /// equal to 10 is padded with 255.
        /// </summary>
        private byte[] FileName = new byte[32];
        private char receivedChar;
        /// <summary>
        /// Sets the serial mode on the settings tab. A value of 1 reads and reacts to single
        /// characters, and any other value (161 after '@') reads one full parameter packet.
        /// </summary>
        private int iWaitChar = 1;
        /// <summary>
        /// Copy of the selected tab index, kept so the serial event thread can choose its branch
        /// without touching the tab control.
        /// </summary>
        private int TabValue;
        /// <summary>
        /// Zero means no firmware is loaded, and the firmware branch of the serial handler then
        /// discards input.
        /// </summary>
        private int lFile;
        private byte[] FlashBuf;
        private string firmware_file_name;
        private int iPageByte = 64;
        private int iPage;
        private int iPageMax;
        private int iErr;
        private double dTime;
        private bool EncryptFG;
        /// <summary>
        /// Countdown for timerOnTime that is set to 10 after a write is acknowledged. The ESC is
        /// reported disconnected once it runs down.
        /// </summary>
        private int ESCconnectTime;
        /// <summary>
        /// Holds the single logger window, or null when none is open.
        /// </summary>
        private DataLoggerForm dataLoggerForm;

        public Main_Form()
        {
            InitializeComponent();
            InitPortNames();
            // Mono's Windows Forms has no DeviceDpi or DpiChanged, which the scalable layout needs.
            if (Type.GetType("Mono.Runtime") == null)
            {
                ScrollableWindowLayout.Apply(this, pnlMain, new System.Drawing.Size(1000, 700), cmbPort);
            }
        }

        /// <summary>
        /// Lists the serial ports the system reports and selects the first one. The list stays
        /// empty if there are none.
        /// </summary>
        private void InitPortNames()
        {
            cmbPort.Items.Clear();
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            if (cmbPort.Items.Count > 0)
            {
                cmbPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks each fixed-range parameter byte and resets out-of-range values to their defaults,
        /// returning one description per repair. Only byteData changes here, never the ESC. The
        /// cell-count and cutoff checks depend on the battery type and run later from ReadValues.
        /// </summary>
        private List<string> ValidateAndRepairByteData()
        {
            List<string> repairs = new List<string>();

            RepairComboByteData(repairs, 13, "Start Power", cmbStartPower, 1);
            RepairRangeByteData(repairs, 14, "Timing", 1, 31, 1, "1 (0 degree timing)");
            RepairRangeByteData(repairs, 17, "Battery type", 1, 3, 2, "2 (LiPo)");
            RepairRangeByteData(repairs, 19, "Cell count", 1, 255, 1, "1 (Auto)");
            RepairComboByteData(repairs, 22, "Initial point", cmbIniPoint, 1);
            RepairComboByteData(repairs, 23, "End point", cmbEndPoint, 1);
            RepairComboByteData(repairs, 27, "Power limit forward", cmbPowerLimitFor, 1);
            RepairComboByteData(repairs, 28, "Power limit reverse", cmbPowerLimitRev, 1);
            RepairComboByteData(repairs, 29, "Delay", cmbDelay, 1);
            RepairComboByteData(repairs, 30, "Forward point", cmbForPoint, 1);
            RepairComboByteData(repairs, 31, "Reverse point", cmbRevPoint, 1);
            // The current-limit byte stores amps / 2 + 1, so 11..251 covers 20..500 A and the
            // default 251 stands for 500 A.
            RepairRangeByteData(repairs, 36, "Current limit", 11, 251, 251, "251 (500 A)");

            return repairs;
        }

        /// <summary>
        /// Treats a combo-backed byte as a one-based item number, so the valid range is
        /// 1..Items.Count. For example, with 5 items a raw 0 or 6 becomes defaultValue and one
        /// repair message is added.
        /// </summary>
        private void RepairComboByteData(List<string> repairs, int byteIndex, string parameterName, ComboBox comboBox, byte defaultValue)
        {
            byte value = byteData[byteIndex];
            int maxValue = comboBox.Items.Count;
            if (value >= 1 && value <= maxValue)
            {
                return;
            }

            byteData[byteIndex] = defaultValue;
            string repairedValue = DescribeComboByteValue(comboBox, defaultValue);
            // The message reports the raw value, the allowed range and the new value together with
            // its item text.
            repairs.Add(string.Format("{0}: byteData[{1}] raw {2}, valid range 1..{3}, repaired to {4}.", parameterName, byteIndex, value, maxValue, repairedValue));
        }

        /// <summary>
        /// Auto is stored as 1. Any other value N is valid only if the cell-count list contains the
        /// text "NS", so 6 needs "6S" and is otherwise reset to 1.
        /// </summary>
        private void RepairCellCountByteData(List<string> repairs)
        {
            byte value = byteData[19];
            if (value == 1)
            {
                return;
            }

            string selectedCellCount = value + "S";
            if (cmbCellCount.Items.Contains(selectedCellCount))
            {
                return;
            }

            byteData[19] = 1;
            repairs.Add(string.Format("Cell count: byteData[19] raw {0}, valid values are Auto or the cell counts available for this ESC, repaired to 1 (Auto).", value));
        }

        /// <summary>
        /// Repairs only the cutoff byte that belongs to the current battery type: 18 for type 1, 20
        /// for type 2 and 34 for type 3. The other cutoff bytes are left alone, and an unknown type
        /// repairs nothing.
        /// </summary>
        private void RepairBatteryCutoffByteData(List<string> repairs)
        {
            switch (byteData[17])
            {
                case 1:
                    // The defaults 5 and 13 are item numbers and match SelectedIndex 4 and 12 in
                    // SetDefaultValues.
                    RepairComboByteData(repairs, 18, "Ni cutoff", cmbCutOffNi, 5);
                    break;
                case 2:
                    RepairComboByteData(repairs, 20, "Li cutoff", cmbCutOffLi, 13);
                    break;
                case 3:
                    RepairComboByteData(repairs, 34, "LiFe cutoff", cmbCutOffFe, 1);
                    break;
            }
        }

        /// <summary>
        /// This is the numeric-range version of the combo check. The caller supplies the bounds,
        /// the default and the text used in the report.
        /// </summary>
        private void RepairRangeByteData(List<string> repairs, int byteIndex, string parameterName, byte minValue, byte maxValue, byte defaultValue, string repairedValue)
        {
            byte value = byteData[byteIndex];
            if (value >= minValue && value <= maxValue)
            {
                return;
            }

            byteData[byteIndex] = defaultValue;
            repairs.Add(string.Format("{0}: byteData[{1}] raw {2}, valid range {3}..{4}, repaired to {5}.", parameterName, byteIndex, value, minValue, maxValue, repairedValue));
        }

        /// <summary>
        /// Converts a one-based byte into combo item text. For example, 1 gives "1 (" plus item 0's
        /// text plus ")". A value with no matching item is shown as the bare number.
        /// </summary>
        private string DescribeComboByteValue(ComboBox comboBox, byte value)
        {
            int itemIndex = value - 1;
            if (itemIndex >= 0 && itemIndex < comboBox.Items.Count)
            {
                return string.Format("{0} ({1})", value, comboBox.Items[itemIndex]);
            }

            return value.ToString();
        }

        /// <summary>
        /// Does nothing when there are no repairs. Otherwise it adds the report to the status box
        /// and shows it in a modal warning.
        /// </summary>
        private void ShowByteDataRepairWarning(List<string> repairs)
        {
            if (repairs.Count == 0)
            {
                return;
            }

            string repairDetails = string.Join(Environment.NewLine, repairs);
            string message = "Some ESC parameters are outside the supported range and were repaired in memory only." + Environment.NewLine +
                             Environment.NewLine + repairDetails + Environment.NewLine + Environment.NewLine +
                             "The ESC has not been written. Click Write to ESC if you want to save these repaired values.";

            rtbState.Text = rtbState.Text + Environment.NewLine + Environment.NewLine + message;
            // ReadValues runs inside the serial handler's synchronous Invoke, so the serial event
            // thread waits until this dialog is closed.
            MessageBox.Show(message, "ESC Parameter Data Repaired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Factory defaults are the values the repairs fall back to. A radio group without a
        /// repair default takes its first option.
        /// </summary>
        private void SetDefaultValues()
        {
            // These radio choices are the fallback whenever a byte matches no button's TabIndex in
            // ReadValues.
            rbnDragBrakeOff.Checked = true;
            rbnForwardBrake.Checked = true;
            rbnFrequency8.Checked = true;
            rbnAccelerationSoft.Checked = true;
            rbnBatteryLi.Checked = true;
            rbnLVCReduce.Checked = true;
            rbnBrakeNormal.Checked = true;
            rbnRotationCW.Checked = true;
            rbnABSOff.Checked = true;
            rbnTimingMonitorOff.Checked = true;
            rbnTiming0.Checked = true;
            numTimingDegree.Value = 0;

            cmbStartPower.SelectedIndex = 0;
            cmbIniPoint.SelectedIndex = 0;
            cmbEndPoint.SelectedIndex = 0;
            cmbPowerLimitFor.SelectedIndex = 0;
            cmbPowerLimitRev.SelectedIndex = 0;
            cmbDelay.SelectedIndex = 0;
            cmbForPoint.SelectedIndex = 0;
            cmbRevPoint.SelectedIndex = 0;
            cmbCellCount.SelectedItem = "Auto";
            // Indices 4 and 12 correspond to the repair defaults 5 and 13, because each byte is
            // SelectedIndex + 1.
            cmbCutOffNi.SelectedIndex = 4;
            cmbCutOffLi.SelectedIndex = 12;
            cmbCutOffFe.SelectedIndex = 0;
            // A value of 500 A corresponds to byte 251, the current-limit repair default.
            CurrentLimit_numericUpDown.Value = 500;
        }

        /// <summary>
        /// Resets the controls to their defaults, repairs byteData and then selects each control
        /// from its byte. Any field that fails its range test or matches no button keeps its
        /// default. It must run on the UI thread.
        /// </summary>
        private void ReadValues()
        {
            // Writes every byte to the console before any repair changes the buffer.
            Console.WriteLine("byteData的内容：");
            for (int i = 0; i < byteData.Length; i++)
            {
                Console.WriteLine($"byteData[{i}] = {byteData[i]}");
            }

            SetDefaultValues();
            // Repairs happen before any control is set, so the range tests below pass for every
            // repaired byte.
            List<string> byteDataRepairs = ValidateAndRepairByteData();

            // Drag Brake
            foreach (Control control in grpDragBrake.Controls)
            {
                // Radio groups store the button's TabIndex + 1. For example, a byte of 2 checks
                // the button with TabIndex 1, and a byte of 0 matches nothing, so the default
                // stays.
                if (control is RadioButton rb && rb.TabIndex == (byteData[9] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Direction (ReverseSetting)
            foreach (Control control in grpReverse.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[12] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Start Power
            if (byteData[13] >= 1 && byteData[13] <= cmbStartPower.Items.Count)
            {
                // The byte is one-based, so a byte of 3 selects item index 2.
                cmbStartPower.SelectedIndex = byteData[13] - 1;
            }
            else
            {
                cmbStartPower.SelectedIndex = 0;
            }

            // Timing
            if (byteData[14] >= 1 && byteData[14] <= 31)
            {
                // Clears all eight timing buttons so that only the one chosen below stays checked.
                rbnTiming0.Checked = rbnTiming5.Checked = rbnTiming10.Checked = rbnTiming15.Checked = false;
                rbnTiming20.Checked = rbnTiming25.Checked = rbnTiming30.Checked = rbnTimingOther.Checked = false;

                // The byte stores degrees + 1, so 1..31 means 0..30 degrees.
                int timingValue = byteData[14] - 1;
                switch (timingValue)
                {
                    case 0: rbnTiming0.Checked = true; break;
                    case 5: rbnTiming5.Checked = true; break;
                    case 10: rbnTiming10.Checked = true; break;
                    case 15: rbnTiming15.Checked = true; break;
                    case 20: rbnTiming20.Checked = true; break;
                    case 25: rbnTiming25.Checked = true; break;
                    case 30: rbnTiming30.Checked = true; break;
                    default:
                        // Any degree that is not a multiple of 5, such as byte 13 meaning 12
                        // degrees, selects Other and puts the degree into the numeric box.
                        rbnTimingOther.Checked = true;
                        numTimingDegree.Value = timingValue;
                        break;
                }
            }

            // Frequency
            foreach (Control control in grpFrequency.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[15] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Acceleration
            foreach (Control control in grpAcceleration.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[16] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Battery Config
            foreach (Control control in grpBatteryConfiguration.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[17] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Battery Cutoff voltage
            RepairCellCountByteData(byteDataRepairs);
            // These run only after the battery type button is set. Both rely on byteData[17]
            // having already passed its 1..3 repair.
            RepairBatteryCutoffByteData(byteDataRepairs);

            if (byteData[18] >= 1 && byteData[18] <= cmbCutOffNi.Items.Count)
            {
                cmbCutOffNi.SelectedIndex = byteData[18] - 1;
            }

            // A byte of 1 shows Auto, and N shows "NS". RepairCellCountByteData has already made
            // sure that text exists in the list.
            string cellCountValue = byteData[19] == 1 ? "Auto" : byteData[19] + "S";
            cmbCellCount.SelectedItem = cellCountValue;

            if (byteData[20] >= 1 && byteData[20] <= cmbCutOffLi.Items.Count)
            {
                cmbCutOffLi.SelectedIndex = byteData[20] - 1;
            }

            // LVC
            foreach (Control control in grpLVC.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[21] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            if (byteData[22] >= 1 && byteData[22] <= cmbIniPoint.Items.Count)
            {
                cmbIniPoint.SelectedIndex = byteData[22] - 1;
            }

            if (byteData[23] >= 1 && byteData[23] <= cmbEndPoint.Items.Count)
            {
                cmbEndPoint.SelectedIndex = byteData[23] - 1;
            }

            // Brake type
            foreach (Control control in grpBrakeType.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[24] - 1))
                {
                    rb.Checked = true;
                    Console.WriteLine($"Selected RadioButton: Name={rb.Name}, TabIndex={rb.TabIndex}");
                    break;
                }
            }

            // Rotation
            foreach (Control control in grpRotation.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[25] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // ABS Brake
            foreach (Control control in grpABSBraking.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[26] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Power Limit
            if (byteData[27] >= 1 && byteData[27] <= cmbPowerLimitFor.Items.Count)
            {
                cmbPowerLimitFor.SelectedIndex = byteData[27] - 1;
            }

            if (byteData[28] >= 1 && byteData[28] <= cmbPowerLimitRev.Items.Count)
            {
                cmbPowerLimitRev.SelectedIndex = byteData[28] - 1;
            }

            // Delay
            if (byteData[29] >= 1 && byteData[29] <= cmbDelay.Items.Count)
            {
                cmbDelay.SelectedIndex = byteData[29] - 1;
            }

            // Forward point
            if (byteData[30] >= 1 && byteData[30] <= cmbForPoint.Items.Count)
            {
                cmbForPoint.SelectedIndex = byteData[30] - 1;
            }

            // Reverse point
            if (byteData[31] >= 1 && byteData[31] <= cmbRevPoint.Items.Count)
            {
                cmbRevPoint.SelectedIndex = byteData[31] - 1;
            }

            // Monitor timing
            foreach (Control control in grpTimingMonitor.Controls)
            {
                if (control is RadioButton rb && rb.TabIndex == (byteData[33] - 1))
                {
                    rb.Checked = true;
                    break;
                }
            }

            // LiFe cutoff
            if (byteData[34] >= 1 && byteData[34] <= cmbCutOffFe.Items.Count)
            {
                cmbCutOffFe.SelectedIndex = byteData[34] - 1;
            }

            // Current limit
            if (byteData[36] - 1 <= 250 && byteData[36] - 1 >= 10)
            {
                // Decodes amps as (byte - 1) * 2. For example, byte 101 gives 200 A, and the
                // 10..250 test matches the repair range 11..251.
                CurrentLimit_numericUpDown.Value = (byteData[36] - 1) * 2;
            }

            // Bytes 44 and 45 hold the packed manufacture date that FormatManufactureDate decodes.
            ESC_Manufacture_Date_textBox.Text = FormatManufactureDate(byteData[44], byteData[45]);
            // The work count is a little-endian 16-bit value with byte 46 low and byte 47 high.
            // For example, 47 = 1 and 46 = 44 give 300.
            work_times_numericUpDown.Value = (byteData[47] * 256) + byteData[46];
            ShowByteDataRepairWarning(byteDataRepairs);
        }

        /// <summary>
        /// Unpacks a date from two bytes. The high nibble of yearMonth is added to a base year and
        /// the low nibble is the month. The top five bits of dayTime are the day and the low three
        /// bits are a three-hour slot.
        /// </summary>
        private static string FormatManufactureDate(byte yearMonth, byte dayTime)
        {
            int year = 2024 + (yearMonth >> 4);
            int month = yearMonth & 0x0F;
            int day = dayTime >> 3;
            // For example, dayTime 122 gives day 122 >> 3 = 15 and slot 2, so the hour is 6 and
            // the text covers 06:00-08:59.
            int hour = (dayTime & 0x07) * 3;

            // Returns "Date unavailable" when the month or day is impossible, such as a month of 0
            // or a day of 31 in a 30-day month, instead of formatting a bad date.
            if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                return "Date unavailable";
            }

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0000}-{1:00}-{2:00} {3:00}:00-{4:00}:59", year, month, day, hour, hour + 2);
        }

        /// <summary>
        /// Reverses ReadValues by encoding each control into its byte position in byteData. The
        /// handshake's '!' reply then sends the first 40 bytes, plus the generated stamp and the
        /// work count.
        /// </summary>
        private void ValuesToByteData()
        {
            // Drag Brake
            foreach (Control control in grpDragBrake.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    // The checked button's TabIndex + 1 is stored, matching the decoding in
                    // ReadValues. If no button is checked, the byte keeps its old value.
                    byteData[9] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            // Direction
            foreach (Control control in grpReverse.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[12] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            // Start Power
            byteData[13] = (byte)(cmbStartPower.SelectedIndex + 1);

            // Timing
            foreach (Control control in grpTiming.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    // TabIndex 7 is the Other button, which stores the free degree value + 1.
                    if (rb.TabIndex == 7)  // Other
                    {
                        byteData[14] = (byte)(numTimingDegree.Value + 1);
                    }
                    else
                    {
                        // This relies on the preset buttons having TabIndex equal to degrees / 5.
                        // For example, TabIndex 3 stores 3 * 5 + 1 = 16, which is 15 degrees.
                        byteData[14] = (byte)(rb.TabIndex * 5 + 1);
                    }
                    break;
                }
            }

            // Frequency
            foreach (Control control in grpFrequency.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[15] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            // Acceleration
            foreach (Control control in grpAcceleration.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[16] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            // Battery Config
            foreach (Control control in grpBatteryConfiguration.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[17] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            // Battery cutoff
            byteData[18] = (byte)(cmbCutOffNi.SelectedIndex + 1);

            // Index 0 is Auto and is stored as 1. Any other entry has its trailing 'S' trimmed and
            // is parsed, so "6S" stores 6.
            if (cmbCellCount.SelectedIndex == 0)  // Auto
            {
                byteData[19] = 0x01;
            }
            else
            {
                byteData[19] = (byte)Convert.ToInt16(cmbCellCount.Text.Trim("S".ToCharArray()));
            }

            byteData[20] = (byte)(cmbCutOffLi.SelectedIndex + 1);

            // LVC
            foreach (Control control in grpLVC.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[21] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            byteData[22] = (byte)(cmbIniPoint.SelectedIndex + 1);
            byteData[23] = (byte)(cmbEndPoint.SelectedIndex + 1);

            // Rotation & Brake type & ABS
            foreach (Control control in grpBrakeType.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[24] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            foreach (Control control in grpRotation.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[25] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            foreach (Control control in grpABSBraking.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[26] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            // Power-limit bytes are written only for the first four items. With any later item the
            // byte keeps the value last read from the ESC.
            if (cmbPowerLimitFor.SelectedIndex < 4)
                byteData[27] = (byte)(cmbPowerLimitFor.SelectedIndex + 1);

            if (cmbPowerLimitRev.SelectedIndex < 4)
                byteData[28] = (byte)(cmbPowerLimitRev.SelectedIndex + 1);

            byteData[29] = (byte)(cmbDelay.SelectedIndex + 1);
            byteData[30] = (byte)(cmbForPoint.SelectedIndex + 1);
            byteData[31] = (byte)(cmbRevPoint.SelectedIndex + 1);
            byteData[32] = (byte)(cmbRevPoint.SelectedIndex + 1);

            foreach (Control control in grpTimingMonitor.Controls)
            {
                if (control is RadioButton rb && rb.Checked)
                {
                    byteData[33] = (byte)(rb.TabIndex + 1);
                    break;
                }
            }

            byteData[34] = (byte)(cmbCutOffFe.SelectedIndex + 1);
            // Uses the reverse of (byte - 1) * 2, so 500 A stores 251. Converting the decimal to
            // byte truncates, so 201 A stores 101.
            byteData[36] = (byte)((CurrentLimit_numericUpDown.Value / 2) + 1);


            // Packs the current year offset and month as offset * 16 + month, the same layout
            // FormatManufactureDate reads.
            byteData[42] = (byte)((DateTime.Now.Year - 2024) * 16 + DateTime.Now.Month);
            // Packs day * 8 + hour / 3. For example, day 15 at 07:00 gives 120 + 2 = 122.
            byteData[43] = (byte)(DateTime.Now.Day * 8 + DateTime.Now.Hour / 3);

            int workTimes = (int)work_times_numericUpDown.Value;
            // Splits the count into a high byte (47) and a low byte (46). For example, 300 gives 1
            // and 44.
            byteData[47] = (byte)(workTimes / 256);
            byteData[46] = (byte)(workTimes % 256);

        }

        private void lnkDownloadDrivers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.prolific.com.tw/eng/downloads.asp?ID=31");
        }

        private void imgLogo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/en");
        }

        private void timerOnTime_Tick(object sender, EventArgs e)
        {
            // Uses post-decrement, so the test sees the old value. Starting from 10, the
            // disconnect branch runs on the ninth tick, when the old value is 2.
            if (ESCconnectTime-- <= 2)
            {
                timerOnTime.Enabled = false;
                rtbState.Text = "\nYour ESC is disconnected!";
                grpESCtype.Enabled = false;
                btnWriteToESC.Enabled = false;
                btnWriteToESC.BackColor = System.Drawing.Color.Gainsboro;
            }
        }

        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the tab index for the serial handler, which chooses its protocol from it on
            // the next received data.
            TabValue = MainTabControl.SelectedIndex;

            if (SerialPort1.IsOpen)
            {
                // Discards pending input so bytes meant for the previous tab's protocol are not
                // read by the new one.
                SerialPort1.ReadExisting();
            }

            switch (TabValue)
            {
                case 1:
                    UpdateFirmwareTab();
                    break;
                case 2:
                    OpenDataLoggerForm();
                    break;
            }
        }

        private void UpdateFirmwareTab()
        {
            if (string.IsNullOrEmpty(txtFile.Text))
            {
                txtFile.Text = "Update Step 1:\nPlease load a firmware file you want to update!";
            }
        }

        private void OpenDataLoggerForm()
        {
            // Keeps a single logger window and creates a new one only when there is none or the
            // old one has been disposed.
            if (dataLoggerForm == null || dataLoggerForm.IsDisposed)
            {
                dataLoggerForm = new DataLoggerForm(this);
                dataLoggerForm.FormClosed += DataLoggerForm_FormClosed;
                dataLoggerForm.Show();
                txtDataLoggerStatus.Text = "The \"Data Logger\" window is open, please do not close the current window. \r\n\r\nIf you need to use other functions, please close the \"Data Logger\" window and ensure that your ESC is powered off.";
            }
        }

        /// <summary>
        /// Clears the stored window reference so that OpenDataLoggerForm will create a fresh window
        /// next time.
        /// </summary>
        private void DataLoggerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.MainTabControl.Enabled = true;
            dataLoggerForm = null;
            txtDataLoggerStatus.Text = "The \"DataLogger\" window has been closed. \r\n\r\nTo reopen it, please click the button below.";

        }
        private void OpenDatalogger_button_Click(object sender, EventArgs e)
        {
            OpenDataLoggerForm();
        }

        /// <summary>
        /// Runs on the serial port's event thread, so every control change goes through Invoke. The
        /// handler's behaviour depends on TabValue, and on the settings tab also on iWaitChar.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            if (SerialPort1 == null)
            {
                Console.WriteLine("SerialPort1 is null");
                return;
            }

            if (TabValue == 0)
            {
                string strESCtype = null;
                string ESCversion = null;
                string strAllReceived;

                Console.WriteLine("iWaitChar: " + iWaitChar);

                // In single-character mode one character is consumed per event, and each
                // recognised character triggers one step of the handshake.
                if (iWaitChar == 1)
                {

                    try
                    {
                        // A read error is logged and the event ends without changing the mode.
                        receivedChar = (char)SerialPort1.ReadChar();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error reading char: " + ex.Message);
                        return;
                    }

                    strAllReceived = receivedChar.ToString();
                    Console.WriteLine("strAllReceived: " + strAllReceived);

                    this.Invoke((MethodInvoker)delegate
                    {
                        receivetextDebug.AppendText(receivedChar.ToString());
                    });

                    // The host answers '=' with "?".
                    if (receivedChar == '=')
                    {
                        SerialPort1.Write("?");
                    }

                    // '@' announces a parameter packet. Writing is disabled while it arrives, and
                    // the next event reads the packet instead of a character.
                    if (receivedChar == '@')
                    {
                        this.Invoke((Action)delegate
                        {
                            timerOnTime.Enabled = false;
                            btnWriteToESC.Enabled = false;                        
                            btnWriteToESC.BackColor = System.Drawing.Color.LightGray;
                        });
                        iWaitChar = 161;

                    }

                    // '!' is the ESC's request for settings. The first 40 bytes of byteData are
                    // sent, so the buffer must already hold the values to save.
                    if (receivedChar == '!')
                    {
                        iWaitChar = 1;
                        SerialPort1.Write(byteData, 0, 40);
                    }

                    if (receivedChar == '#')
                    {
                        iWaitChar = 1;
                        // MarkEepromWriteAcknowledged is called before the UI is updated for the
                        // acknowledged write.
                        MarkEepromWriteAcknowledged();

                        this.Invoke((EventHandler)delegate
                        {
                            rtbState.ForeColor = System.Drawing.Color.Green;
                            rtbState.Text = "\nThe ESC acknowledged the EEPROM write.\nDisconnect and reconnect the ESC to verify the saved parameters automatically.";
                            btnWriteToESC.Enabled = false;
                            btnWriteToESC.BackColor = System.Drawing.Color.LightGray;
                            timerOnTime.Enabled = true;
                            // Starts the disconnect countdown that timerOnTime_Tick runs.
                            ESCconnectTime = 10;
                        });


                        // Drains whatever else arrived together with '#'.
                        int byteCount = SerialPort1.BytesToRead;

                        // 创建一个字节数组来存储读取的数据
                        byte[] data = new byte[byteCount];

                        // 读取数据
                        SerialPort1.Read(data, 0, byteCount);


                    }


                }
                else
                {
                    try
                    {
                        // The 50 ms wait gives the rest of the packet time to arrive before its
                        // length is judged. Thread.Sleep is the fallback if the task wait throws.
                        System.Threading.Tasks.Task.Delay(50).Wait();
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(50);
                    }

                    int n = SerialPort1.BytesToRead;
                    Console.WriteLine("################## n:" + n);

                    int bytesToRead = 0;

                    // Accepts a 161-byte packet first and a 129-byte packet next. Anything shorter
                    // gets a "!" retry request and a return to single-character mode.
                    if (n >= 161)
                    {
                        bytesToRead = 161;
                    }
                    else if (n >= 129)
                    {
                        bytesToRead = 129;
                    }
                    else
                    {
                        Console.WriteLine("Data packet too short after delay. Requesting retry.");
                        SerialPort1.Write("!");
                        iWaitChar = 1;
                        return;
                    }

                    // 使用新的字节数据初始化数组
                    byte[] temp = new byte[bytesToRead];
                    // Reads exactly one packet and then discards any bytes left after it.
                    SerialPort1.Read(temp, 0, bytesToRead);

                    // 清理串口缓冲区
                    SerialPort1.ReadExisting();

                    // 打印本次读取的内容
                    Console.WriteLine("----- Start of Data -----");
                    Console.WriteLine(BitConverter.ToString(temp));
                    Console.WriteLine("----- End of Data -----");


                    byte checksum = 0;
                    // The pair count is 80 for 161 bytes and 64 for 129 bytes, the final byte
                    // being the checksum.
                    int pairCount = (bytesToRead - 1) / 2;

                    for (int i = 0; i < pairCount; i++)
                    {
                        checksum = (byte)(checksum + temp[2 * i]);
                        checksum = (byte)(checksum + temp[2 * i + 1]);
                    }

                    // The last byte is a checksum: the low 8 bits of the sum of every byte before
                    // it, taken in pairs. For a 161-byte packet, pairCount is 80, bytes 0..159
                    // are summed and the total is compared with byte 160. For 129 bytes, bytes
                    // 0..127 are compared with byte 128. On a mismatch it sends "!" to ask again
                    // and returns to single-character mode.
                    if (checksum != temp[bytesToRead - 1])
                    {
                        Console.WriteLine("CRC Error!");
                        SerialPort1.Write("!");
                        iWaitChar = 1;
                        return;

                    }

                    // Clears the buffer and then fills it with 255, so the indices a short packet
                    // does not reach read as 255.
                    System.Array.Clear(byteData, 0, byteData.Length);

                    for (int i = 0; i < byteData.Length; i++)
                    {
                        byteData[i] = 255;
                    }

                    // Each parameter byte is the XOR of a pair. For example, the pair 0x5A, 0x5B
                    // decodes to 0x01.
                    for (int i = 0; i < pairCount; i++)
                    {
                        byteData[i] = (byte)(temp[2 * i] ^ temp[2 * i + 1]);
                    }

                    // VerifyPendingEepromWrite is called on the freshly decoded buffer.
                    VerifyPendingEepromWrite();

                    // Only the 161-byte layout carries a firmware name. The 129-byte layout clears
                    // the name box instead.
                    if (bytesToRead == 161)        // Generic/air/heli/boat/car
                    {

                        bool getname = false;

                        // Copies byteData[48..79] up to and including the first byte equal to 10.
                        // Every later position becomes 255.
                        for (int i = 0; i < 32; i++)
                        {
                            if (!getname)
                            {
                                FileName[i] = byteData[i + 48];
                            }
                            else
                            {
                                FileName[i] = 255;
                            }

                            if (FileName[i] == 10)
                            {
                                getname = true;
                            }
                        }

                        // The name bytes are decoded as GB2312 text.
                        string escFirmwareName = System.Text.Encoding.GetEncoding("GB2312").GetString(FileName);

                        this.Invoke((Action)delegate
                        {
                            ESC_file_name_textBox.Text = escFirmwareName;
                        });
                    }
                    else
                    {
                        this.Invoke((Action)delegate
                        {
                            ESC_file_name_textBox.Text = "";
                        });
                    }


                    // The version's high nibble is the major number and its low nibble the minor
                    // number. For example, 0x23 gives "2.3".
                    ESCversion = (byteData[2] / 16).ToString() + '.' + (byteData[2] % 16).ToString();
                    strESCtype = null;

                    //读取ESC型号
                    this.Invoke((MethodInvoker)delegate
                    {
                        // byteData[4] selects the product family. The model byte is 5 for family
                        // 1, 6 for family 2, 7 for family 3 and 8 for families 4 to 6. Unlisted
                        // combinations leave strESCtype null.
                        if (byteData[4] == 1)
                        {
                            if (byteData[5] == 3) strESCtype = "Air 2-8S";
                            if (byteData[5] == 10) strESCtype = "Air 3-16S";
                            if (byteData[5] == 14) strESCtype = "Air 3-24S";
                        }
                        else if (byteData[4] == 2)
                        {
                            if (byteData[6] == 1) strESCtype = "Heli 2-8S";
                            if (byteData[6] == 6) strESCtype = "Heli 3-16S";
                            if (byteData[6] == 7) strESCtype = "Heli 3-24S";

                        }
                        else if (byteData[4] == 3)
                        {
                            if (byteData[7] == 3) strESCtype = "Boat 2-8S";
                            if (byteData[7] == 5) strESCtype = "Boat 3-16S";
                            if (byteData[7] == 6) strESCtype = "Boat 3-24S";

                        }
                        else if (byteData[4] == 4)
                        {
                            if (byteData[8] == 1) strESCtype = "Car 2-8S";
                            if (byteData[8] == 3) strESCtype = "Car 2-8S";
                            if (byteData[8] == 4) strESCtype = "Car 3-16S";
                            if (byteData[8] == 5) strESCtype = "Car 3-24S";
                        }
                        else if (byteData[4] == 5)
                        {
                            if (byteData[8] == 4) strESCtype = "eBike 3-16S";
                            if (byteData[8] == 5) strESCtype = "eBike 3-24S";
                        }
                        else if (byteData[4] == 6)
                        {
                            if (byteData[8] == 4) strESCtype = "ESC for Skate";
                        }
                    });

                    // Invoke waits until the delegate has finished, so strESCtype already holds
                    // the result of the lookup above.
                    if (strESCtype == null)
                    {
                        this.Invoke((EventHandler)delegate
                        {
                            rtbState.Text = "Unrecognizable ESC or ESC Disconnection error";
                        });
                    }
                    else
                    {

                        this.Invoke((EventHandler)delegate
                        {
                            try
                            {
                                cmbESCVersion.Text = strESCtype;

                                // When the packet carried no firmware name, the model name is
                                // shown instead in a 12-point font.
                                if (ESC_file_name_textBox.Text == "")
                                {
                                    ESC_file_name_textBox.Text = strESCtype;
                                    // Set the font size of the textBox(ESC_file_name_textBox) to bigger
                                    ESC_file_name_textBox.Font = new System.Drawing.Font(ESC_file_name_textBox.Font.FontFamily, 12, ESC_file_name_textBox.Font.Style);
                                }
                                grpESCtype.Text = null;
                                grpESCtype.Enabled = true;

                                timerOnTime.Enabled = false;
                                rtbState.Clear();
                                rtbState.AppendText("Your ESC firmware name is " + ESC_file_name_textBox.Text);
                                rtbState.AppendText("\nThe firmware version is Ver" + ESCversion + "\n");
                                rtbState.AppendText("\nYou can change the configuration now \n");

                                // ReadValues runs here on the UI thread. Any exception it throws
                                // is caught below and resets the ESC type selection.
                                ReadValues();
                                btnWriteToESC.Enabled = true;
                                btnWriteToESC.BackColor = System.Drawing.Color.PaleGreen;

                            }
                            catch (Exception ex)
                            {
                                // An exception raised while filling the controls leaves the write
                                // button disabled and asks the user to load defaults.
                                MessageBox.Show("ESC data error!  " + ex.Message);
                                cmbESCVersion.SelectedIndex = 0;
                                rtbState.Text = "Please Load Factory Default Values,and write value to ESC\nthen read ESC again";
                            }
                        });
                    }
                    // Returns to single-character mode after a packet has been handled, so the
                    // next '@' is needed before another packet is read.
                    iWaitChar = 1;
                }
            }

            // Firmware update time
            else if (TabValue == 1)
            {
                // With no firmware loaded, the incoming bytes are discarded and RecvCmd is not
                // called.
                if (lFile == 0)         // No file selected.
                {
                    // This message is shown on every received-data event for as long as no
                    // firmware is loaded.
                    this.Invoke((EventHandler)delegate
                    {
                        txtFile.Text = "Error! No firmware is loaded!";
                        txtFile.AppendText("\nUnplug your ESC please! \nLoad a firmware file before plug the ESC!");
                    });

                    SerialPort1.ReadExisting();
                    return;
                }

                Console.WriteLine("11111111111111");
                // This comparison only writes a console trace. RecvCmd runs regardless of its
                // result.
                if (SerialPort1.BytesToRead >= iWaitChar)         // In the begin when iWaitChar=0 and n=0
                {
                    Console.WriteLine("2222222222222222222222");
                }

                RecvCmd();

            }

            // 数据记录仪
            else if (TabValue == 2)
            {
                // Logger data is read only while the logger window exists and is visible. A
                // disposed or hidden window clears the reference and the data is left unread.
                if (dataLoggerForm != null)
                {
                    if (dataLoggerForm.IsDisposed || !dataLoggerForm.Visible)
                    {
                        dataLoggerForm = null; // 确保释放引用
                        return; // 防止访问已释放的对象
                    }

                    // Each logger frame is 9 bytes long. With fewer bytes available the event
                    // returns and leaves them in the buffer for a later event.
                    byte[] data = new byte[9];

                    // **检查数据长度，确保至少有 9 字节**
                    if (SerialPort1.BytesToRead < 9)
                    {
                        return; // 数据不足，等待下一次数据接收
                    }

                    // Only one 9-byte frame is read per event, and any additional frames wait for
                    // the next event.
                    SerialPort1.Read(data, 0, 9);  // 只读取9字节

                    // Passes the raw frame to the logger window.
                    dataLoggerForm.updateUI(data);  // 发送数据到 DataLoggerForm
                }
            }


        }

        private void rbnTimingOther_CheckedChanged(object sender, EventArgs e)
        {
            // The numeric degree box is editable only while Other is selected, which is the case
            // where ValuesToByteData reads it.
            if (rbnTimingOther.Checked)
            {
                numTimingDegree.Enabled = true;
            }
            else
            {
                numTimingDegree.Enabled = false;
            }
        }

        private void lnkInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath + "\\help.chm");
        }

        private void LinkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void lnkDownloadDrivers_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void lnkAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.Show();
        }

        private void bnOpenClose_Click(object sender, EventArgs e)
        {
            // Toggles the port. Opening uses the name typed or selected in cmbPort, and the LED
            // images and button text follow the port state.
            if (!SerialPort1.IsOpen)
            {
                SerialPort1.PortName = cmbPort.Text;
                SerialPort1.Open();

                pbLEDon.Visible = true;
                pbLEDoff.Visible = false;

                bnOpenClose.Text = CloseButtonText;
            }
            else
            {
                // Closing the port stops all three serial protocols until the port is opened
                // again.
                SerialPort1.Close();
                pbLEDoff.Visible = true;
                pbLEDon.Visible = false;
                bnOpenClose.Text = "Open";
            }
        }
    }
}

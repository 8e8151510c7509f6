/*
 * Sends the form's parameter values to the ESC over the serial port and then checks whether the
 * ESC kept them. The click handler keeps a copy of the sent buffer. MarkEepromWriteAcknowledged
 * arms the check. After that, VerifyPendingEepromWrite compares the listed positions of the next
 * decoded byteData with the copy and reports the result in a dialog.
 */
using InTheHand.Net.Sockets;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Media;
using System.Windows.Forms;

using log4net;
using log4net.Config;

using static System.Net.Mime.MediaTypeNames;
using System.Windows.Forms.DataVisualization.Charting;
using DalleNo.Properties;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.NetworkInformation;



namespace DalleNo
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// These are the byteData positions compared after a write. Differences at any other
        /// position of the 48-byte buffer are never reported.
        /// </summary>
        private static readonly int[] EepromParameterIndexes =
        {
            4, 5, 6, 7, 8, 9,
            12, 13, 14, 15, 16, 17, 18, 19,
            20, 21, 22, 23, 24, 25, 26, 27, 28, 29,
            30, 31, 32, 33, 34, 36, 42, 43, 46, 47
        };

        // What the last write sent, kept until the ESC's packet after the write's '#' is compared with it.
        private byte[] pendingEepromWrite;
        private bool eepromWriteAcknowledged;

        private void btnWriteToESC_Click(object sender, EventArgs e)
        {
            ValuesToByteData();
            // The copy is needed because byteData is later overwritten by the packet read back
            // from the ESC, which is then compared against this snapshot.
            pendingEepromWrite = (byte[])byteData.Clone();
            // This clears any earlier acknowledgement, so the new write is compared only after its
            // own acknowledgement.
            eepromWriteAcknowledged = false;
            SerialPort1.Write(byteData, 0, 48);
        }

        private void MarkEepromWriteAcknowledged()
        {
            // An acknowledgement that arrives with no write pending arms nothing, so the
            // comparison never reads a null snapshot.
            eepromWriteAcknowledged = pendingEepromWrite != null;
        }

        /// <summary>
        /// Runs on the serial thread after each decoded packet. Only an acknowledged write is
        /// compared, and only once: the result is shown and the write is forgotten.
        /// </summary>
        private void VerifyPendingEepromWrite()
        {
            if (!eepromWriteAcknowledged)
            {
                return;
            }

            List<string> differences = new List<string>();
            foreach (int index in EepromParameterIndexes)
            {
                if (byteData[index] != pendingEepromWrite[index])
                {
                    differences.Add(string.Format("byteData[{0}] written {1}, read back {2}", index, pendingEepromWrite[index], byteData[index]));
                }
            }
            // Both fields are cleared before the dialog so that later packets do not repeat the
            // comparison.
            pendingEepromWrite = null;
            eepromWriteAcknowledged = false;

            string message = differences.Count == 0
                ? "All written parameters were saved by the ESC."
                : "These parameters were not saved by the ESC:\n" + string.Join("\n", differences);
            // Invoke is synchronous and MessageBox.Show is modal, so the calling thread waits
            // until the dialog is closed.
            this.Invoke((MethodInvoker)delegate
            {
                MessageBox.Show(message, "EEPROM Write Verification", MessageBoxButtons.OK, differences.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            });
        }

    }
}

using System;
using System.Windows.Forms;
using DalleNo.Properties;

namespace DalleNo
{
    public partial class DataLoggerForm : Form
    {
        public DataLoggerForm(Main_Form mainForm)
        {
            InitializeComponent();
            numPolePairs.Value = Settings.Default.PolePairs;
        }

        /// <summary>
        /// Called on the serial thread with one 9-byte frame, high byte first: temperature (0, deg C),
        /// voltage (1-2, 0.01 V), current (3-4, 0.01 A), consumption (5-6, mAh) and electrical
        /// rpm / 100 (7-8). Each frame becomes one row.
        /// </summary>
        public void updateUI(byte[] frame)
        {
            int temperature = frame[0];
            decimal voltage = (frame[1] * 256 + frame[2]) / 100m;
            decimal current = (frame[3] * 256 + frame[4]) / 100m;
            int consumption = frame[5] * 256 + frame[6];
            int electricalRpm = (frame[7] * 256 + frame[8]) * 100;

            this.Invoke((MethodInvoker)delegate
            {
                int rpm = (int)(electricalRpm / Settings.Default.PolePairs);
                dgvData.Rows.Add(DateTime.Now.ToString("HH:mm:ss"), temperature, voltage, current, consumption, rpm);
            });
        }

        private void numPolePairs_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.PolePairs = numPolePairs.Value;
            Settings.Default.Save();
        }
    }
}

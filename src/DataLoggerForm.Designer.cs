namespace DalleNo
{
    partial class DataLoggerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPolePairs = new System.Windows.Forms.Label();
            this.numPolePairs = new System.Windows.Forms.NumericUpDown();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsumption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRpm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numPolePairs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPolePairs
            // 
            this.lblPolePairs.AutoSize = true;
            this.lblPolePairs.Location = new System.Drawing.Point(12, 15);
            this.lblPolePairs.Name = "lblPolePairs";
            this.lblPolePairs.Size = new System.Drawing.Size(87, 13);
            this.lblPolePairs.TabIndex = 0;
            this.lblPolePairs.Text = "Motor pole pairs:";
            // 
            // numPolePairs
            // 
            this.numPolePairs.Location = new System.Drawing.Point(110, 12);
            this.numPolePairs.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numPolePairs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPolePairs.Name = "numPolePairs";
            this.numPolePairs.Size = new System.Drawing.Size(60, 20);
            this.numPolePairs.TabIndex = 1;
            this.numPolePairs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPolePairs.ValueChanged += new System.EventHandler(this.numPolePairs_ValueChanged);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTime,
            this.colTemperature,
            this.colVoltage,
            this.colCurrent,
            this.colConsumption,
            this.colRpm});
            this.dgvData.Location = new System.Drawing.Point(12, 40);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.Size = new System.Drawing.Size(660, 400);
            this.dgvData.TabIndex = 2;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "Time";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            // 
            // colTemperature
            // 
            this.colTemperature.HeaderText = "Temperature (°C)";
            this.colTemperature.Name = "colTemperature";
            this.colTemperature.ReadOnly = true;
            // 
            // colVoltage
            // 
            this.colVoltage.HeaderText = "Voltage (V)";
            this.colVoltage.Name = "colVoltage";
            this.colVoltage.ReadOnly = true;
            // 
            // colCurrent
            // 
            this.colCurrent.HeaderText = "Current (A)";
            this.colCurrent.Name = "colCurrent";
            this.colCurrent.ReadOnly = true;
            // 
            // colConsumption
            // 
            this.colConsumption.HeaderText = "Consumption (mAh)";
            this.colConsumption.Name = "colConsumption";
            this.colConsumption.ReadOnly = true;
            // 
            // colRpm
            // 
            this.colRpm.HeaderText = "RPM";
            this.colRpm.Name = "colRpm";
            this.colRpm.ReadOnly = true;
            // 
            // DataLoggerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 452);
            this.Controls.Add(this.lblPolePairs);
            this.Controls.Add(this.numPolePairs);
            this.Controls.Add(this.dgvData);
            this.Name = "DataLoggerForm";
            this.Text = "Data Logger";
            ((System.ComponentModel.ISupportInitialize)(this.numPolePairs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPolePairs;
        private System.Windows.Forms.NumericUpDown numPolePairs;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemperature;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsumption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRpm;
    }
}

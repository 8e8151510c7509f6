/*
 * Saves and loads parameter sets and drives the firmware update of the ESC over a serial port.
 * Parameter sets are stored as one decimal byte per line after passing through SecureDataHandler.
 * Firmware comes from Intel HEX or raw .bin, either local or downloaded, and ends up in FlashBuf,
 * lFile, iPageByte and firmware_file_name. bnWrite_Click derives iPageMax from those fields, sends
 * "W" and starts the timer. RecvCmd then reacts to each ESC reply, sharing iPage, iPageMax, iErr
 * and iWaitChar with WriteFlash, which sends the pages one at a time. ResetLoadedFirmware clears
 * that shared state whenever a load fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DalleNo
{
	public partial class Main_Form : Form
	{
		/// <summary>
		/// Asks before calling SetDefaultValues, because the defaults replace whatever the controls
		/// hold; Cancel leaves everything unchanged.
		/// </summary>
		private void btnLoadDefaults_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Do you want to load Values?\n If yes,your setting will be overwriten!", "Confirm Load", MessageBoxButtons.OKCancel);
			if (dialogResult == DialogResult.OK)
			{
				SetDefaultValues();
			}
		}

		/// <summary>
		/// Returns the same SerialPort1 instance the handshake uses, so closing or reconfiguring it
		/// through this property affects the update below.
		/// </summary>
		public SerialPort MySerialPort => SerialPort1;

		/// <summary>
		/// Collects the control values into byteData, encrypts them with a checksum and writes each
		/// resulting byte as its own line; the suggested name carries the current timestamp.
		/// </summary>
		private void btnSaveValues_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			saveFileDialog.DefaultExt = "txt";
			saveFileDialog.AddExtension = true;
			saveFileDialog.FileName = "ESC_Parameters_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				try
				{
					// Must run before encryption so that byteData reflects the controls at the
					// moment of saving.
					ValuesToByteData();
					byte[] encryptedData = SecureDataHandler.EncryptWithChecksum(byteData);
					using (StreamWriter streamWriter = new StreamWriter(fileName))
					{
						// Each byte is written as one decimal number per line, so 0x0A and 0xFF
						// become the lines "10" and "255"; both load handlers parse exactly this
						// layout back with byte.Parse.
						foreach (byte b in encryptedData)
						{
							streamWriter.WriteLine(b);
						}
					}
					MessageBox.Show("Values saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error saving values: " + ex.Message, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Reverses btnSaveValues_Click by reading one decimal byte per line, then decrypting and
		/// verifying them. The result goes into byteData only when its length matches exactly,
		/// after which ReadValues pushes it into the controls.
		/// </summary>
		private void btnLoadValues_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			openFileDialog.DefaultExt = "txt";
			openFileDialog.AddExtension = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				try
				{
					List<byte> fileBytes = new List<byte>();
					using (StreamReader streamReader = new StreamReader(fileName))
					{
						while (!streamReader.EndOfStream)
						{
							// A blank line, a value above 255 or any non-numeric text makes
							// byte.Parse throw. The catch below then reports the error, and
							// byteData is not touched.
							fileBytes.Add(byte.Parse(streamReader.ReadLine()));
						}
					}
					var (decryptedData, checksumErrors) = SecureDataHandler.DecryptAndVerify(fileBytes.ToArray());
					// Any checksum mismatch lets the user choose; answering Yes still loads the
					// data that failed verification.
					if (checksumErrors.Count > 0)
					{
						if (MessageBox.Show("Warning: Data has been modified \nDo you want to continue loading?", "Data Integrity Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
						{
							return;
						}
					}
					// A length mismatch skips the copy and falls through to the throw, so byteData
					// is overwritten only with a complete image.
					if (decryptedData.Length == byteData.Length)
					{
						Array.Copy(decryptedData, byteData, byteData.Length);
						ReadValues();
						// Only logs the checked brake-type radio button to the console; no state
						// changes here.
						foreach (Control control in grpBrakeType.Controls)
						{
							if (control is RadioButton radioButton && radioButton.Checked)
							{
								Console.WriteLine(string.Format("Selected RadioButton: Name={0}, TabIndex={1}", radioButton.Name, radioButton.TabIndex));
							}
						}
						return;
					}
					throw new Exception("Invalid file format or corrupted data.");
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error loading values: " + ex.Message, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Rounds an odd current limit to an even one when the control is validated. Decimal
		/// Math.Round rounds halves to even, so 3 gives 1.5→2→4, 5 gives 2.5→2→4 and 7 gives
		/// 3.5→4→8.
		/// </summary>
		private void CurrentLimit_numericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (CurrentLimit_numericUpDown.Value % 2m != 0m)
			{
				CurrentLimit_numericUpDown.Value = Math.Round(CurrentLimit_numericUpDown.Value / 2m) * 2m;
			}
		}

		private void clear_work_times_button_Click(object sender, EventArgs e)
		{
			work_times_numericUpDown.Value = 0m;
		}

		/// <summary>
		/// Follows the same loading path as btnLoadValues_Click, except that only checksum errors
		/// at indices 46 or 47 prompt the user, under a work-times warning. Mismatches at other
		/// indices load without asking.
		/// </summary>
		private void load_full_button_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			openFileDialog.DefaultExt = "txt";
			openFileDialog.AddExtension = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				try
				{
					List<byte> fileBytes = new List<byte>();
					using (StreamReader streamReader = new StreamReader(fileName))
					{
						while (!streamReader.EndOfStream)
						{
							fileBytes.Add(byte.Parse(streamReader.ReadLine()));
						}
					}
					var (decryptedData, checksumErrors) = SecureDataHandler.DecryptAndVerify(fileBytes.ToArray());
					// Because of the && short-circuit, the message box appears only when one of
					// those two indices failed.
					if ((checksumErrors.Contains(46) || checksumErrors.Contains(47)) && MessageBox.Show("Warning: Work Times value has been modified!\nDo you want to continue loading?", "Work Times Modified", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						return;
					}
					if (decryptedData.Length == byteData.Length)
					{
						Array.Copy(decryptedData, byteData, byteData.Length);
						ReadValues();
						foreach (Control control in grpBrakeType.Controls)
						{
							if (control is RadioButton radioButton && radioButton.Checked)
							{
								Console.WriteLine(string.Format("Selected RadioButton: Name={0}, TabIndex={1}", radioButton.Name, radioButton.TabIndex));
							}
						}
						return;
					}
					throw new Exception("Invalid file format or corrupted data.");
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error loading values: " + ex.Message, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Passes the chosen .hex or .bin file to LoadFirmwareFile. On any exception the shared
		/// firmware state is cleared, so a failed load leaves no image from an earlier file ready
		/// to flash.
		/// </summary>
		private void bnOpenLocalFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "*.hex|*.hex|*.bin|*.bin|*.*|*.*";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.FilterIndex = 1;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				if (string.IsNullOrWhiteSpace(fileName))
				{
					return;
				}
				try
				{
					LoadFirmwareFile(fileName);
					txtFile.ForeColor = Color.Black;
					txtFile.Text = "Firmware loaded successfully: " + fileName;
					txtFile.AppendText("\nUpdate Step 2:\nConnect your ESC please");
				}
				catch (Exception ex)
				{
					ResetLoadedFirmware();
					txtFile.ForeColor = Color.Red;
					txtFile.Text = "Firmware load failed.";
					MessageBox.Show("Unable to load the firmware file.\n\n" + ex.Message, "Firmware File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Fills FlashBuf from a file. A .bin extension, in any letter case, is read raw; any other
		/// file must have ':' as its first non-whitespace character and is parsed as Intel HEX.
		/// Every check throws before a field is assigned, so on failure the previous values remain,
		/// and callers clear them with ResetLoadedFirmware.
		/// </summary>
		private void LoadFirmwareFile(string sFile)
		{
			if (string.IsNullOrWhiteSpace(sFile))
			{
				throw new ArgumentException("No firmware file was selected.");
			}
			if (!File.Exists(sFile))
			{
				throw new FileNotFoundException("The selected firmware file does not exist.", sFile);
			}
			byte[] flashBytes;
			if (string.Equals(Path.GetExtension(sFile), ".bin", StringComparison.OrdinalIgnoreCase))
			{
				flashBytes = File.ReadAllBytes(sFile);
			}
			else
			{
				if (!IsIntelHexFile(sFile))
				{
					throw new InvalidDataException("Unsupported firmware format. Select an Intel HEX text file or a binary .bin file.");
				}
				flashBytes = ReadIntelHexFirmware(sFile);
			}
			// Refuses an empty .bin file; an empty HEX image has already been refused inside
			// ReadIntelHexFirmware.
			if (flashBytes.Length == 0)
			{
				throw new InvalidDataException("The firmware file contains no data.");
			}
			// These are the fields bnWrite_Click and WriteFlash read: lFile sets the page count,
			// and iPageByte is set to 64 to match the 65-byte packet in WriteFlash. iWaitChar 1
			// makes RecvCmd read a single reply byte.
			FlashBuf = flashBytes;
			lFile = FlashBuf.Length;
			firmware_file_name = Path.GetFileName(sFile);
			iWaitChar = 1;
			iPageByte = 64;
		}

		/// <summary>
		/// Skips leading whitespace and checks whether the first remaining character is ':'. An
		/// empty or all-whitespace file returns false because Read yields -1, and the true flag
		/// lets a byte order mark override the ASCII encoding.
		/// </summary>
		private bool IsIntelHexFile(string filePath)
		{
			using (StreamReader streamReader = new StreamReader(filePath, Encoding.ASCII, true))
			{
				int character;
				do
				{
					character = streamReader.Read();
				}
				while (character != -1 && char.IsWhiteSpace((char)character));
				return character == ':';
			}
		}

		/// <summary>
		/// Builds one contiguous image from the data records. The first data record's absolute
		/// address becomes offset 0, later records land at address - firstAddress, and gaps are
		/// padded with 0xFF. For example, 16 bytes at 0x0100 and then 16 at 0x0120 give a 48-byte
		/// image whose bytes 16..31 are 0xFF. Blank lines are ignored, and anything after a type 1
		/// record throws.
		/// </summary>
		private byte[] ReadIntelHexFirmware(string filePath)
		{
			List<byte> image = new List<byte>();
			int lineNumber = 0;
			bool endOfFile = false;
			int upperAddress = 0;
			int firstAddress = 0;
			foreach (string line in File.ReadLines(filePath))
			{
				lineNumber++;
				string recordText = line.Trim();
				if (recordText.Length == 0)
				{
					continue;
				}
				if (endOfFile)
				{
					throw new InvalidDataException($"HEX line {lineNumber}: data appears after the end-of-file record.");
				}
				byte[] record = ParseIntelHexRecord(recordText, lineNumber);
				// After ParseIntelHexRecord the layout is: [0] data length, [1] and [2] a
				// big-endian 16-bit address, [3] record type, [4..] data, and the checksum last.
				int dataLength = record[0];
				int recordType = record[3];
				switch (recordType)
				{
				default:
					throw new InvalidDataException($"HEX line {lineNumber}: unsupported record type {recordType}.");
				case 4:
					// Type 4 supplies the upper 16 address bits, so data bytes 0x00,0x01 give
					// upperAddress 0x10000.
					upperAddress = (record[4] << 24) + (record[5] << 16);
					continue;
				// Types 5 and 3 carry start addresses, which the image does not need, so they are
				// skipped.
				case 5:
					continue;
				case 0:
				{
					// Each record lands at its address; the first record's address is the image's
					// first byte, and gaps are filled with 0xFF.
					int address = upperAddress + (record[1] << 8) + record[2];
					if (image.Count == 0)
					{
						firstAddress = address;
					}
					// Grows the list until it covers this record's last byte, filling any gap with
					// 0xFF; an overlapping record then simply overwrites the earlier bytes.
					while (image.Count < address - firstAddress + dataLength)
					{
						image.Add(byte.MaxValue);
					}
					for (int i = 0; i < dataLength; i++)
					{
						image[address - firstAddress + i] = record[4 + i];
					}
					continue;
				}
				case 1:
					endOfFile = true;
					continue;
				case 2:
					// Type 2 gives a segment base that is multiplied by 16, so data 0x10,0x00
					// gives 0x1000 × 16 = 0x10000.
					upperAddress = ((record[4] << 8) + record[5]) * 16;
					continue;
				case 3:
					continue;
				}
			}
			// Reached by a file whose lines are all blank or non-data records.
			if (image.Count == 0)
			{
				throw new InvalidDataException("The Intel HEX file contains no data records.");
			}
			return image.ToArray();
		}

		/// <summary>
		/// Converts one ':'-prefixed line into raw bytes and validates it. It needs at least 10 hex
		/// digits (count, two address bytes, type and checksum) and an even digit count. The
		/// declared count must equal the byte total minus 5, and all bytes must sum to 0 modulo
		/// 256. For example, ":00000001FF" sums to 0x00+0x00+0x00+0x01+0xFF = 0x100, which masks to
		/// 0.
		/// </summary>
		private byte[] ParseIntelHexRecord(string line, int lineNumber)
		{
			if (!line.StartsWith(":", StringComparison.Ordinal))
			{
				throw new InvalidDataException($"HEX line {lineNumber}: the record must start with ':'.");
			}
			int digitCount = line.Length - 1;
			if (digitCount < 10 || digitCount % 2 != 0)
			{
				throw new InvalidDataException($"HEX line {lineNumber}: invalid record length.");
			}
			byte[] record = new byte[digitCount / 2];
			for (int i = 0; i < record.Length; i++)
			{
				string s = line.Substring(1 + i * 2, 2);
				if (!byte.TryParse(s, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out record[i]))
				{
					throw new InvalidDataException($"HEX line {lineNumber}: '{s}' is not hexadecimal data.");
				}
			}
			if (record.Length != record[0] + 5)
			{
				throw new InvalidDataException($"HEX line {lineNumber}: byte count declares {record[0]} data bytes, but the record length does not match.");
			}
			int checksum = 0;
			for (int j = 0; j < record.Length; j++)
			{
				checksum = (checksum + record[j]) & 0xFF;
			}
			if (checksum != 0)
			{
				throw new InvalidDataException($"HEX line {lineNumber}: checksum validation failed.");
			}
			return record;
		}

		/// <summary>
		/// Clears everything a loaded image left behind; with lFile at zero, the lFile / iPageByte
		/// check in bnWrite_Click refuses to flash until a new file loads.
		/// </summary>
		private void ResetLoadedFirmware()
		{
			FlashBuf = null;
			lFile = 0;
			iPage = 0;
			iPageMax = 0;
			iPageByte = 64;
			firmware_file_name = null;
		}

		/// <summary>
		/// Starts a flash by setting iPageMax to the index of the last page. With 64-byte pages,
		/// lFile 130 gives 130/64 = 2 (pages 0..2), while lFile 128 gives 2 − 1 = 1 (pages 0..1)
		/// because the remainder is zero. EncryptFG adds one more page. After sending 'W', it sets
		/// iPage to -1 so that the first '!' reply advances to page 0, resets the counters and
		/// starts the timer that feeds dTime.
		/// </summary>
		private void bnWrite_Click(object sender, EventArgs e)
		{
			Console.WriteLine("点击事件开始");
			
			// 确保 iPageByte 有值
			if (iPageByte == 0)
			{
				iPageByte = 64; // 设置默认页大小
				Console.WriteLine($"设置 iPageByte = {iPageByte}");
			}

			if (!SerialPort1.IsOpen)
			{
				Console.WriteLine("错误：串口未打开");
				MessageBox.Show("Serial comport error ");
				Console.WriteLine("点击事件结束");
				return;
			}
			
			// Integer division also rejects any image shorter than one page: lFile 40 with 64-byte
			// pages gives 0 and reports that no firmware is loaded.
			if (lFile / iPageByte == 0)
			{
				Console.WriteLine("错误：未加载固件文件");
				MessageBox.Show("No firmware is loaded! please load a firmware");
				Console.WriteLine("点击事件结束");
				return;
			}

			Console.WriteLine("开始更新固件流程");
			Console.WriteLine($"当前文件大小: {lFile}, 页大小: {iPageByte}");

			iPageMax = lFile / iPageByte;
			if (lFile % iPageByte == 0)
			{
				iPageMax--;
				Console.WriteLine($"调整页数，新的 iPageMax: {iPageMax}");
			}
			if (EncryptFG)
			{
				iPageMax++;
				Console.WriteLine("加密模式，页数+1");
			}

			Console.WriteLine($"最终页数: {iPageMax}");
			Console.WriteLine("准备发送 'W' 命令到 ESC");
			SerialPort1.Write("W");
			
			iPage = -1;
			iErr = 0;
			iWaitChar = 1;
			dTime = 0.0;
			timerUpdateTime.Enabled = true;
			
			Console.WriteLine("初始化完成：");
			Console.WriteLine($"- iPage: {iPage}");
			Console.WriteLine($"- iErr: {iErr}");
			Console.WriteLine($"- iWaitChar: {iWaitChar}");
			Console.WriteLine($"- timerUpdateTime.Enabled: {timerUpdateTime.Enabled}");
			Console.WriteLine("点击事件结束");
		}

		/// <summary>
		/// Downloads the firmware named in cmbFile, with ".jpg" appended, from the configured
		/// server into temp.ini in the startup folder, deleting any old copy first. Since that name
		/// does not end in .bin, LoadFirmwareFile parses it as Intel HEX. firmware_file_name is
		/// then replaced by the combo text that RecvCmd later sends to the ESC.
		/// </summary>
		private void bnOpenNetFile_Click(object sender, EventArgs e)
		{
			txtFile.ForeColor = Color.Black;
			txtFile.Text = "Loading ......";
			try
			{
				string url = Properties.Settings.Default.FirmwareServerUrl + cmbFile.Text + ".jpg";
				string tempFile = Path.Combine(Application.StartupPath, "temp.ini");
				FileInfo fileInfo = new FileInfo(tempFile);
				if (fileInfo.Exists)
				{
					fileInfo.Delete();
				}
				if (URLDownloadToFile(null, url, tempFile, 0, IntPtr.Zero) != 0)
				{
					ResetLoadedFirmware();
					txtFile.AppendText("\nCan not download the website file!\nCheck your internet connection!");
					return;
				}
				LoadFirmwareFile(tempFile);
				firmware_file_name = cmbFile.Text;
				txtFile.AppendText("\nLoad " + cmbFile.Text + " firmware successfully!");
				// The temporary file is deleted only after a successful load; after an exception
				// it remains until the next download removes it.
				fileInfo.Delete();
			}
			catch (Exception ex)
			{
				ResetLoadedFirmware();
				MessageBox.Show("No firmware file can be load\n" + ex.Message);
			}
		}

		/// <summary>
		/// Fetches the server's list of firmware names into updatefile.ini and fills cmbFile with
		/// one entry per line.
		/// </summary>
		private void cmdFlash_Click(object sender, EventArgs e)
		{
			txtFile.Text = "Flashing ESC firmware list now......";
			string url = Properties.Settings.Default.FirmwareServerUrl + "updatefile.txt";
			string listFile = Application.StartupPath + "/updatefile.ini";
			if (URLDownloadToFile(null, url, listFile, 0, IntPtr.Zero) == 0)
			{
				txtFile.AppendText("\nFlashed the list of ESC firmware sucessfully!");
				LoadFirmwareList(listFile);
			}
			else
			{
				txtFile.AppendText("\nInternet Connection Error!");
			}
		}

		// A managed download in place of urlmon's, with its signature: 0 on success.
		private static int URLDownloadToFile(object pCaller, string szURL, string szFileName, int dwReserved, IntPtr lpfnCB)
		{
			// Any exception, whether from the URL, the network or writing the target file, becomes
			// -1, so callers can tell only success from failure.
			try
			{
				using (System.Net.WebClient webClient = new System.Net.WebClient())
				{
					webClient.DownloadFile(szURL, szFileName);
				}
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Replaces cmbFile's items with the file's lines, blank ones included, and swallows every
		/// error. If opening fails, the list stays untouched; if reading fails partway, the list is
		/// left cleared and partly filled.
		/// </summary>
		private void LoadFirmwareList(string sFile)
		{
			string line;
			try
			{
				using (StreamReader streamReader = new StreamReader(sFile))
				{
					cmbFile.Items.Clear();
					while ((line = streamReader.ReadLine()) != null)
					{
						cmbFile.Items.Add(line);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles one reply from the ESC, using iWaitChar to decide how much to read. A '&gt;' or
		/// 'E&gt;' reply is answered with '&lt;' and moves to state 3, in which any other text
		/// counts as chip info and triggers '$', the file name and three date bytes. '!'
		/// acknowledges a page so the next one is sent, while '@' resends the current page, up to
		/// 50 errors. UI changes go through Invoke, which runs them on the form's thread.
		/// </summary>
		private void RecvCmd()
		{
			try
			{
				if (!SerialPort1.IsOpen)
				{
					Console.WriteLine("错误：串口未打开");
					return;
				}

				int byteCount = SerialPort1.BytesToRead;
				Console.WriteLine($"串口可读取字节数: {byteCount}");
				
				// In state 1 only one byte is read even if more are waiting, and the rest stays
				// buffered for the next call. An empty buffer in another state gives an empty
				// string, which falls to the default case.
				if (iWaitChar == 1)
				{
					byteCount = 1;
					Console.WriteLine("等待单个字符");
				}

				byte[] received = new byte[byteCount];
				SerialPort1.Read(received, 0, byteCount);
				string sCmd = Encoding.ASCII.GetString(received);
				Console.WriteLine("收到命令: " + sCmd + ", 字节数组: " + BitConverter.ToString(received));

				switch (sCmd)
				{
				case ">":
					Console.WriteLine("收到 '>' 命令，发送 '<' 响应");
					SerialPort1.Write("<");
					iWaitChar = 3;
					this.Invoke((EventHandler)delegate
					{
						txtFile.Text = "Connecting to ESC...";
					});
					break;

				// Can match only when iWaitChar is not 1, since a single-byte read never produces
				// two characters.
				case "E>":
					Console.WriteLine("收到 'E>' 命令，发送 '<' 响应");
					SerialPort1.Write("<");
					iWaitChar = 3;
					this.Invoke((EventHandler)delegate
					{
						txtFile.Text = "Connecting to ESC...";
					});
					break;

				case "!":
					Console.WriteLine($"收到 '!' 命令，当前页: {iPage}");
					iWaitChar = 1;
					// iPage starts at -1 after bnWrite_Click, so the first '!' sends page 0; once
					// iPage exceeds iPageMax, WriteFlash sends the end marker instead of a page.
					iPage++;
					Console.WriteLine($"页数增加到: {iPage}，准备写入新页");
					WriteFlash(iPage);
					
					this.Invoke((EventHandler)delegate
					{
						// Shows the percentage of pages sent: with iPageMax 9 (ten pages) and
						// iPage 5 it shows 5×100/10 = 50. After the end marker iPage is 10, giving
						// 100, and the cap holds anything above that.
						byte ub = (byte)(iPage * 100 / (iPageMax + 1));
						if (ub > 100)
						{
							ub = 100;
						}
						Console.WriteLine($"更新进度: {ub}%");
						lblPercent.Text = ub.ToString() + "%";
						ProgressBar1.Value = ub;
						txtFile.Text = "";
						// The shown seconds are dTime / 10, so 153 ticks print 15.3.
						string text = (dTime / 10.0).ToString() + " Seconds!";
						txtFile.AppendText("\n Total Time:  " + text);
						// Success is reported only when the final '!' arrives with no '@' counted
						// since bnWrite_Click reset iErr.
						if (iPage > iPageMax && iErr == 0)
						{
							Console.WriteLine("固件更新完成");
							txtFile.AppendText("\n\n Congratulations! Your ESC is updated sucessfully!\n You can disconnect your ESC now!");
						}
					});
					break;

				case "@":
					Console.WriteLine($"收到 '@' 命令，错误次数: {iErr}");
					iErr++;
					// A '!' never resets iErr, so the limit of 50 counts errors across the whole
					// flash rather than per page.
					if (iErr <= 50)
					{
						Console.WriteLine($"尝试重新写入页 {iPage}");
						WriteFlash(iPage);
						this.Invoke((EventHandler)delegate
						{
							txtFile.AppendText("Update to " + iPage.ToString() + " Pages,Error times:" + iErr.ToString());
						});
					}
					else
					{
						Console.WriteLine("错误次数过多，更新失败");
						this.Invoke((EventHandler)delegate
						{
							txtFile.AppendText("Too many error!Firmware update failed,please exit!");
						});
					}
					break;

				default:
					Console.WriteLine("收到其他命令: " + sCmd);
					// State 3 means '<' has already been sent, so this text goes to ChipInfo as
					// the ESC's answer.
					if (iWaitChar == 3)
					{
						Console.WriteLine("处理版本信息和文件名");
						// GB2312 applies to the later string writes on this port, including the
						// file name below.
						SerialPort1.Encoding = Encoding.GetEncoding("GB2312");
						SerialPort1.Write("$");
						ChipInfo(sCmd);
						Delay(5);

						// Names of 32 or more characters are cut to exactly 32 with no newline,
						// while shorter ones get a trailing '\n' unless they already end with one.
						// A null or empty name throws here and lands in the catch below.
						if (firmware_file_name.Length >= 32)
						{
							firmware_file_name = firmware_file_name.Substring(0, 32);
							Console.WriteLine("文件名过长，已截断");
						}
						else if (firmware_file_name.Substring(firmware_file_name.Length - 1, 1) != "\n")
						{
							firmware_file_name += "\n";
						}

						Console.WriteLine("发送文件名: " + firmware_file_name);
						SerialPort1.Write(firmware_file_name);

						// 发送日期时间信息
						byte[] dateTimeData = new byte[3]
						{
							(byte)(((DateTime.Now.Year - 2024) * 16) + DateTime.Now.Month),
							(byte)(DateTime.Now.Day * 8 + DateTime.Now.Hour / 3),
							(byte)(check_clr.Checked ? 85 : 170)
						};
						// The date bytes pack (year − 2024)×16 + month and then day×8 + hour/3,
						// followed by 85 or 170 depending on check_clr. For example, year offset 1
						// with month 3 gives 19, and day 5 at hour 14 gives 40 + 4 = 44.
						Console.WriteLine("发送日期时间信息: " + BitConverter.ToString(dateTimeData));
						SerialPort1.Write(dateTimeData, 0, 3);
					}
					else
					{
						Console.WriteLine("发送错误响应 'E'");
						// Any unexpected reply outside state 3 is answered with 'E', and bnWrite
						// stays disabled until ChipInfo enables it again.
						SerialPort1.Write("E");
						this.Invoke((EventHandler)delegate
						{
							txtFile.ForeColor = Color.Red;
							txtFile.Text = "";
							txtFile.AppendText("Connect to ESC error! " + sCmd);
							txtFile.AppendText("\nUnplug the ESC then replug the ESC please. ");
							bnWrite.Enabled = false;
							bnWrite.BackColor = Color.LightGray;
						});
					}
					// Both branches return to single-byte reads, so the next '!' or '@' is read
					// one byte at a time.
					iWaitChar = 1;
					break;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("串口错误: " + ex.Message);
				Console.WriteLine("错误堆栈: " + ex.StackTrace);
				
				// 尝试重新打开串口
				try
				{
					// Closing first means Open always starts from a closed port; a failure of
					// either call is only logged.
					if (SerialPort1.IsOpen)
					{
						SerialPort1.Close();
					}
					SerialPort1.Open();
					Console.WriteLine("尝试重新打开串口");
				}
				catch (Exception reopenEx)
				{
					Console.WriteLine("重新打开串口失败: " + reopenEx.Message);
				}
			}
		}

		/// <summary>
		/// Finds the first 'd' in the reply and, unless it is the first character, takes the
		/// character right after it. That character's code minus 101 is shown as the bootloader
		/// minor version: "xdf" yields 'f' (102), so version 1.1. If no character follows the 'd',
		/// Substring throws into RecvCmd's catch; with no 'd', or 'd' in first place, nothing is
		/// shown and bnWrite is unchanged.
		/// </summary>
		private void ChipInfo(string sInfo)
		{
			int index = sInfo.IndexOf("d");
			if (index != -1 && index != 0)
			{
				sInfo = sInfo.Substring(index - 1, 3);
				byte[] bytes = Encoding.ASCII.GetBytes(sInfo.Substring(2, 1));
				string sMsg = "Connected to ESC OK\nThe ESC's bootloader version is 1." + (bytes[0] - 101).ToString();
				this.Invoke((EventHandler)delegate
				{
					ProgressBar1.Value = 0;
					lblPercent.Text = "0%";
					txtFile.ForeColor = Color.Green;
					txtFile.Text += "\n" + sMsg;
				});
				this.Invoke((EventHandler)delegate
				{
					txtFile.ForeColor = Color.Green;
					txtFile.Text += "\nUpdate Step 3:\nPlease press <Update ESC> buttom to update...";
					bnWrite.Enabled = true;
					bnWrite.BackColor = Color.PaleGreen;
				});
			}
		}

		/// <summary>
		/// Busy-waits while pumping messages with DoEvents, so other handlers can run during the
		/// wait; because it measures with DateTime.Now, a clock change alters the wait.
		/// </summary>
		private void Delay(int milliseconds)
		{
			DateTime start = DateTime.Now;
			while (start.AddMilliseconds(milliseconds) > DateTime.Now)
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Sends one page: the page number as high then low byte, a 5 ms pause, and then the data
		/// bytes plus one checksum byte. The checksum is the byte-wrapped sum of both page-number
		/// bytes and every data byte. Pages above iPageMax send only 0xFF 0xFF as the end marker.
		/// </summary>
		private void WriteFlash(int iPage)
		{
			Console.WriteLine($"\n开始写入页 {iPage}");
			
			// -1 is the state before the first '!', so nothing is sent.
			if (iPage < 0)
			{
				Console.WriteLine("页码小于0，退出写入");
				return;
			}

			byte[] packet = new byte[2];
			if (iPage > iPageMax)
			{
				Console.WriteLine($"页码 {iPage} 超过最大页数 {iPageMax}，发送结束标记");
				packet[0] = byte.MaxValue;
				packet[1] = byte.MaxValue;
				SerialPort1.Write(packet, 0, 2);
				return;
			}

			packet[0] = (byte)(iPage / 256);
			packet[1] = (byte)(iPage % 256);
			Console.WriteLine("发送页码: " + BitConverter.ToString(packet));
			SerialPort1.Write(packet, 0, 2);

			byte checksum = (byte)(packet[0] + packet[1]);
			Delay(5);

			// The packet is fixed at 65 bytes, so the layout holds only while iPageByte is 64: 64
			// data bytes plus the checksum at index 64.
			packet = new byte[65];
			int start = iPage * iPageByte;
			Console.WriteLine($"开始位置: {start}, 页大小: {iPageByte}");
			
			int i;
			for (i = 0; i < iPageByte; i++)
			{
				byte dataByte;
				// Bytes past the image end are sent as 0xFF, so page 2 of a 130-byte image sends
				// bytes 128..129 followed by 62 padding bytes.
				if (start + i < FlashBuf.Length)
				{
					dataByte = FlashBuf[start + i];
				}
				else
				{
					dataByte = byte.MaxValue;
				}
				packet[i] = dataByte;
				checksum += dataByte;
			}
			packet[i] = checksum;
			Console.WriteLine($"数据CRC: 0x{checksum:X2}");
			
			Console.WriteLine($"发送数据长度: {packet.Length} bytes");
			try
			{
				SerialPort1.Write(packet, 0, packet.Length);
				Console.WriteLine("数据发送成功");
			}
			catch (Exception ex)
			{
				Console.WriteLine("发送数据时出错: " + ex.Message);
				this.Invoke((EventHandler)delegate
				{
					txtFile.AppendText("\nSerial port error! Firmware update failed: " + ex.Message);
				});
			}
		}

		/// <summary>
		/// Counts timer ticks since bnWrite_Click reset dTime to zero; RecvCmd shows the total.
		/// </summary>
		private void timerUpdateTime_Tick(object sender, EventArgs e)
		{
			dTime += 1.0;
		}

		private void lblHide_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Passes the link to the shell, which opens it in the default browser.
		/// </summary>
		private void lblWebsite_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.rc-vendor.example");
		}

		private void lnkEnglishWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.rc-vendor.example/en");
		}

		/// <summary>
		/// Refreshes the port list through InitPortNames when a device-change message carries
		/// either of the two event codes in the switch. Any exception is shown in a message box,
		/// and the message always continues to the base handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			try
			{
				if (m.Msg == WM_DEVICECHANGE)
				{
					int eventType = m.WParam.ToInt32();
					if (eventType > DBT_CONFIGCHANGECANCELED)
					{
						switch (eventType)
						{
						case 32768:
							InitPortNames();
							break;
						case 32772:
							InitPortNames();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			base.WndProc(ref m);
		}

		private void label9_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disposes the designer's components container before the base form disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

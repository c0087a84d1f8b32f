/*
 * Main window of a serial-port programming tool for a radio. It holds the radio's settings as one
 * 2048-byte image, bin_config. That image is filled from the radio by ReadTRXcfg or from a file by
 * LoadCfg, and CFGtoGUI then copies it into the channel grid and the settings tree. GUItoCFG
 * writes the GUI back into the image before a file save or a radio write. Radio transfers run
 * synchronously on the UI thread in a fixed order: program command, handshake, model query, echo,
 * address-stamped block transfers, then exit, with the port closed at the end.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Threading;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Teltera
{
	public partial class MainForm: System.Windows.Forms.Form
	{

		/// <summary>
		/// Reopens mPort from scratch: it closes the port if it is open, opens it, and drops stale
		/// bytes in both directions. Any error is reported in a message box and turns into false,
		/// so callers get no exception.
		/// </summary>
		private bool InitPort()
		{
            try
            {
                if (mPort.IsOpen) mPort.Close();
                mPort.Open();
                mPort.DiscardInBuffer();
                mPort.DiscardOutBuffer();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return false;
            }
            return true;
		}

		/// <summary>
		/// The null check lets this run even when no port object exists, and closing only an open
		/// port avoids an exception.
		/// </summary>
		private void ClosePort()
		{
            if (mPort != null && mPort.IsOpen) mPort.Close();
		}
        private void DiscardInBuffer()
        {
            if (mPort.IsOpen) mPort.DiscardInBuffer();
        }

		/// <summary>
		/// Only copies the chosen name into mPort. SerialPort refuses a new name while the port is
		/// open, so callers close the port first. A failure is shown to the user, and the previous
		/// name stays in place.
		/// </summary>
		private void SetupPort()
		{
            try
            {
                mPort.PortName = toolStripDropDownButtonPort.Text;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Builds a new array of length mybytes1.Length + mybytes2.Length, with the first array's
        /// bytes followed by the second's. Neither input is changed.
        /// </summary>
        private byte[] Concat(byte[] mybytes1, byte[] mybytes2)
        {
            byte[] mybytesC = new byte[mybytes1.Length + mybytes2.Length];
            int i = 0;
            foreach (byte mybyte in mybytes1) mybytesC[i++] = mybyte;
            foreach (byte mybyte in mybytes2) mybytesC[i++] = mybyte;
            return mybytesC;
        }

		/// <summary>
		/// Encodes the string with the system default code page and forces it to exactly bts_len
		/// bytes, cutting off any excess or padding with zeros. For example, "abc" with length 5
		/// gives 61 62 63 00 00.
		/// </summary>
		private byte[] GetBytesNT(string mystring, int bts_len)
		{
			byte[] returnBytes = new byte[bts_len];
			byte[] ab_mystring = Encoding.Default.GetBytes(mystring);
			
			for(int i=0; i<bts_len; i++)
			{
				if(i < ab_mystring.Length) returnBytes[i] = ab_mystring[i];
				else returnBytes[i] = 0; 
			}

			return returnBytes;
		}

        public string ToHex(byte[] bincmd)
        {
            return ToHex(bincmd, false);
        }

        /// <summary>
        /// Renders each byte as two uppercase hex digits. With sprt set, a space follows every
        /// byte, including the last: {0x06, 0xA0} gives "06 A0 ". A null array gives an empty
        /// string. Callers test replies with StartsWith on this text.
        /// </summary>
        public string ToHex(byte[] bincmd, bool sprt)
		{

			string hexcmd = "";

			if(bincmd == null) return hexcmd;

			for(int i=0; i<bincmd.Length; i++) {
				hexcmd += bincmd[i].ToString("X2");
                if (sprt) hexcmd += " ";
            }

			return hexcmd;

		}

		/// <summary>
		/// Produces a hex dump of 16 bytes per line. Each line starts with its offset as four hex
		/// digits, then the bytes, then four spaces and their printable characters.
		/// </summary>
		private string ToHexWnd(byte[] bincmd)
		{

			string hexcmd = "";

			if(bincmd == null) return hexcmd;

			// The row runs while its start offset i*16 is inside the array. 20 bytes give rows
			// "0000" and "0010", and the second row shows 4 bytes plus 12 blank three-space slots
			// so its text column lines up.
			for(int i=0; i*16<bincmd.Length; i++) {
				hexcmd += (i*16).ToString("X4") + ":  ";
				string Char16 = "    ";
				for(int j=0; j<16; j++)	{
					if(i*16+j<bincmd.Length) {
						hexcmd += bincmd[i*16+j].ToString("X2") + " ";
						Char16 += ToASCII(bincmd[i*16+j]);
					}
					else {
						hexcmd += "   ";
					}
				}
				
				hexcmd += Char16 + "\r\n";
			}
			
			// Removes the line break after the last row so the dump does not end with an empty
			// line.
			if(hexcmd.Length >= 2 && hexcmd.Substring(hexcmd.Length-2,2) == "\r\n")
				hexcmd = hexcmd.Substring(0, hexcmd.Length-2);

			return hexcmd;
		}

		/// <summary>
		/// Casts the byte straight to a char, so values 0–255 map to the same Unicode code points.
		/// Control characters, such as 0–31 and 127–159, print as a dot so the dump stays on one
		/// line.
		/// </summary>
		private string ToASCII(byte mybyte)
		{
			string asciiChar = "";
			if( char.IsControl((char)mybyte)) asciiChar = ".";
			else asciiChar += (char)mybyte;
			return asciiChar;
		}

        public Queue cmd_que = new Queue();
        public bool isConnected = false;
        public TxFrames tx_Frames = new TxFrames();
        public Queue rx_bytes = new Queue();

        /// <summary>
        /// A 2048-byte (0x800) image shared by the file, radio and GUI paths. Channel records start
        /// at 0x10, and general settings sit around 0x760–0x777.
        /// </summary>
        public byte[] bin_config = new byte[0x800];

        public decimal current_frqstep = 6.25M;
        public bool[] channelScanEnable = new bool[100];
        public int copied_channel = -1;

        /// <summary>
        /// These are the two raw key-function codes that CFGtoGUI recognises at offset 0x760: 0xFF
        /// maps to list entry 0 and 0x0A to entry 1.
        /// </summary>
        public byte[] Key_FunctionIDs = new byte[]
        {
            255, 10
        };

        private void SetConnected(bool isconn)
        {

            isConnected = isconn;
        }

        public MainForm()
		{
            InitializeComponent();
		}
		
		private void MainForm_Load(object sender, EventArgs e)
		{
			
			
			tscb_TRXtype.Text = tscb_TRXtype.Items[0].ToString();
			tscb_TRXtype.Enabled = false;
			
			// Builds 69 LPD entries starting at 433075.00 in steps of 25, so the last is 433075 +
			// 25*68 = 434775.00. Replacing commas keeps a dot as the decimal separator under any
			// culture.
			for(int i=0;i<69;i++) repositoryItemComboBox_Frq.Items.Add(string.Format("LPD{0} {1}", (i+1).ToString("00"), 433075.00M+25.00M*i).Replace(',','.'));
			// Adds 8 PMR entries from 446006.25 in steps of 12.5, ending at 446093.75.
			for(int i=0;i<8;i++) repositoryItemComboBox_Frq.Items.Add(string.Format("PMR-{0}к. {1}", (i+1), 446006.25M+12.50M * i).Replace(',','.'));
			
			DataRow dr;
			// Creates one grid row and one priority-list entry for each of the 77 channels.
			// CFGtoGUI reads the same number of channel records.
			for(int i=0;i<77;i++) {
				dr = dt_Channels.NewRow();
				dr["Number"] = i+1;
				
				dt_Channels.Rows.Add(dr);
				
				repositoryItemComboBox_ChannelPior.Items.Add(string.Format("Канал {0}",i+1));
			}
			// Yields 40 entries, 15 to 600 seconds. CFGtoGUI indexes this list with the stored
			// byte minus one.
			for(int i=15; i<=600; i+=15)
				repositoryItemComboBox_TXtout.Items.Add(i + " c");
			
			SetTreeSource();
			treeList1.ShowButtonMode = ShowButtonModeEnum.Default;
	
			
			string [] ports = SerialPort.GetPortNames();
			
			// With no ports, the dropdown holds only a hint item, and the read and write buttons
			// are disabled.
			if(ports.Length == 0) {
				toolStripStatusLabelPort.Text="Нет портов";
				toolStripDropDownButtonPort.Text=" ";
				toolStripDropDownButtonPort.DropDownItems.Add("Установите драйвер USB-COM");
				toolStripDropDownButtonPort.ToolTipText = "Установите драйвер USB-COM";
				tsbt_WriteTRX.Enabled = false;
				tsbt_ReadTRX.Enabled = false;
			}
			else {
                // Sorts ports by name with their numbers zero-padded, so COM10 comes after COM9
                // and names such as /dev/ttyS0 and /dev/ttyUSB0 sort as well.
                SortedList mySortedList = new SortedList();
				foreach(string port in ports)
					mySortedList.Add(System.Text.RegularExpressions.Regex.Replace(port, @"\d+", m => m.Value.PadLeft(10, '0')), port);
				
				// Writes the sorted names back into ports, so ports[0] becomes the first name in
				// padded-number order, not the system order.
				int i=0;
                foreach (DictionaryEntry de in mySortedList)
                {
                    ports[i] = (string)de.Value;
                    toolStripDropDownButtonPort.DropDownItems.Add(ports[i++]);
                }
				// The first sorted port is selected and opened at startup. A failure to open only
				// shows an error.
				toolStripDropDownButtonPort.Text=ports[0];
				
				SetupPort();
				InitPort();
				
			}
            
		}
		
		/// <summary>
		/// Each row is name, value, ID and parent ID, and a parent of 0 makes a top-level group.
		/// The IDs are the keys that treeList1_CustomNodeCellEdit switches on and that CFGtoGUI
		/// looks up with Rows.Find.
		/// </summary>
		private void SetTreeSource()
		{
			dt_Tree.Rows.Add("Общие установки", "", 10, 0);
			dt_Tree.Rows.Add("Звуковой сигнал", "", 11, 10);
			dt_Tree.Rows.Add("Режим сохранения энергии", "", 13, 10);
			dt_Tree.Rows.Add("Назначение функциональной клавиши", "", 14, 10);
			dt_Tree.Rows.Add("Уровень шумоподавителя", "", 15, 10);
			dt_Tree.Rows.Add("Максимальное время передачи, с", "", 16, 10);
			dt_Tree.Rows.Add("Разрешение клонирования", "", 17, 10);
			
			dt_Tree.Rows.Add("Сканирование", "", 20, 0);
			dt_Tree.Rows.Add("Режим сканирования", "", 21, 20);
			dt_Tree.Rows.Add("Приоритетный канал", "", 22, 20);
			dt_Tree.Rows.Add("Обратный канал", "", 23, 20);
			dt_Tree.Rows.Add("Время удержания канала, с", "", 24, 20);
			dt_Tree.Rows.Add("Таймаут возобновления сканирования после передачи, с", "", 25, 20);
			
			dt_Tree.Rows.Add("Режим голосового управления", "", 40, 0);
			dt_Tree.Rows.Add("Разрешение голосового управления", "", 41, 40);
			dt_Tree.Rows.Add("Уровень  сигнала", "", 42, 40);
			dt_Tree.Rows.Add("Задержка срабатывания", "", 43, 40);
			dt_Tree.Rows.Add("Прерывание операции", "", 44, 40);
			dt_Tree.Rows.Add("Обработка тона", "", 45, 40);
			dt_Tree.Rows.Add("Подавление приёма", "", 46, 40);
		}
		
		/// <summary>
		/// Chooses an editor for the Value cell by the node's ID. Nodes whose ID matches no case
		/// keep the column's default editor.
		/// </summary>
		private void treeList1_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if(e.Column.FieldName == "Value") {

				
				int nodevalue = (int)e.Node.GetValue("ID");

				if(nodevalue > 0) {
					switch(nodevalue) {
						case 10: //Общие установки
						case 20: //Сканирование
						case 30:
						case 40: //Режим голосового управления
						case 50:
							// Group header rows get a read-only editor, so only their child
							// settings can be edited.
							e.RepositoryItem = repositoryItemTextEdit_RO;
							break;
						case 11: //Звуковой сигнал
							e.RepositoryItem = repositoryItemComboBox_Beep;
							break;
						case 13: //Режим сохранения энергии
							e.RepositoryItem = repositoryItemComboBox_PowerSave;
							break;
						case 14: //Назначение функциональной клавиши
							e.RepositoryItem = repositoryItemComboBox_KeyFunction;
							break;
						case 15: //Уровень шумоподавителя
							e.RepositoryItem = repositoryItemComboBox_SQL;
							break;
						case 16: //Максимальное время передачи, с
							e.RepositoryItem = repositoryItemComboBox_TXtout;
							break;
						case 17: //Разрешение клонирования
							e.RepositoryItem = repositoryItemComboBox_Clone;
							break;
						case 21: //Режим сканирования
							e.RepositoryItem = repositoryItemComboBox_ScanPriority;
							break;
						case 22: //Канал приоритета
							e.RepositoryItem = repositoryItemComboBox_ChannelPior;
							break;
						case 23: //Обратный канал
							e.RepositoryItem = repositoryItemComboBox_RevertChannel;
							break;
						case 24: //Время удержания канала, с
							e.RepositoryItem = repositoryItemTextEdit_Time_Sec;
							break;
						case 25: //Таймаут возобновления сканирования после передачи, с
							e.RepositoryItem = repositoryItemTextEdit_Time_Sec;
							break;
						case 41: //Разрешение голосового управления
							e.RepositoryItem = repositoryItemComboBox_VOX_control;
							break;
						case 42: //Уровень сигнала
							e.RepositoryItem = repositoryItemComboBox_VOX_level;
							break;
						case 43: //Задержка срабатывания
							e.RepositoryItem = repositoryItemComboBox_VOX_delay;
							break;
						case 44: //Прерывание операции
							e.RepositoryItem = repositoryItemComboBox_OffOn;
							break;
						case 45: //Обработка тона
							e.RepositoryItem = repositoryItemComboBox_OffOn;
							break;
						case 46: //Подавление приёма
							e.RepositoryItem = repositoryItemComboBox_OffOn;
							break;
						default:
							break;
					}

				}
			}
		}

		private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
		{
			// State image 1 marks an expanded node and 0 a collapsed one, so the icon is redrawn
			// as the node opens and closes.
			e.NodeImageIndex = e.Node.Expanded ? 1 : 0;
		}

		private void tsbt_Save_Click(object sender, EventArgs e)
		{
			SaveCfg();
		}
		private void tsbt_Open_Click(object sender, EventArgs e)
		{
			LoadCfg();
		}
		
		/// <summary>
		/// Writes the whole 2048-byte image to the chosen file, replacing any existing file.
		/// </summary>
		private void SaveCfg()
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The GUI is copied into the image before the file is created, so if GUItoCFG
				// fails the target file is left untouched.
				if(!GUItoCFG()) return;
				using(BinaryWriter bwf = new BinaryWriter(File.Open(saveFileDialog1.FileName, FileMode.Create)))
				{
					bwf.Write(bin_config);
					bwf.Close();
				}
			}
		}
		
		private void LoadCfg()
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				using(BinaryReader brf = new BinaryReader(File.Open(openFileDialog1.FileName, FileMode.Open)))
				{
					// Reads up to 2048 bytes into the image. A shorter file leaves the remaining
					// bytes of bin_config as they were, and CFGtoGUI then shows that mixed
					// content.
					brf.Read(bin_config, 0, bin_config.Length);
					brf.Close();
				}
				CFGtoGUI();
				
			}
		}

		/// <summary>
		/// Switches to the clicked port. The "install driver" hint item is ignored, since it names
		/// no port.
		/// </summary>
		private void toolStripDropDownButtonPort_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if(e.ClickedItem.Text.StartsWith("Установите драйвер USB-COM")) return;

			toolStripDropDownButtonPort.Text = e.ClickedItem.Text;
			// The port is closed before SetupPort because SerialPort rejects a name change while
			// it is open.
			ClosePort();
			SetupPort();
			if(!InitPort()) return;
			
			// Sends one echo probe with a 200 ms timeout and reads one byte. A matching reply, a
			// different reply and a timeout all end the same way, and the port is left open.
			try {
				mPort.ReadTimeout=200;
				byte[] ba_cmd = tx_Frames.cmd_ECHO;
				mPort.Write(ba_cmd, 0, ba_cmd.Length);
				byte[] recvbuf = new byte[0x1];
				mPort.Read(recvbuf, 0, 0x1);
				if(ToHex(recvbuf).StartsWith("06")) {
					return;
				}

			} catch(Exception) {
			}
		}

		private void ShowError(string error)
		{
			MessageBox.Show(error, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		private void ShowInfo(string info)
		{
			MessageBox.Show("[i] " + info, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		private void mPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
		}

		private void toolStripStatusLabelPort_Click(object sender, EventArgs e)
		{
			
		}

		private void tsbt_ReadTRX_Click(object sender, EventArgs e)
		{
			// Moves focus to the grid and repaints, so the form is drawn before the blocking
			// transfer ties up the UI thread.
			gridControl1.Focus();
			this.Refresh();


			if(ReadTRXcfg()) {
				CFGtoGUI();
				ShowInfo("Конфигурация прочитана");
			}
			else {
				ShowError("Ошибка чтения");
			}

		}

		private void tsbt_WriteTRX_Click(object sender, EventArgs e)
		{
			gridControl1.Focus();
			this.Refresh();

			// Validation of the GUI must pass before anything is sent to the radio.
			if(!GUItoCFG()) return;
			
			if(WriteTRXcfg()) {
				ShowInfo("Конфигурация записана");
				
			}
			else {
				ShowError("Ошибка записи");
			}
			
		}
		
		/// <summary>
		/// Reads the radio's 2048 bytes into bin_config in 32 blocks of 64 bytes. Protocol
		/// mismatches throw and are shown with their full text, while missing replies just return
		/// false. Either way, the finally block resets the progress bar, closes the port and
		/// restores the cursor.
		/// </summary>
		private bool ReadTRXcfg()
        {
            bool success = false;

            // The result is not checked here. If the port cannot be opened, the first Write
            // throws, and the catch below reports it.
            InitPort();

            try
            {
				Cursor.Current = Cursors.WaitCursor;
				toolStripProgressBar1.Enabled = true;
				toolStripProgressBar1.Maximum = 0x800;
                byte[] ba_cmd;
                byte[] recvbuf;
                mPort.ReadTimeout = 1000;
                ba_cmd = tx_Frames.cmd_PROGRAM;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);

                recvbuf = new byte[0x1];
                // Polls for a reply to the program command up to 8 times, 50 ms apart, keeping the
                // last byte read. The buffer starts zeroed, so its text reads "00" until a byte
                // arrives, and on the ninth pass the loop returns false before testing again.
                for (int ci = 8; ; ci--)
                {
                    if (mPort.BytesToRead > 0) mPort.Read(recvbuf, 0, 0x1);
                    if (ci == 0) { return false; }
                    Thread.Sleep(50);
                    if (ToHex(recvbuf).StartsWith("06")) { break; }
                }

                ba_cmd = tx_Frames.cmd_MODEL;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);
                Thread.Sleep(100);
                // After a fixed 100 ms wait, the 8-byte model reply must already be buffered. Its
                // contents are read to clear them but are not checked.
                if(mPort.BytesToRead < 0x8) return false;
                recvbuf = new byte[0x8];
                mPort.Read(recvbuf, 0, 0x8);

                ba_cmd = tx_Frames.cmd_ECHO;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);

                recvbuf = new byte[0x1];
                // Waits up to about one second (99 passes of 10 ms) for a single reply byte, which
                // must be 0x06 to go on.
                for (int ci = 99; mPort.BytesToRead < 0x1; ci--) { if (ci == 0) { return false; } Thread.Sleep(10); }
                mPort.Read(recvbuf, 0, 0x1);
                if (!ToHex(recvbuf).StartsWith("06")) throw new Exception("cmd_ECHO"+ToHex(ba_cmd));

                // Steps through addresses 0x000 to 0x7C0 in 64-byte blocks, so there are 32
                // requests.
                for (int i = 0; i < 0x800; i+= 0x40)
                {
                    ba_cmd = tx_Frames.cmd_Read;

                    // Puts the block address big-endian into bytes 1 and 2 of the command. For
                    // example, i = 0x740 gives 0x07 and 0x40.
                    ba_cmd[1] = (byte)(i >> 8);
                    ba_cmd[2] = (byte)(i & 0xFF);

                    mPort.Write(ba_cmd, 0, ba_cmd.Length);
					
                    // Each reply is 0x44 (68) bytes: a 4-byte header whose first byte must be
                    // 0x57, followed by the 64 data bytes.
                    recvbuf = new byte[0x44];

					for (int ci2 = 99; mPort.BytesToRead < 0x44; ci2--)
					{
						if (ci2 == 0) { return false; }
						Thread.Sleep(10);
					}
					
                    mPort.Read(recvbuf, 0, 0x44);

                    if (!ToHex(recvbuf).StartsWith("57")) throw new Exception("cmd_Read"+ToHex(ba_cmd));

                    // Copies the data after the 4-byte header into the image at the block's own
                    // address.
                    for(int ii=0;ii<64;ii++) bin_config[i+ii] = recvbuf[ii+4];
					
                    ba_cmd = tx_Frames.cmd_ECHO;
                    mPort.Write(ba_cmd, 0, ba_cmd.Length);
        
                    recvbuf = new byte[1];
                    for (int ci = 99; mPort.BytesToRead < 0x1; ci--) { if (ci == 0) { return false; } Thread.Sleep(10); }
                    mPort.Read(recvbuf, 0, 0x1);
                    if (!ToHex(recvbuf).StartsWith("06")) throw new Exception("cmd_ECHO"+ToHex(ba_cmd));
					
					// Progress reaches only 0x7C0 of the 0x800 maximum before the finally block
					// resets it to 0.
					toolStripProgressBar1.Value = i;
                }

                // The exit command is sent only when every block succeeded. Early returns and
                // exceptions skip it.
                ba_cmd = tx_Frames.cmd_EXIT;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);
                success = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                success = false;
            }
            finally
            {
            	toolStripProgressBar1.Value = 0;
            	toolStripProgressBar1.Enabled = false;
                ClosePort();
                Cursor.Current = Cursors.Default;
            }
            return success;
        }

		/// <summary>
		/// Sends bin_config to the radio in 128 chunks of 16 bytes, after the same program, model
		/// and echo handshake as ReadTRXcfg. Each chunk must be answered with one byte 0x06. The
		/// finally block always closes the port and resets the progress bar.
		/// </summary>
		private bool WriteTRXcfg()
        {
            bool success = false;

            InitPort();
            
            try
            {
				Cursor.Current = Cursors.WaitCursor;
				toolStripProgressBar1.Enabled = true;
				toolStripProgressBar1.Maximum = 0x800;

                byte[] ba_cmd;
                byte[] recvbuf;
                mPort.ReadTimeout = 1000;
                
            	ba_cmd = tx_Frames.cmd_PROGRAM;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);

                recvbuf = new byte[0x1];
                for (int ci = 8; ; ci--)
                {
                    if (mPort.BytesToRead > 0) mPort.Read(recvbuf, 0, 0x1);
                    if (ci == 0) { return false; }
                    Thread.Sleep(50);
                    if (ToHex(recvbuf).StartsWith("06")) { break; }
                }

                ba_cmd = tx_Frames.cmd_MODEL;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);
                Thread.Sleep(100);
                if(mPort.BytesToRead < 0x8) return false;
                recvbuf = new byte[0x8];
                mPort.Read(recvbuf, 0, 0x8);

                ba_cmd = tx_Frames.cmd_ECHO;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);

                recvbuf = new byte[0x1];
                for (int ci = 99; mPort.BytesToRead < 0x1; ci--) { if (ci == 0) { return false; } Thread.Sleep(10); }
                mPort.Read(recvbuf, 0, 0x1);
                if (!ToHex(recvbuf).StartsWith("06")) throw new Exception("cmd_ECHO"+ToHex(ba_cmd));

                byte[] mydata = new byte[0x10];
                // Covers addresses 0x000 to 0x7F0 in steps of 16. Each pass first copies the 16
                // image bytes at that address into mydata.
                for (int i = 0; i < 0x800; i+= 0x10)
                {
                    for(int ii=0;ii<0x10;ii++) mydata[ii] = bin_config[i+ii];
					
                    // Concat builds a fresh frame each time, so the address patch below changes
                    // only this frame. The reused mydata buffer is copied in before the next pass
                    // overwrites it.
                    ba_cmd = Concat(tx_Frames.cmd_Write, mydata);

                    // The chunk address goes big-endian into bytes 1 and 2, so i = 0x120 gives
                    // 0x01 and 0x20.
                    ba_cmd[1] = (byte)(i >> 8);
                    ba_cmd[2] = (byte)(i & 0xFF);

                    mPort.Write(ba_cmd, 0, ba_cmd.Length);

                    recvbuf = new byte[0x1];

                    // Allows about one second (99 × 10 ms) for the acknowledgement byte before
                    // giving up with false.
                    for (int ci = 99; mPort.BytesToRead < 0x1; ci--)
                    {
                        if (ci == 0) { return false; }
                        Thread.Sleep(10);
                    }
                    mPort.Read(recvbuf, 0, 0x1);
                    if (!ToHex(recvbuf).StartsWith("06")) throw new Exception("cmd_ECHO" + ToHex(ba_cmd));
					
					toolStripProgressBar1.Value = i;

                }

                ba_cmd = tx_Frames.cmd_EXIT;
                mPort.Write(ba_cmd, 0, ba_cmd.Length);
                success = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                success = false;
            }
            finally
            {
            	toolStripProgressBar1.Value = 0;
            	toolStripProgressBar1.Enabled = false;
                ClosePort();
                Cursor.Current = Cursors.Default;
            }
            return success;
        }
		
		
		/// <summary>
		/// Copies the image into the GUI. Each channel record and each setting byte is read at a
		/// fixed offset, and any out-of-range value is forced to a fallback index so the combo-box
		/// lookups never go past their lists.
		/// </summary>
		private void CFGtoGUI()		{

			//Каналы
			GetChannelScan();
			byte[] ChCFG = new byte[0x10];
			for (int j = 0; j < 77; j++)
			{
				// Channel j's record is the 16 bytes starting at 0x10 + j*0x10. Channel 0 starts
				// at 0x10 and channel 76 at 0x4D0.
				for(int i=0;i<0x10;i++) ChCFG[i] = bin_config[0x10 + j * 0x10 + i];
				SetChannelGUI(j, ChCFG);
			}

			// Общие установки

			// Звуковой сигнал
			byte beepright = bin_config[0x766];
			// This clamp pattern recurs below: a byte above the last valid index becomes 0. For
			// example, a beep byte of 0x05 is shown as entry 0.
			if (beepright > 1) beepright = 0;
			dt_Tree.Rows.Find(11)["Value"] = repositoryItemComboBox_Beep.Items[beepright];

			// Режим сохранения энергии
			byte powersave = bin_config[0x765];
			if (powersave > 1)
            {
               powersave = 0;
            }

			dt_Tree.Rows.Find(13)["Value"] = repositoryItemComboBox_PowerSave.Items[powersave];
			


			// Назначение функциональной клавиши
            switch (bin_config[0x760]) //repositoryItemComboBox_KeyFunction
            {
                // Only 0x0A selects entry 1. 0xFF and any other value show entry 0.
                case 0xFF: dt_Tree.Rows.Find(14)["Value"] = repositoryItemComboBox_KeyFunction.Items[0]; break;
                case 0x0A: dt_Tree.Rows.Find(14)["Value"] = repositoryItemComboBox_KeyFunction.Items[1]; break;
                default: dt_Tree.Rows.Find(14)["Value"] = repositoryItemComboBox_KeyFunction.Items[0]; break;
            }
			
			
			// Уровень шумоподавителя
			byte sqlvl = bin_config[0x764];
			if(sqlvl > 10) sqlvl = 0;
			dt_Tree.Rows.Find(15)["Value"] = repositoryItemComboBox_SQL.Items[sqlvl];

			// Максимальное время передачи, с
			byte TXCtimeoutdur = (byte)(bin_config[0x763] - 1); //repositoryItemComboBox_TXtout
			// The check for less than zero can never be true for a byte; only the bound of the
			// list has any effect.
			if(TXCtimeoutdur < 0x0 || TXCtimeoutdur >= repositoryItemComboBox_TXtout.Items.Count) TXCtimeoutdur = 0;
			// A stored 1 maps to index 0, which is "15 c", and 40 maps to "600 c". A stored 0
			// wraps to 255 in the byte cast and falls back to index 0.
			dt_Tree.Rows.Find(16)["Value"] = repositoryItemComboBox_TXtout.Items[TXCtimeoutdur];

            switch (bin_config[0x76E])
            {
                // Clone permission shows entry 1 only for 0x01. Every other value, 0x00 included,
                // shows entry 0.
                case 0x00: dt_Tree.Rows.Find(17)["Value"] = repositoryItemComboBox_Clone.Items[0]; break;
                case 0x01: dt_Tree.Rows.Find(17)["Value"] = repositoryItemComboBox_Clone.Items[1]; break;
                default: dt_Tree.Rows.Find(17)["Value"] = repositoryItemComboBox_Clone.Items[0]; break;
            }
			
			

			// Сканирование
			byte scanmode = bin_config[0x770];
			if (scanmode > 1)
            {
               scanmode = 0;
            }
			dt_Tree.Rows.Find(21)["Value"] = repositoryItemComboBox_ScanPriority.Items[scanmode];

			// Приоритетный канал
			byte priotx = bin_config[0x771];
			// Indices past the end of the list fall back to channel 1.
			if (priotx >= repositoryItemComboBox_ChannelPior.Items.Count) priotx = 0;
			dt_Tree.Rows.Find(22)["Value"] = repositoryItemComboBox_ChannelPior.Items[priotx];
			
            byte rxback = bin_config[0x774];
			if (rxback > 1)
            {
               rxback = 0;
            }

			dt_Tree.Rows.Find(23)["Value"] = repositoryItemComboBox_RevertChannel.Items[rxback];
			
			// The hold time and resume timeout are placed in the tree as raw bytes, with no range
			// check.
			dt_Tree.Rows.Find(24)["Value"] = bin_config[0x775];
			dt_Tree.Rows.Find(25)["Value"] = bin_config[0x777]; //Таймаут возобновления сканирования после передачи

			// Режим голосового управления
            switch (bin_config[0x769])
            {
                // Voice control is enabled in the GUI only for 0x01. Every other value shows entry
                // 0.
                case 0x00: dt_Tree.Rows.Find(41)["Value"] = repositoryItemComboBox_VOX_control.Items[0]; break;
                case 0x01: dt_Tree.Rows.Find(41)["Value"] = repositoryItemComboBox_VOX_control.Items[1]; break;
                default: dt_Tree.Rows.Find(41)["Value"] = repositoryItemComboBox_VOX_control.Items[0]; break;
            }
			

			// Уровень  сигнала
			byte voxlevel = bin_config[0x76A];
			// The VOX level accepts indices 0–9, and the delay below accepts 0–5. Anything larger
			// shows entry 0.
			if(voxlevel > 9) voxlevel = 0;
			dt_Tree.Rows.Find(42)["Value"] = repositoryItemComboBox_VOX_level.Items[voxlevel];
			
			// Задержка срабатывания
			byte voxdelay = bin_config[0x76B];
			if(voxdelay > 5) voxdelay = 0;
			dt_Tree.Rows.Find(43)["Value"] = repositoryItemComboBox_VOX_delay.Items[voxdelay];

			// Прерывание операции
			byte voxrx = bin_config[0x767];
			if(voxrx > 1) voxrx = 0;
			dt_Tree.Rows.Find(44)["Value"] = repositoryItemComboBox_OffOn.Items[voxrx];

			// Обработка тона
			byte voxtone = bin_config[0x768];
			if (voxtone > 1)
            {
               voxtone = 0;
            }
			dt_Tree.Rows.Find(45)["Value"] = repositoryItemComboBox_OffOn.Items[voxtone];

			// Подавление приёма
			byte voxsql = bin_config[0x76C];
			if (voxsql > 1)
            {
               voxsql = 0;
            }
			dt_Tree.Rows.Find(46)["Value"] = repositoryItemComboBox_OffOn.Items[voxsql];
			
		}

	}
}

/*
 * Converts between the radio's binary configuration image in bin_config and the form's editing
 * tables, and handles the form's menu, toolbar and validation events. GUItoCFG walks 77 rows of
 * dt_Channels and writes a 16-byte record per channel from offset 0x10, then the scan bitmap at
 * 0x790 and single-byte settings between 0x760 and 0x777 taken from dt_Tree. SetChannelGUI and
 * GetChannelScan do the reverse for one record and for the bitmap. channelScanEnable is the state
 * shared between grid and bitmap: GUItoCFG fills it from the grid, SetChannelScan packs it,
 * GetChannelScan unpacks it and SetChannelGUI shows it. The frequency validators keep entries in
 * range, on the step grid and with two decimals, which is the shape GUItoCFG slices into digits.
 */
namespace Teltera {
    using System;
    using System.Windows.Forms;

    using System.Diagnostics;

    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors;

    using System.Globalization;


    public partial class MainForm : Form {

        /// <summary>
        /// Returns true when every row and setting was written. Any exception, such as too few
        /// frequency digits, a missing tree row or a non-numeric volume that byte.Parse rejects,
        /// shows the error box and returns false, but bytes written before the failure stay in
        /// bin_config.
        /// </summary>
        bool GUItoCFG() {

            try {

                string rx, tx, coder;
                int channel;

                int item_index = 0;

                int m;

                // Channel rows 0 to 76 each own a 16-byte record at 0x10 + channel * 16. Channel
                // 2, for example, starts at 0x30.
                for (channel = 0; channel < 77; channel++) {

                    // Removing the dot turns "446006.25" into "44600625". Fewer than eight digits
                    // makes Substring throw, which lands in the catch below.
                    rx = dt_Channels.Rows[channel]["RX_frq"].ToString().Replace(".", "");
                    tx = dt_Channels.Rows[channel]["TX_frq"].ToString().Replace(".", "");

                    //Частоты
                    if (rx == string.Empty || tx == string.Empty) {

                        // An empty RX or TX field marks the whole frequency pair as 0xFF.
                        // SetChannelGUI reads that as an unused channel.
                        for (m = 0; m < 8; m++)
                            bin_config[0x10 + channel * 16 + m] = 0xff;

                    } else {

                        for (m = 0; m < 4; m++) {
                            // Each digit pair is packed as BCD and stored lowest pair first.
                            // "44600625" gives 0x25, 0x06, 0x60, 0x44 in bytes 0 to 3, and TX
                            // fills bytes 4 to 7 the same way.
                            bin_config[0x10 + channel * 16 + 3 - m] = ToChineseDecHex(rx.Substring(m * 2, 2));
                            bin_config[0x10 + channel * 16 + 7 - m] = ToChineseDecHex(tx.Substring(m * 2, 2));
                        }
                    }


                    //Мощность
                    m = repositoryItemComboBox_Pwr.Items.IndexOf(dt_Channels.Rows[channel]["TX_Pwr"].ToString());
                    // The upper nibble of byte 13 becomes 9 (0x90) for the first power item and 11
                    // (0xB0) for any other index, including text not in the list. The two values
                    // differ only in bit 5, which SetChannelGUI reads back. The lower nibble is
                    // kept.
                    bin_config[0x10 + channel * 16 + 13] = SetBits(4, 4, bin_config[0x10 + channel * 16 + 13], (byte)(m == 0 ? 9 : 11));


                    //Скан
                    channelScanEnable[channel] = repositoryItemComboBox_ScanCh.Items.IndexOf(dt_Channels.Rows[channel]["Scan"].ToString()) > 0;
            

                    //Кодер
                    coder = dt_Channels.Rows[channel]["Coder"].ToString();
                    // An item such as "CTCSS 88.5" loses its dot and first six characters, leaving
                    // "885". That is stored low byte first as 885 = 0x0375: byte 10 = 0x75, byte
                    // 11 = 0x03. An index outside 1 to 49 leaves both bytes as they were.
                    if (coder.StartsWith("CTCSS")) {

                        int cc = repositoryItemComboBox_Coder.Items.IndexOf(coder);
                        if (cc > 0 && cc < 50) {

                            string tone = repositoryItemComboBox_Coder.Items[cc].ToString().Replace(".", "").Substring(6);
                            uint codercode = uint.Parse(tone);

                            bin_config[0x10 + channel * 16 + 11] = (byte)(codercode >> 8);
                            bin_config[0x10 + channel * 16 + 10] = (byte)(codercode & 0xff);

                        }

                    } else { //Не кодер

                        // Anything that is not a CTCSS tone is written as 0xFFFF, which
                        // SetChannelGUI shows as the first coder item.
                        bin_config[0x10 + channel * 16 + 11] = 0xff;
                        bin_config[0x10 + channel * 16 + 10] = 0xff;

                    }

                    //Декодер
                    coder = dt_Channels.Rows[channel]["Decoder"].ToString();
                    // The decoder tone uses the same encoding as the coder, in bytes 8 (low) and 9
                    // (high).
                    if (coder.StartsWith("CTCSS")) {

                        int cc = repositoryItemComboBox_Coder.Items.IndexOf(coder);
                        if (cc > 0 && cc < 50) {

                            string tone = repositoryItemComboBox_Coder.Items[cc].ToString().Replace(".", "").Substring(6);
                            uint codercode = uint.Parse(tone);

                            bin_config[0x10 + channel * 16 + 9] = (byte)(codercode >> 8);
                            bin_config[0x10 + channel * 16 + 8] = (byte)(codercode & 0xff);

                        }

                    } else { //Не декодер

                        bin_config[0x10 + channel * 16 + 9] = 0xff;
                        bin_config[0x10 + channel * 16 + 8] = 0xff;

                    }





                }

                // Runs after the loop, because the loop is what updates channelScanEnable for rows
                // 0 to 76.
                this.SetChannelScan();

                //Настройки

                //Bit_11    Звук нажатия клавиш
                int cmd_Beep = repositoryItemComboBox_Beep.Items.IndexOf(dt_Tree.Rows.Find(11)["Value"]);
                // Each combo setting is stored as the position of its text in that combo's item
                // list. Rows.Find looks the row up by primary key and gives null for an absent
                // key, which throws here and is caught.
                bin_config[0x766] = (byte)(cmd_Beep);


                //Bit_13    Экономия Батарейки
                int cmd_PwrSave = repositoryItemComboBox_PowerSave.Items.IndexOf(dt_Tree.Rows.Find(13)["Value"]);
                bin_config[0x765] = (byte)(cmd_PwrSave);


                //Bit_14    Дополнительная кнопка
                int cmd_KeyFunc = repositoryItemComboBox_KeyFunction.Items.IndexOf(dt_Tree.Rows.Find(14)["Value"]);
                // The index is translated through Key_FunctionIDs rather than stored directly.
                // Text not in the list gives -1, which fails the array lookup and ends in the
                // catch.
                bin_config[0x760] = Key_FunctionIDs[cmd_KeyFunc]; 


                //Bit_15    Шумоподавление
                int cmd_SQL = repositoryItemComboBox_SQL.Items.IndexOf(dt_Tree.Rows.Find(15)["Value"]);
                bin_config[0x764] = (byte)(cmd_SQL);


                //Bit_16    Контроль передачи
                int cmd_TXtout = repositoryItemComboBox_TXtout.Items.IndexOf(dt_Tree.Rows.Find(16)["Value"]);
                // Stored one above the list index, so the first timeout item is written as 1.
                bin_config[0x763] = (byte)(cmd_TXtout + 1);


                //Bit_17    Клонирование
                int cmd_Clone = repositoryItemComboBox_Clone.Items.IndexOf(dt_Tree.Rows.Find(17)["Value"]);
                bin_config[0x76e] = (byte)(cmd_Clone);


                //Bit_21    Приоритет сканирования
                int cmd_ScnPriority = repositoryItemComboBox_ScanPriority.Items.IndexOf(dt_Tree.Rows.Find(21)["Value"]);
                bin_config[0x770] = (byte)(cmd_ScnPriority);


                //Bit_22    Приоритет Канала
                int cmd_ChanPriority = repositoryItemComboBox_ChannelPior.Items.IndexOf(dt_Tree.Rows.Find(22)["Value"]);
                bin_config[0x771] = (byte)(cmd_ChanPriority);


                //Bit_23    Возврат к каналу
                int cmd_RevToCh = repositoryItemComboBox_RevertChannel.Items.IndexOf(dt_Tree.Rows.Find(23)["Value"]);
                bin_config[0x774] = (byte)(cmd_RevToCh);


                //Bit_24    Громкость
                bin_config[0x775] = byte.Parse(dt_Tree.Rows.Find(24)["Value"].ToString());


                //Bit_25    Звуковой сигнал
                bin_config[0x777] = byte.Parse(dt_Tree.Rows.Find(25)["Value"].ToString());


                //Bit_41    VOX Управление
                item_index = repositoryItemComboBox_VOX_control.Items.IndexOf(dt_Tree.Rows.Find(41)["Value"]);
                // The VOX control, level and delay settings are stored as plain list indexes in
                // consecutive bytes 0x769 to 0x76B.
                bin_config[0x769] = (byte)item_index;


                //Bit_42    VOX Уровень
                item_index = repositoryItemComboBox_VOX_level.Items.IndexOf(dt_Tree.Rows.Find(42)["Value"]);
                bin_config[0x76a] = (byte)item_index;


                //Bit_43    VOX Задержка
                item_index = repositoryItemComboBox_VOX_delay.Items.IndexOf(dt_Tree.Rows.Find(43)["Value"]);
                bin_config[0x76b] = (byte)item_index;


                //Bit_44    Отключение передачи
                item_index = repositoryItemComboBox_OffOn.Items.IndexOf(dt_Tree.Rows.Find(44)["Value"]);
                // Nodes 44, 45 and 46 go to 0x767, 0x768 and 0x76C, as CFGtoGUI reads them.
                bin_config[0x767] = (byte)item_index;
                item_index = repositoryItemComboBox_OffOn.Items.IndexOf(dt_Tree.Rows.Find(45)["Value"]);
                bin_config[0x768] = (byte)item_index;
                item_index = repositoryItemComboBox_OffOn.Items.IndexOf(dt_Tree.Rows.Find(46)["Value"]);
                bin_config[0x76c] = (byte)item_index;


                return true;

            } catch (Exception) {
                // Reached for any failure above. The caller gets false and should not treat
                // bin_config as complete.
                MessageBox.Show("Неверные настройки станции.\nПроверьте настройки и попробуйте еще раз.", @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }




        }



        /// <summary>
        /// Fills grid row number from one 16-byte channel record and reads bytes 0 to 13 of it.
        /// </summary>
        void SetChannelGUI(int number, byte[] channel) {
            // If either frequency word is all 0xFF the channel is shown as unused. Only frequency
            // and power are cleared; the Scan, Coder and Decoder cells keep their previous values.
            if (BitConverter.ToUInt32(channel, 0) == 0xffffffff || BitConverter.ToUInt32(channel, 4) == 0xffffffff) {

                dt_Channels.Rows[number]["RX_frq"] = "";
                dt_Channels.Rows[number]["TX_frq"] = "";
                dt_Channels.Rows[number]["TX_Pwr"] = "";

            } else {

                dt_Channels.Rows[number]["RX_frq"] = "";
                dt_Channels.Rows[number]["TX_frq"] = "";

                byte[] part1 = new byte[1];
                byte[] part2 = new byte[1];

                // Bytes are read from 3 down to 0 for RX and from 7 down to 4 for TX, undoing the
                // lowest-pair-first order GUItoCFG writes. A dot is appended after the third byte
                // read.
                for (int i = 0; i < 4; i++) {

                    part2[0] = channel[7 - i];
                    part1[0] = channel[3 - i];

                    dt_Channels.Rows[number]["RX_frq"] += ToHex(part1);
                    if (i == 2)
                        dt_Channels.Rows[number]["RX_frq"] += ".";


                    dt_Channels.Rows[number]["TX_frq"] += ToHex(part2);
                    if (i == 2)
                        dt_Channels.Rows[number]["TX_frq"] += ".";

                }


                //Power
                int m = (channel[13] >> 5) & 0x01;
                if (m > 1)
                    m = 0;
                // Bit 5 of byte 13 picks power item 0 or 1, matching the 0x90 and 0xB0 nibbles
                // GUItoCFG writes.
                dt_Channels.Rows[number]["TX_Pwr"] = repositoryItemComboBox_Pwr.Items[m];


                //Scan
                m = channelScanEnable[number] ? 1 : 0;
                // The scan cell comes from channelScanEnable, not from the record. GetChannelScan
                // must fill it from 0x790 first for the grid to match the loaded bytes.
                dt_Channels.Rows[number]["Scan"] = repositoryItemComboBox_ScanCh.Items[m];


                //Срез кодера и декодера
                byte[] codeWord = new byte[2];


                //Текст кодера и декодера
                string cc;

                // Both 0x0000 and 0xFFFF mean no tone and show the first coder item.
                if ((channel[8] == 0x00 && channel[9] == 0x00) || (channel[8] == 0xff && channel[9] == 0xff)) {

                    dt_Channels.Rows[number]["Decoder"] = repositoryItemComboBox_Coder.Items[0];

                } else {

                    codeWord[0] = channel[8];
                    codeWord[1] = channel[9];
                    // Bytes 0x75, 0x03 read low byte first give 885. A dot goes before the last
                    // digit, so the cell shows "CTCSS 88.5".
                    cc = BitConverter.ToUInt16(codeWord, 0).ToString();
                    dt_Channels.Rows[number]["Decoder"] = string.Format("CTCSS {0}", cc.Insert(cc.Length - 1, "."));

                }


                // The coder tone is read the same way from bytes 10 and 11.
                if ((channel[10] == 0x00 && channel[11] == 0x00) || (channel[10] == 0xff && channel[11] == 0xff)) {

                    dt_Channels.Rows[number]["Coder"] = repositoryItemComboBox_Coder.Items[0];

                } else {

                    codeWord[0] = channel[10];
                    codeWord[1] = channel[11];
                    cc = BitConverter.ToUInt16(codeWord, 0).ToString();
                    dt_Channels.Rows[number]["Coder"] = string.Format("CTCSS {0}", cc.Insert(cc.Length - 1, "."));

                }






                //Флаг предупреждения о несоотвестствии диапазона
                int diaposon_flag = (channel[13] >> 4) & 0x01;

            }
        }

        /// <summary>
        /// Unpacks the bitmap at 0x790 least significant bit first: bit j of byte i becomes flag i
        /// * 8 + j. It stops after 100 flags, at bit 3 of 0x79C, so the top four bits of that byte
        /// are ignored.
        /// </summary>
        void GetChannelScan() {

            int cnt = 0;

            for (int i = 0; i < 13; i++) {

                for (int j = 0; j < 8; j++) {
                    this.channelScanEnable[cnt++] = ((bin_config[0x790 + i] >> j) & 0x01) > 0;

                    if (cnt > 99)
                        return;
                }
            }
        }

        /// <summary>
        /// The inverse of GetChannelScan. Each flag replaces one bit and leaves the others in its
        /// byte untouched. All 100 flags are written, including those above channel 76 that
        /// GUItoCFG never changes.
        /// </summary>
        void SetChannelScan() {

            int cnt = 0;

            for (int i = 0; i < 13; i++) {

                for (int j = 0; j < 8; j++) {

                    bin_config[0x790 + i] = SetBits(j, 1, bin_config[0x790 + i], (byte)(this.channelScanEnable[cnt++] ? 1 : 0));

                    if (cnt > 99)
                        return;

                }

            }

        }
        


        /// <summary>
        /// Clears numbits bits at offset, then ORs in setvalue shifted there. For example,
        /// SetBits(4, 4, 0x2F, 9) clears 0xF0 to get 0x0F, then ORs 0x90 to get 0x9F. A numbits
        /// outside 1 to 7 clears nothing. setvalue is not masked, so higher bits of it spill past
        /// the field.
        /// </summary>
        byte SetBits(int offset, int numbits, byte value, byte setvalue) {
            switch (numbits) {
                case 1: {
                        value &= (byte)~(0x01 << offset);

                        break;
                    }
                case 2: {
                        value &= (byte)~(0x03 << offset);
                        break;
                    }
                case 3: {
                        value &= (byte)~(0x07 << offset);
                        break;
                    }
                case 4: {
                        value &= (byte)~(0x0f << offset);
                        break;
                    }
                case 5: {
                        value &= (byte)~(0x1f << offset);
                        break;
                    }
                case 6: {
                        value &= (byte)~(0x3f << offset);
                        break;
                    }
                case 7: {
                        value &= (byte)~(0x7f << offset);
                        break;
                    }
            }

            value |= (byte)(setvalue << offset);
            return value;
        }



        /// <summary>
        /// Returns 0 rather than -1 when the text is absent, so unknown text maps to the first
        /// item. This differs from the Items.IndexOf calls in GUItoCFG.
        /// </summary>
        int GetItemIndex(string[] items, string item) {
            for (int i = 0; i < items.Length; i++)
                if (items[i] == item) {
                    return i;
                }
            return 0;
        }




        /// <summary>
        /// Maps to the device character codes: '0'-'9' become 0-9, 'A'-'Z' become 0x0A-0x23, '-'
        /// becomes 0x24, '/' becomes 0x25, and a space or any other byte, lowercase letters
        /// included, becomes 0x26.
        /// </summary>
        byte ToChineseASCII(byte ch_ch) {
            byte i = (byte)'&';
            if (ch_ch >= '0' && ch_ch <= '9') {
                i = (byte)(ch_ch - '0');
            } else if ((ch_ch >= 'A') && (ch_ch <= 'Z')) {
                i = (byte)(ch_ch - 'A' + 0x0A);
            } else if (ch_ch == '-') {
                i = (byte)('$');
            } else if (ch_ch == '/') {
                i = (byte)('%');
            } else if (ch_ch == ' ') {
                i = (byte)('&');
            }
            return i;
        }

        /// <summary>
        /// The inverse of ToChineseASCII. 0x0A + 0x37 = 0x41 restores 'A'. Codes with no mapping
        /// come back as a space.
        /// </summary>
        byte FromChineseASCII(byte ch_ch) {
            int i = ' ';
            if (ch_ch <= 0x09) {
                i = ch_ch + '0';
            } else if (ch_ch >= 0x0A && ch_ch <= 0x23) {
                i = ch_ch + 0x37;
            } else if (ch_ch == '$') {
                i = '-';
            } else if (ch_ch == '%') {
                i = '/';
            } else if (ch_ch == '&') {
                i = ' ';
            }
            return (byte)i;
        }

        /// <summary>
        /// Packs the first two characters as decimal digits into high and low nibbles, so "25"
        /// becomes 0x25. A non-digit throws FormatException, and a string shorter than two
        /// characters makes Substring throw.
        /// </summary>
        byte ToChineseDecHex(string dec_str) {
            byte i = 0x00;
            i += (byte)((byte.Parse(dec_str.Substring(0, 1)) << 4));
            i += byte.Parse(dec_str.Substring(1, 1));

            return i;
        }



        //BEGIN EVENTS



        void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Application.Exit();
        }

        void openToolStripMenuItem_Click(object sender, EventArgs e) {
            LoadCfg();
        }

        void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveCfg();
        }

        void repositoryItemTextEdit_Frq_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        void gridControl1_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        void gridControl1_Validated(object sender, EventArgs e) {
        }

        /// <summary>
        /// With no item picked the edit is cancelled and focus stays. Otherwise the text without "
        /// кГц" is parsed with a dot separator whatever the culture, so "12.5 кГц" gives 12.5 for
        /// the frequency step check.
        /// </summary>
        void repositoryItemComboBox_FrqStep_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ComboBoxEdit item = (ComboBoxEdit)sender;

            if (item.SelectedIndex < 0) {
                e.Cancel = true;
                return;
            }

            NumberFormatInfo format = new NumberFormatInfo();
            format.NumberDecimalSeparator = ".";

            current_frqstep = decimal.Parse(item.SelectedItem.ToString().Replace(" кГц", ""), format);
        }

        void tsbt_Copy_Click(object sender, EventArgs e) {

            // Takes the first selected row. With no row selected, indexing the empty array throws.
            int currentRow = gridView1.GetSelectedRows()[0];

            if (currentRow < 0 && currentRow > 15)
                return;

            // Only the row index is remembered; the bytes are read at paste time.
            copied_channel = currentRow;

            tsbt_Paste.Enabled = true;
        }

        void tsbt_Paste_Click(object sender, EventArgs e) {

            if (copied_channel < 0 && copied_channel > 15)
                return;

            int currentRow = gridView1.GetSelectedRows()[0];

            // Copies the whole 16-byte record as it stands in bin_config. The scan flag lives in
            // the 0x790 bitmap and is not copied, and grid edits not yet written by GUItoCFG are
            // not part of the copy.
            for (int i = 0; i < 16; i++)
                bin_config[0x10 + currentRow * 16 + i] = bin_config[0x10 + copied_channel * 16 + i];

            // CFGtoGUI rebuilds the grid from bin_config so the pasted record becomes visible.
            CFGtoGUI();
        }

        void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            MessageBox.Show("Программатор радиостанции Орбилон - А24");
        }

        void tsbt_Help_Click(object sender, EventArgs e) {
            MessageBox.Show("Программатор радиостанции Орбилон - А24");
        }

        private void tslb_Info_Click(object sender, EventArgs e) {
            Process.Start("www.radio-vendor.example");
        }

        private void tslb_Info2_Click(object sender, EventArgs e) {
            Process.Start("http://radio-vendor-rf.example/");
        }


        /// <summary>
        /// Clears earlier errors first. Empty text is accepted and marks an unused channel, which
        /// GUItoCFG writes as 0xFF.
        /// </summary>
        void repositoryItemComboBox_Frq_Validating(object sender, System.ComponentModel.CancelEventArgs e) {

            errorProvider1.Clear();

            ComboBoxEdit item = (ComboBoxEdit)sender;

            if (item.Text.Trim() == string.Empty)
                return;

            if (item.Text.StartsWith("LPD") || item.Text.StartsWith("PMR")) {
                // For preset entries starting with LPD or PMR, keeps the nine characters after the
                // first space. Fewer than nine characters makes Substring throw.
                item.Text = item.Text.Substring(item.Text.IndexOf(' ') + 1, 9);
            }


            NumberFormatInfo format = new NumberFormatInfo();
            format.NumberDecimalSeparator = ".";

            decimal frq;
            if (!decimal.TryParse(item.Text, NumberStyles.Number, format, out frq)) {
                errorProvider1.SetError(item, "Частота должна быть числом");
                e.Cancel = true;
                return;
            }

            // The range is inclusive and in the same units as the text. Cancelling does not
            // return, so a failing step check below replaces this message.
            if (frq < 400000M || frq > 480000M) {
                errorProvider1.SetError(item, "Частота выходит за границы диапазона 400 - 480 МГц");
                e.Cancel = true;
            }

            // With a step of 12.5, 446006.25 % 12.5 = 6.25 and is rejected, while 446000 % 12.5 =
            // 0 is accepted.
            if ((frq % current_frqstep) > 0M) {
                errorProvider1.SetError(item, "Частота не соответствует шагу сетки " + current_frqstep);
                e.Cancel = true;
            }

            // The text is rewritten even when the edit was cancelled. "#.00" turns 446000 into
            // "446000.00", and the comma replacement covers comma cultures, giving the eight
            // digits GUItoCFG slices.
            item.Text = frq.ToString("#.00").Replace(',', '.');

        }



    }
}

/*
 * Polls a set of network card terminals listed in dataGridView13, one row per timer12 tick, and
 * shows who was last read. timer11 starts a pass only when timer12 is idle and no gecici.txt
 * exists, setting nbag to -1. Each timer12 tick advances nbag, opens or reuses that row's
 * TcpClient and sends a fixed request frame. A valid reply becomes a line in listBox1 for display
 * and a fixed-layout line in listBox2. When nbag passes the polled rows, timer12 stays off and
 * listBox2 is matched against the SQL CE tables ipler and kartlar to fill the name, terminal and
 * photo fields, while the rest handles the report menu and HH:mm entry in textBox16 and textBox17.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.DirectoryServices;
using System.Management;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
using System.Drawing.Drawing2D;
using Excel = Microsoft.Office.Interop.Excel;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        
        #region  EKLENEN PORTLAR
        
        /// <summary>
        /// Starts a new polling pass only while timer12 is idle, so a pass in progress is never
        /// restarted. When gecici.txt exists no pass starts; the warning label and timer1 are
        /// switched on instead, and button11 later turns them off.
        /// </summary>
        private void timer11_Tick(object sender, EventArgs e)
        {
            //OTOMATİK MESAJ ALMA İŞLEMİ
            if (!timer12.Enabled)
            {
                if (File.Exists("gecici.txt"))
                {
                    toolStripStatusLabel1.Text = "Son bilgi kaydetme işlemi yarım kalmış (gecici.txt) ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    Message.Beep(700, 50);
                    Message.Beep(0, 100);
                    Message.Beep(700, 50);
                    goto sonok;

                }
                // The result lists and counters are cleared so each pass builds listBox1 and
                // listBox2 from scratch.
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                listBox3.Items.Clear();
                transferhata = 0;
                tusaktif = 1;
                timer2.Enabled = false;
                timer12.Enabled = true;
                datasayisi = 0;

                Message.Beep(700, 10);
                // nbag starts at -1 because timer12_Tick increments it before use, so the first
                // tick polls grid row 0.
                aynit = 0; nbag = -1;
                Application.DoEvents();
                // Both folder paths must end with a backslash before file names are appended. An
                // empty box is left empty.
                if (textBox85.Text != "" && textBox85.Text.Substring(textBox85.Text.Length - 1, 1) != "\\")
                {
                    textBox85.Text = textBox85.Text + "\\";
                }
                if (textBox86.Text != "" && textBox86.Text.Substring(textBox86.Text.Length - 1, 1) != "\\")
                {
                    textBox86.Text = textBox86.Text + "\\";
                }
            }
        sonok: ;
        }
        /// <summary>
        /// Handles one grid row per tick. The timer is disabled on entry so a slow connect or read
        /// cannot re-enter, and every path except the end-of-pass branch re-enables it at seneli.
        /// </summary>
        private void timer12_Tick(object sender, EventArgs e)
        {
            
            timer12.Enabled = false;
            // The bar wraps to 0 once past 127, so it keeps cycling with each tick as an activity
            // indicator.
            if (toolStripProgressBar1.Value > 127)
            {
                toolStripProgressBar1.Value = 0;
            }
            toolStripProgressBar1.Value++;
            // When aynit is 1, the buffer reset and row advance are skipped and the current row's
            // connection is queried again.
            if (aynit == 1) goto islem;
            // data is replaced with 3,040,000 ASCII space bytes, and datau, datasayisi and chksum
            // are zeroed for the new row.
            string t = new string(' ', 3040000);


            data = System.Text.Encoding.ASCII.GetBytes(t);

            datau = 0;//datau int tipinde değişkenken uint yapılarak conv verler oluşmaktadır.
            datasayisi = 0;
            chksum = 0;
            nbag++;

            


            // The pass ends when nbag reaches RowCount - 1, so the grid's last row is never
            // polled. timer12 stays off here and is restarted by the next timer11 tick.
            if (nbag >=dataGridView13.RowCount - 1)
            {
                nbag = 0;
                timer12.Enabled = false;
                textBox87.Text = Convert.ToString(listBox1.Items.Count);
                onl = 0;
                tusaktif = 0;
                Application.DoEvents();
                // One connection serves every lookup in the list and is closed after the loop.
                using (SqlCeConnection baglan = new SqlCeConnection(conString))
                {
                    baglan.Open();
                    // Entries are resolved in order, and each match overwrites the name, terminal
                    // and photo shown. The display therefore ends on the last card found in
                    // kartlar with kart_grup above 0.
                    for (int ml = 0; ml < listBox2.Items.Count; ml++)
                    {
                        string gg = Convert.ToString(listBox2.Items[ml]);
                        if (gg == "")
                        { }
                        else
                        {
                            string adi = "";
                            string soyadi = "";

                            Int64 kartgrup = 0;
                            string term_tanim="";
                            // listBox2 lines have a fixed layout: date and time in characters
                            // 0-19, the 13-digit card number in 22-34, bytes[12] at 37 and
                            // bytes[13] at 41. Only the last textBox152 digits are kept: with 5,
                            // the substring starts at 22 + 8 = 30, so "0000016908060" gives 08060
                            // and kartno 8060, the same digits listBox1 shows.
                            long kartno = Convert.ToInt64(gg.Substring(22 + (13 - Convert.ToInt16(textBox152.Text)), Convert.ToInt16(textBox152.Text)));
                            int term_id = Convert.ToInt16(gg.Substring(41, 2));
                            Int16 h_tipi = Convert.ToInt16(gg.Substring(37, 2));//1 giriş 2 çıkış
                            DateTime tarih=Convert.ToDateTime(gg.Substring(0, 20));
                            // A failed terminal lookup leaves term_tanim empty and continues to
                            // the card lookup.
                            using (SqlCeCommand com = new SqlCeCommand("SELECT tanim FROM ipler where id_no=@term_id ", baglan))
                            {
                                com.Parameters.AddWithValue("@term_id", term_id);
                                try
                                {
                                    SqlCeDataReader dr = com.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        term_tanim = dr[0].ToString();
                                    }
                                    dr.Close();
                                    ; goto aa1;
                                }
                                catch { goto aa1; }
                              
                                 

                            }
                        aa1: ;
                            // With no matching row kartgrup stays 0, and nothing is displayed for
                            // this entry.
                            using (SqlCeCommand com = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,kart_grup,saat_ucret FROM kartlar where kartno=@kartno and kart_grup>0", baglan))
                            {
                                com.Parameters.AddWithValue("@kartno", kartno);
                                SqlCeDataReader dr = com.ExecuteReader();
                                while (dr.Read())
                                {

                                     adi = dr[0].ToString();
                                     soyadi = dr[1].ToString();
                                    kartgrup = Convert.ToInt64(dr[4]);
                                    double saatucret = Convert.ToDouble(dr[5]);
                                }
                                dr.Close();
                                ;

                            }
                            
                            

                            if (kartgrup!=0)
                            {
                                textBox12.Text = adi + " " + soyadi + "          " + kartno;
                                textBox13.Text = term_tanim + "          " + tarih;
                                // The photo is a file named after the card number, relative to the
                                // working directory; any load failure shows the err resource
                                // instead.
                                string resimad = @kartno + ".jpg";
                                Image eskiresim = pictureBox5.Image;
                                try
                                {

                                    pictureBox5.Image =Image.FromFile(resimad);
                                }
                                catch
                                {
                                    pictureBox5.Image =PAR_OPRG.Properties.Resources.err;
                                }
                                // The replaced image is released with its file.
                                if (eskiresim != null) eskiresim.Dispose();
                            }
                        }
                    }
                    baglan.Close();
                }
                return;

            }
            // Column 0 is read as a boolean. False sends the row to con_baska, which closes its
            // client when turb is 0 and moves on.
            if (!Convert.ToBoolean(dataGridView13[0, nbag].Value)) goto con_baska;

            // Columns 1 to 3 give host, port and terminal id. A row with an empty host is skipped
            // without touching its connection.
            port = Convert.ToInt32(dataGridView13[2, nbag].Value);
            
            tpsonl = Convert.ToString(dataGridView13[1, nbag].Value);
            if (tpsonl == "") goto seneli;
            terminalid = Convert.ToInt16(dataGridView13[3, nbag].Value);
            // An existing client for this row is reused; a new one is created only when none
            // exists, it has dropped or it was closed with no socket left.
            if (tcpClient[nbag] != null && tcpClient[nbag].Client != null) goto islem;
        // A failed Connect jumps to bag, which clears onl and tusaktif and re-enables the timer,
        // so the row is tried again on a later pass.
        yeni_bag:
            // A client left by a dropped or failed connection is closed before it is replaced.
            if (tcpClient[nbag] != null) tcpClient[nbag].Close();
            tcpClient[nbag] = new TcpClient();
            try
            {
                tcpClient[nbag].Connect(tpsonl, port);
                tcpClient[nbag].ReceiveBufferSize = 516;
            }
            catch { goto bag; }
        islem: ;
            // Both reused and new clients reach this point; a reused client that is no longer
            // connected is rebuilt via yeni_bag.
            if (!tcpClient[nbag].Connected) goto yeni_bag;

            // The request frame holds 0x29 in byte 0, zeros in bytes 1-6, 9 in byte 8, and in byte
            // 7 the sum of bytes 0-6 modulo 256. With these values that sum is 0x29.
            ethtx9[0] = 0x29;
            ethtx9[1] = 0;
            ethtx9[2] = 0;
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            // After no(1) the reply is read from bytes. Byte 0 must be 0x31 or 0x32, bytes 1-5
            // form the card number, 6-8 the date, 9-11 the time, and 12 and 13 two further fields.
            no(1);
            if (bytes[0] == 0x31 || bytes[0] == 0x32)
            {
                // An all-zero card field counts as no record, and the row is closed via con_baska.
                if (bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0 && bytes[4] == 0 && bytes[5] == 0)
                {
                    goto con_baska;
                }
                byte k, k1, k2, k3, k4;
                k = bytes[1];
                k1 = bytes[2];
                k2 = bytes[3];
                k3 = bytes[4];
                k4 = bytes[5];

                // A record is listed only when one of the first four card bytes is nonzero. A card
                // field with only bytes[5] set is not added.
                if (k != 0 || k1 != 0 || k2 != 0 || k3 != 0)
                    
                {
                    string nk = "00000";
                    string kn = "00000";
                    // The five bytes form a 40-bit big-endian number, at most 1099511627775, which
                    // fits in 13 digits. For bytes 00 01 02 03 04 it is 16777216 + 131072 + 768 +
                    // 4 = 16908060.
                    Int64 kardkod = k * 4294967296 + k1 * 16777216L + k2 * 65536 + k3 * 256 + k4;
                    Int64 kardkod2 = k * 4294967296 + k1 * 16777216L + k2 * 65536 + k3 * 256 + k4;
                    nk = "0000000000000";
                    kardkod2 %= 10000000000000;
                    // kardkod is cut to the last textBox152 digits and kn pads it to that width:
                    // with "5", 16908060 becomes 8060, shown as 08060. Any other text leaves
                    // kardkod whole with a five-digit minimum pad.
                    switch (textBox152.Text)
                    {
                        case "1":
                            kn = "0";
                            kardkod %= 10;
                            break;
                        case "2":
                            kn = "00";
                            kardkod %= 100;
                            break;
                        case "3":
                            kn = "000";
                            kardkod %= 1000;
                            break;
                        case "4":
                            kn = "0000";
                            kardkod %= 10000;
                            break;
                        case "5":
                            kn = "00000";
                            kardkod %= 100000;
                            break;
                        case "6":
                            kn = "000000";
                            kardkod %= 1000000;
                            break;
                        case "7":
                            kn = "0000000";
                            kardkod %= 10000000;
                            break;
                        case "8":
                            kn = "00000000";
                            kardkod %= 100000000;
                            break;
                        case "9":
                            kn = "000000000";
                            kardkod %= 1000000000;
                            break;
                        case "10":
                            kn = "0000000000";
                            kardkod %= 10000000000;
                            break;
                        case "11":
                            kn = "00000000000";
                            kardkod %= 100000000000;
                            break;
                        case "12":
                            kn = "000000000000";
                            kardkod %= 1000000000000;
                            break;
                        case "13":
                            kn = "0000000000000";
                            kardkod %= 10000000000000;
                            break;
                    }

                    string bgt;
                    // listBox1 shows seconds only when checkBox33 is checked. listBox2 always has
                    // seconds and the full 13-digit number, because the end-of-pass parse relies
                    // on its fixed offsets.
                    if (checkBox33.Checked)
                    {
                    
                    bgt = bytes[6].ToString("00") + "-" + bytes[7].ToString("00") + "-20" + bytes[8].ToString("00") + "  " + bytes[9].ToString("00") + ":" + bytes[10].ToString("00") + ":" + bytes[11].ToString("00") + "  " + kardkod.ToString(kn) + "  " + bytes[12].ToString("00") + "  " + bytes[13].ToString("00");
                    listBox1.Items.Add(bgt);
                    }
                    else
                    {
                        bgt = bytes[6].ToString("00") + "-" + bytes[7].ToString("00") + "-20" + bytes[8].ToString("00") + "  " + bytes[9].ToString("00") + ":" + bytes[10].ToString("00") + "  " + kardkod.ToString(kn) + "  " + bytes[12].ToString("00") + "  " + bytes[13].ToString("00");
                        listBox1.Items.Add(bgt);
                    }
                    listBox2.Items.Add(bytes[6].ToString("00") + "-" + bytes[7].ToString("00") + "-20" + bytes[8].ToString("00") + "  " + bytes[9].ToString("00") + ":" + bytes[10].ToString("00") + ":" + bytes[11].ToString("00") + "  " + kardkod2.ToString(nk) + "  " + bytes[12].ToString("00") +"  "+ bytes[13].ToString("00"));
                }
                aynit = 0;
            }
            else
            {
                // Any other reply code closes the client when turb is 0, and the next tick moves
                // on to the next row.
                if (turb == 0)
                {
                    try
                    {
                        tcpClient[nbag].Close();
                    }
                    catch { }
                }
                tusaktif = 0;
                aynit = 0;
                goto seneli;
            }
            // After a listed record the client is left open for reuse on the next pass, and the
            // next tick advances to the next row.
            aynit = 0;
            transferhata = 0;
            goto seneli;

        con_baska:
            if (turb == 0)
            {
                try
                {
                    tcpClient[nbag].Close();
                }
                catch { }
            }
            aynit = 0;
            tusaktif = 0;
            onl = 0;
            goto seneli;
        bag:
            onl = 0;
            tusaktif = 0;
        seneli:
            timer12.Enabled = true;
        }

        private void dataGridView13_Click(object sender, EventArgs e)
        {
            // CurrentCell is checked before CurrentRow is read, since neither is set when the grid
            // has no current cell.
            if (dataGridView13.CurrentCell != null)
            {
                int satir = dataGridView13.CurrentRow.Index;
                int sutun = dataGridView13.CurrentCell.ColumnIndex;
            }
        }

        /// <summary>
        /// Turns timer11 on and turns off timer1 and the status label that timer11_Tick raises for
        /// gecici.txt. If the file is still there, the next tick raises them again.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            timer11.Enabled = true;
            timer1.Enabled = false;
            toolStripStatusLabel1.Visible = false;
        }
        #endregion
        #region hareket tablosundan veri çekme alanları

        /// <summary>
        /// Builds the report title from dateTimePicker6 and dateTimePicker7 plus the hour limits in
        /// textBox16 and textBox17, then saat_oku() fills the lists. The year uses format "00",
        /// which still prints every digit, so 2024 stays 2024.
        /// </summary>
        private void saatAralığıHareketleriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            DateTime x = dateTimePicker6.Value;
            DateTime y = dateTimePicker7.Value;
            textBox11.Text = "2";
            label133.Text = "HAREKET RAPORU(" + x.Day.ToString("00") + "/" + x.Month.ToString("00") + "/" + x.Year.ToString("00") + " " + x.Hour.ToString("00") + ":" + x.Minute.ToString("00") + "-" + y.Day.ToString("00") + "/" + y.Month.ToString("00") + "/" + y.Year.ToString("00") + " " + y.Hour.ToString("00") + ":" + y.Minute.ToString("00") + ") Saat : " + textBox16.Text + "-" + textBox17.Text;
            label8.Text = "        TARİH                            AD-SOYAD                      KART                  BÖLÜM                       SİCİL              TERMİNAL      ";
            saat_oku();

        }

        private void textBox16_KeyUp(object sender, KeyEventArgs e)
        {
            // Only top-row digits (48-57) and keypad digits (96-105) are accepted. Backspace, Tab,
            // Enter and Space pass unchecked, and any other key, including a typed colon, clears
            // the box.
            if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Return && e.KeyValue != 9 && e.KeyValue != 13 && e.KeyValue != 32)
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue < 96 || e.KeyValue > 105)
                    {
                        MessageBox.Show("NUMERİK GİRİŞ YAPILMALI"); textBox16.Text = "";
                        goto ha;
                    }

                }

                // The colon is inserted after the second digit. Replacing Text moves the caret to
                // the start, so SelectionStart puts it back after the colon.
                if (textBox16.Text.Length == 2)
                {
                    textBox16.Text = textBox16.Text + ":";
                    textBox16.SelectionStart = 4;
                }
                else
                {
                    // At five characters the HH:mm text is parsed with the enGB culture, so
                    // "25:00" is rejected and cleared while "09:30" is kept.
                    if (textBox16.Text.Length == 5)
                    {
                        try
                        {
                            Convert.ToDateTime(textBox16.Text,enGB);
                        }
                        catch
                        {
                            MessageBox.Show("Hatalı saat");
                            textBox16.Text = "";
                        }

                    }
                }
            }
        ha: ;
        }


        /// <summary>
        /// Applies the same input rules as textBox16_KeyUp to the end hour in textBox17.
        /// </summary>
        private void textBox17_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Return && e.KeyValue != 9 && e.KeyValue != 13 && e.KeyValue != 32)
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue < 96 || e.KeyValue > 105)
                    {
                        MessageBox.Show("NUMERİK GİRİŞ YAPILMALI"); textBox17.Text = "";
                        goto ha;
                    }

                }

                if (textBox17.Text.Length == 2)
                {
                    textBox17.Text = textBox17.Text + ":";
                    textBox17.SelectionStart = 4;
                }
                else
                {
                    if (textBox17.Text.Length == 5)
                    {
                        try
                        {
                            Convert.ToDateTime(textBox17.Text, enGB);
                        }
                        catch
                        {
                            MessageBox.Show("Hatalı saat");
                            textBox17.Text = "";
                        }

                    }
                }
            }
        ha: ;
        }

        #endregion
    }
}

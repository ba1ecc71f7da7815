/*
 * Loads reference data from a SQL Server Compact database into form controls, copies terminal
 * entries between grids, shows short-lived OK/error icons, and sends one card record to the
 * terminals listed in dataGridView2 over TCP. grup_oku and bolum_oku fill the group grid and the
 * section combo box; kart_oku then ticks or selects entries in them for one card and fills the
 * name, date and flag fields. kartyukle reads those fields back, builds a 511-byte packet in the
 * shared ethtx511 buffer and sends it to each terminal whose IP is also in dataGridView7, which
 * ip_oku fills. The class fields conString, tcpClient, nbag, tps, port, ethtx511 and bytes carry
 * state between these methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlServerCe;
using PAR_OPRG.Properties;
using System.DirectoryServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace EVVOLIN
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs a parameterized query for the reader rows of the current terminalid, ordered by
        /// r_id, and counts the rows in a local variable before closing the connection.
        /// </summary>
        private void READER_oku()
        {
            SqlCeConnection veri = new SqlCeConnection(conString);
            // If opening fails, the user is told the database file was not found and to check
            // Pth.ini, and shutdown is requested. Application.Exit only posts the shutdown, so the
            // return is what keeps the query from running on a connection that never opened.
            try
            {
                veri.Open();
            }
            catch
            {
                veri.Close(); MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                Application.Exit();
                return;
            }
            // terminalid is passed as a parameter rather than joined into the SQL text.
            SqlCeCommand cmd = new SqlCeCommand("SELECT r_id,tanim FROM reader where r_termid = @term_id order by r_id", veri);
            cmd.Parameters.AddWithValue("@term_id", terminalid);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            int i = 0;
            while (rdr.Read())
            {
                i++;
            }
            veri.Close();
        }
        /// <summary>
        /// Lists every section name, in sorted order, both as a combo box item and in column 1 of
        /// dataGridView12, so that kart_oku can later select a card's section by its text.
        /// </summary>
        private void bolum_oku()
        {
            // Both controls are cleared before the connection is tried, so if it fails they stay
            // empty.
            comboBox7.Items.Clear();dataGridView12.Rows.Clear();
            SqlCeConnection veri = new SqlCeConnection(conString);
            try
            {
                veri.Open();
            }
            catch
            {
                veri.Close(); MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                Application.Exit();
                return;
            }
            SqlCeCommand cmd = new SqlCeCommand("SELECT bolum FROM bolum order by bolum", veri);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            int i = 0;
            while (rdr.Read())
            {
                comboBox7.Items.Add(rdr[0]);
                // The row index i lines up with the row just added because Clear left no data rows
                // in the grid.
                dataGridView12.Rows.Add(); dataGridView12[1, i].Value = rdr[0];
                i++;
            }
            veri.Close();
        }
        private void ip_oku()
        {
            dataGridView7.Rows.Clear(); dataGridView13.Rows.Clear(); dataGridView9.Rows.Clear(); dataGridView3.Rows.Clear();
            // The last row of dataGridView1 is skipped, as with the terminal grid. Rows without
            // an ID and name are left out, so the other grids count their own rows in b.
            int b = 0;
            for (int a = 0; a < dataGridView1.RowCount - 1; a++)
            {
                // Column 4 must hold at least two characters for the splits below to succeed.
                if (dataGridView1[4, a].Value != null && dataGridView1[4, a].Value != "")
                {
                    // The same entry goes into dataGridView7 ticked and into dataGridView13
                    // unticked. kartyukle looks up terminal IPs in column 1 of dataGridView7.
                    dataGridView7.Rows.Add(); dataGridView7[0, b].Value = true; dataGridView7[1, b].Value = dataGridView1[0, a].Value; dataGridView7[2, b].Value = dataGridView1[1, a].Value;
                    // Column 4 is split into its first two characters and the remainder; for
                    // example "AB123" gives "AB" and "123".
                    dataGridView7[3, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(0, 2); dataGridView7[4, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(2, Convert.ToString(dataGridView1[4, a].Value).Length - 2);
                    dataGridView3.Rows.Add(); dataGridView3[0, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(0, 2); dataGridView3[1, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(2, Convert.ToString(dataGridView1[4, a].Value).Length - 2);
                    dataGridView3[3, b].Value = dataGridView1[0, a].Value; dataGridView3[4, b].Value = dataGridView1[1, a].Value;

                    dataGridView13.Rows.Add(); dataGridView13[0, b].Value = false; dataGridView13[1, b].Value = dataGridView1[0, a].Value; dataGridView13[2, b].Value = dataGridView1[1, a].Value;
                    dataGridView13[3, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(0, 2); dataGridView13[4, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(2, Convert.ToString(dataGridView1[4, a].Value).Length - 2);

                    dataGridView9.Rows.Add(); dataGridView9[1, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(0, 2); dataGridView9[2, b].Value = Convert.ToString(dataGridView1[4, a].Value).Substring(2, Convert.ToString(dataGridView1[4, a].Value).Length - 2);
                    b++;
                }
            }
        }
        /// <summary>
        /// Loads every card group (number and description, ordered by number) into both
        /// dataGridView5 and dataGridView11, in columns 1 and 2. kart_oku then ticks column 0 of
        /// dataGridView5 for the group of the card being shown.
        /// </summary>
        private void grup_oku()
        {
            SqlCeConnection veri = new SqlCeConnection(conString);
            try
            {
                veri.Open();
            }
            catch
            {
                veri.Close(); MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                Application.Exit();
                return;
            }
            // The grids are cleared only after the connection opens, so on failure their old rows
            // are still in place when the method returns.
            dataGridView5.Rows.Clear(); dataGridView11.Rows.Clear();
            SqlCeCommand cmd = new SqlCeCommand("SELECT KART_grup,tanim FROM KART_grubu order by KART_grup", veri);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            int i = 0;
            while (rdr.Read())
            {
                dataGridView5.Rows.Add(); dataGridView5[1, i].Value = rdr[0]; dataGridView5[2, i].Value = rdr[1];
                dataGridView11.Rows.Add(); dataGridView11[1, i].Value = rdr[0]; dataGridView11[2, i].Value = rdr[1];
                i++;
            }
            veri.Close();
        }
        /// <summary>
        /// Lists every card that has a group, ordered by card number, as a text line in listBox4
        /// and as a row in dataGridView10, then shows the total in textBox112. The open-failure
        /// handling is the same as in READER_oku.
        /// </summary>
        private void kartlar_oku()
        {
            listBox4.Items.Clear(); dataGridView10.Rows.Clear(); textBox92.Text = "0";
            SqlCeConnection veri = new SqlCeConnection(conString);
            try
            {
                veri.Open();
            }
            catch
            {
                veri.Close(); MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                Application.Exit();
                return;
            }
            SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where kart_grup is not null order by kartno", veri);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            int i = 0;
            while (rdr.Read())
            {
                // PadRight only widens a value and never cuts it. Card number, first name and last
                // name are padded to 13, 15 and 14 characters so the " ; " separators line up. A
                // longer value pushes the columns after it to the right.
                listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                dataGridView10.Rows.Add(); dataGridView10[1, i].Value = rdr[0]; dataGridView10[2, i].Value = rdr[1]; dataGridView10[3, i].Value = rdr[2]; i++;
            }
            // Items.Count equals the number of rows read, because the list box was cleared at the
            // start.
            veri.Close(); textBox112.Text = listBox4.Items.Count.ToString();
        }
        /// <summary>
        /// Loads one card, found by the number in textBox103, into the edit fields. The section
        /// combo box and dataGridView5 must already be filled by bolum_oku and grup_oku for the
        /// section and group to be shown.
        /// </summary>
        private void kart_oku()
        {
            SqlCeConnection veri = new SqlCeConnection(conString);
            // textBox103 must hold a decimal number that fits in Int64. Here neither the parse nor
            // Open is inside a try, so a bad number or a missing database throws to the caller.
            long kno = Convert.ToInt64(textBox103.Text);
            veri.Open();
            SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup FROM kartlar where kartno=@kartno", veri);
            cmd.Parameters.AddWithValue("@kartno", kno);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            // textBox104 and textBox105 are not cleared here, so if the card number is not found,
            // the previous card's names stay on screen while the other fields are blank.
            textBox106.Text = ""; textBox107.Text = ""; textBox108.Text = ""; textBox109.Text = ""; textBox110.Text = ""; textBox111.Text = ""; textBox150.Text = "";
            while (rdr.Read())
            {
                textBox104.Text = rdr[0].ToString(); textBox105.Text = rdr[1].ToString(); textBox106.Text = rdr[2].ToString();textBox109.Text = rdr[4].ToString();
                // If a date column is null or cannot be converted, the exception is swallowed and
                // the picker keeps its previous value.
                try{dateTimePicker4.Value =Convert.ToDateTime(rdr[5]);}catch{}
                try{dateTimePicker5.Value = Convert.ToDateTime(rdr[6]);}catch { }
                #region Bölüm Oku
                try
                {
                    string bl = rdr[3].ToString();
                    // IndexOf returns -1 when the section text is not in the list, and setting
                    // SelectedIndex to -1 clears the selection.
                    comboBox7.SelectedIndex = comboBox7.Items.IndexOf(bl);
                }
                catch { }
                #endregion
                // Columns 10 to 17 are flags; only the exact string "1" ticks a box, and anything
                // else, null included, clears it. checkBox27 (column 13) is the one kartyukle
                // uses, to decide whether the validity dates are sent.
                if (Convert.ToString(rdr[10]) == "1"){checkBox26.Checked = true;}
                else{checkBox26.Checked = false;}
                if (Convert.ToString(rdr[11]) == "1"){checkBox23.Checked = true;}
                else{checkBox23.Checked = false;}
                if (Convert.ToString(rdr[12]) == "1"){checkBox24.Checked = true;}
                else{checkBox24.Checked = false;}
                if (Convert.ToString(rdr[13]) == "1"){checkBox27.Checked = true;}
                else{checkBox27.Checked = false;}
                if (Convert.ToString(rdr[14]) == "1"){checkBox30.Checked = true;}
                else{checkBox30.Checked = false;}
                if (Convert.ToString(rdr[15]) == "1"){checkBox29.Checked = true;}
                else{checkBox29.Checked = false;}
                if (Convert.ToString(rdr[16]) == "1"){checkBox28.Checked = true;}
                else{checkBox28.Checked = false;}
                if (Convert.ToString(rdr[17]) == "1"){checkBox25.Checked = true;}
                else{checkBox25.Checked = false;}
                textBox111.Text = rdr[7].ToString(); textBox110.Text = rdr[8].ToString(); textBox107.Text = rdr[9].ToString();
                // With no group stored, every group row is unticked. Otherwise only the row whose
                // column 1 equals the stored group number is ticked and selected. For example,
                // stored group 3 ticks just the row showing 3.
                if (rdr[18].ToString() == "")
                {for (int a = 0; a < dataGridView5.RowCount; a++){dataGridView5[0, a].Value = false;}}
                else
                {
                    // A non-empty group value that is not an integer throws here.
                    Int64 deger = Convert.ToInt64(rdr[18].ToString());
                    for (int b = 0; b < dataGridView5.RowCount; b++)
                    {
                        if (deger == Convert.ToInt64(dataGridView5[1, b].Value)) { dataGridView5[0, b].Value = true; dataGridView5[0, b].Selected = true; }
                        else { dataGridView5[0, b].Value = false; dataGridView5[0, b].Selected = false; }
                    }
                }
            }veri.Close();
        }
        #region kart bilgileri yolla
        /// <summary>
        /// Reloads the card groups, the sections and, through kapi_oku, further data, so the
        /// pickers used by kart_oku are current.
        /// </summary>
        private void button53_Click(object sender, EventArgs e)
        {
            // If the database cannot be opened, this Open throws out of the handler before any of
            // the reloads run.
            SqlCeConnection veri = new SqlCeConnection(conString);
            veri.Open();
            veri.Close();
            grup_oku();
            bolum_oku();
            kapi_oku();
        }
        #endregion

        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void listBox2_Click(object sender, EventArgs e)
        {
        }
        #region Olumlu&Olumsuz fonksiyonlar
        /// <summary>
        /// Any tick hides all five result icons at once and stops the timer. An icon shown just
        /// before a pending tick therefore disappears sooner than one shown on a stopped timer.
        /// </summary>
        private void timer10_Tick(object sender, EventArgs e)
        {
            pictureBox2.Visible = false; pictureBox3.Visible = false; pictureBox4.Visible = false; pictureBox7.Visible = false; pictureBox16.Visible = false;
            timer10.Enabled = false;
        }
        /// <summary>
        /// Each olumlu/olumsuz pair shows the OK or the error image in its own picture box and
        /// starts timer10, which hides it again on its next tick.
        /// </summary>
        private void olumlu1()
        {
            pictureBox7.Image = PAR_OPRG.Properties.Resources.OK;
            pictureBox7.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz1()
        {
            pictureBox7.Image = PAR_OPRG.Properties.Resources.err;
            pictureBox7.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu2()
        {
            pictureBox2.Image = PAR_OPRG.Properties.Resources.OK;
            pictureBox2.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz2()
        {
            pictureBox2.Image = PAR_OPRG.Properties.Resources.err;
            pictureBox2.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu3()
        {
            pictureBox3.Image = PAR_OPRG.Properties.Resources.OK;
            pictureBox3.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz3()
        {
            pictureBox3.Image = PAR_OPRG.Properties.Resources.err;
            pictureBox3.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu4()
        {
            pictureBox4.Image = PAR_OPRG.Properties.Resources.OK;
            pictureBox4.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz4()
        {
            pictureBox4.Image = PAR_OPRG.Properties.Resources.err;
            pictureBox4.Visible = true;
            timer10.Enabled = true;
        }
        #endregion
        #region olumlu&olumsuz 16
        private void olumlu16()
        {
            pictureBox16.Image = PAR_OPRG.Properties.Resources.OK;
            pictureBox16.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz16()
        {
            pictureBox16.Image = PAR_OPRG.Properties.Resources.err;
            pictureBox16.Visible = true;
            timer10.Enabled = true;
        }
        #endregion
        #region kart günderme
        /// <summary>
        /// Sends the card number, first and last name from the edit fields, the optional validity
        /// dates and each terminal's time-window settings to every terminal row of dataGridView2,
        /// one TCP connection at a time. Results are written to listBox5.
        /// </summary>
        private void kartyukle()
        {
            // This closes whatever client is left at the current nbag index before nbag is reset
            // for the loop.
            if (tcpClient[nbag] != null)
            {tcpClient[nbag].Close();}
            // The grid's last row is not treated as a terminal, so at least two rows are needed
            // for one real terminal.
            if (dataGridView2.Rows.Count < 2)
            {listBox5.Items.Add("Terminal listesi boş kayıt yapılamadı ...");}
            else
            {
                nbag = 0;
                // nbag is both the grid row and the tcpClient index, so the tcpClient array must
                // have at least as many slots as there are terminal rows.
                while (nbag < (dataGridView2.Rows.Count - 1))
                {
                    int bulundu = 0;
                    // A terminal is contacted only if its IP (column 5) also appears in column 1
                    // of dataGridView7. Otherwise it is reported as unreachable without any
                    // connection attempt.
                    for (int e = 0; e < dataGridView7.RowCount; e++){if (Convert.ToString(dataGridView2[5, nbag].Value) == Convert.ToString(dataGridView7[1, e].Value))
                    {bulundu = 1;}}
                    if (bulundu == 0)
                    {
                        listBox5.Items.Add("TERMİNAL IP " + Convert.ToString(dataGridView2[5, nbag].Value) + " bağlantı kurulamıyor...");
                    }
                    else
                    {
                        #region serviseBaglan
                        // Any earlier client in this slot is closed and replaced, so each terminal
                        // gets a fresh connection.
                        if (tcpClient[nbag] != null)
                        {
                            try {tcpClient[nbag].Close();} catch {}
                        }
                        tcpClient[nbag] = new TcpClient();
                        tps = Convert.ToString(dataGridView2[5, nbag].Value);
                        // The port is parsed outside the try block, so column 14 must hold a
                        // number.
                        port= Convert.ToInt32(dataGridView2[14, nbag].Value);
                        bool baglandi = true;
                        // A failed Connect logs the IP and clears baglandi, so no packet is built
                        // for that terminal, but the loop goes on to the next one.
                        try{tcpClient[nbag].Connect(tps, port);tcpClient[nbag].ReceiveBufferSize = 516;}
                        catch{ listBox5.Items.Add("TERMİNAL IP " + tps + " bağlantı kurulamıyor..."); baglandi = false;}
                        #endregion
                        #region kart gönder
                        if (baglandi)
                        {
                            toolStripProgressBar1.Value = 0;
                            Int64 y;
                            // The card number is written as lowercase hex and left-padded with
                            // zeros to 10 digits, then cut into five big-endian bytes. For
                            // example, 1234567 is 12d687, padded to 000012d687, giving 0x00, 0x00,
                            // 0x12, 0xD6, 0x87. With more than 10 hex digits, only the leading ten
                            // are used.
                            Int64 kartno = Convert.ToInt64(textBox103.Text);
                            string kartnotxthex = string.Format("{0:x}", kartno);
                            for (; kartnotxthex.Length < 10; )
                            { kartnotxthex = "0" + kartnotxthex; }
                            byte knohex0 = Convert.ToByte(Convert.ToInt16(kartnotxthex.Substring(0, 2), 16));
                            byte knohex1 = Convert.ToByte(Convert.ToInt16(kartnotxthex.Substring(2, 2), 16));
                            byte knohex2 = Convert.ToByte(Convert.ToInt16(kartnotxthex.Substring(4, 2), 16));
                            byte knohex3 = Convert.ToByte(Convert.ToInt16(kartnotxthex.Substring(6, 2), 16));
                            byte knohex4 = Convert.ToByte(Convert.ToInt16(kartnotxthex.Substring(8, 2), 16));
                            string boslteg = textBox104.Text;
                            // Padding to 17 characters keeps Substring in range. The loop copies
                            // only the first 16 characters into bytes 7 to 22, so longer names are
                            // cut to 16.
                            for (; boslteg.Length < 17; ) { boslteg += " "; }
                            int turet1 = 0; 
                            for (y = 7; y < 23; y++)
                            {
                                char yolla1 = Convert.ToChar(boslteg.Substring(turet1, 1));
                                // Turkish letters are replaced by their plain ASCII forms before
                                // being sent as single bytes.
                                if (yolla1 == 'ğ') { yolla1 = 'g'; }if (yolla1 == 'Ğ') { yolla1 = 'G'; }if (yolla1 == 'İ') { yolla1 = 'I'; }if (yolla1 == 'ı') { yolla1 = 'i'; }if (yolla1 == 'Ö') { yolla1 = 'O'; }
                                if (yolla1 == 'ö') { yolla1 = 'o'; }if (yolla1 == 'ç') { yolla1 = 'c'; }if (yolla1 == 'Ç') { yolla1 = 'C'; }if (yolla1 == 'ü') { yolla1 = 'u'; }if (yolla1 == 'Ü') { yolla1 = 'U'; }
                                if (yolla1 == 'ş') { yolla1 = 's'; }if (yolla1 == 'Ş') { yolla1 = 'S'; }
                                // Convert.ToByte throws for any character above 255, so names with
                                // other non-Latin-1 characters stop the method with an exception.
                                byte yolla = Convert.ToByte(yolla1);
                                ethtx511[y] = yolla; turet1++;
                            }
                            boslteg = textBox105.Text;
                            for (; boslteg.Length < 17; )
                            { boslteg += " "; }
                            turet1 = 0;
                            // The last name is handled the same way into bytes 23 to 38.
                            for (y = 23; y < 39; y++)
                            {
                                char yolla1 = Convert.ToChar(boslteg.Substring(turet1, 1));
                                if (yolla1 == 'ğ') { yolla1 = 'g'; }if (yolla1 == 'Ğ') { yolla1 = 'G'; }if (yolla1 == 'İ') { yolla1 = 'I'; }if (yolla1 == 'ı') { yolla1 = 'i'; }if (yolla1 == 'Ö') { yolla1 = 'O'; }
                                if (yolla1 == 'ö') { yolla1 = 'o'; }if (yolla1 == 'ç') { yolla1 = 'c'; }if (yolla1 == 'Ç') { yolla1 = 'C'; }if (yolla1 == 'ü') { yolla1 = 'u'; }if (yolla1 == 'Ü') { yolla1 = 'U'; }
                                if (yolla1 == 'ş') { yolla1 = 's'; }if (yolla1 == 'Ş') { yolla1 = 'S'; }
                                byte yolla = Convert.ToByte(yolla1);
                                ethtx511[y] = yolla; turet1++;
                            }
                            // When checkBox27 is ticked, the two pickers are sent as day, month
                            // and year minus 2000. Years before 2000 or after 2255 do not fit in a
                            // byte and throw. When it is not ticked, all six bytes are zero.
                            if (checkBox27.Checked == true)
                            {
                                ethtx511[39] = Convert.ToByte(dateTimePicker4.Value.Day);
                                ethtx511[40] = Convert.ToByte(dateTimePicker4.Value.Month);
                                ethtx511[41] = Convert.ToByte(dateTimePicker4.Value.Year - 2000);
                                ethtx511[42] = Convert.ToByte(dateTimePicker5.Value.Day);
                                ethtx511[43] = Convert.ToByte(dateTimePicker5.Value.Month);
                                ethtx511[44] = Convert.ToByte(dateTimePicker5.Value.Year - 2000);
                            }
                            else
                            {
                                ethtx511[39] = 0;
                                ethtx511[40] = 0;
                                ethtx511[41] = 0;
                                ethtx511[42] = 0;
                                ethtx511[43] = 0;
                                ethtx511[44] = 0;
                            }
                            ethtx511[45] = 255;
                            ethtx511[46] = 255;
                            boslteg = Convert.ToString(dataGridView2[3, nbag].Value);
                            #region Green Regime Start
                            // Each time cell is read as a two-digit hour at positions 0 to 1 and
                            // minutes at positions 3 to 4, so "08:30" becomes 8 and 30. An empty,
                            // short or non-numeric cell gives 0 and 0 instead of an error.
                            try{ethtx511[47] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[48] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[47]=0;ethtx511[48] = 0;}
                            #endregion
                            #region Green Regime End
                            boslteg = Convert.ToString(dataGridView2[4, nbag].Value);
                            try{ethtx511[49] = Convert.ToByte(boslteg.Substring(0, 2)); ethtx511[50] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[49]=0;ethtx511[50] = 0;}
                            #endregion
                            #region Green Regime Min
                            // The minute-count columns 6, 9, 12, 17 and 20 each become one byte. A
                            // value outside 0 to 255 or a non-number falls back to 0.
                            try { ethtx511[51] = Convert.ToByte(Convert.ToInt32(dataGridView2[6, nbag].Value)); } 
                            catch { ethtx511[51] = 00; }
                            #endregion
                            #region Day Time Start
                            boslteg = Convert.ToString(dataGridView2[7, nbag].Value);
                            try{ethtx511[52] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[53] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[52]=0;ethtx511[53] = 0;}
                            #endregion
                            #region Day Time End
                            boslteg = Convert.ToString(dataGridView2[8, nbag].Value);
                            try{ethtx511[54] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[55] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[54]=0;ethtx511[55] = 0;}
                            #endregion
                            #region Day Time Min
                            try { ethtx511[56] = Convert.ToByte(Convert.ToInt32(dataGridView2[9, nbag].Value)); } 
                            catch { ethtx511[56] = 00; }
                            #endregion
                            #region Stop Work Start
                            boslteg = Convert.ToString(dataGridView2[10, nbag].Value);
                            try{ethtx511[57] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[58] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[57]=0;ethtx511[58] = 0;}
                            #endregion
                            #region Stop Work End
                            boslteg = Convert.ToString(dataGridView2[11, nbag].Value);
                            try{ethtx511[59] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[60] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[59]=0;ethtx511[60] = 0;}
                            #endregion
                            #region Stop Work Min
                            try { ethtx511[61] = Convert.ToByte(Convert.ToInt32(dataGridView2[12, nbag].Value)); } 
                            catch { ethtx511[61] = 00; }
                            #endregion
                            #region Off Work Start
                            // The off-work window comes from columns 15 to 17, because column 13
                            // holds a flag and column 14 holds the port.
                            boslteg = Convert.ToString(dataGridView2[15, nbag].Value);
                            try{ethtx511[62] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[63] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[62]=0;ethtx511[63] = 0;}
                            #endregion
                            #region Off Work End
                            boslteg = Convert.ToString(dataGridView2[16, nbag].Value);
                            try{ethtx511[64] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[65] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[64]=0;ethtx511[65] = 0;}
                            #endregion
                            #region Off Work Min
                            try { ethtx511[66] = Convert.ToByte(Convert.ToInt32(dataGridView2[17, nbag].Value)); } 
                            catch { ethtx511[66] = 00; }
                            #endregion
                            #region Open States
                            boslteg = Convert.ToString(dataGridView2[18, nbag].Value);
                            try{ethtx511[67] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[68] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[67]=0;ethtx511[68] = 0;}
                            #endregion
                            #region Close States
                            boslteg = Convert.ToString(dataGridView2[19, nbag].Value);
                            try{ethtx511[69] = Convert.ToByte(boslteg.Substring(0, 2));ethtx511[70] = Convert.ToByte(boslteg.Substring(3, 2));}
                            catch{ethtx511[69]=0;ethtx511[70] = 0;}
                            #endregion
                            #region Open States Min
                            try { ethtx511[71] = Convert.ToByte(Convert.ToInt32(dataGridView2[20, nbag].Value)); } 
                            catch { ethtx511[71] = 00; }
                            #endregion
                            ethtx511[72] = 255; ethtx511[73] = 255; ethtx511[74] = 255;
                            // Column 13 is read as a boolean; a ticked cell sends 0 and anything
                            // else, null included, sends 255.
                            if (Convert.ToBoolean(dataGridView2[13, nbag].Value) == true){ethtx511[75] = 0;}
                            else{ethtx511[75] = 255;}
                            // The header is byte 24, followed by the five card-number bytes. Byte
                            // 6 is 34, or 33 when column 2 of the terminal row is false.
                            ethtx511[0] = 24;
                            ethtx511[1] = knohex0;
                            ethtx511[2] = knohex1;
                            ethtx511[3] = knohex2;
                            ethtx511[4] = knohex3;
                            ethtx511[5] = knohex4;
                            ethtx511[6] = 34;
                            if (Convert.ToBoolean(dataGridView2[2, nbag].Value) == false) { ethtx511[6] = 33; }
                            // Bytes 76 to 508 are zeroed every time, so nothing left in the shared
                            // buffer from an earlier packet reaches the checksum.
                            for (y = 76; y < 509; y++) { ethtx511[y] = 0; }
                            byte checksayi = 0;
                            // The checksum is the sum of bytes 0 to 508 kept in a byte, so it
                            // wraps modulo 256; a total of 300 is stored as 44. Byte 510 is always
                            // 255.
                            for (y = 0; y < 509; y++) { checksayi += ethtx511[y]; }
                            ethtx511[509] = checksayi; ethtx511[510] = 255;
                            // After no(7), bytes is checked: 49 in bytes[0] is logged as success.
                            // Otherwise bytes[1] of 49 is logged as card number zero not loaded,
                            // 50 as a duplicate card that cannot be used, and any other value as a
                            // failure naming the terminal from column 1.
                            no(7);
                            if (bytes[0] != 49)
                            {
                                if (bytes[1] == 49){listBox5.Items.Add("SIFIR No'lu KART " + " yüklenmedi ...");}
                                else if (bytes[1] == 50){listBox5.Items.Add(textBox103.Text + "  TEKRARLANAN KART kullanılamaz ...");}
                                else{boslteg = Convert.ToString(dataGridView2[1, nbag].Value);
                                listBox5.Items.Add(tps + " " + boslteg + " TERMİNALİNE KART YÜKLENEMEDİ ...");}
                            }
                            else
                            {listBox5.Items.Add(tps + " TERMİNALİNE " + textBox103.Text + " KART YÜKLENDİ ...");}
                        }
                        #endregion
                        // The connection is closed after each terminal whether or not it
                        // connected, so at most one terminal connection is open at a time.
                        tcpClient[nbag].Close();
                    }
                    nbag++;
                }
                // This line is added once after the loop regardless of how many terminals accepted
                // the card, so the per-terminal lines above it are the real result.
                listBox5.Items.Add(textBox103.Text + " KART  yüklendi ...");
            }
            // After the loop nbag equals Rows.Count - 1, one past the last terminal handled. Any
            // exception from closing that slot, such as when it is null, is swallowed.
            try{tcpClient[nbag].Close();}catch {}
        }
        #endregion
    }
}

/*
 * Handles several Form1 actions for a card-access system: sending a card's anti-pass command to
 * every terminal listed in a grid over TCP, importing cards from a semicolon-separated text file
 * into a SQL Server Compact database, loading terminal and card-group settings into dataGridView2,
 * exporting listBox8 lines to Excel, and checking an entered product code. The network handler
 * reuses the form's tcpClient array, the shared nbag index and the ethtx9 buffer, and judges each
 * reply by bytes[0] after calling no. Each database method opens its own connection from
 * conString. ipleri_oku fills the dataGridView2 rows that kart_grubu_detay_oku later matches by
 * the terminal id in column 0. Status messages go through toolStripStatusLabel1 together with
 * timer1 and the tools counter.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.DirectoryServices;
using System.Security.Principal;
using System.Globalization;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// For each row of dataGridView7 except the last (RowCount - 1), opens a new TcpClient to
        /// the IP in column 1 and the port in column 2, then sends a nine-byte command for the card
        /// number in textBox103. It stops at the first terminal whose reply does not begin with 49.
        /// Nothing happens when textBox103 is empty.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
    {
        if (textBox103.Text != "")
        {
            // Closes whatever client sits at the nbag index left from an earlier run, before the
            // loop below reassigns nbag.
            if (  tcpClient[nbag] !=null    )     tcpClient[nbag].Close();
            bool tamam = true;
            // nbag is a form field, so it still holds the stop index after the loop. That is
            // RowCount - 1 when every terminal answered, or the failing row after the break. The
            // close after the if block uses that index.
            for (nbag = 0; nbag < dataGridView7.RowCount - 1; nbag++)
            {
                // A client still connected in this slot is closed before the slot gets a fresh
                // TcpClient.
                if (tcpClient[nbag] != null && tcpClient[nbag].Client != null && tcpClient[nbag].Connected == true) tcpClient[nbag].Close();
                tcpClient[nbag] = new TcpClient();
                tps = (Convert.ToString(dataGridView7[1, nbag].Value));
                port = Convert.ToInt32(dataGridView7[2, nbag].Value);
                try
                {
                    tcpClient[nbag].Connect(tps, port);
                    tcpClient[nbag].ReceiveBufferSize = 516;
                }
                catch
                {
                    // A failed connect shows the IP and returns at once. This skips the status
                    // update, the final close and the tpse reset, so the terminals already handled
                    // stay changed.
                    MessageBox.Show("TERMİNAL IP " + tps + " mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                    return;
                }
                toolStripProgressBar1.Value = 0;
                // The card number becomes lower-case hex left-padded to ten digits, which is five
                // big-endian bytes. Example: 1000 gives "3e8", then "00000003e8", then bytes 0x00,
                // 0x00, 0x00, 0x03, 0xE8. If the number has more than ten hex digits, only the
                // first ten are taken.
                long r = Convert.ToInt64(textBox103.Text);
                string r22 = string.Format("{0:x}", r);
                while (r22.Length < 10) r22 = "0" + r22;
                // Each two-digit hex pair is at most ff, so the Int16 value always fits in a byte.
                byte r1 = Convert.ToByte(Convert.ToInt16(r22.Substring(0, 2), 16));
                byte r2 = Convert.ToByte(Convert.ToInt16(r22.Substring(2, 2), 16));
                byte r3 = Convert.ToByte(Convert.ToInt16(r22.Substring(4, 2), 16));
                byte r4 = Convert.ToByte(Convert.ToInt16(r22.Substring(6, 2), 16));
                byte r5 = Convert.ToByte(Convert.ToInt16(r22.Substring(8, 2), 16));

                // Frame layout: byte 0 is the command code 14, bytes 1-5 are the card, byte 6 is
                // the anti-pass value, byte 7 is a checksum and byte 8 is fixed at 9.
                ethtx9[0] = 14;
                ethtx9[1] = r1;
                ethtx9[2] = r2;
                ethtx9[3] = r3;
                ethtx9[4] = r4;
                ethtx9[5] = r5;
                ethtx9[6] = 0;//anti pass iptali 0 pozitife
                // The checksum is the sum of bytes 0-6 modulo 256. With card 1000:
                // 14+0+0+0+3+232+0 = 249, so byte 7 is 249.
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                // After no(1) returns, bytes[0] must be 49 (the character '1'). Any other value
                // marks the whole run as failed and leaves the loop without closing this client.
                no(1);
                if (bytes[0] != 49)
                {
                    tamam = false;
                    break;
                }
                // Each terminal that answered correctly is disconnected before the next row is
                // handled.
                tcpClient[nbag].Close();
            }
            // kartsils records the outcome: 1 when all terminals answered, 0 when one did not. In
            // both cases tools is reset and timer1 is started along with the visible status label.
            if (tamam)
            {
                toolStripStatusLabel1.Text = textBox103.Text + " No'lu KART'ın AntiPass durumu değiştirildi ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true;
                tools = 0;
                kartsils = 1;
            }
            else
            {
                toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true;
                tools = 0;
                kartsils = 0;
            }
        }
        // Closes the client at the index where the loop stopped. The empty catch absorbs any
        // error, including a null slot at that index.
        try
        {
            tcpClient[nbag].Close();
        }
        catch { }
        tpse = "1.1.1.1";
    }

        /// <summary>
        /// A right click asks for confirmation, then deletes the kapi record whose kapi value
        /// equals column 0 of the current row, not of the clicked row. The grid row is removed only
        /// when the delete did not throw.
        /// </summary>
        private void dataGridView16_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    int r = dataGridView16.CurrentRow.Index;
                    using (SqlCeConnection batabanı = new SqlCeConnection(conString))
                    {
                        batabanı.Open();
                        using (SqlCeCommand veri_oku = new SqlCeCommand("DELETE from kapi where kapi=@kapi", batabanı))
                        {
                            veri_oku.Parameters.AddWithValue("@kapi", dataGridView16[0, r].Value);
                            try
                            {
                                veri_oku.ExecuteNonQuery();
                            }
                            catch (SqlCeException e2)
                            {
                                // On an SQL CE error the connection is closed, the native error
                                // code is shown, and the method returns before the grid row is
                                // removed.
                                batabanı.Close();
                                MessageBox.Show("delete kapi " + e2.NativeError);
                                return;
                            }
                        }
                        batabanı.Close();
                    }
                    dataGridView16.Rows.RemoveAt(r);
                }
            }
        }

        /// <summary>
        /// Imports kart.txt from the working directory, read as ISO-8859-9. Fields in each line are
        /// card number; first name; surname; sicil; bolum; card group. Each accepted line is
        /// handled in its own transaction, so one bad card does not undo the others.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            using (SqlCeConnection batabanı = new SqlCeConnection(conString))
            {
                batabanı.Open();
                String ad = "";
                string[] userArray;
               
                string satır;
                string soyad="";
                string sicil = "";
                string bolum = "";
                if (!System.IO.File.Exists("kart.txt"))
                {
                    MessageBox.Show(" kart.txt dosyası bulunamadı!!!!");
                }
                else
                {
                    StreamReader oku = new StreamReader("kart.txt", Encoding.GetEncoding("iso-8859-9"));
                    // Lines are read while Peek reports more data; the reader is closed only after
                    // the last line.
                    while (oku.Peek() >= 0)
                    {
                        // Appending six separators guarantees that fields 1-5 exist on short
                        // lines. For example, "123;Ali" becomes 8 fields, with "Ali" in field 1
                        // and the rest empty. A blank line is passed over; a line whose card or
                        // group is not a number is shown and passed over.
                        satır = oku.ReadLine() + ";;;;;;";
                        userArray = satır.Split(';');
                        // The card must parse as Int64. The group may be empty, but if present it
                        // must parse as Int32. Example: "12a;Ali" and "123;Ali;;;;x" are both
                        // rejected.
                        if (!Int64.TryParse(userArray[0].Trim(), out _) || (userArray[5].Trim() != "" && !Int32.TryParse(userArray[5].Trim(), out _)))
                        {
                            // The appended separators make every line non-empty, so the line is
                            // trimmed of ';' and spaces to keep blank lines silent.
                            if (satır.Trim(';', ' ') != "") MessageBox.Show(userArray[0].Trim() + " kartta sorun var.  ");
                            continue;
                        }
                        ad = userArray[1].Trim();
                        soyad = userArray[2].Trim();
                        sicil = userArray[3].Trim();
                        bolum = userArray[4].Trim();
                        // Any existing row for the card is deleted first, so the INSERT below
                        // replaces it. Errors from the delete are ignored. The delete is undone
                        // when the INSERT fails, so the card keeps its old row.
                        SqlCeTransaction islem = batabanı.BeginTransaction();
                        using (SqlCeCommand update20 = new SqlCeCommand("DELETE from kartlar WHERE kartno = @kartno", batabanı))
                        {
                            update20.Transaction = islem;
                            update20.Parameters.AddWithValue("@kartno", (Convert.ToInt64(userArray[0].Trim())));
                            try
                            {
                                update20.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }
                        // A non-empty department is also inserted into the bolum table inside the
                        // same transaction. Any error from that insert is swallowed, so the card
                        // insert still runs.
                        if (userArray[4].Trim() != "")
                        {
                            using (SqlCeCommand komut2 = new SqlCeCommand("INSERT INTO bolum(bolum) VALUES (@bolum)", batabanı))
                            {
                                komut2.Transaction = islem;
                                komut2.Parameters.AddWithValue("@bolum", (bolum));
                                try
                                {
                                    komut2.ExecuteNonQuery();
                                }
                                catch
                                {
                                }
                            }
                        }

                        using (SqlCeCommand komut = new SqlCeCommand("INSERT INTO kartlar (kartno,ad,soyad,tarih1,tarih2,kart_grup,sicil,bolum,saat_ucret) VALUES (@kartno,@ad,@soyad,@tarih1,@tarih2,@kart_grup,@sicil,@bolum,0)", batabanı))
                        {
                            komut.Transaction = islem;
                            komut.Parameters.AddWithValue("@kartno", (Convert.ToInt64(userArray[0].Trim())));
                            komut.Parameters.AddWithValue("@ad", ad);
                            komut.Parameters.AddWithValue("@soyad", soyad);
                            komut.Parameters.AddWithValue("@sicil", sicil);
                            komut.Parameters.AddWithValue("@bolum", bolum);
                            // A new card is valid from now until the same moment ten years later.
                            komut.Parameters.AddWithValue("@tarih1", System.DateTime.Now);
                            komut.Parameters.AddWithValue("@tarih2", System.DateTime.Now.AddYears(10));
                            // An empty group is stored as "1"; otherwise the parsed integer is
                            // used.
                            if (userArray[5].Trim() == "") komut.Parameters.AddWithValue("@kart_grup", "1");
                            else komut.Parameters.AddWithValue("@kart_grup", (Convert.ToInt32(userArray[5].Trim())));
                            try
                            {
                                komut.ExecuteNonQuery();
                                // The commit happens only after the card insert succeeds, and
                                // olumlu1 runs once per imported card.
                                islem.Commit();
                                olumlu1();
                            }
                            catch (SqlCeException e12)
                            {
                                islem.Rollback();


                                // After the rollback, native error 25016 is reported without the
                                // card number; any other code is shown with the card number. The
                                // loop then goes on to the next line.
                                if (e12.NativeError != 25016) MessageBox.Show(Convert.ToInt64(userArray[0].Trim()) + " kartta sorun var.  " + e12.NativeError);
                                else MessageBox.Show("insert " + e12.NativeError);
                            }
                        }
                    }
                    oku.Close();
                    // This message appears once the file is exhausted, whatever number of lines
                    // failed.
                    MessageBox.Show("kart.txt dosyası yazıldı. ");
                }
                batabanı.Close();
            }
        }

        /// <summary>
        /// For the card group in textBox8, fills each dataGridView2 row whose column 0 holds a
        /// terminal id with that group's kart_grubu_detay settings. Rows with no matching record
        /// are left as they are. The rows are expected to be built first by ipleri_oku.
        /// </summary>
        private void kart_grubu_detay_oku()
        {
            if (textBox8.Text != null && textBox8.Text != "")
            {
                using (SqlCeConnection batabanı = new SqlCeConnection(conString))
                {
                    try
                    {
                        // If the database cannot be opened, a message points to Pth.ini and the
                        // application exits.
                        batabanı.Open();
                    }
                    catch
                    {
                        batabanı.Close();
                        MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                        Application.Exit();
                        return;
                    }

                    for (int ree = 0; ree < dataGridView2.RowCount - 1; ree++)
                    {
                        if (dataGridView2[0, ree].Value != "" && dataGridView2[0, ree].Value != null)
                        {
                            using (SqlCeCommand veri_oku = new SqlCeCommand("SELECT kart_grup,id_no,ip_no,saat11,saat12,saat21,saat22,saat31,saat32,kontor1,kontor2,kontor3,anti_pb,saat41,saat42,saat51,saat52,kontor4,kontor5 FROM kart_grubu_detay where kart_grup=@kart_grup and id_no=@id_no", batabanı))
                            {
                                veri_oku.Parameters.AddWithValue("@kart_grup", Convert.ToInt32(textBox8.Text));
                                veri_oku.Parameters.AddWithValue("@id_no", Convert.ToInt16(dataGridView2[0, ree].Value));
                                SqlCeDataReader oku1 = veri_oku.ExecuteReader();
                                while (oku1.Read())
                                {
                                    // Column 2 is checked to show that the group has settings for
                                    // this terminal.
                                    dataGridView2[2, ree].Value = true;

                                    // Counters kontor1-3 go to grid columns 6, 9 and 12. kontor4
                                    // and kontor5 go to 17 and 20, where a database null (whose
                                    // ToString is "") becomes 0.
                                    dataGridView2[6, ree].Value = Convert.ToInt32(oku1[9]);
                                    dataGridView2[9, ree].Value = Convert.ToInt32(oku1[10]);
                                    dataGridView2[12, ree].Value = Convert.ToInt32(oku1[11]);

                                    if (oku1[17].ToString() == "" || oku1[17].ToString() == null)
                                    {
                                        dataGridView2[17, ree].Value = 0;
                                    }
                                    else
                                    {
                                        dataGridView2[17, ree].Value = Convert.ToInt32(oku1[17]);
                                    }

                                    if (oku1[18].ToString() == "" || oku1[18].ToString() == null)
                                    {
                                        dataGridView2[20, ree].Value = 0;
                                    }
                                    else
                                    {
                                        dataGridView2[20, ree].Value = Convert.ToInt32(oku1[18]);
                                    }

                                    // Only the stored text "1" checks the anti-pass column 13; any
                                    // other value clears it.
                                    if (oku1[12].ToString() == "1") dataGridView2[13, ree].Value = true;
                                    else dataGridView2[13, ree].Value = false;


                                    // Each time pair is shown as HH:mm in its grid column.
                                    // saat11/12 go to 3/4, saat21/22 to 7/8, saat31/32 to 10/11,
                                    // saat41/42 to 15/16 and saat51/52 to 18/19. Example: 08:05:00
                                    // shows as "08:05". A value that does not convert, such as a
                                    // database null, leaves the cell unchanged.
                                    try { DateTime aa1 = Convert.ToDateTime(oku1[3]); dataGridView2[3, ree].Value = aa1.Hour.ToString("00") + ":" + aa1.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa2 = Convert.ToDateTime(oku1[4]); dataGridView2[4, ree].Value = aa2.Hour.ToString("00") + ":" + aa2.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa3 = Convert.ToDateTime(oku1[5]); dataGridView2[7, ree].Value = aa3.Hour.ToString("00") + ":" + aa3.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa4 = Convert.ToDateTime(oku1[6]); dataGridView2[8, ree].Value = aa4.Hour.ToString("00") + ":" + aa4.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa5 = Convert.ToDateTime(oku1[7]); dataGridView2[10, ree].Value = aa5.Hour.ToString("00") + ":" + aa5.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa6 = Convert.ToDateTime(oku1[8]); dataGridView2[11, ree].Value = aa6.Hour.ToString("00") + ":" + aa6.Minute.ToString("00"); }
                                    catch { }

                                    try { DateTime aa7 = Convert.ToDateTime(oku1[13]); dataGridView2[15, ree].Value = aa7.Hour.ToString("00") + ":" + aa7.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa8 = Convert.ToDateTime(oku1[14]); dataGridView2[16, ree].Value = aa8.Hour.ToString("00") + ":" + aa8.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa9 = Convert.ToDateTime(oku1[15]); dataGridView2[18, ree].Value = aa9.Hour.ToString("00") + ":" + aa9.Minute.ToString("00"); }
                                    catch { }
                                    try { DateTime aa10 = Convert.ToDateTime(oku1[16]); dataGridView2[19, ree].Value = aa10.Hour.ToString("00") + ":" + aa10.Minute.ToString("00"); }
                                    catch { }
                                }
                                oku1.Close();
                            }
                        }
                    }
                    batabanı.Close();
                }
            }
        }

        /// <summary>
        /// Clears dataGridView2 and adds one row per ipler record in id_no order. id_no goes to
        /// column 0, tanim to 1, ip_no to 5 and port to 14. A failed open exits the application
        /// just as kart_grubu_detay_oku does.
        /// </summary>
        private void ipleri_oku()
        {
            using (SqlCeConnection batabanı = new SqlCeConnection(conString))
            {
                try
                {
                    batabanı.Open();
                }
                catch
                {
                    batabanı.Close();
                    MessageBox.Show("DATA BASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }


                dataGridView2.Rows.Clear();

                using (SqlCeCommand veri_oku = new SqlCeCommand("SELECT id_no,ip_no,tanim,port FROM ipler order by id_no", batabanı))
                {
                    SqlCeDataReader oku1 = veri_oku.ExecuteReader();
                    int satır = 0;
                    while (oku1.Read())
                    {
                        dataGridView2.Rows.Add();
                        dataGridView2[0, satır].Value = oku1[0];
                        dataGridView2[1, satır].Value = oku1[2];
                        dataGridView2[5, satır].Value = oku1[1];
                        dataGridView2[14, satır].Value = oku1[3];
                        satır++;
                    }
                    batabanı.Close();
                }
            }
        }
        /// <summary>
        /// On Enter, compares textBox9 with a weighted sum of five two-digit numbers read from şstr
        /// at offsets 3, 8, 13, 18 and 23, using weights 11, 33, 55, 77 and 99. A match sets
        /// gizli_yaz from row5 and wsn, calls kart_index_yaz, then ldfs1. A mismatch calls ldfs2.
        /// Both paths exit the application.
        /// </summary>
        private void textBox9_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // kullanici_sayisi is set to 10 before the comparison, whichever way it turns out.
                kullanici_sayisi = 10;
                int c = (Convert.ToInt16(şstr.Substring(3, 2)) * 11) + (Convert.ToInt16(şstr.Substring(8, 2)) * 33) + (Convert.ToInt16(şstr.Substring(13, 2)) * 55) + (Convert.ToInt16(şstr.Substring(18, 2)) * 77) + (Convert.ToInt16(şstr.Substring(23, 2)) * 99);
                // Non-numeric text in textBox9, or a şstr shorter than 25 characters, throws here
                // instead of reaching ldfs2.
                if (Convert.ToInt32(textBox9.Text) == c)
                {
                    gizli_yaz = row5 + wsn;
                    kart_index_yaz();
                    ldfs1();
                }
                else ldfs2();
            }
        }

        /// <summary>
        /// Shows a restart prompt, then exits the application.
        /// </summary>
        private void ldfs1()
        {
            MessageBox.Show("PROGRAMI YENİDEN BAŞLATINIZ...");
            Application.Exit();
        }
        /// <summary>
        /// Shows an invalid product code message, then exits the application.
        /// </summary>
        private void ldfs2()
        {
            MessageBox.Show("HATALI ÜRÜN KODU...");
            Application.Exit();
        }
        /// <summary>
        /// Runs a WMI query on Win32_OperatingSystem and returns the SerialNumber of the last
        /// instance found, or an empty string when the query returns none.
        /// </summary>
        public static string getSerialNumber()
        {
            string result = string.Empty;
            System.Management.ManagementObjectSearcher c = new System.Management.ManagementObjectSearcher("Select * from Win32_OperatingSystem");
            foreach (ManagementObject mo in c.Get()) result = mo["SerialNumber"].ToString();
            return result;
        }

        /// <summary>
        /// Builds row5 by joining three strings: the last-write time of Pth.ini under directorym,
        /// the user's domain name, and the creation time of the directorym path. The times use the
        /// current culture's format. textBox9_KeyUp combines row5 into gizli_yaz.
        /// </summary>
        private void wintarihbul()
        {
            System.IO.FileInfo file = new System.IO.FileInfo(directorym + "Pth.ini");
            string ptarih = file.LastWriteTime.ToString();
            string user_name = System.Environment.UserDomainName;

            System.IO.FileInfo file1 = new System.IO.FileInfo(directorym);
            string burn_date = file1.CreationTime.ToString();
            row5 = ptarih + user_name + burn_date;

        }

        private void contextMenuStrip2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a new visible Excel workbook and copies listBox8 into it. Row 1 gets headers cut
        /// from fixed positions of label8, and each semicolon-separated item goes into its own row
        /// from row 2 on. The report type in textBox11 ("1", "11", "2", "3" or "4") picks the
        /// header slices and the column count; any other value leaves the sheet empty.
        /// </summary>
        private void Excel()
        {
            CultureInfo cult = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                Excel.ApplicationClass exc = new Excel.ApplicationClass();
                string satır;
                // The thread culture is switched to en-US for the Excel calls. The original
                // culture saved above is restored at the end, even after an exception.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                exc.Workbooks.Add(true);
                Excel.Worksheet sayfa = (Excel.Worksheet)exc.ActiveSheet;
                exc.Visible = true;
                string[] alanlar;
                int count;
                int row = 2;
                // Type "1" writes five columns. Type "11" uses the same five header slices but
                // writes six data columns.
                if (textBox11.Text == "1")
                {
                    // Substring throws if label8 is too short for these offsets. The outer catch
                    // then swallows the error and leaves the partly filled sheet open. The same
                    // happens when a list item has fewer fields than the columns being written.
                    sayfa.Cells[1, 1] = label8.Text.Substring(1, 40);
                    sayfa.Cells[1, 2] = label8.Text.Substring(42, 10);
                    sayfa.Cells[1, 3] = label8.Text.Substring(62, 10);
                    sayfa.Cells[1, 4] = label8.Text.Substring(90, 18);
                    sayfa.Cells[1, 5] = label8.Text.Substring(138, 12);
                    for (count = 0; count < listBox8.Items.Count; count++)
                    {
                        satır = (string)listBox8.Items[count];
                        alanlar = satır.Split(';');
                        sayfa.Cells[row, 1] = alanlar[0].Trim();
                        sayfa.Cells[row, 2] = alanlar[1].Trim();
                        sayfa.Cells[row, 3] = alanlar[2].Trim();
                        sayfa.Cells[row, 4] = alanlar[3].Trim();
                        sayfa.Cells[row, 5] = alanlar[4].Trim();
                        row = row + 1;
                    }

                }
                else if (textBox11.Text == "11")
                {
                    sayfa.Cells[1, 1] = label8.Text.Substring(1, 40);
                    sayfa.Cells[1, 2] = label8.Text.Substring(42, 10);
                    sayfa.Cells[1, 3] = label8.Text.Substring(62, 10);
                    sayfa.Cells[1, 4] = label8.Text.Substring(90, 18);
                    sayfa.Cells[1, 5] = label8.Text.Substring(138, 12);
                    for (count = 0; count < listBox8.Items.Count; count++)
                    {
                        satır = (string)listBox8.Items[count];
                        alanlar = satır.Split(';');
                        sayfa.Cells[row, 1] = alanlar[0].Trim();
                        sayfa.Cells[row, 2] = alanlar[1].Trim();
                        sayfa.Cells[row, 3] = alanlar[2].Trim();
                        sayfa.Cells[row, 4] = alanlar[3].Trim();
                        sayfa.Cells[row, 5] = alanlar[4].Trim();
                        sayfa.Cells[row, 6] = alanlar[5].Trim();
                        row = row + 1;
                    }

                }
         
                else if (textBox11.Text == "2")
                {
                    sayfa.Cells[1, 1] = label8.Text.Substring(1, 20);
                    sayfa.Cells[1, 2] = label8.Text.Substring(40, 15);
                    sayfa.Cells[1, 3] = label8.Text.Substring(70, 17);
                    sayfa.Cells[1, 4] = label8.Text.Substring(93, 10);
                    sayfa.Cells[1, 5] = label8.Text.Substring(120, 10);
                    sayfa.Cells[1, 6] = label8.Text.Substring(140, 10);
                    for (count = 0; count < listBox8.Items.Count; count++)
                    {
                        satır = (string)listBox8.Items[count];
                        alanlar = satır.Split(';');
                        sayfa.Cells[row, 1] = alanlar[0].Trim();
                        sayfa.Cells[row, 2] = alanlar[1].Trim();
                        sayfa.Cells[row, 3] = alanlar[2].Trim();
                        sayfa.Cells[row, 4] = alanlar[3].Trim();
                        sayfa.Cells[row, 5] = alanlar[4].Trim();
                        sayfa.Cells[row, 6] = alanlar[5].Trim();
                        row = row + 1;
                    }

                }
                else if (textBox11.Text == "3")
                {
                    sayfa.Cells[1, 1] = label8.Text.Substring(1, 20);
                    sayfa.Cells[1, 2] = label8.Text.Substring(38, 7);
                    sayfa.Cells[1, 3] = label8.Text.Substring(50, 10);
                    sayfa.Cells[1, 4] = label8.Text.Substring(76, 15);
                    sayfa.Cells[1, 5] = label8.Text.Substring(109, 15);
                    sayfa.Cells[1, 6] = label8.Text.Substring(138, 10);
                    for (count = 0; count < listBox8.Items.Count; count++)
                    {
                        satır = (string)listBox8.Items[count];
                        alanlar = satır.Split(';');
                        sayfa.Cells[row, 1] = alanlar[0].Trim();
                        sayfa.Cells[row, 2] = alanlar[1].Trim();
                        sayfa.Cells[row, 3] = alanlar[2].Trim();
                        sayfa.Cells[row, 4] = alanlar[3].Trim();
                        sayfa.Cells[row, 5] = alanlar[4].Trim();
                        sayfa.Cells[row, 6] = alanlar[5].Trim();
                        row = row + 1;
                    }

                }
                else if (textBox11.Text == "4")
                {
                    sayfa.Cells[1, 1] = label8.Text.Substring(1, 20);
                    sayfa.Cells[1, 2] = label8.Text.Substring(38, 7);
                    sayfa.Cells[1, 3] = label8.Text.Substring(50, 10);
                    sayfa.Cells[1, 4] = label8.Text.Substring(94, 15);
                    sayfa.Cells[1, 5] = label8.Text.Substring(124, 10);
                    sayfa.Cells[1, 6] = label8.Text.Substring(138, 10);
                    for (count = 0; count < listBox8.Items.Count; count++)
                    {
                        satır = (string)listBox8.Items[count];
                        alanlar = satır.Split(';');
                        sayfa.Cells[row, 1] = alanlar[0].Trim();
                        sayfa.Cells[row, 2] = alanlar[1].Trim();
                        sayfa.Cells[row, 3] = alanlar[2].Trim();
                        sayfa.Cells[row, 4] = alanlar[3].Trim();
                        sayfa.Cells[row, 5] = alanlar[4].Trim();
                        sayfa.Cells[row, 6] = alanlar[5].Trim();
                        row = row + 1;
                    }

                }

            }
            catch { }
            System.Threading.Thread.CurrentThread.CurrentCulture = cult;
        }
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Excel();
        }

        /// <summary>
        /// Looks for the terminal row in dataGridView3 whose column 2 is checked and whose column 1
        /// has a value; if several are checked, the last one wins. With none (or an id of 0) the
        /// user is prompted and olumsuz1 runs. Otherwise kartyukletum runs after confirmation.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            listBox7.Items.Clear();
            long selecom = 0;
            for (int cds = 0; cds < dataGridView3.RowCount; cds++)
            {
                if (Convert.ToBoolean(dataGridView3[2, cds].Value) && dataGridView3[1, cds].Value != null)
                {
                    selecom = Convert.ToInt64(dataGridView3[0, cds].Value);
                }
            }
            if (selecom == 0) {
                MessageBox.Show("TERMİNAL SEÇİNİZ...");
                olumsuz1();
                return;
            }
            if (MessageBox.Show("TÜM KARTLAR SEÇTİĞİNİZ TERMİNALE YÜKLENECEKTİR.", "YÜKLE", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                kartyukletum();
            }
        }
        /// <summary>
        /// Keeps at most one row checked in column 2. When the current cell is in that column,
        /// every other row, and any row with no id in column 0, has its column 2 set to 0.
        /// </summary>
        private void dataGridView3_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dataGridView3.CurrentCell != null)
            {
                int secili = this.dataGridView3.CurrentRow.Index;
                if (dataGridView3.CurrentCell.ColumnIndex == 2)
                {
                    for (int i = 0; i < dataGridView3.RowCount; i++)
                    {
                        if (i != secili || dataGridView3[0, i].Value == null)
                        {
                            dataGridView3[2, i].Value = 0;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Selects the tab named "TabPage3" each time the control's Enabled state changes, in
        /// either direction.
        /// </summary>
        private void tabControl1_EnabledChanged(object sender, EventArgs e)
        {
            tabControl1.SelectTab("TabPage3");
        }

        /// <summary>
        /// Reads SelectedIndex rather than the event's target tab. When it is 0, the
        /// terminal-selection prompt is shown; otherwise timer11 is stopped.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                toolStripStatusLabel1.Text = "TERMİNAL SEÇİP 'BAŞLAT' TUŞUNA BASINIZ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true;
                tools = 0;
            }
            else timer11.Enabled = false;
        }
    }
}

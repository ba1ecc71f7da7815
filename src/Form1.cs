/*
 * Downloads card reads from networked terminals and files them in text archives and in the
 * database; it also loads settings and checks the licence at start-up. Form1_Load fills the grids
 * and unlocks tabControl1 only when the stored licence string matches this machine. button47_Click
 * arms timer7, whose ticks visit the rows of dataGridView7 one by one: no() sends each request and
 * fills bytes, the 16-byte records are gathered in data, and once the checksums pass they go to
 * gecici.txt, datalar.txt and month files. After the last row, listBox2 is written to
 * kart_hareket. The handlers share ethtx9, bytes, nbag, aynit and tusaktif, so only one exchange
 * may run at a time.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Net.Sockets;
using System.DirectoryServices;
using System.Security.Principal;
using System.Net;
using Microsoft.Win32;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built by Form1_Load from the first line of Pth.ini; each database method opens and
        /// closes its own connection with it.
        /// </summary>
        string conString;
        /// <summary>
        /// Working folder with a trailing separator, so Pth.ini, path.txt, ipler.txt and gecici.txt
        /// can be joined to it by plain concatenation.
        /// </summary>
        string directorym;
        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-GB");
        // Requests are 9 bytes, or 511 for a card (command 24); replies are 516 bytes.
        byte[] ethtx9 = new byte[9];
        byte[] ethtx511 = new byte[511];
        /// <summary>
        /// Reply buffer filled by no(). bytes[0] is the status: timer7 takes 49 as "another block
        /// follows", 50 as the last block, and anything else, including the 0 that no() leaves on
        /// failure, as no usable reply.
        /// </summary>
        byte[] bytes = new byte[529];
        /// <summary>
        /// Holds every record gathered from one terminal; timer7 replaces it with a fresh all-space
        /// buffer before it starts on each row.
        /// </summary>
        byte[] data;
        /// <summary>
        /// Next free index in data, and so also the number of bytes collected from the current
        /// terminal.
        /// </summary>
        uint datau;
        /// <summary>
        /// datasayisi is the block counter sent in ethtx9[1] with command 7. chksum and datasum
        /// come from the trailer record and are checked against the gathered bytes.
        /// </summary>
        byte datasayisi, chksum, datasum;
        /// <summary>
        /// aynit is 1 while the current terminal still has blocks to send, nbag indexes both the
        /// dataGridView7 row and tcpClient, tusaktif is 1 while a job runs, turb 0 closes each
        /// connection after its terminal, and tools counts timer1 ticks.
        /// </summary>
        int aynit, nbag, port, terminalid, tusaktif, onl, turb, transferhata, tools, path, kartsils, datasay, datatop, resimi;
        int dgw1c, dgw1r, dgw1e, dgw2e, dgw3e, prsira, kullanici_sayisi;
        int sayfasayisi = 1;
        /// <summary>
        /// One client per grid row, indexed by nbag, so a kept connection (turb != 0) is found
        /// again on later ticks; rows past 255 have no slot.
        /// </summary>
        TcpClient[] tcpClient = new TcpClient[256];
        string tps, tpsonl, tpse, şstr, gizli_yaz, row5, wsn, sak110, sak111;
        string sak23, sak24, sak25, sak26, sak27, sak28, sak29, sak30, sak_kart_grup;
        DateTime sakt1 = DateTime.Now, sakt2 = DateTime.Now;
        System.Drawing.Printing.PageSettings ayarlar;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start-up: the database from Pth.ini (or the file dialog), the folders and card digits
        /// from path.txt, the terminals from ipler.txt, the lists from the database, then the
        /// licence: unless kart_index holds this machine's string, the product number is shown
        /// beside textBox9 and tabControl1 stays locked.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Trailing separator added here so every later path is a plain concatenation.
            directorym = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
            if (File.Exists(directorym + "Pth.ini"))
            {
                StreamReader pth = new StreamReader(directorym + "Pth.ini");
                // Only the first line of Pth.ini is read, and it is used as the database file
                // path.
                conString = "Data Source = " + pth.ReadLine() + "; password =" + "<DB_PASSWORD>";
                pth.Close();
            }
            else openFileDialog2.ShowDialog();

            if (File.Exists(directorym + "path.txt"))
            {
                string[] satir = File.ReadAllLines(directorym + "path.txt");
                // A path.txt with fewer than four lines leaves the boxes at their designer values.
                // The fourth line "1" ticks checkBox33, which makes timer7 write seconds into its
                // lines.
                if (satir.Length > 3)
                {
                    textBox85.Text = satir[0];
                    textBox86.Text = satir[1];
                    textBox152.Text = satir[2];
                    checkBox33.Checked = satir[3] == "1";
                }
            }
            if (File.Exists(directorym + "ipler.txt"))
            {
                foreach (string satir in File.ReadAllLines(directorym + "ipler.txt"))
                {
                    string[] tem = satir.Split(';');
                    // Lines with fewer than eight ';'-separated fields are skipped; any fields
                    // beyond the eighth are ignored.
                    if (tem.Length > 7) dataGridView1.Rows.Add(tem[0], tem[1], tem[2], tem[3], tem[4], tem[5], tem[6], tem[7]);
                }
            }
            ip_oku();
            grup_oku();
            bolum_oku();
            kartlar_oku();
            kapi_oku();

            // Locked before the check, so every path except a matching licence leaves the tabs
            // disabled.
            tabControl1.Enabled = false;
            wintarihbul();
            try
            {
                wsn = getSerialNumber();
            }
            catch (NotImplementedException)
            {
                // Only NotImplementedException is caught, so the machine string is then row5
                // alone; any other exception ends the load here.
                wsn = "";
            }
            string gizli = "";
            SqlCeConnection veri = new SqlCeConnection(conString);
            try
            {
                veri.Open();
                // Only the first row is read; kart_index_yaz keeps the table to a single row.
                SqlCeDataReader rdr = new SqlCeCommand("SELECT gizli FROM kart_index", veri).ExecuteReader();
                if (rdr.Read()) gizli = Convert.ToString(rdr[0]);
            }
            catch (SqlCeException)
            {
            }
            veri.Close();
            // Exact, case-sensitive comparison of the stored string with row5 followed by wsn.
            if (gizli == row5 + wsn)
            {
                tabControl1.Enabled = true;
                textBox9.Visible = false;
                label1.Visible = false;
                label3.Visible = false;
                return;
            }
            // The product number: the MD5 of the machine's string, each byte as three digits.
            StringBuilder numara = new StringBuilder();
            // MD5 gives 16 bytes; each is formatted with "000" as three digits from 000 to 255, so
            // 48 digits result. For example bytes 7 and 200 give "007200".
            foreach (byte b in System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(row5 + wsn)))
            {
                numara.Append(b.ToString("000"));
            }
            // The first 25 of those 48 digits form the product number; it is kept in şstr for use
            // by other handlers.
            şstr = numara.ToString().Substring(0, 25);
            label1.Text = şstr;
        }

        /// <summary>Stores gizli_yaz as the only row of kart_index.</summary>
        private void kart_index_yaz()
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                // Deleting first keeps one row only, which is the row Form1_Load reads back with
                // its single Read.
                new SqlCeCommand("DELETE from kart_index", cn).ExecuteNonQuery();
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kart_index(gizli) VALUES (@gizli)", cn);
                cmd.Parameters.AddWithValue("@gizli", gizli_yaz);
                cmd.ExecuteNonQuery();
                cn.Close();
            }
        }

        /// <summary>
        /// Fills the door filter dataGridView8 (tick, door) and the door list dataGridView16 (door,
        /// entry terminal and reader, exit terminal and reader) from table kapi.
        /// </summary>
        private void kapi_oku()
        {
            dataGridView8.Rows.Clear(); dataGridView16.Rows.Clear();
            SqlCeConnection veri = new SqlCeConnection(conString);
            try
            {
                veri.Open();
            }
            catch
            {
                // Without a database the form cannot be used: a message is shown and the
                // application is asked to exit.
                veri.Close(); MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                Application.Exit();
                return;
            }
            SqlCeCommand cmd = new SqlCeCommand("SELECT kapi,giris_id,giris_rd,cikis_id,cikis_rd FROM kapi order by kapi", veri);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            int i = 0;
            while (rdr.Read())
            {
                // Both grids were cleared at the start, so the row just added is at index i and
                // its cells can be set by index.
                dataGridView8.Rows.Add(); dataGridView8[0, i].Value = false; dataGridView8[1, i].Value = rdr[0];
                dataGridView16.Rows.Add(rdr[0], rdr[1], rdr[2], rdr[3], rdr[4]);
                i++;
            }
            veri.Close();
        }

        /// <summary>
        /// Every status message starts timer1 with tools at 0; after a few ticks the message is
        /// hidden and the timer stops.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            tools++;
            // Status handlers set tools to 0, so the message hides on the sixth tick after it was
            // shown.
            if (tools > 5)
            {
                toolStripStatusLabel1.Visible = false;
                timer1.Enabled = false;
            }
        }

        /// <summary>After a duplicate IP the current cell goes back to the edited cell.</summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // dgw1e, dgw1c and dgw1r are set by the grid's edit handling; the flag is cleared so
            // the move happens once.
            if (dgw1e == 1) dataGridView1.CurrentCell = dataGridView1[dgw1c, dgw1r];
            dgw1e = 0;
            timer3.Enabled = false;
        }

        /// <summary>
        /// Sends the request to the terminal of row nbag: ethtx511 for n 7, else ethtx9. The reset
        /// (n 5) waits for no reply; otherwise the 516-byte reply is read into bytes. bytes[0] is
        /// cleared first, so no reply or a socket error leaves a status that no caller takes for
        /// success.
        /// </summary>
        private void no(int n)
        {
            bytes[0] = 0;
            try
            {
                // A missing client throws here and is caught below like any socket error.
                NetworkStream ag = tcpClient[nbag].GetStream();
                if (n == 7) ag.Write(ethtx511, 0, 511);
                else ag.Write(ethtx9, 0, 9);
                if (n == 5) return;
                // A terminal that stays silent for three seconds raises an IOException, which ends
                // in the catch with status 0.
                ag.ReadTimeout = 3000;
                int okunan = 0;
                // Read may return fewer bytes than asked, so the loop collects until all 516 bytes
                // arrive; a 0 return means the peer closed.
                while (okunan < 516)
                {
                    int k = ag.Read(bytes, okunan, 516 - okunan);
                    if (k == 0) break;
                    okunan += k;
                }
                // A partial reply is treated as no reply, though the bytes already read stay in
                // the buffer.
                if (okunan < 516) bytes[0] = 0;
            }
            catch
            {
                bytes[0] = 0;
            }
        }

        /// <summary>
        /// Used for the short status beeps of the buttons and the discovery timer.
        /// </summary>
        public class Message
        {
            /// <summary>Sounds the tone; a frequency of 0 is a pause of that length.</summary>
            public static void Beep(int frequency, int duration)
            {
                if (frequency == 0) System.Threading.Thread.Sleep(duration);
                else Console.Beep(frequency, duration);
            }
        }

        /// <summary>
        /// One step of the download; each tick handles either a new row of dataGridView7 or the
        /// next block from the current terminal. The timer stops itself at entry and only L8
        /// restarts it, so the end of the list and L5 both leave the download stopped.
        /// </summary>
        private void timer7_Tick(object sender, EventArgs e)
        {
            timer7.Enabled = false;
            // button47_Click sets Maximum to 128, so the bar climbs to 128 and then wraps: 128
            // becomes 0 and then 1 on the next tick.
            if (toolStripProgressBar1.Value > 127)
            {
                toolStripProgressBar1.Value = 0;
            }
            toolStripProgressBar1.Value += 1;

            // aynit 1 means the last reply was 49: nbag, data and datau are kept so the next block
            // is appended for the same terminal.
            if (aynit == 1)
            {
                goto L1;
            }

            // 3,040,000 spaces, room for 190,000 records of 16 bytes; bytes past datau keep their
            // space value.
            string it = new string(' ', 3040000);
            data = System.Text.Encoding.ASCII.GetBytes(it);
            datau = 0;
            datasayisi = 0;
            chksum = 0;


            // button47_Click starts nbag at -1, so the first tick takes row 0. Rows 0 to RowCount
            // - 2 are visited: with 4 rows, rows 0, 1 and 2 are handled and the run ends when nbag
            // reaches 3.
            nbag = nbag + 1;
            if (nbag >= (dataGridView7.RowCount - 1))
            {
                // End of the data
                nbag = 0;
                timer7.Enabled = false;
                if (listBox1.Items.Count < 1)
                {
                    listBox3.Items.Add("KAYDEDİLECEK bilgi yok ...");
                }
                else
                {
                    listBox3.Items.Add("İşlem tamamlandı ...");
                }
                toolStripStatusLabel1.Text = "Datalar indirildi ...";
                // Number of records shown in listBox1 across all terminals.
                textBox87.Text = listBox1.Items.Count.ToString();

                toolStripProgressBar1.Value = 0;
                onl = 0;
                tusaktif = 0;
                Application.DoEvents();
                //kartno, tarih. tabloya kaydet
                using (SqlCeConnection vtBaglan = new SqlCeConnection(conString))
                {
                    vtBaglan.Open();
                    for (int i = 0; i < listBox2.Items.Count; i++)
                    {
                        string dizgi = Convert.ToString(listBox2.Items[i]);
                        if (dizgi != "")
                        {
                            string ad = "";
                            string soyad = "";
                            string sicil = "";
                            string bolum = "";
                            long kart_grup = 0;
                            double saat_ucret = 0;
                            string r_tanim = "";
                            string t_tanim = "";
                            // The card field is at positions 22 to 34; the last textBox152 digits
                            // are taken. With 8 digits that is Substring(27, 8), and the card's
                            // registered number must match those digits.
                            long kartno = Convert.ToInt64(dizgi.Substring(22 + (13 - Convert.ToInt16(textBox152.Text)), Convert.ToInt16(textBox152.Text)));
                            // Terminal id at positions 41 and 42, reader id at 37 and 38; the date
                            // and time are the first 20 characters, parsed with the current
                            // culture.
                            int termid = Convert.ToInt16(dizgi.Substring(41, 2));
                            int readerid = Convert.ToInt16(dizgi.Substring(37, 2));
                            DateTime Date = Convert.ToDateTime(dizgi.Substring(0, 20));
                            // If several rows match, the last one wins; no match leaves both
                            // descriptions empty.
                            using (SqlCeCommand komut = new SqlCeCommand("SELECT r.tanim,t.tanim FROM reader r,terminal t where r.r_termid=@term_id and r.r_id=@reader_id and t.term_id=@term_id", vtBaglan))
                            {
                                komut.Parameters.AddWithValue("@term_id", termid);
                                komut.Parameters.AddWithValue("@reader_id", readerid);
                                SqlCeDataReader oku = komut.ExecuteReader();
                                while (oku.Read())
                                {
                                    r_tanim = oku[0].ToString();
                                    t_tanim = oku[1].ToString();
                                }
                                oku.Close();

                            }
                            // Only cards with kart_grup above 0 are read, so an unknown card
                            // leaves kart_grup at 0.
                            using (SqlCeCommand komut = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,kart_grup,saat_ucret FROM kartlar where kartno=@kartno and kart_grup>0", vtBaglan))
                            {
                                komut.Parameters.AddWithValue("@kartno", kartno);
                                SqlCeDataReader oku = komut.ExecuteReader();
                                while (oku.Read())
                                {
                                    ad = oku[0].ToString();
                                    soyad = oku[1].ToString();
                                    sicil = oku[2].ToString();
                                    bolum = oku[3].ToString();
                                    kart_grup = Convert.ToInt64(oku[4]);
                                    saat_ucret = Convert.ToDouble(oku[5]);
                                }
                                oku.Close();

                            }
                            // Unknown cards and cards in group 0 are not stored in the database,
                            // though they are still in the text archives.
                            if (kart_grup != 0)
                            {
                                using (SqlCeCommand komut = new SqlCeCommand("INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret) VALUES (@kartno,@tarih,@term_id,@reader_id,@ad,@soyad,@sicil,@bolum,@kart_grup,@r_tanim,@t_tanim,@saat_ucret )", vtBaglan))
                                {
                                    komut.Parameters.AddWithValue("@kartno", kartno);
                                    komut.Parameters.AddWithValue("@tarih", Date);
                                    komut.Parameters.AddWithValue("@term_id", termid);
                                    komut.Parameters.AddWithValue("@reader_id", readerid);
                                    komut.Parameters.AddWithValue("@ad", ad);
                                    komut.Parameters.AddWithValue("@soyad", soyad);
                                    komut.Parameters.AddWithValue("@sicil", sicil);
                                    komut.Parameters.AddWithValue("@bolum", bolum);
                                    komut.Parameters.AddWithValue("@kart_grup", kart_grup);
                                    komut.Parameters.AddWithValue("@saat_ucret", saat_ucret);
                                    komut.Parameters.AddWithValue("@r_tanim", r_tanim);
                                    komut.Parameters.AddWithValue("@t_tanim", t_tanim);
                                    try
                                    {
                                        // A failing insert is skipped and the loop goes on with
                                        // the next line.
                                        komut.ExecuteNonQuery();
                                    }
                                    catch (SqlCeException)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    vtBaglan.Close();
                }
                return;
            }

            // Data Transfer begin

            if (!Convert.ToBoolean(dataGridView7[0, nbag].Value))
            {
                goto L4;
            }
            port = Convert.ToInt32(dataGridView7[2, nbag].Value);
            tpsonl = Convert.ToString(dataGridView7[1, nbag].Value);

            // An empty IP goes straight to L8, so the next tick moves to the next row.
            if (tpsonl == "")
            {
                goto L8;
            }
            // terminalid is only used in the listBox3 messages.
            terminalid = Convert.ToInt16(dataGridView7[3, nbag].Value);

            // With turb != 0 connections stay open in tcpClient[nbag] and are reused on later
            // ticks. A client closed by another job before it sent anything has no socket left,
            // and Connected would throw on it: a new one is made.
            if (tcpClient[nbag] != null && tcpClient[nbag].Client != null)
            {
                goto L1;
            }
        // Also reached from L1 when a kept client has lost its connection; after a successful
        // connect, control falls into L1 again.
        Reconnect111:

            // A client left by a dropped or failed connection is closed before it is replaced.
            if (tcpClient[nbag] != null) tcpClient[nbag].Close();
            tcpClient[nbag] = new TcpClient();

            try
            {
                tcpClient[nbag].Connect(tpsonl, port);

                // The buffer size matches the fixed 516-byte reply.
                tcpClient[nbag].ReceiveBufferSize = 516;
            }
            catch
            {
                // A failed connect is logged and L6 clears the flags; then the next tick goes on
                // to the next row.
                listBox3.Items.Add("terminal ID " + terminalid + " bağlantı kurulamıyor...");
                goto L6;
            }
        // Continued data transfer from the terminal
        L1:
            if (!tcpClient[nbag].Connected)
            {
                goto Reconnect111;
            }
            // Command 7 requests a block, with the block counter in [1]; for counter 3 the
            // checksum is 7 + 3 = 10.
            ethtx9[0] = 7;
            ethtx9[1] = datasayisi;
            ethtx9[2] = 0;
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);

            no(1);

            // Neither 49 nor 50, including a missing reply, abandons this terminal: its records
            // are dropped and the terminal is not cleared.
            if (bytes[0] != 49)
            {
                if (bytes[0] != 50)
                {
                    if (turb == 0)
                    {
                        tcpClient[nbag].Close();
                    }
                    tusaktif = 0;
                    aynit = 0;
                    goto L8;
                }
            }
            // 32 in the first record position means the block holds no records, so nothing is
            // saved for this terminal.
            if (bytes[1] == 32)
            {
                aynit = 0;
                goto L4;
            }
            // i1 takes 1, 17, 33 and so on up to 513. A record starting with 32 ends the block;
            // one starting with 64 is the trailer, with the checksum in its next byte and the
            // length byte after that.
            for (long i1 = 1; i1 < 514; i1 += 16)
            {
                byte b1 = bytes[i1];
                if (b1 == 32)
                {
                    break;
                }
                if (b1 == 64)
                {
                    chksum = bytes[i1 + 1];
                    datasum = bytes[i1 + 2];

                    break;
                }

                // Every other record is copied unchanged, all 16 bytes, to the end of data.
                data[datau] = bytes[i1];
                datau++;
                data[datau] = bytes[i1 + 1];
                datau++;
                data[datau] = bytes[i1 + 2];
                datau++;
                data[datau] = bytes[i1 + 3];
                datau++;
                data[datau] = bytes[i1 + 4];
                datau++;
                data[datau] = bytes[i1 + 5];
                datau++;
                data[datau] = bytes[i1 + 6];
                datau++;
                data[datau] = bytes[i1 + 7];
                datau++;
                data[datau] = bytes[i1 + 8];
                datau++;
                data[datau] = bytes[i1 + 9];
                datau++;
                data[datau] = bytes[i1 + 10];
                datau++;
                data[datau] = bytes[i1 + 11];
                datau++;
                data[datau] = bytes[i1 + 12];
                datau++;
                data[datau] = bytes[i1 + 13];
                datau++;
                data[datau] = bytes[i1 + 14];
                datau++;
                data[datau] = bytes[i1 + 15];
                datau++;
            }


            // 49: another block follows. The counter rises but stops at 10, so 12 blocks are
            // requested with 0, 1, …, 10, 10; aynit 1 makes the next tick fetch the next block.
            if (bytes[0] == 49)
            {
                datasayisi++;
                if (datasayisi > 10)
                {
                    datasayisi = 10;
                }

                timer1.Enabled = true;
                transferhata = 0;
                aynit = 1;
                goto L8;
            }

            // Received last data
            uint ik = datau % 256;


            if (datasum != ik)
            {
                goto L4;
            }
            // Check the checksum of the data
            byte ck = 0;
            // Byte arithmetic wraps, so ck is the sum of all gathered bytes mod 256.
            for (long i1 = 0; i1 < datau; i1++)
            {
                ck = (byte)(ck + data[i1]);
            }
            if (chksum != ck)
            {
                goto L4;
            }

            // A gecici.txt left behind means an earlier save did not finish; the new records are
            // not written and L5 halts the download.
            if (File.Exists(directorym + "gecici.txt"))
            {
                goto L5;
            }

            // Opening the temporary file.
            StreamWriter gecici = new StreamWriter(directorym + "gecici.txt");

            //Data writing in a certain format with a semi-resistance
            for (long i1 = 0; i1 < datau; i1 += 16)
            {
                byte day = data[i1];
                byte month = data[i1 + 1];
                byte year = data[i1 + 2];
                byte hour = data[i1 + 3];
                byte minute = data[i1 + 4];
                byte sec = data[i1 + 5];
                byte card_four_byte = data[i1 + 6];
                byte card_three_byte = data[i1 + 7];
                byte card_two_byte = data[i1 + 8];
                byte card_one_byte = data[i1 + 9];
                byte card_zero_byte = data[i1 + 10];
                byte termid = data[i1 + 11];
                byte readerid = data[i1 + 13];

                // Records whose day, month, year and hour are all zero are skipped.
                if (day != 0 || month != 0 || year != 0 || hour != 0)
                {

                    string cardnosi1 = "00000";
                    string cardnosi2 = "00000";
                    long hex11;
                    long io;

                    // The five card bytes form a 40-bit number, for example 0, 0, 1, 2, 3 giving
                    // 65536 + 512 + 3 = 66051. hex11 feeds the text lines and io feeds listBox2.
                    hex11 = card_four_byte * 4294967296 + card_three_byte * 16777216L + card_two_byte * 65536 + card_one_byte * 256 + card_zero_byte;
                    io = card_four_byte * 4294967296 + card_three_byte * 16777216L + card_two_byte * 65536 + card_one_byte * 256 + card_zero_byte;


                    cardnosi1 = "0000000000000";
                    // io is cut to at most 13 digits, matching the 13-digit field the database
                    // step parses.
                    io = io % 10000000000000;


                    // Keeps the last n digits, zero-padded to n: 66051 with "4" gives "6051", and
                    // with "8" gives "00066051". Any other text leaves hex11 whole, formatted with
                    // at least five digits.
                    switch (textBox152.Text)
                    {
                        case "1":
                            cardnosi2 = "0";
                            hex11 = hex11 % 10;
                            break;
                        case "2":
                            cardnosi2 = "00";
                            hex11 = hex11 % 100;
                            break;
                        case "3":
                            cardnosi2 = "000";
                            hex11 = hex11 % 1000;
                            break;
                        case "4":
                            cardnosi2 = "0000";
                            hex11 = hex11 % 10000;
                            break;

                        case "5":
                            cardnosi2 = "00000";
                            hex11 = hex11 % 100000;
                            break;
                        case "6":
                            cardnosi2 = "000000";
                            hex11 = hex11 % 1000000;
                            break;
                        case "7":
                            cardnosi2 = "0000000";
                            hex11 = hex11 % 10000000;
                            break;
                        case "8":
                            cardnosi2 = "00000000";
                            hex11 = hex11 % 100000000;
                            break;
                        case "9":
                            cardnosi2 = "000000000";
                            hex11 = hex11 % 1000000000;
                            break;
                        case "10":
                            cardnosi2 = "0000000000";
                            hex11 = hex11 % 10000000000;
                            break;
                        case "11":
                            cardnosi2 = "00000000000";
                            hex11 = hex11 % 100000000000;
                            break;
                        case "12":
                            cardnosi2 = "000000000000";
                            hex11 = hex11 % 1000000000000;
                            break;
                        case "13":
                            cardnosi2 = "0000000000000";
                            hex11 = hex11 % 10000000000000;
                            break;
                    }
                    // Writing data in a temporary folder.
                    string dizi;
                    // The listBox1 line and the gecici.txt line are the same string; checkBox33
                    // decides whether it has seconds.
                    if (checkBox33.Checked == true)
                    {
                        dizi = day.ToString("00") + "-" + month.ToString("00") + "-20" + year.ToString("00") + "  " + hour.ToString("00") + ":" + minute.ToString("00") + ":" + sec.ToString("00") + "  " + hex11.ToString(cardnosi2) + "  " + readerid.ToString("00") + "  " + termid.ToString("00");
                        listBox1.Items.Add(dizi);
                    }
                    else
                    {
                        dizi = day.ToString("00") + "-" + month.ToString("00") + "-20" + year.ToString("00") + "  " + hour.ToString("00") + ":" + minute.ToString("00") + "  " + hex11.ToString(cardnosi2) + "  " + readerid.ToString("00") + "  " + termid.ToString("00");
                        listBox1.Items.Add(dizi);
                    }

                    // listBox2 always gets seconds and the 13-digit card, whatever the settings,
                    // because the database step reads fixed positions.
                    listBox2.Items.Add(day.ToString("00") + "-" + month.ToString("00") + "-20" + year.ToString("00") + "  " + hour.ToString("00") + ":" + minute.ToString("00") + ":" + sec.ToString("00") + "  " + io.ToString(cardnosi1) + "  " + readerid.ToString("00") + "  " + termid.ToString("00"));
                    gecici.WriteLine(dizi);
                }
            }
            gecici.Close();
            aynit = 0;
            // Files "datalar.txt" insert data.
            // Records are inserted with the address number.between registry number
            StreamReader s = new StreamReader(directorym + "gecici.txt");
            // Counts the lines written; all-blank records give 0 and take the else branch.
            int sayim = 0;
            while (s.Peek() >= 0)
            {
                s.ReadLine();
                sayim = sayim + 1;
            }
            s.Close();

            if (sayim > 0)
            {
                //Should be transferred from file.
                aynit = 0;
                transferhata = 0;
                // Command 8 with parameter 0 (checksum 8) clears the terminal. It is sent only
                // after both checksums passed and the records are in gecici.txt.
                ethtx9[0] = 8;
                ethtx9[1] = 0;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[8] = 9;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);

                no(1);

                // If the clear fails, gecici.txt is kept and L5 halts the download; button47_Click
                // refuses to start again while that file exists.
                if (bytes[0] != 49)
                {
                    listBox3.Items.Add("terminal ID " + terminalid + " silmede hata oluştu geçici.txt kontrol ediniz...");
                    goto L5;
                }
                else
                {
                    // İlk dosya

                    string dir1 = textBox85.Text;
                    string dir2 = textBox86.Text;
                    // datalar.txt in the textBox85 folder continues its 10-digit numbering from
                    // its line count: with 250 lines, the next lines get 0000000251, 0000000252
                    // and so on.
                    string arsiv_adi = dir1 + "datalar.txt";
                    Int64 arsivsayi = 0;
                    //Archive
                    if (File.Exists(arsiv_adi))
                    {
                        StreamReader op = new StreamReader(arsiv_adi);
                        while (op.Peek() >= 0)
                        {
                            op.ReadLine();
                            arsivsayi = arsivsayi + 1;
                        }
                        op.Close();
                    }
                    else if (!Directory.Exists(dir1))
                    {
                        Directory.CreateDirectory(dir1);
                    }
                    StreamWriter arsiv = File.AppendText(arsiv_adi);
                    sayim = 0;
                    StreamReader d = new StreamReader(directorym + "gecici.txt");

                    long tno;
                    string recno;
                    string satir;

                    while (d.Peek() >= 0)
                    {

                        tno = arsivsayi + sayim + 1;
                        sayim = sayim + 1;
                        satir = d.ReadLine();
                        recno = tno.ToString("0000000000") + "  " + satir;

                        arsiv.WriteLine(recno);
                    }
                    arsiv.Close();
                    d.Close();

                    StreamReader yaz = new StreamReader(directorym + "gecici.txt");
                    string sat1 = yaz.ReadLine();
                    string key1 = sat1;
                    // Characters 3 to 9 of a line are the month and year: "05-03-2024 …" gives
                    // "03-2024", so the file is 03-2024.txt in the textBox86 folder.
                    key1 = key1.Substring(3, 7);
                    yaz.Close();

                    string key = key1;
                    arsiv_adi = dir2 + key1 + ".txt";


                    arsivsayi = 0;
                    //Archived by period
                    if (File.Exists(arsiv_adi))
                    {
                        StreamReader op = new StreamReader(arsiv_adi);
                        while (op.Peek() >= 0)
                        {
                            op.ReadLine();
                            arsivsayi = arsivsayi + 1;
                        }
                        op.Close();
                    }
                    else if (!Directory.Exists(dir2))
                    {
                        Directory.CreateDirectory(dir2);
                    }
                    StreamReader oku = new StreamReader(directorym + "gecici.txt");
                    while (oku.Peek() >= 0)
                    {

                        // The writer is opened and closed for each line, so every line is appended
                        // and flushed on its own.
                        StreamWriter arsiv1 = File.AppendText(arsiv_adi);

                        string sat11 = oku.ReadLine();
                        key1 = sat11;
                        key1 = key1.Substring(3, 7);
                        // Lines go to the same file while the month key stays the same. A new key
                        // closes the current file and switches to that month's file, numbering on
                        // from the lines already in it.
                        if (key1 == key)
                        {

                            tno = arsivsayi + 1;
                            arsivsayi = arsivsayi + 1;
                            string sat22;

                            sat22 = tno.ToString("0000000000") + "  " + sat11;

                            arsiv1.WriteLine(sat22);

                        }
                        else
                        {
                            arsiv1.Close();
                            key = key1;
                            arsiv_adi = dir2 + key1 + ".txt";
                            // Numbering in a newly selected month file goes on from its line
                            // count: with 40 lines, the next line is 0000000041.
                            arsivsayi = File.Exists(arsiv_adi) ? File.ReadAllLines(arsiv_adi).Length + 1 : 1;
                            arsiv1 = File.AppendText(arsiv_adi);
                            arsiv1.WriteLine(arsivsayi.ToString("0000000000") + "  " + sat11);
                        }
                        arsiv1.Close();
                    }
                    oku.Close();

                    // Deleted only after both archives are written; its presence is the marker
                    // checked above and in button47_Click.
                    File.Delete(directorym + "gecici.txt");

                    if (turb == 0)
                    {
                        tcpClient[nbag].Close();
                    }
                    goto L7;
                }
            }
            else
            {


                // Nothing to save: no clear command is sent, so the terminal keeps its memory.
                if (turb == 0)
                {
                    tcpClient[nbag].Close();
                }
                File.Delete(directorym + "gecici.txt");

                goto L7;
            }
        // Skipped rows, empty blocks and failed checksums come here: nothing is archived and the
        // terminal is not cleared, and the next tick moves on.
        L4:
            if (turb == 0 && tcpClient[nbag] != null)
            {
                tcpClient[nbag].Close();
            }
            aynit = 0;
            tusaktif = 0;
            onl = 0;
            goto L8;
        // Ends the download: timer7 is not re-armed, so the remaining rows are not visited.
        L5:
            if (turb == 0)
            {
                tcpClient[nbag].Close();
            }
            aynit = 0;
            listBox3.Items.Add("TERMİNAL ID " + terminalid + "Hata oluştu  geçici.txt kontrol ediniz...");
            tusaktif = 0;
            return;
        L6:
            onl = 0;
            tusaktif = 0;


            goto L8;
        L7:
            listBox3.Items.Add("TERMİNAL ID " + terminalid + " data transferi tamamlandı...");
        // The only place timer7 is restarted.
        L8:
            timer7.Enabled = true;
        }
    
        /// <summary>
        /// Starts a download unless one is running (tusaktif 1). It clears the three lists, resets
        /// the counters and arms timer7.
        /// </summary>
        private void button47_Click(object sender, EventArgs e)
        {
            if (tusaktif == 0)
            {
                // A leftover gecici.txt blocks the start, with a warning and two beeps, so unsaved
                // records are not overwritten.
                if (File.Exists("gecici.txt"))
                {
                    toolStripStatusLabel1.Text = "Son bilgi kaydetme işlemi yarım kalmış (gecici.txt) ...";

                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    Message.Beep(700, 50);
                    Message.Beep(0, 100);
                    Message.Beep(700, 50);

                }
                else
                {
                    listBox1.Items.Clear();
                    listBox2.Items.Clear();
                    listBox3.Items.Clear();
                    transferhata = 0;
                    tusaktif = 1;
                    timer2.Enabled = false;
                    toolStripProgressBar1.Value = 0;
                    // Matches the wrap at 127 in timer7_Tick.
                    toolStripProgressBar1.Maximum = 128;
                    toolStripStatusLabel1.Text = "Datalar indiriliyor ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    timer7.Enabled = true;
                    datasayisi = 0;
                    Message.Beep(700, 10);

                    aynit = 0;

                    // timer7_Tick adds 1 before using it, so the first row visited is 0.
                    nbag = -1;
                    // The folder names are joined directly to file names, so a trailing backslash
                    // is added before a tick can write a log. An empty box is left empty.
                    if (textBox85.Text != "" && textBox85.Text.Substring(textBox85.Text.Length - 1, 1) != "\\")
                    {
                        textBox85.Text = textBox85.Text + "\\";
                    }
                    if (textBox86.Text != "" && textBox86.Text.Substring(textBox86.Text.Length - 1, 1) != "\\")
                    {
                        textBox86.Text = textBox86.Text + "\\";
                    }
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Another save path: command 8 with parameter 1 (checksum 9), then on a 49 reply every
        /// listBox1 line is appended to datalar.txt and to its month file, numbered as in
        /// timer7_Tick. The timer stops itself, and timer2 is re-enabled on both outcomes.
        /// </summary>
        private void timer8_Tick(object sender, EventArgs e)
        {

            timer8.Enabled = false;


            string gun1, gun2;
            long kayityeri;
            long besle = 0;
            transferhata = 0;

            ethtx9[0] = 8;
            ethtx9[1] = 1;
            ethtx9[2] = 0;
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);

            no(1);

            // On failure nothing is written and tusaktif is cleared, so a new job can start.
            if (bytes[0] != 49)
            {
                transferhata = transferhata + 1;
                toolStripStatusLabel1.Text = "Silme işleminde hata oluştu 'gecici.txt' kontrol edin ...";
                timer1.Enabled = true;
                toolStripStatusLabel1.Visible = true;
                tools = 0;
                tusaktif = 0;
                Message.Beep(700, 50);
            }
            else
            {
                // İlk dosya
                string dir1 = textBox85.Text;
                string dir2 = textBox86.Text;
                string arsiv_adi = dir1 + "datalar.txt";
                Int64 arsivsayi = 0;
                //Archive
                if (File.Exists(arsiv_adi))
                {
                    // ISO-8859-9 is only used here to count existing lines for the numbering.
                    StreamReader op = new StreamReader(arsiv_adi, System.Text.Encoding.GetEncoding("iso-8859-9"));
                    while (op.Peek() >= 0)
                    {
                        op.ReadLine();
                        arsivsayi = arsivsayi + 1;
                    }
                    op.Close();
                }
                else if (!Directory.Exists(dir1))
                {
                    Directory.CreateDirectory(dir1);
                }
                StreamWriter arsiv = File.AppendText(arsiv_adi);
                kayityeri = 0;

                int t1;
                for (t1 = 0; t1 < listBox1.Items.Count; t1++)
                {
                    kayityeri = arsivsayi + t1 + 1;
                    string satir = kayityeri.ToString("0000000000") + "  " + listBox1.Items[t1];
                    arsiv.WriteLine(satir);
                }
                arsiv.Close();

                gun1 = Convert.ToString(listBox1.Items[0]);
                gun1 = gun1.Substring(3, 7);
                gun2 = gun1;
                int sayi = 0;
                arsiv_adi = dir2 + gun1 + ".txt";
            // Each pass writes one run of lines with the same month key. A new key closes the
            // file, sets sayi to where the new run starts and jumps back to count that month
            // file's lines: lines for 02-2024, 02-2024, 03-2024 put two lines in 02-2024.txt, then
            // restart at index 2.
            Ikincikayit:
                {
                    arsivsayi = 0;
                    //Arşivlenecek
                    if (File.Exists(arsiv_adi))
                    {
                        StreamReader sorgu = new StreamReader(arsiv_adi, System.Text.Encoding.GetEncoding("iso-8859-9"));
                        while (sorgu.Peek() >= 0)
                        {
                            sorgu.ReadLine();
                            arsivsayi = arsivsayi + 1;
                        }
                        sorgu.Close();
                    }
                    else if (!Directory.Exists(dir2))
                    {
                        Directory.CreateDirectory(dir2);
                    }
                    arsiv = File.AppendText(arsiv_adi);
                    for (t1 = sayi; t1 < listBox1.Items.Count; t1++)
                    {
                        gun1 = Convert.ToString(listBox1.Items[t1]);
                        gun1 = gun1.Substring(3, 7);

                        if (gun1 == gun2)
                        {
                            besle = besle + 1;
                            // besle counts the lines of this run, so numbers go on from the file's
                            // line count plus 1.
                            kayityeri = arsivsayi + besle;
                            string satir = kayityeri.ToString("0000000000") + "  " + listBox1.Items[t1];
                            arsiv.WriteLine(satir);
                        }
                        else
                        {
                            arsiv.Close();

                            gun2 = gun1;
                            sayi = t1;
                            arsiv_adi = dir2 + gun1 + ".txt";
                            arsivsayi = 0;
                            besle = 0;
                            goto Ikincikayit;
                        }
                    }
                }
                arsiv.Close();
                // Removes the leftover marker that blocks button47_Click.
                File.Delete("gecici.txt");
                toolStripStatusLabel1.Text = "DATALAR kaydedildi TERMİNALİN hafızası silindi...";
                toolStripProgressBar1.Value = 0;
                timer1.Enabled = true;
                toolStripStatusLabel1.Visible = true;
                tusaktif = 0;
                tools = 0;
            }
            timer2.Enabled = true;
        }

        private void timer9_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Visible = true;
        }


        /// <summary>
        /// path stays 0 until one of the boxes is clicked, so text set from code does not rewrite
        /// path.txt. The file is rebuilt by checkBox33_Click: textBox85, textBox86, then the card
        /// digits (13 when the box is empty) and seconds lines that Form1_Load reads with them.
        /// </summary>
        private void textBox85_TextChanged(object sender, EventArgs e)
        {
            if (path != 0) checkBox33_Click(sender, e);
        }


        /// <summary>
        /// This writes the same lines in the same order as the textBox85 handler.
        /// </summary>
        private void textBox86_TextChanged(object sender, EventArgs e)
        {
            if (path != 0) checkBox33_Click(sender, e);
        }

        private void textBox85_MouseClick(object sender, MouseEventArgs e)
        {
            // Once set, every later text change in either box rewrites path.txt.
            path = 1;
        }

        private void textBox86_MouseClick(object sender, MouseEventArgs e)
        {
            path = 1;
        }


        /// <summary>
        /// Discovery: clears dataGridView1 and broadcasts a text message on UDP port 30407 through
        /// GlobalUDP.UDPClient. timer4 is started only when the send succeeds; any exception shows
        /// a message and returns.
        /// </summary>
        private void timer9_Tick_1(object sender, EventArgs e)
        {
            toolStripProgressBar1.Maximum = 8;

            toolStripProgressBar1.Value = 0;

            dataGridView1.Rows.Clear();

            try
            {
                listView1.Items.Clear();
                UdpClient sender1 = GlobalUDP.UDPClient;
                Byte[] data1 = Encoding.ASCII.GetBytes("Discovery: Who is out there?");
                sender1.Send(data1, data1.Length, new IPEndPoint(IPAddress.Parse("255.255.255.255"), 30407));
            }
            catch
            {
                MessageBox.Show("Terminallere mesaj gönderilemiyor.  Network bağlantınızı kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                Message.Beep(700, 50);
                return;
            }

            timer4.Enabled = true;
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // Sends the reset (command 4, parameter 8, checksum 12) and then closes the program;
            // it is refused while a job runs.
            if (tusaktif != 1 && MessageBox.Show("YENİ IP AYARLARI İÇİN TERMİNAL RESETLENECEK ve PROGRAM OTOMATİK OLARAK KAPANACAKTIR. ", "TERMİNAL RESET", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                tusaktif = 1;
                // The reset goes to the terminal of the current row of the terminal list.
                nbag = dataGridView1.CurrentCell.RowIndex;
                // Connection errors are swallowed; no() then fails in its own catch and the
                // program still exits.
                try { tcpClient[nbag] = new TcpClient(Convert.ToString(dataGridView1[0, nbag].Value), Convert.ToInt32(dataGridView1[1, nbag].Value)); } catch { }
                ethtx9[0] = 4;
                ethtx9[1] = 8;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                // n 5 makes no() return right after sending, without waiting for a reply.
                no(5);

                Application.Exit();
                tusaktif = 0;

            }
        }

        /// <summary>
        /// Only digits and backspace (char 8) are accepted; any other key is rejected with a
        /// message. char.IsNumber also lets other Unicode number characters through. Each KeyPress
        /// handler below uses the same rule.
        /// </summary>
        private void textBox64_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox63_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox62_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox61_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox68_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox67_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox65_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }


        private void textBox72_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox71_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox70_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox69_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox76_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }

        private void textBox75_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar != 8 && !char.IsNumber(e.KeyChar)))
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
                return;
            }
        }
    }

    /// <summary>The UDP client of the terminal discovery (timer9_Tick_1).</summary>
    public static class GlobalUDP
    {
        /// <summary>
        /// Static, so the discovery timer reuses one client; if it is null the send in
        /// timer9_Tick_1 fails into its error message.
        /// </summary>
        public static UdpClient UDPClient;
    }
}

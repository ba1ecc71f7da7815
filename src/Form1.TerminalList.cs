/*
 * Polls the terminals listed in dataGridView7 over TCP, restricts several text boxes to numeric or
 * hex input, keeps ipler.txt in step with dataGridView1, and reads and writes the SQL CE database
 * named by conString. Each timer9 tick picks a row, or continues the current one while aynit is 1,
 * and collects its packets into the shared data buffer across ticks using nbag, datau, datasayisi
 * and the tcpClient array. When the last packet arrives the batch is checked, staged in gecici.txt
 * and confirmed by a second request. Only then is it appended to the master and monthly text
 * files. terminal_yaz relies on nbag and terminalid having been set by a tick.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;
using System.IO;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Security.Principal;
using System.Data.SqlServerCe;
using System.Management;


namespace EVVOLIN {
    public partial class Form1 : Form {

        /// <summary>
        /// Only backspace (KeyChar 8) and characters Char.IsNumber accepts get through, and
        /// Char.IsNumber also passes other Unicode number characters, not just 0–9. Any other key
        /// shows the warning, and setting Handled keeps it out of the box. textBox73 and textBox66
        /// use the same rule.
        /// </summary>
        private void textBox74_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false)) {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox73_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false)) {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts backspace, numbers and the hex letters A–F in either case (65–70 and 97–102).
        /// For example 'b' (98) passes and 'g' (103) is rejected with the warning. textBox81, 80,
        /// 79, 78 and 77 repeat this exact test, so a change to the allowed set has to be made in
        /// all six handlers.
        /// </summary>
        private void textBox82_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 65 && e.KeyChar != 66 && e.KeyChar != 67 && e.KeyChar != 68 && e.KeyChar != 69 && e.KeyChar != 70
                && e.KeyChar != 97 && e.KeyChar != 98 && e.KeyChar != 99 && e.KeyChar != 100 && e.KeyChar != 101 && e.KeyChar != 102)) {
                MessageBox.Show("Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox66_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false)) {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox81_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 65 && e.KeyChar != 66 && e.KeyChar != 67 && e.KeyChar != 68 && e.KeyChar != 69 && e.KeyChar != 70
                && e.KeyChar != 97 && e.KeyChar != 98 && e.KeyChar != 99 && e.KeyChar != 100 && e.KeyChar != 101 && e.KeyChar != 102)) {
                MessageBox.Show("Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox80_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 65 && e.KeyChar != 66 && e.KeyChar != 67 && e.KeyChar != 68 && e.KeyChar != 69 && e.KeyChar != 70
                && e.KeyChar != 97 && e.KeyChar != 98 && e.KeyChar != 99 && e.KeyChar != 100 && e.KeyChar != 101 && e.KeyChar != 102)) {
                MessageBox.Show("Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox79_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 65 && e.KeyChar != 66 && e.KeyChar != 67 && e.KeyChar != 68 && e.KeyChar != 69 && e.KeyChar != 70
                && e.KeyChar != 97 && e.KeyChar != 98 && e.KeyChar != 99 && e.KeyChar != 100 && e.KeyChar != 101 && e.KeyChar != 102)) {
                MessageBox.Show("Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox78_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 65 && e.KeyChar != 66 && e.KeyChar != 67 && e.KeyChar != 68 && e.KeyChar != 69 && e.KeyChar != 70
                && e.KeyChar != 97 && e.KeyChar != 98 && e.KeyChar != 99 && e.KeyChar != 100 && e.KeyChar != 101 && e.KeyChar != 102)) {
                MessageBox.Show("Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox77_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar != 8 && Char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 65 && e.KeyChar != 66 && e.KeyChar != 67 && e.KeyChar != 68 && e.KeyChar != 69 && e.KeyChar != 70
                && e.KeyChar != 97 && e.KeyChar != 98 && e.KeyChar != 99 && e.KeyChar != 100 && e.KeyChar != 101 && e.KeyChar != 102)) {
                MessageBox.Show("Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }
        private void button2_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Each tick either continues a multi-packet transfer on the current terminal or starts a
        /// new poll on the next enabled row. Packets pile up in data across ticks, and only when
        /// the final packet arrives is the batch verified, staged, confirmed with a second request
        /// and written out. Most rejected replies leave through aynit9, which clears aynit so the
        /// following tick moves to another row.
        /// </summary>
        private void timer9_Tick_2(object sender, EventArgs e) {

            // While aynit is 1 a transfer is under way, so the buffer reset and row advance are
            // skipped and the same nbag and its open client are used again.
            if (aynit == 1) goto saayne;

            // data is refilled with 3,040,000 spaces for each new poll. datau is the write
            // position in it, and datasayisi is the packet number sent in the request.
            string cc = new string(' ', 3040000);
            data = Encoding.ASCII.GetBytes(cc);

            datau = 0;

            datasayisi = 0;
            chksum = 0;

            nbag++;
            // Round-robin over rows 0 to RowCount-2. For example, with RowCount 4 and nbag
            // starting at 0 the rows visited are 1, 2, 0, 1, and the last grid row is never
            // polled.
            if (nbag >= (dataGridView7.RowCount - 1)) { nbag = 0; }

            // An unchecked column 0 skips this row for the whole tick; the next tick tries the
            // next row.
            if (Convert.ToBoolean(dataGridView7[0, nbag].Value) != true) return;

            // Column 2 gives the port and column 1 the host passed to Connect. An empty host ends
            // the tick without polling.
            port = Convert.ToInt32(dataGridView7[2, nbag].Value);

            tpsonl = Convert.ToString(dataGridView7[1, nbag].Value);
            if (tpsonl == "") return;

            string trm = Convert.ToString(dataGridView7[3, nbag].Value);
            // Characters at index 1 and 2 of the column 3 text form the numeric ID, so "A07" gives
            // terminalid 7. Text shorter than three characters makes Substring throw.
            trm = trm.Substring(1, 2);

            terminalid = Convert.ToInt16(trm);


            // An existing client is reused; the Connected test at saayne sends it back to baglan
            // if it is no longer connected.
            if (tcpClient[nbag] != null) goto saayne;

            baglan:



            if (listBox2.Items.Count > 40) { listBox2.Items.Clear(); } else {

                // Above 40 items the list is cleared outright; otherwise the oldest entries are
                // removed until 20 remain.
                while (listBox2.Items.Count > 20) { listBox2.Items.RemoveAt(0); }
            }


            // A client left by a dropped or failed connection is closed before it is replaced.
            if (tcpClient[nbag] != null) tcpClient[nbag].Close();
            tcpClient[nbag] = new TcpClient();
            try {
                tcpClient[nbag].Connect(tpsonl, port);
                // On a failed connect the tick just ends. The unconnected client stays in
                // tcpClient[nbag], so the next visit to this row fails the Connected test and
                // retries at baglan.
                tcpClient[nbag].ReceiveBufferSize = 516;
            } catch {
                return;
            }


            saayne:

            if (tcpClient[nbag].Connected != true) goto baglan;

            // Advances once per connected tick and wraps to 0 as soon as it passes 127.
            toolStripProgressBar1.Value += 1;
            if (toolStripProgressBar1.Value > 127) { toolStripProgressBar1.Value = 0; }

            byte resolut;
            byte saat;
            byte dakika;
            byte deger1;
            byte deger2;
            int tam;
            byte gun;
            byte ay;
            byte yil;
            byte coz;

            // resolut accumulates the byte checksum, and tam is written as 00 in every record.
            // gun, ay and yil start at 1 and are replaced by the first date record.
            resolut = 0;
            tam = 0;
            gun = 1;
            ay = 1;
            yil = 1;



            // Request frame: byte 0 is command 7, byte 1 the packet number, byte 3 is 1, byte 7
            // the sum of bytes 0–6 mod 256, and byte 8 is 9. For packet 0 the sum is 7+0+0+1 = 8;
            // for packet 2 it is 10.
            ethtx9[0] = 7;
            ethtx9[1] = datasayisi;
            ethtx9[2] = 0;
            ethtx9[3] = 1;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            no(1);

            // The code then inspects bytes. Byte 0 must be 49 or 50: 49 leads to the next packet
            // being requested, and 50 to the batch being finished. Any other value abandons the
            // poll.
            if ((bytes[0] != 49 && bytes[0] != 50)) {
                goto aynit9;
            }

            if (bytes[1] == 32) { aynit = 0; goto aynit9; } //eth_tx//alma işlemi yok

            // The first packet must open with a record whose first byte is 128. The writing loop
            // treats that as a date record, so the records after it get a date.
            if (datasayisi == 0 && bytes[1] != 128) { aynit = 0; goto aynit9; }

            int ij = 1;

            // Up to 128 four-byte records are read from offsets 1, 5, … 513. A first byte of 32
            // ends the packet. A first byte of 64 is a trailer with the checksum at +1 and the
            // length byte at +2. Anything else is copied whole into data at datau.
            for (; ij < 514; ij += 4)
            {
                coz = bytes[ij];

                if (coz == 32)
                    break;

                if (coz == 64)
                {
                    chksum = bytes[ij + 1];
                    datasum = bytes[ij + 2];
                    break;
                }

                data[datau] = bytes[ij]; datau++;
                data[datau] = bytes[ij + 1]; datau++;
                data[datau] = bytes[ij + 2]; datau++;
                data[datau] = bytes[ij + 3]; datau++;
            }

            // On 49 the packet number is bumped and aynit set, so the next tick asks this terminal
            // for the following packet without clearing data. The length and checksum tests run
            // only after the 50 packet.
            if (bytes[0] == 49)
            {
                datasayisi++;
                aynit = 1;
                transferhata = 0;
                return;
            }

            // datasum must equal the low byte of the total length. For example, 130 records are
            // 520 bytes, and 520 % 256 = 8.
            if (datasum != datau % 256) { aynit = 0; goto aynit9; }

            resolut = 0;
            // resolut is a byte, so the sum wraps mod 256 as it runs; bytes 200 and 100 sum to 44.
            // The result must match the trailer's chksum.
            for (ij = 0; ij < datau; ij++)
                resolut += data[ij];

            if (chksum != resolut) { aynit = 0; goto aynit9; }

            aynit = 0;

            // A gecici.txt left from an earlier unconfirmed batch makes this batch be dropped.
            // Appending to it would mix the two batches, so the old file is kept as it is.
            if (System.IO.File.Exists("gecici.txt"))
                goto aynit9;

            StreamWriter bar = new StreamWriter("gecici.txt", true, Encoding.GetEncoding("iso-8859-9"));

            for (ij = 0; ij < datau; ij += 4)
            {
                saat = data[ij];
                dakika = data[ij + 1];
                deger1 = data[ij + 2];
                deger2 = data[ij + 3];

                // A record with first byte 128 only sets the date for the records after it and is
                // not written itself.
                if (saat == 128)
                {
                    gun = dakika;
                    ay = deger1;
                    yil = deger2;
                    continue;
                }

                // The value is big-endian: bytes 1 and 44 give 1*256+44 = 300, printed as 00300.
                int deger = deger1 * 256 + deger2;

                // Lines have the layout "dd-mm-20yy  hh:mm  vvvvv  00  tt", so characters 3–9 hold
                // "mm-20yy", which the monthly split relies on. kayit1 differs only in showing the
                // full column 3 text instead of the two-digit ID, and it goes to listBox2 only.
                string kayit = gun.ToString("00") + "-" + ay.ToString("00") + "-20" + yil.ToString("00") + "  " + saat.ToString("00") + ":" + dakika.ToString("00")
                    + "  " + deger.ToString("00000") + "  " + tam.ToString("00") + "  " + terminalid.ToString("00");

                string kayit1 = gun.ToString("00") + "-" + ay.ToString("00") + "-20" + yil.ToString("00") + "  " + saat.ToString("00") + ":" + dakika.ToString("00")
                    + "  " + deger.ToString("00000") + "  " + tam.ToString("00") + "  " + Convert.ToString(dataGridView7[3, nbag].Value);

                listBox2.Items.Add(kayit1);
                // resimi keeps the last value of the batch, and datasay counts records across
                // polls.
                resimi = deger;
                datasay++;
                bar.WriteLine(kayit);
            }

            bar.Close();

            StreamReader oku = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
            // Counting lines catches a batch made only of date records. In that case nothing is
            // saved, the temp file is deleted and no second request is sent.
            int satirsay = 0;
            while (oku.Peek() >= 0)
            {
                oku.ReadLine();
                satirsay++;
            }
            oku.Close();

            if (satirsay == 0)
            {
                // When turb is 0 the connection is closed after every poll; any other value keeps
                // it open for the next visit to the row.
                if (turb == 0) { tcpClient[nbag].Close(); }
                toolStripStatusLabel1.Text = "TERM ID: " + dataGridView7[3, nbag].Value + " kaydedilecek bilgi yok ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = false; tools = 0;
                aynit = 0;
                System.IO.File.Delete("gecici.txt");
                return;
            }

            aynit = 0;
            transferhata = 0;

            // Second request: command 8 with byte 1 set to 1, so byte 7 is 8+1 = 9. The records
            // reach the permanent files only if the reply's byte 0 is 49.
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

            // A refusal disables timer9 and leaves gecici.txt in place. While it exists, every
            // later batch is dropped at the existence check above.
            if (bytes[0] != 49)
            {
                toolStripStatusLabel1.Text = "Silme işleminde hata oluştu 'gecici.txt' kontrol edin ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
                tusaktif = 0;
                Message.Beep(700, 50);
                timer9.Enabled = false;
                return;
            }

            // textBox85.Text is joined straight onto the file name, so it needs a trailing
            // separator: "D:\x\" gives "D:\x\datalar.txt". Existing lines are counted so that
            // numbering continues, and the directory is created only when the file is missing.
            string dosya = textBox85.Text + "datalar.txt";
            long sira = 0;

            if (System.IO.File.Exists(dosya))
            {
                StreamReader say = new StreamReader(dosya, Encoding.GetEncoding("iso-8859-9"));
                while (say.Peek() >= 0)
                {
                    say.ReadLine();
                    sira++;
                }
                say.Close();
            }
            else if (!Directory.Exists(textBox85.Text))
            {
                Directory.CreateDirectory(textBox85.Text);
            }

            // Each copied line gets a ten-digit running number. With 41 lines already present, the
            // first new line starts "0000000042  ".
            StreamWriter ana = System.IO.File.AppendText(dosya);
            StreamReader geciciOku = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
            while (geciciOku.Peek() >= 0)
            {
                sira++;
                string satir = geciciOku.ReadLine();
                ana.WriteLine(sira.ToString("0000000000") + "  " + satir);
            }
            ana.Close();
            geciciOku.Close();

            StreamReader ilkOku = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
            string satirm = ilkOku.ReadLine();
            string ayyil = satirm;
            // The first staged line's characters 3–9 name the monthly file, so a line starting
            // "dd-mm-20yy" goes to textBox86.Text + "mm-20yy.txt". The monthly count starts from
            // that file's existing lines.
            ayyil = ayyil.Substring(3, 7);
            ilkOku.Close();

            string oncekiay = ayyil;
            dosya = textBox86.Text + ayyil + ".txt";
            sira = 0;

            if (System.IO.File.Exists(dosya))
            {
                StreamReader say = new StreamReader(dosya, Encoding.GetEncoding("iso-8859-9"));
                while (say.Peek() >= 0)
                {
                    say.ReadLine();
                    sira++;
                }
                say.Close();
            }
            else if (!Directory.Exists(textBox86.Text))
            {
                Directory.CreateDirectory(textBox86.Text);
            }

            StreamReader aylikOku = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
            while (aylikOku.Peek() >= 0)
            {
                satirm = aylikOku.ReadLine();
                ayyil = satirm;
                ayyil = ayyil.Substring(3, 7);

                // A batch that spans months switches to the new month's file when the date
                // changes, numbering on from the lines already in it.
                if (ayyil != oncekiay)
                {
                    oncekiay = ayyil;
                    dosya = textBox86.Text + ayyil + ".txt";
                    sira = System.IO.File.Exists(dosya) ? System.IO.File.ReadAllLines(dosya, Encoding.GetEncoding("iso-8859-9")).Length : 0;
                }

                StreamWriter aylik = System.IO.File.AppendText(dosya);
                sira++;
                aylik.WriteLine(sira.ToString("0000000000") + "  " + satirm);
                aylik.Close();
            }
            aylikOku.Close();

            // The temp file is removed only after both outputs are written, which lets the next
            // batch pass the existence check.
            System.IO.File.Delete("gecici.txt");

            if (turb == 0) { tcpClient[nbag].Close(); }
            toolStripStatusLabel1.Text = "TERM ID: " + dataGridView7[3, nbag].Value + " DATALAR kaydedildi hafızası silindi...";
            timer1.Enabled = true; toolStripStatusLabel1.Visible = false; tools = 0;
            aynit = 0;
            return;

        // Shared exit for rejected replies. It closes the client when turb is 0 and clears aynit,
        // so the next tick resets the buffer and moves on to another row.
        aynit9:

            if (turb == 0) { tcpClient[nbag].Close(); }
            aynit = 0;
            tusaktif = 0;
        }

        private void textBox6_MouseMove(object sender, MouseEventArgs e) {
        }

        private void tabPage1_MouseMove(object sender, MouseEventArgs e) {

        }

        private void textBox7_MouseMove(object sender, MouseEventArgs e) {
        }

        private void textBox8_MouseMove(object sender, MouseEventArgs e) {
        }

        private void textBox9_MouseMove(object sender, MouseEventArgs e) {
        }

        private void textBox4_MouseMove(object sender, MouseEventArgs e) {
        }

        private void textBox5_MouseMove(object sender, MouseEventArgs e) {
        }

        /// <summary>
        /// The branch follows CurrentCell.ColumnIndex, not e.ColumnIndex. A column 0 edit appends
        /// the row as a new entry after a duplicate check, and an edit in columns 1–4 rebuilds the
        /// whole file from the grid. Every path ends in ip_oku with tusaktif cleared.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // The edit flags are cleared first. A duplicate found below sets dgw1e again, stores
            // the cell in dgw1c and dgw1r, and starts timer3.
            dgw1e = 0;
            dgw2e = 0;
            dgw3e = 0;
            int xd = e.RowIndex;
            int yd = e.ColumnIndex;
            if (dataGridView1.CurrentCell.ColumnIndex == 0) {
                string fd, fg = " ", bg = " ", ng = " ", hg = " ", ip = " ";
                string dos = directorym + "ipler.txt";

                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Maximum = dataGridView1.RowCount;
                toolStripProgressBar1.Value += 1;

                fd = Convert.ToString(dataGridView1[0, xd].Value);
                fg = Convert.ToString(dataGridView1[1, xd].Value);
                bg = Convert.ToString(dataGridView1[2, xd].Value);
                ng = Convert.ToString(dataGridView1[3, xd].Value);
                hg = Convert.ToString(dataGridView1[4, xd].Value);
                ip = "STATİK IP";

                // An empty column 0 writes nothing and jumps straight to the reload.
                if (fd == "") goto aditip1;

                if (System.IO.File.Exists(dos) == false) {
                    StreamWriter bark = System.IO.File.AppendText(dos);
                    // Each line holds eight ';'-terminated fields: columns 0–4, two single spaces,
                    // then "STATİK IP".
                    string mod = fd + ";" + fg + ";" + bg + ";" + ng + ";" + hg + ";" + " " + ";" + " " + ";" + ip + ";";
                    bark.WriteLine(mod);
                    bark.Close();
                } else {
                    StreamReader dosky = new StreamReader(dos, System.Text.Encoding.GetEncoding("iso-8859-9"));
                    while (dosky.Peek() >= 0) {
                        string ok = dosky.ReadLine();
                        string[] tem = ok.Split(';');
                        // Only the first field is compared, and it is trimmed on the file side
                        // only. A match shows the warning and skips the append.
                        if (tem[0].Trim() == fd) {
                            dosky.Close();
                            MessageBox.Show("IP daha önce girilmiş. ", "Giriş hatası", MessageBoxButtons.OK);
                            dgw1c = yd;
                            dgw1r = xd;
                            dgw1e = 1;

                            timer3.Enabled = true;
                            goto aditip;
                        }
                    }

                    dosky.Close();

                    StreamWriter bark = System.IO.File.AppendText(dos);
                    string mod = fd + ";" + fg + ";" + bg + ";" + ng + ";" + hg + ";" + " " + ";" + " " + ";" + ip + ";";
                    bark.WriteLine(mod);
                    bark.Close();
                }




                toolStripStatusLabel1.Text = "Yeni IP dosyaya eklendi ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;

            aditip:
                tusaktif = 0;
                toolStripProgressBar1.Value = 0;

            }

            if (dataGridView1.CurrentCell.ColumnIndex == 1 || dataGridView1.CurrentCell.ColumnIndex == 2
               || dataGridView1.CurrentCell.ColumnIndex == 3 || dataGridView1.CurrentCell.ColumnIndex == 4) {

                string fd, fg = " ", bg = " ", ng = " ", hg = " ", ip = " ";

                string dos = directorym + "ipler.txt";
                // The file is deleted and rebuilt from every grid row but the last. Rows with an
                // empty column 0, or "LAN" in column 6, are left out.
                System.IO.File.Delete(dos);

                StreamWriter bark = System.IO.File.AppendText(dos);

                for (int i = 0; i < dataGridView1.RowCount - 1; i++) {

                    fd = Convert.ToString(dataGridView1[0, i].Value);
                    fg = Convert.ToString(dataGridView1[1, i].Value);
                    bg = Convert.ToString(dataGridView1[2, i].Value);
                    ng = Convert.ToString(dataGridView1[3, i].Value);
                    hg = Convert.ToString(dataGridView1[4, i].Value);
                    ip = "STATİK IP";
                    if (fd == "") continue;
                    if (Convert.ToString(dataGridView1[6, i].Value) == "LAN") continue;
                    string mod = fd + ";" + fg + ";" + bg + ";" + ng + ";" + hg + ";" + " " + ";" + " " + ";" + ip + ";";
                    bark.WriteLine(mod);
                }
                bark.Close();

                toolStripStatusLabel1.Text = "Dosyadaki değişiklik kaydedildi ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
                tusaktif = 0;
                toolStripProgressBar1.Value = 0;

            }

        aditip1:
            ip_oku();
            tusaktif = 0;
        }

        /// <summary>
        /// Any right click asks to delete CurrentRow, which is the row holding the current cell and
        /// not necessarily the one under the pointer. The file is then rebuilt as in CellEndEdit,
        /// even when the dialog is cancelled. A mouse down with any button ends in ip_oku.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    int dd = dataGridView1.CurrentRow.Index;
                    // The empty new row at the end can't be removed.
                    if (!dataGridView1.CurrentRow.IsNewRow) dataGridView1.Rows.RemoveAt(dd);
                }

                string fd, fg = " ", bg = " ", ng = " ", hg = " ", ip = " ";

                string dos = directorym + "ipler.txt";
                System.IO.File.Delete(dos);

                StreamWriter bark = System.IO.File.AppendText(dos);

                for (int i = 0; i < dataGridView1.RowCount - 1; i++) {
                    fd = Convert.ToString(dataGridView1[0, i].Value);
                    fg = Convert.ToString(dataGridView1[1, i].Value);
                    bg = Convert.ToString(dataGridView1[2, i].Value);
                    ng = Convert.ToString(dataGridView1[3, i].Value);
                    hg = Convert.ToString(dataGridView1[4, i].Value);
                    ip = "STATİK IP";


                    if (fd == "") continue;
                    if (Convert.ToString(dataGridView1[6, i].Value) == "LAN") continue;

                    string mod = fd + ";" + fg + ";" + bg + ";" + ng + ";" + hg + ";" + " " + ";" + " " + ";" + ip + ";";
                    bark.WriteLine(mod);
                }

                bark.Close();

                toolStripStatusLabel1.Text = "Dosyadaki değişiklik kaydedildi ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
                tusaktif = 0;
                toolStripProgressBar1.Value = 0;
            }

            ip_oku();
        }

        private void button56_Click(object sender, EventArgs e) {
            // Nothing happens while aynit is 1, which is during a multi-packet transfer. Otherwise
            // timer11 stops and datasay is added to datatop.
            if (aynit != 1) {
                timer11.Enabled = false;
                toolStripStatusLabel1.Text = "ONLINE durduruldu ..."; timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
                tusaktif = 0;
                datatop += datasay;
            }

        }

        private void tabControl1_Click(object sender, EventArgs e) {
            // Any click on the tab control stops polling. aynit keeps its value, so a transfer in
            // progress resumes at saayne once timer9 is enabled again.
            timer9.Enabled = false;
            toolStripProgressBar1.Value = 0;
        }

        private void button47_VisibleChanged(object sender, EventArgs e) {
            // While onl is 1, every visibility change of button47 posts this status text.
            if (onl == 1) {
                toolStripStatusLabel1.Text = "TERMİNAL menüsüne dönmeniz gerekiyor ..."; timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
            }
        }

        private void button57_Click(object sender, EventArgs e) {
        }

        private void button58_Click(object sender, EventArgs e) {
        }

        private void aKolonunTamamınıAktifYapToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void aKolonunuPasifYapToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void ıDKolonunuAktifYapToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void ıDKolonunuPasifYapToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void g1Kolonunu1ciSatıraEşitleToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void g2Kolonunu1ciSatıraEşitleToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void g3Kolonunu1ciSatıraEşitleToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        private void seçilmişSatırıSilToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        private void button2_Click_1(object sender, EventArgs e) {

        }

        private void openFileDialog2_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            // Pth.ini is replaced by one line holding the chosen path, and conString is rebuilt
            // from that same path for terminal_yaz and terminal_oku.
            System.IO.File.Delete(directorym + "Pth.ini");
            conString = "Data Source = " + openFileDialog2.FileName + "; password =" + "<DB_PASSWORD>";
            StreamWriter dosa = new StreamWriter(directorym + "Pth.ini");
            dosa.WriteLine(openFileDialog2.FileName);
            dosa.Close();
        }

        /// <summary>
        /// Stores terminalid together with the text from column 4 of dataGridView7 row nbag, so it
        /// depends on both being set by the polling tick. Native error 25016 from the INSERT
        /// switches to an UPDATE of tanim for that term_id. Other SqlCe errors show their number
        /// and are not rethrown, while an error from the UPDATE propagates.
        /// </summary>
        private void terminal_yaz() {
            using (SqlCeConnection con = new SqlCeConnection(conString)) {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO terminal(term_id,tanim) VALUES (@termid,@tanim)", con)) {
                    cmd.Parameters.AddWithValue("@termid", terminalid);
                    cmd.Parameters.AddWithValue("@tanim", Convert.ToString(dataGridView7[4, nbag].Value));

                    try {
                        cmd.ExecuteNonQuery();
                    } catch (SqlCeException myException) {
                        if (myException.NativeError == 25016) {
                            using (SqlCeCommand cmd1 = new SqlCeCommand("UPDATE terminal SET  tanim = @tanim WHERE term_id = @termid ", con)) {
                                cmd1.Parameters.AddWithValue("@termid", terminalid);
                                cmd1.Parameters.AddWithValue("@tanim", Convert.ToString(dataGridView7[4, nbag].Value));
                                cmd1.ExecuteNonQuery();
                            }
                        } else {
                            MessageBox.Show("insert " + myException.NativeError);
                        }
                    }
                }
                con.Close();
            }
        }

        /// <summary>
        /// Both grids are cleared, then filled one row per ipler record in id_no order. id_no and
        /// tanim go to columns 1–2 of dataGridView9, and id_no, tanim, ip_no and port go to columns
        /// 0, 1, 3 and 4 of dataGridView3. ofsb matches each new row's index because both grids
        /// start empty.
        /// </summary>
        private void terminal_oku() {
            dataGridView9.Rows.Clear();
            dataGridView3.Rows.Clear();

            using (SqlCeConnection con = new SqlCeConnection(conString)) {
                // If the database can't be opened, the user is pointed at Pth.ini and
                // Application.Exit is called. The return then stops the method before any query
                // runs.
                try {
                    con.Open();
                } catch {
                    con.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }


                using (SqlCeCommand cmd = new SqlCeCommand("SELECT id_no,tanim,ip_no,port FROM ipler order by id_no", con)) {
                    try {
                        // A SqlCeException during the read is caught and ignored, so the grids
                        // keep whatever rows were added before it.
                        SqlCeDataReader rdr = cmd.ExecuteReader();

                        Int32 ofsb = 0;

                        while (rdr.Read()) {
                            dataGridView9.Rows.Add();
                            dataGridView9[1, ofsb].Value = rdr[0];
                            dataGridView9[2, ofsb].Value = rdr[1];

                            dataGridView3.Rows.Add();
                            dataGridView3[0, ofsb].Value = rdr[0];
                            dataGridView3[1, ofsb].Value = rdr[1];
                            dataGridView3[3, ofsb].Value = rdr[2];
                            dataGridView3[4, ofsb].Value = rdr[3];

                            ofsb++;
                        }
                        using (SqlCeCommand cmd1 = new SqlCeCommand("SELECT r_id,r_grup,tanim FROM reader where r_termid =@term_id order by r_id", con)) {
                            try {
                                cmd1.Parameters.AddWithValue("@term_id", System.Convert.ToInt16(rdr[0]));

                                SqlCeDataReader rdr1 = cmd1.ExecuteReader();
                                while (rdr1.Read()) {
                                }
                            } catch { }
                        }
                    } catch (SqlCeException) {
                    }
                }
                con.Close();
            }
        }
    }
}

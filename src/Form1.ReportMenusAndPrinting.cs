/*
 * Report menus and printing for the main form. Each report menu item clears listBox6 and listBox8,
 * writes a title to label133 and a column header to label8, and calls a reader method that fills
 * the list boxes. Most items also set a report code in textBox11. Preview and print both build a
 * PrintDocument whose PrintPage handler, OnPrintDocument, draws listBox6 line by line. The fields
 * prsira (next row to print) and sayfasayisi (page number) carry state from one page to the next.
 * asim_oku reads card movements from SQL Server Compact, pairs entries with exits per card and per
 * day, and lists each day whose total time passes a threshold, together with a charge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Management;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the report menu (contextMenuStrip2) only when listBox6 has real rows. Otherwise it
        /// shows a status message, starts timer1 and beeps.
        /// </summary>
        private void button5_MouseDown(object sender, MouseEventArgs e)
        {
            if (listBox6.Items.Count < 1)
            {
                toolStripStatusLabel1.Text = "YAZDIRILACAK BİLGİ YOK ...";
                timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
                Form1.Message.Beep(700, 50);
                return;
            }

            // A two-line list is rejected when its second line is the exact placeholder that
            // asim_oku writes (an empty line, then this text) when no entry/exit pair was found.
            // Any other two-line content passes.
            if (listBox6.Items.Count == 2)
            {
                if (listBox6.Items[1].ToString() == "Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...")
                {
                    toolStripStatusLabel1.Text = "YAZDIRILACAK BİLGİ YOK ...";
                    timer1.Enabled = true; toolStripStatusLabel1.Visible = true; tools = 0;
                    Form1.Message.Beep(700, 50);
                    return;
                }
            }

            contextMenuStrip2.Visible = true;
            // The menu is placed at a fixed offset from the active form's top-left corner, not at
            // the mouse position.
            contextMenuStrip2.Top = Form.ActiveForm.Top + 120;
            contextMenuStrip2.Left = Form.ActiveForm.Left + 770;

        }

        /// <summary>
        /// Card list report: report code "1". The header spacing lines up with the columns that
        /// kartrapor_oku writes.
        /// </summary>
        private void kartListesiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();

            this.label133.Text = " KART LİSTESİ ";
            this.textBox11.Text = "1";
            label8.Text = "     AD-SOYAD                             KART                 SİCİL                       BÖLÜM                                          KART GRUP   ";
            kartrapor_oku();
        }

        private void hareketRaporuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            // Both pickers hold full date and time, so the title can show hours and minutes.
            var varsayilan_tarih1 = dateTimePicker6.Value; //hareket raporu başlangıç tarihi
            var varsayilan_tarih2 = dateTimePicker7.Value; //hareket raporu bitiş tarihi

            textBox11.Text = "2";
            // The "00" format only sets a minimum of two digits. Day 5 and minute 7 become 05 and
            // 07, and a four-digit year keeps all four digits.
            label133.Text = " HAREKET RAPORU(" + varsayilan_tarih1.Day.ToString("00") + "/" + varsayilan_tarih1.Month.ToString("00") + "/" + varsayilan_tarih1.Year.ToString("00") + " " + varsayilan_tarih1.Hour.ToString("00") + ":" + varsayilan_tarih1.Minute.ToString("00") + " - " + varsayilan_tarih2.Day.ToString("00") + "/" + varsayilan_tarih2.Month.ToString("00") + "/" + varsayilan_tarih2.Year.ToString("00") + " " + varsayilan_tarih2.Hour.ToString("00") + ":" + varsayilan_tarih2.Minute.ToString("00") + ")";
            label8.Text = "        TARİH                            AD-SOYAD                      KART                  BÖLÜM                       SİCİL              TERMİNAL      ";
            hareket_oku();
        }

        /// <summary>
        /// Control report: report code "3". It uses the same date range and title format as the
        /// movement report.
        /// </summary>
        private void kontrolRaporuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            var varsayilan_tarih1 = dateTimePicker6.Value; //hareket raporu başlangıç tarihi
            var varsayilan_tarih2 = dateTimePicker7.Value; //hareket raporu bitiş tarihi

            textBox11.Text = "3";
            label133.Text = " KONTROL RAPORU(" + varsayilan_tarih1.Day.ToString("00") + "/" + varsayilan_tarih1.Month.ToString("00") + "/" + varsayilan_tarih1.Year.ToString("00") + " " + varsayilan_tarih1.Hour.ToString("00") + ":" + varsayilan_tarih1.Minute.ToString("00") + " - " + varsayilan_tarih2.Day.ToString("00") + "/" + varsayilan_tarih2.Month.ToString("00") + "/" + varsayilan_tarih2.Year.ToString("00") + " " + varsayilan_tarih2.Hour.ToString("00") + ":" + varsayilan_tarih2.Minute.ToString("00") + ")";
            label8.Text = "     AD-SOYAD                           KART        SİCİL                    GİRİŞ TARİH                      ÇIKIŞ TARİH                  SÜRE       ";
            kontrol_oku();
        }

        /// <summary>
        /// Shows contextMenuStrip3 at a fixed offset from the active form, the same way as the
        /// report menu but further left.
        /// </summary>
        private void button6_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStrip3.Visible = true;
            contextMenuStrip3.Top = Form.ActiveForm.Top + 120;
            contextMenuStrip3.Left = Form.ActiveForm.Left + 570;
        }

        /// <summary>
        /// Preview. prsira must be 0 so that OnPrintDocument starts at the first row and draws the
        /// title block. The paper settings are copied from printDocument1, where the settings
        /// dialog stores its changes.
        /// </summary>
        private void önToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prsira = 0;

            System.Drawing.Printing.PrintDocument pdoc = new System.Drawing.Printing.PrintDocument();
            pdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintDocument);
            pdoc.PrinterSettings = printDialog1.PrinterSettings;
            pdoc.DefaultPageSettings = printDocument1.DefaultPageSettings;

            PrintPreviewDialog ppd = new PrintPreviewDialog() { Document = pdoc };
            // Show() is not modal, so the form stays usable while the preview is open.
            ppd.Show();
        }

        /// <summary>
        /// Direct print. After the dialog is confirmed, both counters are reset so that page
        /// numbering starts at 1 and printing starts at row 0.
        /// </summary>
        private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prsira = 0;

            DialogResult result = printDialog1.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                prsira = 0;
                sayfasayisi = 1;
                System.Drawing.Printing.PrintDocument pdoc = new System.Drawing.Printing.PrintDocument();

                pdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintDocument);
                pdoc.PrinterSettings = printDialog1.PrinterSettings;
                pdoc.DefaultPageSettings = printDocument1.DefaultPageSettings;

                // Any print failure, such as an unreachable printer, is turned into a message box.
                // The document is disposed in every case.
                try
                {
                    pdoc.Print();
                }
                catch
                {
                    MessageBox.Show("Yazici çiktisi alinamiyor...");
                }
                finally
                {
                    pdoc.Dispose();
                }
            }
        }

        /// <summary>
        /// Edits printDocument1.DefaultPageSettings in place. On OK the result is also kept in
        /// ayarlar and assigned back, so that later previews and prints pick it up.
        /// </summary>
        private void aYARLARToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.PageSettings = printDocument1.DefaultPageSettings;
            DialogResult result = pageSetupDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                ayarlar = pageSetupDialog1.PageSettings;
                printDocument1.DefaultPageSettings = ayarlar;
            }
        }

        /// <summary>
        /// Draws one page per call. prsira is the index of the next listBox6 row and keeps its
        /// value between calls. The title block appears only on the page where prsira is still 0.
        /// label8's header is repeated on every page. The handler sets HasMorePages until all rows
        /// are drawn.
        /// </summary>
        public void OnPrintDocument(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font printFont = new Font("Microsoft Sans Serif", 8);
            float ypoz = 0;
            int sayac = 0;
            float xpoz = 25;
            float basis = 80;

            string line = null;
            // Usable row count. For example, if the margin height divided by the font height is
            // 70, linesPerPage is 65.
            float linesPerPage = (e.MarginBounds.Height / printFont.GetHeight()) - 5;

            printFont.Dispose();
            printFont = new Font("Microsoft Sans Serif", 8);

            // First page only: the title with the current timestamp, then a blank line. This
            // pushes the rows down two lines.
            if (prsira == 0)
            {
                line = Convert.ToString("                                                               " + label133.Text + "                                 " + DateTime.Now);
                ypoz = basis + sayac * printFont.GetHeight(e.Graphics);
                e.Graphics.DrawString(line, printFont, Brushes.Black, xpoz, ypoz);
                sayac++;

                line = "                                             ";
                ypoz = basis + sayac * printFont.GetHeight(e.Graphics);
                e.Graphics.DrawString(line, printFont, Brushes.Black, xpoz, ypoz);
                sayac++;
            }

            line = Convert.ToString(label8.Text);
            ypoz = basis + sayac * printFont.GetHeight(e.Graphics);
            e.Graphics.DrawString(line, printFont, Brushes.Black, xpoz, ypoz);
            sayac++;

            printFont.Dispose();
            // The rows are drawn in Courier New, a fixed-width font, so the columns that the
            // readers padded with spaces stay aligned.
            printFont = new Font("Courier New", 8);
            xpoz = 40;

            bool sayfadolu = false;
            while (prsira < listBox6.Items.Count)
            {
                line = Convert.ToString(listBox6.Items[prsira]);
                ypoz = basis + sayac * printFont.GetHeight(e.Graphics);
                e.Graphics.DrawString(line, printFont, Brushes.Black, xpoz, ypoz);
                prsira++;

                if (sayac > linesPerPage)
                {
                    sayfadolu = true;
                    break;
                }
                sayac++;
            }

            // line stays non-null only when the page filled up. A null line marks the last page.
            if (!sayfadolu)
            {
                line = null;
            }

            string page = "sayfa  " + Convert.ToString(sayfasayisi);

            // The page number goes at a fixed position near the bottom, whatever the margins are.
            e.Graphics.DrawString(page, printFont, Brushes.Black, 380, 1100);
            printFont.Dispose();
            sayfasayisi++;

            // On the last page both counters are reset, so a later preview or print, or printing
            // from the preview window, starts from the first row again.
            if (line == null)
            {
                e.HasMorePages = false;
                sayfasayisi = 1;
                prsira = 0;
            }
            else
            {
                e.HasMorePages = true;
            }
        }

        private void süreAşımRaporuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            var varsayilan_tarih1 = dateTimePicker6.Value; //hareket raporu başlangıç tarihi
            var varsayilan_tarih2 = dateTimePicker7.Value; //hareket raporu bitiş tarihi

            textBox11.Text = "4";
            label133.Text = " GÜNLÜK GİRİŞ-ÇIKIŞ RAPORU(" + varsayilan_tarih1.Day.ToString("00") + "/" + varsayilan_tarih1.Month.ToString("00") + "/" + varsayilan_tarih1.Year.ToString("00") + " - " + varsayilan_tarih2.Day.ToString("00") + "/" + varsayilan_tarih2.Month.ToString("00") + "/" + varsayilan_tarih2.Year.ToString("00") + ")";
            label8.Text = "     AD-SOYAD                           KART        BÖLÜM                                     GİRİŞ TARİH                    ÇIKIŞ         SÜRE       ";
            kontgun_oku();
        }

        /// <summary>
        /// Excess-time report. It reads the filter grids, the door's readers and the settings row,
        /// then walks the movements ordered by name, card and time. It adds up each entry-to-exit
        /// interval per card and per day. Whenever the card or the day changes, and once more after
        /// the last row, it writes a line if the day's total is over ilksure minutes.
        /// </summary>
        private void asim_oku()
        {
            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                baglanti.Open();
                var varsayilan_tarih1 = dateTimePicker6.Value; //hareket raporu başlangıç tarihi
                var varsayilan_tarih2 = dateTimePicker7.Value; //hareket raporu bitiş tarihi
                int kayitsayisi = 0;
                int toplamsatir = 0;
                double toplamtutar = 0;
                double katsayi = 0;
                string rkartno = "00000";
                TimeSpan saatdiff;
                DateTime dtarih;
                TimeSpan totalt1;
                TimeSpan totalt2;
                // Convert.ToDateTime of "00:00" gives midnight of the current day. dttotalt1 adds
                // the intervals onto it, so its time part shows the day's total as a clock time.
                DateTime dttotalt1 = Convert.ToDateTime("00:00", enGB);
                kayitsayisi = 0;
                toplamtutar = 0;
                dtarih = Convert.ToDateTime("00:00", enGB);
                int gironcikan = 1;
                DateTime baslangic = Convert.ToDateTime("00:00", enGB);
                string rad = "";
                string rbolum = "";
                double rsaatucreti = 0;
                double ilksure = 0, uzunluk;
                double asim;
                double asim_ucreti;
                // rkartno becomes a custom format of N zeros, which pads card numbers to N digits.
                // For example, with textBox152 set to "4", card 42 prints as 0042. Any value
                // outside 1 to 13 keeps the default of five digits.
                switch (textBox152.Text)
                {
                    case ("1"):
                        rkartno = "0";
                        break;
                    case ("2"):
                        rkartno = "00";
                        break;
                    case ("3"):
                        rkartno = "000";
                        break;
                    case ("4"):
                        rkartno = "0000";
                        break;
                    case ("5"):
                        rkartno = "00000";
                        break;
                    case ("6"):
                        rkartno = "000000";
                        break;
                    case ("7"):
                        rkartno = "0000000";
                        break;
                    case ("8"):
                        rkartno = "00000000";
                        break;
                    case ("9"):
                        rkartno = "000000000";
                        break;
                    case ("10"):
                        rkartno = "0000000000";
                        break;
                    case ("11"):
                        rkartno = "00000000000";
                        break;
                    case ("12"):
                        rkartno = "000000000000";
                        break;
                    case ("13"):
                        rkartno = "0000000000000";
                        break;
                }

                kayitsayisi = 0;
                toplamtutar = 0;


                long irkartno;
                long rilkkartno = 0;
                long k_kartno = 0;
                long k_kartgrup = 0;

                string k_bolum = "";
                int k_id = 0;
                // Every checked terminal goes into the query's IN list, one parameter each (@t0,
                // @t1, ...). The other grids keep the value of the last checked row; their
                // CurrentCellChanged handlers leave only one row checked.
                System.Collections.Generic.List<int> k_idler = new System.Collections.Generic.List<int>();
                // The leading -1 keeps the IN list valid when no terminal is checked. For example,
                // with terminals 3 and 7 checked, k_in is "-1,@t0,@t1" and @k_say is 2. When
                // @k_say is 0, the query skips the terminal filter altogether.
                string k_in = "-1";
                for (int i = 0; i < dataGridView9.RowCount; ++i) if (Convert.ToBoolean(dataGridView9[0, i].Value)) if (dataGridView9[1, i].Value != null) { k_id = Convert.ToInt16(dataGridView9[1, i].Value); k_in += ",@t" + k_idler.Count; k_idler.Add(k_id); }
                for (int i = 0; i < dataGridView10.RowCount; ++i) if (Convert.ToBoolean(dataGridView10[0, i].Value)) if (dataGridView10[1, i].Value != null) k_kartno = Convert.ToInt64(dataGridView10[1, i].Value);
                for (int i = 0; i < dataGridView11.RowCount; ++i) if (Convert.ToBoolean(dataGridView11[0, i].Value)) if (dataGridView11[1, i].Value != null) k_kartgrup = Convert.ToInt64(dataGridView11[1, i].Value);
                for (int i = 0; i < dataGridView12.RowCount; ++i) if (Convert.ToBoolean(dataGridView12[0, i].Value)) if (dataGridView12[1, i].Value != null) k_bolum = Convert.ToString(dataGridView12[1, i].Value);

                int k_kapi = 0;
                int k_girisid = 0;
                int k_girisrd = 0;
                int k_cikisid = 0;
                int k_cikisrd = 0;

                // A checked door is turned into the terminal and reader ids of its entry reader
                // and its exit reader. If several rows are checked or returned, the last values
                // win.
                for (int i = 0; i < dataGridView8.RowCount; ++i) if (Convert.ToBoolean(dataGridView8[0, i].Value))
                {
                    if (dataGridView8[1, i].Value != null)
                    {
                        k_kapi = Convert.ToInt16(dataGridView8[1, i].Value);
                        using (SqlCeCommand command = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", baglanti))
                        {
                            command.Parameters.AddWithValue("@kapi", k_kapi);
                            using (SqlCeDataReader reader2 = command.ExecuteReader())
                            while (reader2.Read())
                            {
                                k_girisid = Convert.ToInt16(reader2[0].ToString());
                                k_girisrd = Convert.ToInt16(reader2[1].ToString());
                                k_cikisid = Convert.ToInt16(reader2[2].ToString());
                                k_cikisrd = Convert.ToInt16(reader2[3].ToString());
                            }
                        }

                    }
                }
                // Settings: ilksure is the number of minutes allowed before excess counts, and
                // katsayi multiplies the charge. If bilgi has several rows, the last row's values
                // are kept.
                using (SqlCeCommand command4 = new SqlCeCommand("SELECT sirket,sure,sayi,katsayi FROM bilgi", baglanti))
                {
                    using (SqlCeDataReader reader4 = command4.ExecuteReader())
                    while (reader4.Read())
                    {
                        try
                        {
                            ilksure = Convert.ToInt32(reader4[1]);
                            uzunluk = Convert.ToInt32(reader4[2]);
                            katsayi = Convert.ToDouble(reader4[3]);
                        }
                        catch (SqlCeException) { }
                    }
                }


                kayitsayisi = 0;
                toplamtutar = 0;
                baslangic = Convert.ToDateTime("00:00", enGB);
                dttotalt1 = Convert.ToDateTime("00:00", enGB);
                dtarih = Convert.ToDateTime("00:00", enGB);
                gironcikan = 1;
                // Subtracting equal DateTimes gives a zero TimeSpan. totalt2 sums the completed
                // intervals of the current card and day.
                totalt2 = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                // Only card group above zero and readers marked as entry (1) or exit (2) are read.
                // A zero card number, group or door, an empty department or no checked terminal
                // disables that filter.
                using (SqlCeCommand command1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,r.kapi_no,r.gir_cik FROM kart_hareket ,reader r where kartno > 0 and (@kartno=0 or kartno=@kartno) and tarih >= @tarih1 and tarih <= @tarih2 and(@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 and (@k_say=0 or term_id in (" + k_in + ")) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and  (r_termid=term_id and r_id=reader_id)  and r.gir_cik in (1,2) order by ad,soyad,kartno,tarih", baglanti))
                {
                    try
                    {
                        command1.Parameters.AddWithValue("@kartno", k_kartno);
                        command1.Parameters.AddWithValue("@tarih1", varsayilan_tarih1);
                        command1.Parameters.AddWithValue("@tarih2", varsayilan_tarih2);
                        command1.Parameters.AddWithValue("@k_id", k_id);
                        command1.Parameters.AddWithValue("@k_say", k_idler.Count);
                        // One parameter is added for each placeholder that k_in holds, with
                        // matching names @t0, @t1 and so on.
                        for (int t = 0; t < k_idler.Count; t++) command1.Parameters.AddWithValue("@t" + t, k_idler[t]);
                        command1.Parameters.AddWithValue("@k_bolum", k_bolum);
                        command1.Parameters.AddWithValue("@kart_grup", k_kartgrup);
                        command1.Parameters.AddWithValue("@k_kapi", k_kapi);
                        command1.Parameters.AddWithValue("@k_girisid", k_girisid);
                        command1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                        command1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                        command1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                        // dunumu marks whether the first row has been seen. That first row seeds
                        // the current card and day without writing anything.
                        int dunumu = 0;
                        using (SqlCeDataReader reader = command1.ExecuteReader())
                        while (reader.Read())
                        {
                            irkartno = Convert.ToInt64(reader[0].ToString());
                            if (dunumu == 0)
                            {
                                dunumu = 1;
                                rilkkartno = irkartno;
                                dtarih = Convert.ToDateTime(reader[3]);
                            }

                            // Card change: the previous card's last day is written out if it ran
                            // over. The totals and the pairing state are then reset, and the
                            // current row starts the new card and day.
                            if (rilkkartno != irkartno)
                            {
                                saatdiff = totalt2;
                                if (saatdiff.TotalMinutes > ilksure)
                                {
                                    asim = (int)saatdiff.TotalMinutes - ilksure;
                                    // Charge is the per-minute rate times the excess minutes times
                                    // katsayi. Convert.ToInt32 rounds half to even. For example, a
                                    // 150-minute total with ilksure 120, rate 30 and katsayi 1.5
                                    // gives asim 30 and 22.5, which rounds to 22.
                                    asim_ucreti = (rsaatucreti / 60) * asim * katsayi;
                                    asim_ucreti = Convert.ToInt32(asim_ucreti);
                                    // The name is padded and cut to 20 characters and the
                                    // department to 15. The total is shown as characters 11 to 15
                                    // of dttotalt1's default string, so a total of a full day or
                                    // more wraps around the clock. listBox8 receives the same
                                    // fields separated by semicolons.
                                    listBox6.Items.Add((rad + "                     ").Substring(0, 20) + " " + rilkkartno.ToString(rkartno) + " " + (rbolum + "                ").Substring(0, 15) + " " + rsaatucreti.ToString().PadRight(6) + " " + (dtarih).ToString().Substring(0, 10) + "   " + dttotalt1.ToString().Substring(11, 5) + "  " + asim.ToString().PadLeft(4) + asim_ucreti.ToString().PadLeft(10));
                                    listBox8.Items.Add((rad + "                     ").Substring(0, 20) + ";" + rilkkartno.ToString(rkartno) + ";" + (rbolum + "                ").Substring(0, 15) + ";" + rsaatucreti.ToString().PadRight(6) + ";" + (dtarih).ToString().Substring(0, 10) + ";" + dttotalt1.ToString().Substring(11, 5) + ";" + asim.ToString().PadLeft(4) + asim_ucreti.ToString().PadLeft(10) + ";");
                                }

                                dttotalt1 = Convert.ToDateTime("00:00", enGB);
                                gironcikan = 1;
                                totalt2 = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                rilkkartno = irkartno;
                                dtarih = Convert.ToDateTime(reader[3]);
                            }
                            // Day change for the same card: this compares the first ten characters
                            // of the default date strings. Because the reset at the card change
                            // sets dtarih to the current row, this block does not fire a second
                            // time on that row.
                            if (dtarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                saatdiff = totalt2;
                                if (saatdiff.TotalMinutes > ilksure)
                                {
                                    asim = (int)saatdiff.TotalMinutes - ilksure;
                                    asim_ucreti = (rsaatucreti / 60) * asim * katsayi;
                                    asim_ucreti = Convert.ToInt32(asim_ucreti);
                                    listBox6.Items.Add((rad + "                     ").Substring(0, 20) + " " + rilkkartno.ToString(rkartno) + " " + (rbolum + "                ").Substring(0, 15) + " " + rsaatucreti.ToString().PadRight(6) + " " + (dtarih).ToString().Substring(0, 10) + "   " + dttotalt1.ToString().Substring(11, 5) + "  " + asim.ToString().PadLeft(4) + asim_ucreti.ToString().PadLeft(10));
                                    listBox8.Items.Add((rad + "                     ").Substring(0, 20) + ";" + rilkkartno.ToString(rkartno) + ";" + (rbolum + "                ").Substring(0, 15) + ";" + rsaatucreti.ToString().PadRight(6) + ";" + (dtarih).ToString().Substring(0, 10) + ";" + dttotalt1.ToString().Substring(11, 5) + ";" + asim.ToString().PadLeft(4) + asim_ucreti.ToString().PadLeft(10) + ";");
                                }
                                dttotalt1 = Convert.ToDateTime("00:00", enGB);
                                totalt2 = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                gironcikan = 1;
                                rilkkartno = irkartno;
                                dtarih = Convert.ToDateTime(reader[3]);
                            }
                            // Pairing: a row counts only if its gir_cik equals the expected state,
                            // 1 for entry or 2 for exit. Rows that do not match are skipped. For
                            // example, entry at 08:00, entry at 08:10 and exit at 09:00 give one
                            // interval of 60 minutes from 08:00. An open entry left at a card or
                            // day change is dropped.
                            if (gironcikan == Convert.ToInt32(reader[8]))
                            {
                                if (gironcikan == 1)
                                {
                                    baslangic = Convert.ToDateTime(reader[3]);
                                    gironcikan = 2;
                                }
                                else
                                {
                                    if (gironcikan == 2)
                                    {
                                        gironcikan = 1;
                                        totalt1 = Convert.ToDateTime(reader[3]) - baslangic;  // toplam süre
                                        kayitsayisi = kayitsayisi + 1;
                                        // Name, department and hourly rate are taken only from
                                        // rows that complete a pair, so each written line uses the
                                        // values of the last completed pair. An empty rate counts
                                        // as 0, which makes the charge 0.
                                        rad = Convert.ToString(reader[1] + " " + reader[2]);
                                        rbolum = Convert.ToString(reader[5]);
                                        if (reader[6].ToString() =="")
                                        {
                                            rsaatucreti = 0;
                                        }
                                        else
                                        {
                                            rsaatucreti = Convert.ToDouble(reader[6]);
                                        }

                                        dttotalt1 = dttotalt1 + totalt1;
                                        totalt2 = totalt2 + totalt1;
                                    }
                                }
                            }
                            // toplamsatir grows by the running pair count on every row. It stays 0
                            // only when no pair was ever completed, and that is the only case the
                            // code below checks.
                            toplamsatir = toplamsatir + kayitsayisi;
                            toplamtutar = toplamtutar + toplamtutar + toplamtutar;
                        }
                        // The final card and day never see a change row, so they are flushed here
                        // with the same rule and format.
                        saatdiff = totalt2;
                        if (saatdiff.TotalMinutes > ilksure)
                        {
                            asim = (int)saatdiff.TotalMinutes - ilksure;
                            asim_ucreti = (rsaatucreti / 60) * asim * katsayi;
                            asim_ucreti = Convert.ToInt32(asim_ucreti);
                            listBox6.Items.Add((rad + "                     ").Substring(0, 20) + " " + rilkkartno.ToString(rkartno) + " " + (rbolum + "                ").Substring(0, 15) + " " + rsaatucreti.ToString().PadRight(6) + " " + (dtarih).ToString().Substring(0, 10) + "   " + dttotalt1.ToString().Substring(11, 5) + "  " + asim.ToString().PadLeft(4) + asim_ucreti.ToString().PadLeft(10));
                            listBox8.Items.Add((rad + "                     ").Substring(0, 20) + ";" + rilkkartno.ToString(rkartno) + ";" + (rbolum + "                ").Substring(0, 15) + ";" + rsaatucreti.ToString().PadRight(6) + ";" + (dtarih).ToString().Substring(0, 10) + ";" + dttotalt1.ToString().Substring(11, 5) + ";" + asim.ToString().PadLeft(4) + asim_ucreti.ToString().PadLeft(10) + ";");
                        }
                    }
                    finally
                    {
                        if (command1 != null) command1.Dispose();
                    }
                    baglanti.Close();
                    // When no pair was found, the lists are replaced by the placeholder.
                    // button5_MouseDown recognises this placeholder and refuses to open the report
                    // menu for it.
                    if (toplamsatir == 0)
                    {
                        listBox6.Items.Clear();
                        listBox8.Items.Clear();
                        listBox6.Items.Add("");
                        listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                    }
                }
            }
        }

        /// <summary>
        /// Excess amount list. The title shows only day, month and year of the range, and
        /// asim_hesap_oku fills the rows. Unlike the other report items, this one leaves textBox11
        /// unchanged.
        /// </summary>
        private void tutarListesiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            var varsayilan_tarih1 = dateTimePicker6.Value; //hareket raporu başlangıç tarihi
            var varsayilan_tarih2 = dateTimePicker7.Value; //hareket raporu bitiş tarihi

            label133.Text = " SÜRE  AŞIM  TUTAR   LİSTESİ(" + varsayilan_tarih1.Day.ToString("00") + "/" + varsayilan_tarih1.Month.ToString("00") + "/" + varsayilan_tarih1.Year.ToString("00") + " - " + varsayilan_tarih2.Day.ToString("00") + "/" + varsayilan_tarih2.Month.ToString("00") + "/" + varsayilan_tarih2.Year.ToString("00") + ")";
            label8.Text = "     AD-SOYAD                          KART                  SÜRE        AŞIM(dak)          TUTAR  ";

            asim_hesap_oku();

        }
    }
}

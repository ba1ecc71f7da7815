/*
 * Looks up a card holder by card number, moves a card's record and all its kart_hareket rows to a
 * new card number, rewrites the bolum column of kart_hareket by card-number range, resets a card
 * form around a typed number, and builds a report of cards whose newest passage in a date range
 * was not at a "CIKIS" terminal. Each method here that runs SQL itself opens its own SQL Server
 * Compact connection from conString and closes it before returning, so no connection or reader
 * outlives a call. The report turns ticked rows in several grids into query parameters and then
 * walks the ordered result, one group of rows per card.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Security.Permissions;
using System.Windows.Forms;

namespace EVVOLIN
{
public partial class Form1 : Form
{
    /// <summary>
    /// Fills textBox204 and textBox205 with the ad and soyad of the card typed in textBox203, or
    /// clears them and shows an error when no kartlar row has that number.
    /// </summary>
    private void textBox203_KeyUp(object sender, KeyEventArgs e)
    {
        // Only Return or Tab runs the lookup, so typing digits does not query the database on
        // every key.
        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
        {
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(conString))
            {
                con.Open();
                // Text that is not a whole number reads as 0, which no card has, so it is
                // refused as a wrong number below.
                long c; Int64.TryParse(this.textBox203.Text, out c);
                // v acts as a found flag: it turns 1 on the first row read, and stays 0 when the
                // card number matches nothing.
                int v = 0;
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno", con))
                {
                    cmd.Parameters.AddWithValue("@kartno", c);
                    System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                    // If several rows share the number, each one overwrites the boxes and the last
                    // row read is what stays shown.
                    while (rdr.Read())
                    {
                        this.textBox204.Text = rdr[0].ToString();
                        this.textBox205.Text = rdr[1].ToString();
                        v = 1;
                    }
                }
                // An empty box parses to 0 here, so pressing Return on a blank box also ends in
                // this error message.
                if (v == 0)
                {
                    MessageBox.Show("HATALI KART NUMARASI!!!");
                    this.textBox204.Text = "";
                    this.textBox205.Text = "";
                }
                // The using block would also close the connection on an exception; this call only
                // closes it earlier on the normal path.
                con.Close();
            }
        }
    }

    /// <summary>
    /// Runs the same lookup as textBox203_KeyUp when focus leaves the box, so the name fields are
    /// filled even when the user clicks away instead of pressing Return.
    /// </summary>
    private void textBox203_Leave(object sender, EventArgs e)
    {
        // An empty box is skipped, so leaving the field blank gives no error message, unlike
        // pressing Return on it.
        if (this.textBox203.Text != "")
        {
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(conString))
            {
                con.Open();
                // Text such as "12a" fails to parse and leaves c at 0, which then reports a wrong
                // number rather than throwing.
                long c; Int64.TryParse(this.textBox203.Text, out c);
                int v = 0;
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno", con))
                {
                    cmd.Parameters.AddWithValue("@kartno", c);
                    System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        this.textBox204.Text = rdr[0].ToString();
                        this.textBox205.Text = rdr[1].ToString();
                        v = 1;
                    }
                }
                if (v == 0)
                {
                    MessageBox.Show("HATALI KART NUMARASI!!!");
                    this.textBox204.Text = "";
                    this.textBox205.Text = "";
                }
                con.Close();
            }
        }
    }

    /// <summary>
    /// Moves the card in textBox203 to the number in textBox210: it copies the kartlar row and
    /// every kart_hareket row under the new number, then deletes the old ones.
    /// </summary>
    private void button60_Click(object sender, EventArgs e)
    {
        using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(conString))
        {
            con.Open();
            long c, c1;
            // c is the new number and c1 the old one, and both must be whole numbers. The return
            // leaves the using block, so the connection is still disposed.
            if (!Int64.TryParse(this.textBox210.Text, out c) || !Int64.TryParse(this.textBox203.Text, out c1))
            {
                MessageBox.Show("HATALI KART NUMARASI!!!");
                return;
            }
            int v = 0;

            // A row for the new number that already has a kart_grup counts as a registered card,
            // and the move is refused.
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno and kart_grup is not null ", con))
            {
                cmd.Parameters.AddWithValue("@kartno", c);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    v = 1;
                }
            }
            // When the card is refused, no transaction is started and nothing in either table
            // changes.
            if (v == 1)
            {
                MessageBox.Show("VERİLEN YENİ KART NUMARASI SİSTEMDE KAYITLI!!!");
            }
            else
            {
                v = 0;
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno and kart_grup is  null ", con))
                {
                    cmd.Parameters.AddWithValue("@kartno", c);
                    System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        v = 1;
                    }
                }

                // The move runs in one transaction: a failed step undoes every step, so the old
                // card keeps its row and history.
                System.Data.SqlServerCe.SqlCeTransaction islem = con.BeginTransaction();
                // hata turns 1 on any failed step. Later steps still run, but the final check
                // rolls all of them back.
                int hata = 0;
                // Rows for the new number that have no kart_grup are removed first, so the copied
                // row does not end up beside a leftover row with the same number.
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("DELETE FROM kartlar  where kartno=@kartno and kart_grup is  null ", con))
                {
                    cmd.Transaction = islem;
                    cmd.Parameters.AddWithValue("@kartno", c);
                    // Only SqlCeException is caught. It is reported with its native error code and
                    // marks the move as failed, instead of ending the method.
                    try { cmd.ExecuteNonQuery(); }
                    catch (System.Data.SqlServerCe.SqlCeException x)
                    {
                        hata = 1;
                        MessageBox.Show("delete111 " + x.NativeError.ToString());
                    }
                }
                // The old card's 26 columns are read in the same order the INSERT below lists
                // them, so rdr[0]..rdr[25] line up with @p1..@p26.
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup,resim,tcno,tel,adres,e_mail,hesap,notlar FROM kartlar  where kartno=@kartno", con))
                {
                    cmd.Transaction = islem;
                    cmd.Parameters.AddWithValue("@kartno", c1);
                    System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // Example: moving card 1234 to 5678 inserts a copy of 1234's row with
                        // kartno 5678 and giris_tarih set to the current time, while every other
                        // column keeps its old value.
                        using (System.Data.SqlServerCe.SqlCeCommand cmd1 = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO kartlar(ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup,resim,tcno,tel,adres,e_mail,hesap,notlar,giris_tarih,kartno) VALUES (@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@giris_tarih,@kartno )", con))
                        {
                            cmd1.Transaction = islem;
                            cmd1.Parameters.AddWithValue("@p1", rdr[0]); cmd1.Parameters.AddWithValue("@p2", rdr[1]); cmd1.Parameters.AddWithValue("@p3", rdr[2]);
                            cmd1.Parameters.AddWithValue("@p4", rdr[3]); cmd1.Parameters.AddWithValue("@p5", rdr[4]); cmd1.Parameters.AddWithValue("@p6", rdr[5]);
                            cmd1.Parameters.AddWithValue("@p7", rdr[6]); cmd1.Parameters.AddWithValue("@p8", rdr[7]); cmd1.Parameters.AddWithValue("@p9", rdr[8]);
                            cmd1.Parameters.AddWithValue("@p10", rdr[9]); cmd1.Parameters.AddWithValue("@p11", rdr[10]); cmd1.Parameters.AddWithValue("@p12", rdr[11]);
                            cmd1.Parameters.AddWithValue("@p13", rdr[12]); cmd1.Parameters.AddWithValue("@p14", rdr[13]); cmd1.Parameters.AddWithValue("@p15", rdr[14]);
                            cmd1.Parameters.AddWithValue("@p16", rdr[15]); cmd1.Parameters.AddWithValue("@p17", rdr[16]); cmd1.Parameters.AddWithValue("@p18", rdr[17]);
                            cmd1.Parameters.AddWithValue("@p19", rdr[18]); cmd1.Parameters.AddWithValue("@p20", rdr[19]); cmd1.Parameters.AddWithValue("@p21", rdr[20]);
                            cmd1.Parameters.AddWithValue("@p22", rdr[21]); cmd1.Parameters.AddWithValue("@p23", rdr[22]); cmd1.Parameters.AddWithValue("@p24", rdr[23]);
                            cmd1.Parameters.AddWithValue("@p25", rdr[24]); cmd1.Parameters.AddWithValue("@p26", rdr[25]);

                            cmd1.Parameters.AddWithValue("@kullanici", this.textBox1.Text);
                            cmd1.Parameters.AddWithValue("@giris_tarih", DateTime.Now);
                            cmd1.Parameters.AddWithValue("@kartno", c);
                            // If the old number has no row, this insert never runs and hata stays
                            // 0, so the move still commits with nothing copied.
                            try { cmd1.ExecuteNonQuery(); }
                            catch (System.Data.SqlServerCe.SqlCeException x)
                            {
                                hata = 1;
                                MessageBox.Show("insert111 " + x.NativeError.ToString());
                            }
                        }
                    }
                }
                // Every passage row of the old card is read here, with no date or terminal limit,
                // so the whole history moves.
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret FROM kart_hareket  where kartno=@kartno", con))
                {
                    cmd.Transaction = islem;
                    cmd.Parameters.AddWithValue("@kartno", c1);
                    System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        using (System.Data.SqlServerCe.SqlCeCommand cmd1 = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret ) VALUES (@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12 )", con))
                        {
                            cmd1.Transaction = islem;
                            // @p1 takes the new number c in place of rdr[0]. The other eleven
                            // columns are copied unchanged, including the ad, soyad, bolum and
                            // kart_grup stored on each passage.
                            cmd1.Parameters.AddWithValue("@p1", c); cmd1.Parameters.AddWithValue("@p2", rdr[1]); cmd1.Parameters.AddWithValue("@p3", rdr[2]);
                            cmd1.Parameters.AddWithValue("@p4", rdr[3]); cmd1.Parameters.AddWithValue("@p5", rdr[4]); cmd1.Parameters.AddWithValue("@p6", rdr[5]);
                            cmd1.Parameters.AddWithValue("@p7", rdr[6]); cmd1.Parameters.AddWithValue("@p8", rdr[7]); cmd1.Parameters.AddWithValue("@p9", rdr[8]);
                            cmd1.Parameters.AddWithValue("@p10", rdr[9]); cmd1.Parameters.AddWithValue("@p11", rdr[10]); cmd1.Parameters.AddWithValue("@p12", rdr[11]);
                            try { cmd1.ExecuteNonQuery(); }
                            catch (System.Data.SqlServerCe.SqlCeException x)
                            {
                                hata = 1;
                                MessageBox.Show("insert111 " + x.NativeError.ToString());
                            }
                        }
                    }
                }
                // Both deletes run only after the copies.
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kartlar where kartno=@kartno", con))
                {
                    cmd.Transaction = islem;
                    // This delete is keyed by the old number c1, so it cannot touch the row just
                    // inserted under c unless both numbers are equal.
                    cmd.Parameters.AddWithValue("@kartno", c1);
                    try { cmd.ExecuteNonQuery(); }
                    catch (System.Data.SqlServerCe.SqlCeException x)
                    {
                        hata = 1;
                        MessageBox.Show("insert111 " + x.NativeError.ToString());
                    }
                }
                // Removing the old history last means that, up to this point, the old card and its
                // passages are still present inside the transaction.
                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kart_hareket where kartno=@kartno", con))
                {
                    cmd.Transaction = islem;
                    cmd.Parameters.AddWithValue("@kartno", c1);
                    try { cmd.ExecuteNonQuery(); }
                    catch (System.Data.SqlServerCe.SqlCeException x)
                    {
                        hata = 1;
                        MessageBox.Show("delete111 " + x.NativeError.ToString());
                    }
                }

                // Commit and olumlu16 happen only when every step succeeded. Otherwise Rollback
                // restores the rows deleted under the new number as well.
                if (hata == 0) { islem.Commit(); this.olumlu16(); }
                else islem.Rollback();
            }
            con.Close();
        }
    }

    /// <summary>
    /// Overwrites the bolum column of kart_hareket rows in three card-number bands: below 100000,
    /// between 100000 and 200000, and above 200000.
    /// </summary>
    private void button12_Click(object sender, EventArgs e)
    {
        using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(conString))
        {
            con.Open();
            // This band is kartno < 100000. Card 100000 itself matches none of the three
            // conditions, and neither does 200000, so rows with those numbers keep their bolum.
            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("update kart_hareket  set bolum = 'ORNEK YAPI' where kartno< 100000", con))
            {
                try { cmd.ExecuteNonQuery(); }
                catch (System.Data.SqlServerCe.SqlCeException x)
                {
                    // A failure here stops the method, so the later bands are not updated. No
                    // transaction is used, so bands already updated stay changed.
                    con.Close();
                    MessageBox.Show("delete kartlar " + x.NativeError.ToString());
                    return;
                }
            }
            // Both bounds are strict: card 150000 is updated here, while 100000 and 200000 are
            // not.
            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("update kart_hareket set bolum='DEMO DÖKÜM' WHERE kartno>100000 AND kartno<200000", con))
            {
                try { cmd.ExecuteNonQuery(); }
                catch (System.Data.SqlServerCe.SqlCeException x)
                {
                    con.Close();
                    MessageBox.Show("delete kartlar " + x.NativeError.ToString());
                    return;
                }
            }
            // Any number above 200000 falls in this band, however large.
            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("update kart_hareket set bolum='TEST ENERJİ' WHERE kartno>200000 ", con))
            {
                try { cmd.ExecuteNonQuery(); }
                catch (System.Data.SqlServerCe.SqlCeException x)
                {
                    // This is the last update, so the method only reports the failure and then
                    // falls through to the close.
                    con.Close();
                    MessageBox.Show("delete kartlar " + x.NativeError.ToString());
                }
            }
            con.Close();
        }
    }

    /// <summary>
    /// Resets the card form when textBox103 is validated: it clears the detail boxes, ticks the
    /// option checkboxes and unticks every dataGridView5 row. When a number was typed, it then
    /// selects that card's line in listBox4.
    /// </summary>
    private void textBox103_Validated(object sender, EventArgs e)
    {
        int i;
        // The eight detail boxes and comboBox7 are emptied first, so no value from a previous card
        // stays on the form if the lookup finds nothing.
        this.textBox104.Text = "";
        this.textBox105.Text = "";
        this.textBox106.Text = "";
        this.textBox107.Text = "";
        this.textBox108.Text = "";
        this.textBox109.Text = "";
        this.textBox110.Text = "";
        this.textBox111.Text = "";
        this.comboBox7.SelectedIndex = -1;
        // All eight checkboxes are set to ticked, whatever they showed before.
        this.checkBox26.Checked = true; this.checkBox23.Checked = true; this.checkBox25.Checked = true;
        this.checkBox24.Checked = true; this.checkBox30.Checked = true; this.checkBox27.Checked = true;
        this.checkBox29.Checked = true; this.checkBox28.Checked = true;
        // Column 0 of dataGridView5 holds checkbox cells. Each row is unticked, so a blank form
        // starts with no grid choices.
        for (i = 0; i < dataGridView5.RowCount; i++)
        {
            dataGridView5[0, i].Value = false;
        }
        if (this.textBox103.Text == "")
        {
            // The test is true whenever the text is not exactly "KARTNO", so any other value,
            // including an empty one, is cleared.
            if (this.comboBox32.Text == "" || this.comboBox32.Text != "KARTNO") { this.comboBox32.Text = ""; this.comboBox32.SelectedIndex = -1; }
        }
        else
        {
            // kart_oku runs before the list is rebuilt, and comboBox32 is forced to "KARTNO"
            // before kart_sirala(0) is called.
            this.kart_oku();
            string[] stringbol;
            // listBox4 is emptied here, so the scan below only sees items added by the calls
            // between this point and the loop.
            int t1 = 0; this.listBox4.Items.Clear();
            if (this.comboBox32.Text == "" || this.comboBox32.Text != "KARTNO") { this.comboBox32.Text = "KARTNO"; }
            this.kart_sirala(0);
            // Each listBox4 item is read as text split on ';', and its first field is compared
            // with the typed number.
            for (t1 = 0; t1 < this.listBox4.Items.Count; t1++)
            {
                stringbol = Convert.ToString(this.listBox4.Items[t1]).Split(';');
                // The comparison is exact text after trimming. Example: an item starting "00123 ;"
                // matches a typed "00123" but not "123".
                if (this.textBox103.Text == stringbol[0].Trim())
                {
                    // The loop does not stop at a match, so if several lines match, the last one
                    // ends up selected.
                    this.listBox4.SelectedIndex = t1;
                    this.listBox4.Select();
                    this.textBox103.Text = stringbol[0].Trim();

                    // Update repaints the form at once, so the selection shows before the handler
                    // returns.
                    this.Update();
                }
            }
        }
    }

    /// <summary>
    /// Clears both report lists, writes the report title and column header, and then fills listBox6
    /// through iceride_oku.
    /// </summary>
    private void içerdekilerToolStripMenuItem_Click(object sender, EventArgs e)
    {
            this.listBox6.Items.Clear();
        this.listBox8.Items.Clear();
        DateTime d11 = this.dateTimePicker6.Value;
        DateTime d31 = this.dateTimePicker7.Value;
        this.textBox11.Text = "6";
        // The title shows the start picker's value with day, month, hour and minute padded to two
        // digits (day 5 prints as "05"). "00" only sets a minimum width, so the year prints in
        // full.
        this.label133.Text = " İÇERDEKİLER RAPORU(" + d11.Day.ToString("00") + "/" + d11.Month.ToString("00") + "/" + d11.Year.ToString("00") + " " + d11.Hour.ToString("00") + ":" + d11.Minute.ToString("00") + ")";
        // The spacing of this header follows the fixed widths that iceride_oku pads each listBox6
        // line to.
        this.label8.Text = "AD-SOYAD                                 BÖLÜM                                  KART                    SON GEÇİŞ         ";

        this.iceride_oku();
    }

    /// <summary>
    /// Builds the report in listBox6. It collects filters from the ticked grid rows, runs one query
    /// ordered by card and newest passage first, and lists each card whose newest matching passage
    /// is not at a "CIKIS" terminal.
    /// </summary>
    private void iceride_oku()
    {
        using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(conString))
        {
            con.Open();
            // Both pickers bound the query inclusively: tarih >= d1 and tarih <= d3.
            DateTime d1 = this.dateTimePicker6.Value;
            DateTime d3 = this.dateTimePicker7.Value;
            int i;
            int say1 = 0;
            int sayy = 0;
            int s0 = -1;
            int s1 = -1;
            int s2 = -1;
            int s3 = -1;
            int s4 = -1;
            int s5 = -1;
            int s6 = -1;
            int s7 = -1;
            int s8 = -1;
            int s9 = -1;
            int s10 = -1;
            int s11 = -1;
            int s12 = -1;
            int s13 = -1;
            int s14 = -1;
            int s15 = -1;
            int s16 = -1;
            int s17 = -1;
            int s18 = -1;
            int s19 = -1;
            int s20 = -1;
            int s21 = -1;
            int s22 = -1;
            int s23 = -1;
            int s24 = -1;
            // ss counts ticked terminal ids found so far, and its value picks which of s0..s24
            // receives the next id.
            int ss = 0; string kart_format = "00000";
            int kapi_sayi = 0;
            say1 = 0;
            string son_gecis = "";
            // kart_format becomes a zero-padding format for card numbers; for example "6" gives
            // "000000", which prints card 1234 as 001234. Any other value keeps the default of
            // five zeros.
            switch (this.textBox152.Text) { case "1": kart_format = "0"; break; case "2": kart_format = "00"; break; case "3": kart_format = "000"; break; case "4": kart_format = "0000"; break; case "5": kart_format = "00000"; break; case "6": kart_format = "000000"; break; case "7": kart_format = "0000000"; break; case "8": kart_format = "00000000"; break; case "9": kart_format = "000000000"; break; case "10": kart_format = "0000000000"; break; case "11": kart_format = "00000000000"; break; case "12": kart_format = "000000000000"; break; case "13": kart_format = "0000000000000"; break; }
            // ch3 holds one flag per terminal id; a terminal id is a byte, 0 to 255.
            char[] ch3 = new string('0', 256).ToCharArray(); say1 = 0;
            // kart_sor first holds the card filter for the query. During the read loop it is
            // reused to hold the card number of the group being read.
            long kart_sor = 0; long kart_sor1 = 0; string bol_sor = ""; long grup_sor1 = 0; string bolum1 = "";
            int k_id = 0;
            int k_kapi = 0;
            int k_girisid = 0;
            int k_girisrd = 0;
            int k_cikisid = 0;
            int k_cikisrd = 0;
            // ilk is 0 until the first result row has been handled, so that row is treated as the
            // start of a card group.
            int ilk = 0;
            int b;
            // cins1 classifies the current row's terminal as 1, 2 or 0. cins is 1 only when a
            // group's newest row is a 2, and such a card is left out.
            short cins = 0;
            short cins1 = 0; string isim1 = ""; string soyisim1 = "";
            b = 0;
            // k_id is 1 when a terminal row is ticked, terminal 0 too; it stays 0 when none is
            // ticked, which the query reads as no terminal filter.
            for (; b < dataGridView9.RowCount; b += 1)
            {
                // A ticked row counts only when its id cell is filled.
                if (Convert.ToBoolean(dataGridView9[0, b].Value) && (dataGridView9[1, b].Value != null)) { k_id = 1; }
            }
            if (k_id != 0)
            {
                i = 0;
                for (; i < dataGridView9.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, i].Value))
                    { int x = Convert.ToInt32(dataGridView9[1, i].Value); ch3[x] = '1'; }
                }
                i = 0;
                // The first 25 ticked ids, in ascending order, go into s0..s24; any further ids
                // are dropped, and unused slots stay -1, which no terminal has.
                for (; i < 256; i++)
                {
                    // Example: ticked ids 7, 3 and 12 are found in ascending order here, giving s0
                    // = 3, s1 = 7 and s2 = 12, while s3..s24 stay -1.
                    if (ch3[i].ToString() == "1")
                    {
                        ss += 1;
                        if (ss == 1) { s0 = i; }
                        else
                        {
                            if (ss == 2) { s1 = i; }
                            else
                            {
                                if (ss == 3) { s2 = i; }
                                else
                                {
                                    if (ss == 4) { s3 = i; }
                                    else
                                    {
                                        if (ss == 5) { s4 = i; }
                                        else
                                        {
                                            if (ss == 6) { s5 = i; }
                                            else
                                            {
                                                if (ss == 7) { s6 = i; }
                                                else
                                                {
                                                    if (ss == 8) { s7 = i; }
                                                    else
                                                    {
                                                        if (ss == 9) { s8 = i; }
                                                        else
                                                        {
                                                            if (ss == 10) { s9 = i; }
                                                            else
                                                            {
                                                                if (ss == 11) { s10 = i; }
                                                                else
                                                                {
                                                                    if (ss == 12) { s11 = i; }
                                                                    else
                                                                    {
                                                                        if (ss == 13) { s12 = i; }
                                                                        else
                                                                        {
                                                                            if (ss == 14) { s13 = i; }
                                                                            else
                                                                            {
                                                                                if (ss == 15) { s14 = i; }
                                                                                else
                                                                                {
                                                                                    if (ss == 16) { s15 = i; }
                                                                                    else
                                                                                    {
                                                                                        if (ss == 17) { s16 = i; }
                                                                                        else
                                                                                        {
                                                                                            if (ss == 18) { s17 = i; }
                                                                                            else
                                                                                            {
                                                                                                if (ss == 19) { s18 = i; }
                                                                                                else
                                                                                                {
                                                                                                    if (ss == 20) { s19 = i; }
                                                                                                    else
                                                                                                    {
                                                                                                        if (ss == 21) { s20 = i; }
                                                                                                        else
                                                                                                        {
                                                                                                            if (ss == 22) { s21 = i; }
                                                                                                            else
                                                                                                            {
                                                                                                                if (ss == 23) { s22 = i; }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (ss == 24) { s23 = i; }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (ss == 25) { s24 = i; }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            b = 0;
            // Only one card filter is kept: if several rows are ticked, the last ticked row wins.
            // When none is ticked, kart_sor stays 0 and the query returns every card.
            for (; b < dataGridView10.RowCount; b += 1)
            {
                if (Convert.ToBoolean(dataGridView10[0, b].Value) && (dataGridView10[1, b].Value != null))
                { kart_sor = Convert.ToInt64(dataGridView10[1, b].Value); }
            }
            b = 0;
            // The group filter works the same way. The last ticked group is used, and 0 means no
            // group filter.
            for (; b < dataGridView11.RowCount; b += 1)
            {
                if (Convert.ToBoolean(dataGridView11[0, b].Value) && (dataGridView11[1, b].Value != null))
                { grup_sor1 = Convert.ToInt64(dataGridView11[1, b].Value); }
            }
            b = 0;
            // The department filter keeps the last ticked value, and an empty string means no
            // department filter.
            for (; b < dataGridView12.RowCount; b += 1)
            {
                if (Convert.ToBoolean(dataGridView12[0, b].Value) && (dataGridView12[1, b].Value != null))
                { bol_sor = Convert.ToString(dataGridView12[1, b].Value); }
            }
            b = 0;
            for (; b < dataGridView8.RowCount; b += 1)
            {
                // k_kapi keeps the last ticked door number. Each ticked door also runs its own
                // lookup, so the terminal and reader pairs left at the end belong to that last
                // door.
                if (Convert.ToBoolean(dataGridView8[0, b].Value) && (dataGridView8[1, b].Value != null))
                {
                    k_kapi = Convert.ToInt16(dataGridView8[1, b].Value);
                    // The kapi row gives the door's giris and cikis terminal-and-reader pairs. A
                    // passage counts for the door when it matches either pair.
                    using (System.Data.SqlServerCe.SqlCeCommand cmd11 = new System.Data.SqlServerCe.SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", con))
                    {
                        cmd11.Parameters.AddWithValue("@kapi", k_kapi);
                        System.Data.SqlServerCe.SqlCeDataReader rdr = cmd11.ExecuteReader();
                        while (rdr.Read())
                        {
                            // If the door has no kapi row, these four stay at their earlier
                            // values: 0, or the values of a previously ticked door.
                            k_girisid = Convert.ToInt16(rdr[0].ToString());
                            k_girisrd = Convert.ToInt16(rdr[1].ToString());
                            k_cikisid = Convert.ToInt16(rdr[2].ToString());
                            k_cikisrd = Convert.ToInt16(rdr[3].ToString());
                        }
                    }
                }
            }
            using (System.Data.SqlServerCe.SqlCeCommand cmd111 = new System.Data.SqlServerCe.SqlCeCommand("SELECT count(kapi) FROM kapi ", con))
            {
                System.Data.SqlServerCe.SqlCeDataReader rdr = cmd111.ExecuteReader();
                while (rdr.Read())
                {
                    kapi_sayi = Convert.ToInt16(rdr[0].ToString());
                }
            }
            // Joining ipler on term_id gives each passage its terminal's fonk text. Ordering by
            // kartno and then tarih descending puts each card's newest passage first in its group,
            // and the loop relies on that order.
            using (System.Data.SqlServerCe.SqlCeCommand cmd1 = new System.Data.SqlServerCe.SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kartno,tarih desc", con))
            {
                // Each filter in the SQL is written as "(@x = 0 or column = @x)", so a 0 or empty
                // value turns that filter off instead of matching nothing.
                cmd1.Parameters.AddWithValue("@kartno", kart_sor);
                cmd1.Parameters.AddWithValue("@tarih1", d1);
                cmd1.Parameters.AddWithValue("@tarih2", d3);
                cmd1.Parameters.AddWithValue("@k_id", k_id);
                cmd1.Parameters.AddWithValue("@id1", s0);
                cmd1.Parameters.AddWithValue("@id2", s1);
                cmd1.Parameters.AddWithValue("@id3", s2);
                cmd1.Parameters.AddWithValue("@id4", s3);
                cmd1.Parameters.AddWithValue("@id5", s4);
                cmd1.Parameters.AddWithValue("@id6", s5);
                cmd1.Parameters.AddWithValue("@id7", s6);
                cmd1.Parameters.AddWithValue("@id8", s7);
                cmd1.Parameters.AddWithValue("@id9", s8);
                cmd1.Parameters.AddWithValue("@id10", s9);
                cmd1.Parameters.AddWithValue("@id11", s10);
                cmd1.Parameters.AddWithValue("@id12", s11);
                cmd1.Parameters.AddWithValue("@id13", s12);
                cmd1.Parameters.AddWithValue("@id14", s13);
                cmd1.Parameters.AddWithValue("@id15", s14);
                cmd1.Parameters.AddWithValue("@id16", s15);
                cmd1.Parameters.AddWithValue("@id17", s16);
                cmd1.Parameters.AddWithValue("@id18", s17);
                cmd1.Parameters.AddWithValue("@id19", s18);
                cmd1.Parameters.AddWithValue("@id20", s19);
                cmd1.Parameters.AddWithValue("@id21", s20);
                cmd1.Parameters.AddWithValue("@id22", s21);
                cmd1.Parameters.AddWithValue("@id23", s22);
                cmd1.Parameters.AddWithValue("@id24", s23);
                cmd1.Parameters.AddWithValue("@id25", s24);
                cmd1.Parameters.AddWithValue("@k_bolum", bol_sor);
                cmd1.Parameters.AddWithValue("@kart_grup", grup_sor1);
                cmd1.Parameters.AddWithValue("@k_kapi", k_kapi);
                cmd1.Parameters.AddWithValue("@kapi_say", kapi_sayi);
                cmd1.Parameters.AddWithValue("@k_girisid", k_girisid);
                cmd1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                cmd1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                cmd1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                System.Data.SqlServerCe.SqlCeDataReader rdr = cmd1.ExecuteReader();
                // Rows arrive grouped by card. Only the first row of each group is looked at, and
                // every later row of the same card is passed over.
                while (rdr.Read())
                {
                    kart_sor1 = Convert.ToInt64(rdr[0].ToString());
                    // The terminal's fonk text is mapped to a code: "GIRIS" gives 1, "CIKIS" gives
                    // 2, and any other text gives 0.
                    if (Convert.ToString(rdr[7]) == "GIRIS") { cins1 = 1; }
                    else
                    {
                        if (Convert.ToString(rdr[7]) == "CIKIS") { cins1 = 2; }
                        else
                        { cins1 = 0; }
                    }
                    // The very first row starts the first group. Setting kart_sor to that card
                    // here makes the test below false for this row, so the card is not listed
                    // twice.
                    if (ilk == 0)
                    {
                        ilk = 1; cins = 0; kart_sor = kart_sor1; short bb = cins1; cins = 0; son_gecis = rdr[1].ToString(); isim1 = rdr[2].ToString(); soyisim1 = rdr[3].ToString(); bolum1 = rdr[5].ToString();
                        // Only a newest passage coded 2 leaves the card out. Codes 1 and 0 both
                        // list it.
                        if (bb == 2) { cins = 1; }
                        if (cins == 0)
                        {
                            // Each field is padded with spaces and then cut, so the columns line
                            // up and Substring can never run short. Example: card 42 with
                            // kart_format "00000" prints as "00042" in a 12-character slot, and
                            // the passage time is cut to 16 characters.
                            this.listBox6.Items.Add((isim1 + " " + soyisim1 + "                    ").Substring(0, 20) + " " + (bolum1 + "                         ").Substring(0, 20) + " " + (kart_sor1.ToString(kart_format) + "                  ").Substring(0, 12) + (son_gecis + "                ").Substring(0, 16) + "   ");
                            say1 += 1;
                        }
                    }
                    // A change of card number marks the newest row of the next card, and the same
                    // list-or-skip decision is made for it.
                    if (kart_sor != kart_sor1)
                    {
                        cins = 0; kart_sor = kart_sor1; short bb = cins1; cins = 0; son_gecis = rdr[1].ToString(); isim1 = rdr[2].ToString(); soyisim1 = rdr[3].ToString(); bolum1 = rdr[5].ToString();
                        if (bb == 2) { cins = 1; }
                        if (cins == 0)
                        {
                            this.listBox6.Items.Add((isim1 + " " + soyisim1 + "                    ").Substring(0, 20) + " " + (bolum1 + "                         ").Substring(0, 20) + " " + (kart_sor1.ToString(kart_format) + "                  ").Substring(0, 12) + (son_gecis + "                ").Substring(0, 16) + "   ");
                            say1 += 1;
                        }
                    }
                }
                // sayy starts at 0, so after this line it equals say1, the number of cards listed.
                sayy += say1;
                con.Close();
                this.listBox6.Items.Add("=======================================================================");
                // This total counts listed cards, one per line, not passage rows.
                this.listBox6.Items.Add("Toplam Geçiş sayısı= " + sayy);
                this.listBox6.Items.Add("=======================================================================");
                // With nothing listed, the totals are replaced by a single hint asking the user to
                // check the terminal ids, the cards and the date range.
                if (sayy == 0)
                {
                    this.listBox6.Items.Clear();
                    this.listBox6.Items.Add("");
                    this.listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }
    }
}
}

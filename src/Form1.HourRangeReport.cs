/*
 * Builds a passage listing of card reads limited to a time-of-day window, inside the saat_oku
 * method of the form. First the filter choices are gathered from the grids and text boxes:
 * terminal ids go into 25 query slots, and the card number, card group, section and door reader
 * pairs are read next, because every query branch binds the same parameter set. A single SQL
 * Compact query then joins kart_hareket with ipler, and comboBox1 picks its ORDER BY. Each row is
 * checked again in code for group, section and the hour window, then written as an aligned line to
 * listBox6 and a semicolon-separated line to listBox8. A total ends listBox6, or a hint replaces
 * all of it when nothing matched.
 */
namespace EVVOLIN {
    using System;
    using System.IO.Ports;
    using System.Drawing.Printing;
    using System.Data.SqlServerCe;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Data.SqlTypes;
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Takes no arguments and returns nothing; its whole result is the lines appended to
        /// listBox6 and listBox8. Neither list box is cleared at the start, so each call adds below
        /// whatever a previous call left there.
        /// </summary>
        private void saat_oku() {
            // An empty start box becomes 00:00. The default is written back into the box, so the
            // user sees it after the call.
            if (textBox16.Text == "")
                textBox16.Text = "00:00";
            // An empty end box becomes 23:59. The window test works at minute precision, so a read
            // stamped anywhere in the last minute of the day still passes.
            if (textBox17.Text == "")
                textBox17.Text = "23:59";
            // A single connection serves the door lookups and the report query. The using block
            // disposes it even when a conversion throws partway through.
            using (var cn = new SqlCeConnection(conString))
            {
                // Opened once. Each command below runs with the reader of the previous command
                // already disposed.
                cn.Open();
                // dt3 and dt4 bound the full tarih value in SQL, inclusive at both ends, and the
                // pickers' time parts count too. The hour window from textBox16/17 is a separate
                // time-of-day test applied later in code, so a record must pass both.
                DateTime dt3 = dateTimePicker6.Value, dt4 = dateTimePicker7.Value;
                // toplam1 counts the lines that the running branch writes to listBox6. toplam
                // takes that count once, after the branch, and drives the summary and the
                // empty-result message.
                int toplam1 = 0, toplam=0;
                double toplam2=0, toplam3=0;
                // Shared by all six branches and reassigned for each printed row.
                DateTime thx_tm;
                string thx_trh, trh_sinirli;
                // Minimum digit count for printed card numbers. A textBox152 value outside "1" to
                // "13" leaves this five-digit default in place.
                string fmt = "00000";
                // A string holding only a time is parsed onto today's date, so both bounds are
                // today plus the entered hour and minute. A text that is not a time throws
                // FormatException before any query runs.
                DateTime saat1 = Convert.ToDateTime(textBox16.Text, enGB) , saat2 = Convert.ToDateTime(textBox17.Text, enGB) ;
                // Set to 1 when the window wraps past midnight. The per-record test then moves
                // early times forward by one day.
                int bas_saat_24_sonra = 0;
                // Example: 22:00 to 06:00 gives saat1 > saat2, so saat2 becomes tomorrow 06:00 and
                // the window is one continuous eight-hour span. Equal bounds such as 08:00 to
                // 08:00 do not wrap and match only reads made in that one minute.
                if (saat1 > saat2)
                {
                    saat2 = saat2.AddDays(1);
                    bas_saat_24_sonra = 1;
                }
                // textBox152 gives the minimum digit count. A format of n zeros left-pads with
                // zeros to n digits and never cuts a longer number. For example, fmt "000000"
                // prints card 4711 as 004711, and fmt "00" prints it as 4711.
                switch (textBox152.Text)
                {
                    case "1"://tek karakter gösterim
                        fmt = "0";
                        break;
                    case "2":
                        fmt = "00";
                        break;
                    case "3":
                        fmt = "000";
                        break;
                    case "4":
                        fmt = "0000";
                        break;
                    case "5":
                        fmt = "00000";
                        break;
                    case "6":
                        fmt = "000000";
                        break;
                    case "7":
                        fmt = "0000000";
                        break;
                    case "8":
                        fmt = "00000000";
                        break;
                    case "9":
                        fmt = "000000000";
                        break;
                    case "10":
                        fmt = "0000000000";
                        break;
                    case "11":
                        fmt = "00000000000";
                        break;
                    case "12":
                        fmt = "000000000000";
                        break;
                    case "13":
                        fmt = "0000000000000";
                        break;
                }
                // A 256-character flag array indexed by terminal id, a byte in 0..255.
                char[] secili_idler = new string('0', 256).ToCharArray();
                toplam1 = 0; toplam2 = 0;
                // 0 means no card filter, because the query tests @kartno=0 before it compares
                // kartno.
                long kartk = 0;
                // 0 means no card group filter, both in SQL and in the per-row group check.
                long kartk_grup = 0;
                // An empty string turns off the section filter in SQL through @k_bolum='' and also
                // skips the per-row section check.
                string kartk_bolum = "";
                int term_id = 0;
                // Door code taken from dataGridView8. The value 0 turns off the reader-pair filter
                // in the query.
                int kapi = 0;
                // Entry-side and exit-side terminal and reader numbers of the selected door,
                // filled from the kapi table. They stay 0 when no door is checked, where @k_kapi=0
                // makes them irrelevant.
                int kapi_giris_IP=0, kapi_giris_ID=0, kapi_cikis_IP_ = 0, kapi_cikis_ID_ = 0;
                // Up to 25 selected terminal ids, bound one to one to @id1..@id25. Slots with no
                // selected terminal keep -1, which no terminal has.
                int id1 = -1, id2 = -1, id3 = -1, id4 = -1, id5 = -1, id6 = -1, id7 = -1, id8 = -1, id9 = -1, id10 = -1, id11 = -1, id12 = -1, id13 = -1, id14 = -1, id15 = -1, id16 = -1, id17 = -1, id18 = -1, id19 = -1, id20 = -1, id21 = -1, id22 = -1, id23 = -1, id24 = -1, id25 = -1;
                // IP Terminal id 
                for (int x2 = 0; x2 < dataGridView9.RowCount; x2++)
                    if (Convert.ToBoolean(dataGridView9[0, x2].Value) == true && dataGridView9[1, x2].Value != null)
                        term_id = 1;
                // term_id is only a "some terminal is selected" marker, set by any checked row,
                // terminal 0 too. When it stays 0, the id slots stay -1 and the query's @k_id=0
                // switch drops the terminal filter entirely.
                if (term_id != 0)
                {
                    // Marking the flag array first merges duplicates: two checked rows that both
                    // hold terminal 3 set a single flag and later fill a single slot.
                    for (int x2 = 0; x2 < dataGridView9.RowCount; x2++) // Seçilen terimanllerin order listesi çıkartılıp, 25 bitlik diziye atanıyor
                        if (Convert.ToBoolean(dataGridView9[0, x2].Value) == true)
                        {
                            // An id outside 0..255 makes the array index throw
                            // IndexOutOfRangeException, and a non-numeric cell throws
                            // FormatException.
                            int id_ = Convert.ToInt32(dataGridView9[1, x2].Value);// tum iplerin id leri alınıyor
                            secili_idler[id_] = '1'; // secılen IP geçici diziye 1 ataniyor,,
                        }
                    // Scanning the flags from 0 upward fills the slots in ascending id order,
                    // whatever the grid order. Example: checked terminals 7, 2 and 7 again give
                    // id1=2 and id2=7, and id3 to id25 stay -1.
                    int say_ip_id = 0;
                    for (int x2 = 0; x2 < 256; x2++) // secili ip diziye dönüştürülüyor
                        if (secili_idler[x2].ToString() == "1")
                        {
                            // say_ip_id is the 1-based position of this id among the selected ones
                            // and chooses which variable receives it.
                            say_ip_id++;
                            // Positions 1 to 25 map to id1 to id25. A 26th or later selected id
                            // has no branch here, so it never enters the query's IN list.
                            if (say_ip_id == 1)
                                id1 = x2;
                            else if (say_ip_id == 2)
                                id2 = x2;
                            else if (say_ip_id == 3)
                                id3 = x2;
                            else if (say_ip_id == 4)
                                id4 = x2;
                            else if (say_ip_id == 5)
                                id5 = x2;
                            else if (say_ip_id == 6)
                                id6 = x2;
                            else if (say_ip_id == 7)
                                id7 = x2;
                            else if (say_ip_id == 8)
                                id8 = x2;
                            else if (say_ip_id == 9)
                                id9 = x2;
                            else if (say_ip_id == 10)
                                id10 = x2;
                            else if (say_ip_id == 11)
                                id11 = x2;
                            else if (say_ip_id == 12)
                                id12 = x2;
                            else if (say_ip_id == 13)
                                id13 = x2;
                            else if (say_ip_id == 14)
                                id14 = x2;
                            else if (say_ip_id == 15)
                                id15 = x2;
                            else if (say_ip_id == 16)
                                id16 = x2;
                            else if (say_ip_id == 17)
                                id17 = x2;
                            else if (say_ip_id == 18)
                                id18 = x2;
                            else if (say_ip_id == 19)
                                id19 = x2;
                            else if (say_ip_id == 20)
                                id20 = x2;
                            else if (say_ip_id == 21)
                                id21 = x2;
                            else if (say_ip_id == 22)
                                id22 = x2;
                            else if (say_ip_id == 23)
                                id23 = x2;
                            else if (say_ip_id == 24)
                                id24 = x2;
                            else if (say_ip_id == 25)
                                id25 = x2;
                        }
                }
                // Card filter. Each checked row with a value overwrites kartk, so the last checked
                // row wins and the query filters on that one card only. The group and section
                // loops below work the same way and also keep only their last checked row for SQL.
                for (int x2 = 0; x2 < dataGridView10.RowCount; x2++)
                    if (Convert.ToBoolean(dataGridView10[0, x2].Value) == true && dataGridView10[1, x2].Value != null)
                        kartk = Convert.ToInt64(dataGridView10[1, x2].Value);
                // kart grup kodu oku
                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null)
                        kartk_grup = Convert.ToInt64(dataGridView11[1, x2].Value);
                //bölüm kodu oku
                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null)
                        kartk_bolum = Convert.ToString(dataGridView12[1, x2].Value);
                // Kapı grup kodu oku
                for (int x2 = 0; x2 < dataGridView8.RowCount; x2++)
                    if (Convert.ToBoolean(dataGridView8[0, x2].Value) == true && dataGridView8[1, x2].Value != null)
                    {
                        // Each checked door runs its own lookup and overwrites kapi and the four
                        // reader values, so with several doors checked only the last one filters
                        // the query. Convert.ToInt16 throws OverflowException for a code outside
                        // -32768..32767.
                        kapi = Convert.ToInt16(dataGridView8[1, x2].Value);
                        // The kapi row supplies a terminal and reader pair for the entry side and
                        // another for the exit side. The report query then keeps only reads made
                        // on one of those two pairs.
                        using (var cmd6 = new SqlCeCommand(@"SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi ", cn))
                        {
                            // The door code is matched as a parameter, so the cell's text never
                            // becomes part of the SQL string.
                            cmd6.Parameters.AddWithValue("@kapi", kapi);
                            // This using statement covers only the while loop below. If several
                            // kapi rows share the code, the last row read supplies all four
                            // values. If none exists, the values from the previously checked door,
                            // or 0, remain.
                            using (SqlCeDataReader rdr6 = cmd6.ExecuteReader())

                            while (rdr6.Read())
                            {
                                // Columns 0 and 1 (giris_id, giris_rd) go to kapi_giris_IP and
                                // kapi_giris_ID. The query compares these with term_id and
                                // reader_id respectively.
                                kapi_giris_IP = Convert.ToInt16(rdr6[0].ToString());
                                kapi_giris_ID = Convert.ToInt16(rdr6[1].ToString());
                                // Columns 2 and 3 fill the exit-side pair the same way. Because
                                // each value passes through ToString and then ToInt16, a NULL
                                // column becomes an empty string and throws FormatException.
                                kapi_cikis_IP_ = Convert.ToInt16(rdr6[2].ToString());
                                kapi_cikis_ID_ = Convert.ToInt16(rdr6[3].ToString());
                            }
                        }
                    }
                // comboBox1 selects one of six query branches by exact text match. Any other text,
                // empty included, falls through to the final branch, which sorts like TARİH. The
                // branches bind identical parameters and handle rows identically, so they differ
                // only in their ORDER BY.
                if (comboBox1.Text == "KARTNO")
                {
                    // Inner join of kart_hareket to ipler on the terminal id, so a read whose
                    // terminal has no ipler row never appears. Column 9 (i.tanim) is printed as
                    // the terminal's description. Each optional filter is written as (@x=0 or ...)
                    // so one statement serves every combination of selections. This branch sorts
                    // by card and then by time.
                    using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kartno,tarih", cn))
                    {
                        // Parameters are matched by name, so their order here need not follow the
                        // SQL text. Each @name in the statement needs a matching entry.
                        cmd.Parameters.AddWithValue("@kartno", kartk);
                        // AddWithValue infers each parameter type from the C# value: DateTime for
                        // the date bounds, long for card and group, int for the terminal slots and
                        // door values.
                        cmd.Parameters.AddWithValue("@tarih1", dt3);
                        cmd.Parameters.AddWithValue("@tarih2", dt4);
                        // @k_id only switches the IN test on or off. Its value 1 is never compared
                        // with a terminal.
                        cmd.Parameters.AddWithValue("@k_id", term_id);
                        // Unused slots carry -1, so the IN list always holds exactly 25 values
                        // without matching anything extra.
                        cmd.Parameters.AddWithValue("@id1", id1);
                        cmd.Parameters.AddWithValue("@id2", id2);
                        cmd.Parameters.AddWithValue("@id3", id3);
                        cmd.Parameters.AddWithValue("@id4", id4);
                        cmd.Parameters.AddWithValue("@id5", id5);
                        cmd.Parameters.AddWithValue("@id6", id6);
                        cmd.Parameters.AddWithValue("@id7", id7);
                        cmd.Parameters.AddWithValue("@id8", id8);
                        cmd.Parameters.AddWithValue("@id9", id9);
                        cmd.Parameters.AddWithValue("@id10", id10);
                        cmd.Parameters.AddWithValue("@id11", id11);
                        cmd.Parameters.AddWithValue("@id12", id12);
                        cmd.Parameters.AddWithValue("@id13", id13);
                        cmd.Parameters.AddWithValue("@id14", id14);
                        cmd.Parameters.AddWithValue("@id15", id15);
                        cmd.Parameters.AddWithValue("@id16", id16);
                        cmd.Parameters.AddWithValue("@id17", id17);
                        cmd.Parameters.AddWithValue("@id18", id18);
                        cmd.Parameters.AddWithValue("@id19", id19);
                        cmd.Parameters.AddWithValue("@id20", id20);
                        cmd.Parameters.AddWithValue("@id21", id21);
                        cmd.Parameters.AddWithValue("@id22", id22);
                        cmd.Parameters.AddWithValue("@id23", id23);
                        cmd.Parameters.AddWithValue("@id24", id24);
                        cmd.Parameters.AddWithValue("@id25", id25);
                        // Carries the last checked section name; '' lets every section through.
                        cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                        cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                        // The door code acts in SQL only as an on/off switch. The actual
                        // comparison uses the four reader values bound next.
                        cmd.Parameters.AddWithValue("@k_kapi", kapi);
                        cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                        cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                        cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                        cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                        // Rows are handled as they stream from the reader, so the listing follows
                        // the ORDER BY exactly. The reader is disposed when the loop ends.
                        using (SqlCeDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            // bolum_kodu is a match flag reused for two checks: the card group
                            // first, then the section. When either check finds no match, the row
                            // is skipped before anything is printed or counted.
                            int bolum_kodu = 0;
                            if (kartk_grup != 0)
                            {
                                // The record's kart_grup (column 6) must equal the value of some
                                // checked, non-empty row in dataGridView11.
                                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        // Setting x2 to RowCount ends the scan after the first
                                        // match, because one matching row is enough.
                                        x2 = dataGridView11.RowCount;
                                    }
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            string bolum_adi;
                            // Reset between the two checks so that a group match cannot count as a
                            // section match.
                            bolum_kodu = 0;
                            // Section names are compared as exact strings, with case and spacing
                            // significant, against the checked rows of dataGridView12.
                            if (kartk_bolum != "")
                            {
                                bolum_adi = Convert.ToString(rdr[5]);
                                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView12.RowCount;
                                    }
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            // Column 0 arrives here positive because of kartno > 0 in SQL. It is
                            // parsed to a long through its text so fmt can format it.
                            long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                            thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                            // thx_trh is the first 19 characters of the current-culture text of
                            // the read time and is used in the listBox8 line. If that culture's
                            // date-time text is shorter than 19 characters, Substring throws
                            // ArgumentOutOfRangeException.
                            thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                            // dt7 keeps only the hour and minute of the read and rebuilds them on
                            // today's date, like saat1 and saat2. Seconds and the record's own
                            // date therefore play no part in the window test. Example: 23:59:45
                            // becomes 23:59 and passes an end bound of 23:59.
                            DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                            // In a wrapped window, a time earlier than the start belongs to the
                            // next day. Example for 22:00-06:00: 03:15 moves to tomorrow 03:15 and
                            // lies inside; 12:00 moves to tomorrow 12:00, after tomorrow 06:00,
                            // and is dropped; 23:10 stays today and passes.
                            if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                            // Both bounds are inclusive. A matching record adds one line to each
                            // list box and one to toplam1. The listBox6 line holds 16 date
                            // characters, then name, card, section (column 5), sicil (column 4)
                            // and terminal description, padded with spaces and cut to 18, 10, 15,
                            // 10 and 12 characters. listBox8 holds the 19-character time and
                            // widths 20, 10, 20, 10 and 15, separated by semicolons. Longer values
                            // are truncated, so a 13-digit fmt shows only the first 10 digits.
                            if ((saat1 <= dt7) && (saat2 >= dt7))
                            { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                        }
                        // toplam takes this branch's count once, after the reader loop. Only one
                        // branch runs per call, so it equals toplam1.
                        toplam += toplam1;
                        toplam3 += toplam2;
                    }
                }
                else if (comboBox1.Text == "TARİH")
                {
                    // Same filters as the KARTNO query, sorted by time and then card, so reads
                    // from all cards interleave in time order.
                    using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by tarih,kartno", cn))
                    {
                        // This parameter list repeats the KARTNO list name for name. A change to
                        // any filter must be made in all six statements and all six parameter
                        // lists.
                        cmd.Parameters.AddWithValue("@kartno", kartk);
                        cmd.Parameters.AddWithValue("@tarih1", dt3);
                        cmd.Parameters.AddWithValue("@tarih2", dt4);
                        cmd.Parameters.AddWithValue("@k_id", term_id);
                        cmd.Parameters.AddWithValue("@id1", id1);
                        cmd.Parameters.AddWithValue("@id2", id2);
                        cmd.Parameters.AddWithValue("@id3", id3);
                        cmd.Parameters.AddWithValue("@id4", id4);
                        cmd.Parameters.AddWithValue("@id5", id5);
                        cmd.Parameters.AddWithValue("@id6", id6);
                        cmd.Parameters.AddWithValue("@id7", id7);
                        cmd.Parameters.AddWithValue("@id8", id8);
                        cmd.Parameters.AddWithValue("@id9", id9);
                        cmd.Parameters.AddWithValue("@id10", id10);
                        cmd.Parameters.AddWithValue("@id11", id11);
                        cmd.Parameters.AddWithValue("@id12", id12);
                        cmd.Parameters.AddWithValue("@id13", id13);
                        cmd.Parameters.AddWithValue("@id14", id14);
                        cmd.Parameters.AddWithValue("@id15", id15);
                        cmd.Parameters.AddWithValue("@id16", id16);
                        cmd.Parameters.AddWithValue("@id17", id17);
                        cmd.Parameters.AddWithValue("@id18", id18);
                        cmd.Parameters.AddWithValue("@id19", id19);
                        cmd.Parameters.AddWithValue("@id20", id20);
                        cmd.Parameters.AddWithValue("@id21", id21);
                        cmd.Parameters.AddWithValue("@id22", id22);
                        cmd.Parameters.AddWithValue("@id23", id23);
                        cmd.Parameters.AddWithValue("@id24", id24);
                        cmd.Parameters.AddWithValue("@id25", id25);
                        cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                        cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                        cmd.Parameters.AddWithValue("@k_kapi", kapi);
                        cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                        cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                        cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                        cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                        // From here each row passes the same group check, section check, hour
                        // window and line layout as in the KARTNO branch.
                        using (SqlCeDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            int bolum_kodu= 0;
                            // With no group selected, kartk_grup is 0 and the grid scan is skipped
                            // entirely.
                            if (kartk_grup != 0)
                            {
                                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        // Ends the scan once a checked row matches the record's
                                        // group.
                                        x2 = dataGridView11.RowCount;
                                    }
                                // continue moves to the next reader row, so the record is neither
                                // printed nor counted.
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            string bolum_adi;
                            bolum_kodu = 0;
                            // With no section checked, the section test is skipped and the row
                            // goes straight to the hour window.
                            if (kartk_bolum != "")
                            {
                                bolum_adi = Convert.ToString(rdr[5]);
                                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView12.RowCount;
                                    }
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                            // thx_tm keeps the full date and time for printing, while the window
                            // test uses only its hour and minute.
                            thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                            thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                            DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                            // Without the wrap flag, a time before saat1 is never moved and fails
                            // the first comparison below.
                            if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                            if ((saat1 <= dt7) && (saat2 >= dt7))
                            { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                        }
                        // Adds this branch's count to the total used by the summary.
                        toplam += toplam1;
                        toplam3 += toplam2;
                    }
                }
                else if (comboBox1.Text == "AD")
                {
                    // Same filters, sorted by first name and then time. People who share a first
                    // name interleave by time rather than grouping by card.
                    using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by ad,tarih", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kartk);
                        cmd.Parameters.AddWithValue("@tarih1", dt3);
                        cmd.Parameters.AddWithValue("@tarih2", dt4);
                        cmd.Parameters.AddWithValue("@k_id", term_id);
                        cmd.Parameters.AddWithValue("@id1", id1);
                        cmd.Parameters.AddWithValue("@id2", id2);
                        cmd.Parameters.AddWithValue("@id3", id3);
                        cmd.Parameters.AddWithValue("@id4", id4);
                        cmd.Parameters.AddWithValue("@id5", id5);
                        cmd.Parameters.AddWithValue("@id6", id6);
                        cmd.Parameters.AddWithValue("@id7", id7);
                        cmd.Parameters.AddWithValue("@id8", id8);
                        cmd.Parameters.AddWithValue("@id9", id9);
                        cmd.Parameters.AddWithValue("@id10", id10);
                        cmd.Parameters.AddWithValue("@id11", id11);
                        cmd.Parameters.AddWithValue("@id12", id12);
                        cmd.Parameters.AddWithValue("@id13", id13);
                        cmd.Parameters.AddWithValue("@id14", id14);
                        cmd.Parameters.AddWithValue("@id15", id15);
                        cmd.Parameters.AddWithValue("@id16", id16);
                        cmd.Parameters.AddWithValue("@id17", id17);
                        cmd.Parameters.AddWithValue("@id18", id18);
                        cmd.Parameters.AddWithValue("@id19", id19);
                        cmd.Parameters.AddWithValue("@id20", id20);
                        cmd.Parameters.AddWithValue("@id21", id21);
                        cmd.Parameters.AddWithValue("@id22", id22);
                        cmd.Parameters.AddWithValue("@id23", id23);
                        cmd.Parameters.AddWithValue("@id24", id24);
                        cmd.Parameters.AddWithValue("@id25", id25);
                        cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                        cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                        cmd.Parameters.AddWithValue("@k_kapi", kapi);
                        cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                        cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                        cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                        cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                        // Row handling here matches the other branches line for line.
                        using (SqlCeDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            int bolum_kodu = 0;
                            if (kartk_grup != 0)
                            {
                                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView11.RowCount;
                                    }
                                // A record whose group matches no checked row is dropped here,
                                // before any formatting work.
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            string bolum_adi;
                            bolum_kodu = 0;
                            if (kartk_bolum != "")
                            {
                                bolum_adi = Convert.ToString(rdr[5]);
                                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView12.RowCount;
                                    }
                                // A record whose section matches no checked row is dropped here.
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                            thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                            // listBox8 receives this 19-character text, while listBox6 takes a
                            // 16-character cut of the same text below.
                            thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                            DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                            if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                            // Inclusive test against the window bounds, all on today's or
                            // tomorrow's date.
                            if ((saat1 <= dt7) && (saat2 >= dt7))
                            { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                        }
                        toplam += toplam1;
                        toplam3 += toplam2;
                    }
                }
                else if (comboBox1.Text == "SOYAD")
                {
                    // Same filters, sorted by surname and then time.
                    using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by soyad,tarih", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kartk);
                        cmd.Parameters.AddWithValue("@tarih1", dt3);
                        cmd.Parameters.AddWithValue("@tarih2", dt4);
                        cmd.Parameters.AddWithValue("@k_id", term_id);
                        cmd.Parameters.AddWithValue("@id1", id1);
                        cmd.Parameters.AddWithValue("@id2", id2);
                        cmd.Parameters.AddWithValue("@id3", id3);
                        cmd.Parameters.AddWithValue("@id4", id4);
                        cmd.Parameters.AddWithValue("@id5", id5);
                        cmd.Parameters.AddWithValue("@id6", id6);
                        cmd.Parameters.AddWithValue("@id7", id7);
                        cmd.Parameters.AddWithValue("@id8", id8);
                        cmd.Parameters.AddWithValue("@id9", id9);
                        cmd.Parameters.AddWithValue("@id10", id10);
                        cmd.Parameters.AddWithValue("@id11", id11);
                        cmd.Parameters.AddWithValue("@id12", id12);
                        cmd.Parameters.AddWithValue("@id13", id13);
                        cmd.Parameters.AddWithValue("@id14", id14);
                        cmd.Parameters.AddWithValue("@id15", id15);
                        cmd.Parameters.AddWithValue("@id16", id16);
                        cmd.Parameters.AddWithValue("@id17", id17);
                        cmd.Parameters.AddWithValue("@id18", id18);
                        cmd.Parameters.AddWithValue("@id19", id19);
                        cmd.Parameters.AddWithValue("@id20", id20);
                        cmd.Parameters.AddWithValue("@id21", id21);
                        cmd.Parameters.AddWithValue("@id22", id22);
                        cmd.Parameters.AddWithValue("@id23", id23);
                        cmd.Parameters.AddWithValue("@id24", id24);
                        cmd.Parameters.AddWithValue("@id25", id25);
                        cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                        cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                        cmd.Parameters.AddWithValue("@k_kapi", kapi);
                        cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                        cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                        cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                        cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                        using (SqlCeDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            int bolum_kodu = 0;
                            if (kartk_grup != 0)
                            {
                                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView11.RowCount;
                                    }
                                // Skips the row when its group is not among the checked groups.
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            string bolum_adi;
                            bolum_kodu = 0;
                            if (kartk_bolum != "")
                            {
                                bolum_adi = Convert.ToString(rdr[5]);
                                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView12.RowCount;
                                    }
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                            thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                            thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                            // The HH:mm string is parsed with enGB, the same provider used for
                            // saat1 and saat2, so all three values compare on the same basis.
                            DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                            if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                            if ((saat1 <= dt7) && (saat2 >= dt7))
                            { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                        }
                        toplam += toplam1;
                        toplam3 += toplam2;
                    }
                }
                else if (comboBox1.Text == "SİCİL")
                {
                    // Same filters, sorted by sicil and then time. The sort follows the column's
                    // stored type in the database.
                    using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by sicil,tarih", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kartk);
                        cmd.Parameters.AddWithValue("@tarih1", dt3);
                        cmd.Parameters.AddWithValue("@tarih2", dt4);
                        cmd.Parameters.AddWithValue("@k_id", term_id);
                        cmd.Parameters.AddWithValue("@id1", id1);
                        cmd.Parameters.AddWithValue("@id2", id2);
                        cmd.Parameters.AddWithValue("@id3", id3);
                        cmd.Parameters.AddWithValue("@id4", id4);
                        cmd.Parameters.AddWithValue("@id5", id5);
                        cmd.Parameters.AddWithValue("@id6", id6);
                        cmd.Parameters.AddWithValue("@id7", id7);
                        cmd.Parameters.AddWithValue("@id8", id8);
                        cmd.Parameters.AddWithValue("@id9", id9);
                        cmd.Parameters.AddWithValue("@id10", id10);
                        cmd.Parameters.AddWithValue("@id11", id11);
                        cmd.Parameters.AddWithValue("@id12", id12);
                        cmd.Parameters.AddWithValue("@id13", id13);
                        cmd.Parameters.AddWithValue("@id14", id14);
                        cmd.Parameters.AddWithValue("@id15", id15);
                        cmd.Parameters.AddWithValue("@id16", id16);
                        cmd.Parameters.AddWithValue("@id17", id17);
                        cmd.Parameters.AddWithValue("@id18", id18);
                        cmd.Parameters.AddWithValue("@id19", id19);
                        cmd.Parameters.AddWithValue("@id20", id20);
                        cmd.Parameters.AddWithValue("@id21", id21);
                        cmd.Parameters.AddWithValue("@id22", id22);
                        cmd.Parameters.AddWithValue("@id23", id23);
                        cmd.Parameters.AddWithValue("@id24", id24);
                        cmd.Parameters.AddWithValue("@id25", id25);
                        cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                        cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                        cmd.Parameters.AddWithValue("@k_kapi", kapi);
                        cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                        cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                        cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                        cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                        using (SqlCeDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            int bolum_kodu = 0;
                            if (kartk_grup != 0)
                            {
                                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView11.RowCount;
                                    }
                                // A non-matching group ends processing of this row.
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            string bolum_adi;
                            bolum_kodu = 0;
                            if (kartk_bolum != "")
                            {
                                bolum_adi = Convert.ToString(rdr[5]);
                                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView12.RowCount;
                                    }
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                            thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                            thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                            // Because dt7 is rebuilt from text for each row, it ignores the
                            // record's date: two reads a week apart at 07:30 compare alike.
                            DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                            if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                            if ((saat1 <= dt7) && (saat2 >= dt7))
                            { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                        }
                        toplam += toplam1;
                        toplam3 += toplam2;
                    }
                }
                else if (comboBox1.Text == "K.GRUP")
                {
                    // Same filters, sorted by card group and then time. With a group selected, SQL
                    // returns only that group, so the rows come out in time order.
                    using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kart_grup,tarih", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kartk);
                        cmd.Parameters.AddWithValue("@tarih1", dt3);
                        cmd.Parameters.AddWithValue("@tarih2", dt4);
                        cmd.Parameters.AddWithValue("@k_id", term_id);
                        cmd.Parameters.AddWithValue("@id1", id1);
                        cmd.Parameters.AddWithValue("@id2", id2);
                        cmd.Parameters.AddWithValue("@id3", id3);
                        cmd.Parameters.AddWithValue("@id4", id4);
                        cmd.Parameters.AddWithValue("@id5", id5);
                        cmd.Parameters.AddWithValue("@id6", id6);
                        cmd.Parameters.AddWithValue("@id7", id7);
                        cmd.Parameters.AddWithValue("@id8", id8);
                        cmd.Parameters.AddWithValue("@id9", id9);
                        cmd.Parameters.AddWithValue("@id10", id10);
                        cmd.Parameters.AddWithValue("@id11", id11);
                        cmd.Parameters.AddWithValue("@id12", id12);
                        cmd.Parameters.AddWithValue("@id13", id13);
                        cmd.Parameters.AddWithValue("@id14", id14);
                        cmd.Parameters.AddWithValue("@id15", id15);
                        cmd.Parameters.AddWithValue("@id16", id16);
                        cmd.Parameters.AddWithValue("@id17", id17);
                        cmd.Parameters.AddWithValue("@id18", id18);
                        cmd.Parameters.AddWithValue("@id19", id19);
                        cmd.Parameters.AddWithValue("@id20", id20);
                        cmd.Parameters.AddWithValue("@id21", id21);
                        cmd.Parameters.AddWithValue("@id22", id22);
                        cmd.Parameters.AddWithValue("@id23", id23);
                        cmd.Parameters.AddWithValue("@id24", id24);
                        cmd.Parameters.AddWithValue("@id25", id25);
                        cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                        // The same group value both restricts the rows in SQL and is checked again
                        // per row below.
                        cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                        cmd.Parameters.AddWithValue("@k_kapi", kapi);
                        cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                        cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                        cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                        cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                        using (SqlCeDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            int bolum_kodu = 0;
                            if (kartk_grup != 0)
                            {
                                for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView11.RowCount;
                                    }
                                // Rows from an unchecked group are skipped here.
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            string bolum_adi;
                            bolum_kodu = 0;
                            if (kartk_bolum != "")
                            {
                                bolum_adi = Convert.ToString(rdr[5]);
                                for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                    if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                    {
                                        bolum_kodu = 1; // yazılacak değil ise
                                        x2 = dataGridView12.RowCount;
                                    }
                                if (bolum_kodu != 1)
                                    continue; // gelecek tarihe döngü
                            }
                            long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                            thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                            thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                            // Hour and minute only, as in the other branches, so a read at
                            // 05:59:59 counts as 05:59.
                            DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                            if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                            if ((saat1 <= dt7) && (saat2 >= dt7))
                            { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                        }
                        toplam += toplam1;
                        toplam3 += toplam2;
                    }
                }
                else
                {
                // Fallback for any other comboBox1 text, empty included. Same statement and order
                // as TARİH.
                using (var cmd = new SqlCeCommand(@"SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by tarih,kartno", cn))
                {
                    cmd.Parameters.AddWithValue("@kartno", kartk);
                    cmd.Parameters.AddWithValue("@tarih1", dt3);
                    cmd.Parameters.AddWithValue("@tarih2", dt4);
                    cmd.Parameters.AddWithValue("@k_id", term_id);
                    cmd.Parameters.AddWithValue("@id1", id1);
                    cmd.Parameters.AddWithValue("@id2", id2);
                    cmd.Parameters.AddWithValue("@id3", id3);
                    cmd.Parameters.AddWithValue("@id4", id4);
                    cmd.Parameters.AddWithValue("@id5", id5);
                    cmd.Parameters.AddWithValue("@id6", id6);
                    cmd.Parameters.AddWithValue("@id7", id7);
                    cmd.Parameters.AddWithValue("@id8", id8);
                    cmd.Parameters.AddWithValue("@id9", id9);
                    cmd.Parameters.AddWithValue("@id10", id10);
                    cmd.Parameters.AddWithValue("@id11", id11);
                    cmd.Parameters.AddWithValue("@id12", id12);
                    cmd.Parameters.AddWithValue("@id13", id13);
                    cmd.Parameters.AddWithValue("@id14", id14);
                    cmd.Parameters.AddWithValue("@id15", id15);
                    cmd.Parameters.AddWithValue("@id16", id16);
                    cmd.Parameters.AddWithValue("@id17", id17);
                    cmd.Parameters.AddWithValue("@id18", id18);
                    cmd.Parameters.AddWithValue("@id19", id19);
                    cmd.Parameters.AddWithValue("@id20", id20);
                    cmd.Parameters.AddWithValue("@id21", id21);
                    cmd.Parameters.AddWithValue("@id22", id22);
                    cmd.Parameters.AddWithValue("@id23", id23);
                    cmd.Parameters.AddWithValue("@id24", id24);
                    cmd.Parameters.AddWithValue("@id25", id25);
                    cmd.Parameters.AddWithValue("@k_bolum", kartk_bolum);
                    cmd.Parameters.AddWithValue("@kart_grup", kartk_grup);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_giris_IP);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_giris_ID);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_IP_);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_ID_);
                    // The reader is disposed after the loop, before the summary lines are written.
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                    {
                        int bolum_kodu = 0;
                        if (kartk_grup != 0)
                        {
                            for (int x2 = 0; x2 < dataGridView11.RowCount; x2++)
                                if (Convert.ToBoolean(dataGridView11[0, x2].Value) == true && dataGridView11[1, x2].Value != null && Convert.ToInt64(dataGridView11[1, x2].Value) == Convert.ToInt64(rdr[6].ToString()))
                                {
                                    bolum_kodu = 1; // yazılacak değil ise
                                    x2 = dataGridView11.RowCount;
                                }
                            // A record outside the checked groups is skipped, as in the other
                            // branches.
                            if (bolum_kodu != 1)
                                continue; // gelecek tarihe döngü
                        }
                        string bolum_adi;
                        bolum_kodu = 0;
                        if (kartk_bolum != "")
                        {
                            bolum_adi = Convert.ToString(rdr[5]);
                            for (int x2 = 0; x2 < dataGridView12.RowCount; x2++)
                                if (Convert.ToBoolean(dataGridView12[0, x2].Value) == true && dataGridView12[1, x2].Value != null && Convert.ToString(dataGridView12[1, x2].Value) == bolum_adi)
                                {
                                    bolum_kodu = 1; // yazılacak değil ise
                                    x2 = dataGridView12.RowCount;
                                }
                            if (bolum_kodu != 1)
                                continue; // gelecek tarihe döngü
                        }
                        long kartno = Convert.ToInt64(rdr[0].ToString());// kartno okunuyor
                        thx_tm = Convert.ToDateTime(rdr[1]); // tarih okunuyor
                        thx_trh = Convert.ToString(thx_tm).Substring(0, 19);
                        DateTime dt7 = Convert.ToDateTime(Convert.ToDateTime(rdr[1]).Hour.ToString("00") + ":" + Convert.ToDateTime(rdr[1]).Minute.ToString("00"), enGB);
                        // The wrap shift applies only when the start is later than the end, as
                        // decided before the queries.
                        if (bas_saat_24_sonra == 1 && dt7 < saat1) dt7 = dt7.AddDays(1);
                        // Matching rows are written to both list boxes in the same order, so line
                        // k of listBox6 and the k-th new line of listBox8 describe the same read.
                        if ((saat1 <= dt7) && (saat2 >= dt7))
                        { trh_sinirli = Convert.ToString(thx_tm).Substring(0, 16); listBox6.Items.Add(trh_sinirli + " " + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                  ")).Substring(0, 18) + " " + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + " " + ((rdr[5].ToString() + ("               "))).Substring(0, 15) + " " + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + "  " + (Convert.ToString(rdr[9]) + "               ").Substring(0, 12)); listBox8.Items.Add(thx_trh + ";" + (Convert.ToString((rdr[2]) + " " + (rdr[3])) + ("                    ")).Substring(0, 20) + ";" + ((kartno.ToString(fmt) + ("          "))).Substring(0, 10) + ";" + ((rdr[5].ToString() + ("                    "))).Substring(0, 20) + ";" + ((rdr[4].ToString() + ("          "))).Substring(0, 10) + ";" + (Convert.ToString(rdr[9]) + "               ").Substring(0, 15) + ";"); toplam1++; }
                    }
                    // The total for this fallback branch, used below in the summary.
                    toplam += toplam1;
                    toplam3 += toplam2;
                }
                }
                // The connection is not needed after this point, because the summary touches only
                // listBox6.
                cn.Close();
                // The summary is appended below whatever listBox6 already held, since the method
                // never clears it at the start.
                listBox6.Items.Add("=======================================================================");
                // toplam counts only the lines this call added, not any earlier contents of the
                // list box.
                listBox6.Items.Add("Toplam Geçiş sayısı= " + toplam); 
                listBox6.Items.Add("=======================================================================");
                // With no matches, listBox6 is cleared completely, earlier contents included, and
                // shows a blank line and a prompt to check terminals, cards and dates. listBox8
                // keeps its contents, since this call added nothing to it.
                if (toplam == 0)
                {
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }
    }
}

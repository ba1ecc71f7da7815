/*
 * Builds a card-movement listing from the local SQL Server Compact database and writes it to two
 * list boxes. hareket_oku reads its filters from checkbox grids: terminal IDs, a card number, card
 * groups, bolum values and a kapi value. The terminal/reader pairs for the kapi value come from a
 * lookup query on the same connection. The terminal, card and kapi filters go into the SQL text,
 * while card groups and bolum values are tested row by row in C#. comboBox1 picks the sort order.
 * Each passing row becomes a fixed-width line in listBox6 and a semicolon-separated line in
 * listBox8, and a count closes the listing.
 */
using System;
using System.Management;
using System.DirectoryServices;
using System.Windows.Forms;
using SD = System.Drawing;
using WF = System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.Office.Interop.Excel;

using System.Net.Sockets;


namespace EVVOLIN
{
  public partial class Form1 : Form
    {


        /// <summary>
        /// Takes no arguments and returns nothing. It reads every filter from the form, runs
        /// exactly one of seven report queries and appends the results to listBox6 and listBox8.
        /// Neither list box is cleared before rows are added, so anything already in them stays
        /// above the new rows unless the final count is zero. A failed conversion, such as an
        /// out-of-range terminal ID or a non-numeric column, throws out of the method after some
        /// lines may already be added. The using blocks still dispose the reader and the connection
        /// in that case.
        /// </summary>
        private void hareket_oku()
        {
           
            // conn stays open for the whole method. It serves both the kapi lookups inside the
            // grid loop and the single report query. Each command and reader sits in its own using
            // block, so only one reader is open at a time.
            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                conn.Open();

                DateTime tarih1;
                DateTime tarih2;
                // The picker values are bound unchanged as @tarih1 and @tarih2, time of day
                // included. The query tests tarih >= @tarih1 and tarih <= @tarih2, so both ends
                // are inclusive. If tarih1 is later than tarih2, no row can pass both tests, satir
                // stays 0 and the empty-result hint replaces the listing.
                tarih1 = dateTimePicker6.Value;
                tarih2 = dateTimePicker7.Value;

                int sayi = 0; // satır sayısı sayacı
                // satir receives sayi after the chosen branch finishes reading. Only one branch
                // runs, so at the end satir equals the number of movement lines added to listBox6,
                // and it is the figure printed in the total line.
                int satir = 0;
                Double toplam=0;
                Double TutarToplam =0;

                // tarih and tarih1_1 are rebuilt for every output row from that row's DateTime.
                // tarih keeps the seconds for listBox8, and tarih1_1 drops them for listBox6.
                string tarih;
                string tarih1_1;
                string sifirlar = "00000";


                string txt_basilan;
                char[] degerler;
                int j,i;

                // textBox152.Text is matched as raw text, with no trimming or number parsing. Text
                // such as " 5", "05" or "5 " therefore falls through the switch and leaves the
                // 5-digit default in sifirlar.
                txt_basilan= textBox152.Text;

                // Only the exact texts "1" to "13" change the width. Any other text, including an
                // empty box, keeps the 5-digit default set above. sifirlar is used as a custom numeric
                // format, so each '0' forces a digit. For example, width "5" turns card 42 into
                // "00042". Wider numbers are never cut here; the column cut later trims them.
                switch (txt_basilan)
                {
                    case "1":
                        sifirlar = "0";
                        break;
                    case "2":
                        sifirlar = "00";
                        break;
                    case "3":
                        sifirlar = "000";
                        break;
                    case "4":
                        sifirlar = "0000";
                        break;
                    case "5":
                        sifirlar = "00000";
                        break;
                    case "6":
                        sifirlar = "000000";
                        break;
                    case "7":
                        sifirlar = "0000000";
                        break;
                    case "8":
                        sifirlar = "00000000";
                        break;
                    case "9":
                        sifirlar = "000000000";
                        break;
                    case "10":
                        sifirlar = "0000000000";
                        break;
                    case "11":
                        sifirlar = "00000000000";
                        break;
                    case "12":
                        sifirlar = "000000000000";
                        break;
                    case "13":
                        sifirlar = "0000000000000";
                        break;
                }

                // The 256 characters act as a presence map indexed by terminal ID, a byte in
                // 0..255.
                degerler = new string('0', 256).ToCharArray();            


                sayi = 0;
                toplam = 0;
                // dat serves two roles. It is first the index of a checked terminal ID into
                // degerler. Later, inside each read loop, it holds the current row's card number,
                // which is formatted with sifirlar.
                Int64 dat;
                // kart_no_var stays 0 unless a checked card row holds a value. The query treats
                // @kartno=0 as no card filter, so 0 lists every card whose kartno is above zero.
                Int64 kart_no_var = 0;
                // kart_grup_var and bolum_var do not filter by themselves. They only tell the read
                // loop whether to run the per-row group or bolum test, and that test compares each
                // row with every checked grid row. A value of 0 or an empty string turns the
                // matching test off.
                Int64 kart_grup_var = 0;
                string bolum_var = "";
                    

                int id_var = 0;
                // The 25 slots feed @id1 to @id25 in that order. The query reads them only when
                // id_var is 1. Otherwise all of them stay -1, and the @k_id=0 short circuit
                // ignores them.
                int id_deger1 = -1;
                int id_deger2 = -1;
                int id_deger3 = -1;
                int id_deger4 = -1;
                int id_deger5 = -1;
                int id_deger6 = -1;
                int id_deger7 = -1;
                int id_deger8 = -1;
                int id_deger9 = -1;
                int id_deger10 = -1;
                int id_deger11 = -1;
                int id_deger12 = -1;
                int id_deger13 = -1;
                int id_deger14 = -1;
                int id_deger15 = -1;
                int id_deger16 = -1;
                int id_deger17 = -1;
                int id_deger18 = -1;
                int id_deger19 = -1;
                int id_deger20 = -1;
                int id_deger21 = -1;
                int id_deger22 = -1;
                int id_deger23 = -1;
                int id_deger24 = -1;
                int id_deger25 = -1;

                // kapi_var holds the last checked kapi value and turns the pair filter on when it
                // is nonzero. The four values below are the giris and cikis terminal/reader pairs
                // read from the kapi table. They stay 0 if no lookup row is ever found.
                int kapi_var = 0;
                int kapi_var_id=0;
                int kapi_var_rd=0;
                int kapi_cikis_id=0;
                int kapi_cikis_rd=0;

                // id_var is 1 when some row with an ID is checked, terminal 0 too. It is only
                // used as an on/off switch for the terminal filter, both here and as @k_id in the
                // query.
                for (i = 0; i < dataGridView9.RowCount ; i++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, i].Value) == true)
                    {
                        if (dataGridView9[1, i].Value != null)
                        {
                            // A row whose checkbox cell is null converts to false and is
                            // skipped.
                            id_var = 1;
                        }
                    }
                }

                // If nothing is checked, id_var stays 0. The slots are then not filled and the
                // query ignores the terminal filter entirely.
                if (id_var != 0)
                {
                    // This second pass over the same grid marks the ID of every checked row in
                    // degerler. If the same terminal ID is checked in two rows, the same position
                    // is set twice, so that terminal still takes only one slot.
                    for (j = 0; j < dataGridView9.RowCount ; j++)
                    {
                        if (Convert.ToBoolean(dataGridView9[0, j].Value) == true)
                        {
                            // The ID must lie in 0..255, because degerler has exactly 256
                            // positions. Any other value throws an IndexOutOfRangeException here,
                            // and Convert.ToInt32 throws a FormatException for text that is not a
                            // number.
                            dat = Convert.ToInt32(dataGridView9[1, j].Value);
                            degerler[dat] = '1';
                        }
                    }

                    // w is the 1-based count of marked IDs met so far in the upward scan. It keeps
                    // rising past 25, but no branch below handles a higher count.
                    int w = 0;

                    // Scanning positions upward fills the slots in ascending ID order, whatever
                    // order the grid rows are in. For example, checked rows 7, 3 and 7 set
                    // positions 3 and 7. That gives id_deger1 = 3, id_deger2 = 7 and -1 in the
                    // other 23 slots.
                    for (j = 0; j < 256; j++)
                    {
                        // degerler only ever holds '0' or '1', so comparing each character's text
                        // with "1" selects exactly the marked IDs.
                        if (degerler[j].ToString() == "1")
                        {
                            w++;
                            // Only the first 25 set positions are kept, because the query has
                            // exactly 25 IN placeholders. A 26th and later checked terminal sets
                            // no slot and is dropped from the filter. Slots left unfilled stay -1,
                            // which no terminal has, so an unchecked terminal 0 stays out.
                            if (w == 1)
                            {
                                id_deger1 = j;
                            }
                            else if (w == 2)
                            {
                                id_deger2 = j;
                            }
                            else if (w == 3)
                            {
                                id_deger3 = j;
                            }
                            else if (w == 4)
                            {
                                id_deger4 = j;
                            }
                            else if (w == 5)
                            {
                                id_deger5 = j;
                            }
                            else if (w == 6)
                            {
                                id_deger6 = j;
                            }
                            else if (w == 7)
                            {
                                id_deger7 = j;
                            }
                            else if (w == 8)
                            {
                                id_deger8 = j;
                            }
                            else if (w == 9)
                            {
                                id_deger9 = j;
                            }
                            else if (w == 10)
                            {
                                id_deger10 = j;
                            }
                            else if (w == 11)
                            {
                                id_deger11 = j;
                            }
                            else if (w == 12)
                            {
                                id_deger12 = j;
                            }
                            else if (w == 13)
                            {
                                id_deger13 = j;
                            }
                            else if (w == 14)
                            {
                                id_deger14 = j;
                            }
                            else if (w == 15)
                            {
                                id_deger15 = j;
                            }

                            else if (w == 16)
                            {
                                id_deger16 = j;
                            }
                            else if (w == 17)
                            {
                                id_deger17 = j;
                            }
                            else if (w == 18)
                            {
                                id_deger18 = j;
                            }
                            else if (w == 19)
                            {
                                id_deger19 = j;
                            }
                            else if (w == 20)
                            {
                                id_deger20 = j;
                            }
                            else if (w == 21)
                            {
                                id_deger21 = j;
                            }
                            else if (w == 22)
                            {
                                id_deger22 = j;
                            }
                            else if (w == 23)
                            {
                                id_deger23 = j;
                            }
                            else if (w == 24)
                            {
                                id_deger24 = j;
                            }
                            else if (w == 25)
                            {
                                id_deger25 = j;
                            }
                        
                        }

                    }
                }

                // Every checked row that has a value overwrites kart_no_var, so only the last
                // checked card in grid order filters the query. With rows 100 and 200 both
                // checked, only card 200 is listed. Convert.ToInt64 throws for text that is not a
                // number.
                for (j = 0; j < dataGridView10.RowCount ; j++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, j].Value) == true)
                    {
                        if (dataGridView10[1, j].Value != null)
                        {
                            kart_no_var = Convert.ToInt64(dataGridView10[1, j].Value);
                        }
                    }
                }

                // kart_grup_var is set by the same last-one-wins scan, but it only acts as an
                // on/off switch. The read loop later accepts a row whose group matches any checked
                // row. If the last checked group value is 0, kart_grup_var ends at 0 and no group
                // test runs.
                for (j = 0; j <  dataGridView11.RowCount ; j++)
                {

                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true)
                    {
                        if (dataGridView11[1, j].Value != null)
                        {
                            kart_grup_var = Convert.ToInt64(dataGridView11[1, j].Value);
                        }
                    }
                }

                // bolum_var is set the same way. An empty string, its starting value, means no
                // bolum test is run in the read loop.
                for (j = 0; j <  dataGridView12.RowCount ; j++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true)
                    {
                        if (dataGridView12[1, j].Value != null)
                        {
                            bolum_var = Convert.ToString(dataGridView12[1, j].Value);
                        }
                    }
                }

                // Each checked kapi row runs its own lookup on conn. With several rows checked,
                // kapi_var and the four pair values end up from the last rows read, and the report
                // filters on just that one pair set. Convert.ToInt16 accepts -32768 to 32767 and
                // throws outside that range.
                for (j = 0; j < dataGridView8.RowCount ; j++)
                {
                    if (Convert.ToBoolean(dataGridView8[0, j].Value) == true)
                    {
                        if (dataGridView8[1, j].Value != null)
                        {
                            kapi_var = Convert.ToInt16(dataGridView8[1, j].Value);

                            // The kapi value is passed as a parameter rather than spliced into the
                            // SQL text, so its value never changes the statement.
                            using (SqlCeCommand da = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi ", conn))
                            {
                                da.Parameters.AddWithValue("@kapi", kapi_var);

                                // If several kapi rows match, each one overwrites the four values
                                // and the last row read is kept. If none match, the values from an
                                // earlier checked row, or the starting 0, remain.
                                using (SqlCeDataReader rd = da.ExecuteReader())
                                while (rd.Read())
                                {
                                    // Each column is turned into text and then parsed as Int16. A
                                    // NULL column gives empty text, so it throws a FormatException
                                    // here.
                                    kapi_var_id = Convert.ToInt16(rd[0].ToString());
                                    kapi_var_rd = Convert.ToInt16(rd[1].ToString());
                                    kapi_cikis_id = Convert.ToInt16(rd[2].ToString());
                                    kapi_cikis_rd = Convert.ToInt16(rd[3].ToString());
                                }
                            }
                        }
                    }
                }

                // var_girisli is a per-row match flag. A search loop sets it to 1 when a checked
                // grid row matches, and it is tested right after each loop.
                int var_girisli = 0;


               // The six texts are compared with ordinal ==, including the dotted capital İ in
               // TARİH and SİCİL. At most one of those six can match, and the last branch catches
               // every other text. All seven branches run the same filters and the same row
               // handling and differ only in ORDER BY. This one sorts by kartno and then tarih, so
               // each card's movements come together in time order.
               if (comboBox1.Text == "KARTNO")
               {
                  // The implicit join i.id_no = h.term_id drops any movement whose terminal has no
                  // ipler row, and kartno > 0 drops zero and negative card numbers. Each (@x=0 or
                  // ...) group acts as a switch: a 0 value makes the group true for every row.
                  // When @k_kapi is nonzero, a row passes only if its term_id and reader_id equal
                  // either the giris pair or the cikis pair.
                  using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and  (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25))  and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kartno,tarih", conn))
                  {

                    // Every branch binds the same 36 parameters in the same way. AddWithValue
                    // takes each type from the C# value, so @kartno goes in as a 64-bit integer,
                    // @tarih1 and @tarih2 as DateTime, and the slot, switch and pair values as
                    // 32-bit integers.
                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    // @k_id is 1 or 0, copied from id_var. When it is 0, the IN list is never
                    // consulted, so the -1 slots have no effect.
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    // Binding unfilled slots as -1 keeps the IN list at a fixed 25 placeholders.
                    // With terminals 2, 5 and 9 checked, the list reads (2,5,9,-1,...,-1), and no
                    // row carries term_id -1.
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    // For example, a kapi row with giris pair (3,1) and cikis pair (3,2) lets
                    // through only reads from terminal 3 reader 1 or terminal 3 reader 2. Reads
                    // from other readers on terminal 3 are excluded.
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);

                        // The while loop is the body of the using statement. The reader is
                        // therefore disposed once the last row has been read, or when a conversion
                        // inside the loop throws.
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            // The flag is reset for each row. Otherwise a match from the previous
                            // row would carry over and let this row through.
                            var_girisli = 0;

                           
                            // The group test runs in C#: the row passes if any checked, non-null
                            // row of dataGridView11 equals its kart_grup. With groups 2 and 5
                            // checked, a row in group 5 passes and a row in group 4 is skipped.
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        // dr[6] is parsed through its text, so a NULL kart_grup
                                        // gives empty text and throws a FormatException while the
                                        // group test is on. Setting j to RowCount ends the search
                                        // at the first match.
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    // continue moves to the next reader row before any output is
                                    // built. A skipped row therefore adds no line and does not
                                    // raise sayi.
                                    continue;
                                }

                            }

                            // The flag is cleared again so a group match is not taken for a bolum
                            // match. A row must pass both tests to be listed.
                            var_girisli = 0;
                            // The bolum test uses string == equality, so case, spaces and accents
                            // must match exactly. Convert.ToString turns a NULL bolum into empty
                            // text, which only an empty grid value can match.
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount ; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            // The card number is parsed as Int64 so it can be zero-padded with sifirlar.
                            dat = Convert.ToInt64(dr[0].ToString());

                            // dr[1] is converted with Convert.ToDateTime. Both text forms below
                            // are built from this value, not from the raw column.
                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            // Convert.ToString(DateTime) uses the current culture's short date and
                            // long time patterns. With a dd.MM.yyyy HH:mm:ss pattern the text is
                            // exactly 19 characters: tarih keeps all of it and tarih1_1 keeps the
                            // first 16, dropping the seconds. If a culture produces fewer than 19
                            // characters, Substring throws an ArgumentOutOfRangeException.
                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);
                              
                            // Each field is padded with spaces and then cut to a fixed width, so
                            // short values are filled out and long ones truncated. The widths are
                            // name 18, card 10, bolum 15, sicil 10 and tanim 12. With the
                            // 16-character time and the separators, every line is 87 characters
                            // long. For example, card 42 at width 5 becomes "00042" plus five
                            // spaces. dr[2] + " " + dr[3] joins ad and soyad, and a NULL part adds
                            // empty text.
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            // This line holds the same fields in the same order, separated by
                            // semicolons, with the seconds kept and wider name and bolum columns.
                            // The field widths are 19, 20, 10, 20, 10 and 15 characters, each
                            // followed by ';', so every line is exactly 100 characters long.
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                            // sayi counts only rows that reached output. It therefore matches the
                            // number of lines this loop added to each list box.
                            sayi = sayi + 1;
                        }

                        // This runs only after the reader loop ends. Since only one branch runs,
                        // satir ends equal to sayi.
                        satir = satir + sayi;
                        TutarToplam = TutarToplam + toplam;
                  }
                }


                // This branch uses the same query and row handling as KARTNO but orders by tarih
                // and then kartno. That gives one time line across all cards, and two reads with
                // the same timestamp appear in card-number order.
                if (comboBox1.Text == "TARİH")
                {
                   using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and  (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and  (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by tarih,kartno", conn))
                   {

                    // The binding is identical to the KARTNO branch: the same 36 values, built
                    // from the same filter variables.
                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);                    

                        // The reader is disposed as soon as the loop ends, before satir is updated
                        // below.
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            // The group and bolum tests repeat those in the KARTNO branch. A
                            // change to either must be made in all seven branches, or the output
                            // would depend on the sort order chosen.
                            var_girisli = 0;

                           
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            var_girisli = 0;
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            // The card text is parsed as Int64 before formatting. A kartno that is
                            // not numeric text throws a FormatException here.
                            dat = Convert.ToInt64(dr[0].ToString());

                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);
                              
                            // Both output lines repeat the KARTNO layout exactly, so the sort
                            // order is the only visible difference between branches.
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                            sayi = sayi + 1;
                        }

                        satir = satir + sayi;
                        TutarToplam = TutarToplam + toplam;
                   }
                }



                // This branch orders by ad and then tarih. People who share an ad are not
                // separated by soyad or card, so their movements interleave in time order. For
                // example, two cards held by different people with the same ad alternate by
                // timestamp.
                if (comboBox1.Text == "AD")
                {
                   using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and  (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and  (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by ad,tarih", conn))
                   {

                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);

                        // The reading loop here is identical to the one above. Only the row order
                        // delivered by the ORDER BY clause differs.
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            var_girisli = 0;

                           
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            // The bolum test runs after the group test. A row is skipped by
                            // whichever test fails first, and neither test adds to sayi.
                            var_girisli = 0;
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            dat = Convert.ToInt64(dr[0].ToString());

                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);
                           
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                            sayi = sayi + 1;
                        }
                        satir = satir + sayi;
                        TutarToplam = TutarToplam + toplam;
                   }
                }



                // This branch orders by soyad and then tarih. As with AD, equal soyad values from
                // different cards merge into one time-ordered run instead of being grouped per
                // card.
                if (comboBox1.Text == "SOYAD")
                {
                   using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and  (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by soyad,tarih", conn))
                   {

                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);

                        // The rows that reach output and the counting are unchanged from the other
                        // branches. Only the sequence in which the lines are appended follows
                        // soyad.
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            var_girisli = 0;

                           
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            var_girisli = 0;
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            dat = Convert.ToInt64(dr[0].ToString());

                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);
                              
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                            sayi = sayi + 1;
                        }

                       satir = satir + sayi;
                       TutarToplam = TutarToplam + toplam;
                   }
                }

                if (comboBox1.Text == "SİCİL")
                {
                   using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and  (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and  (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by sicil,tarih", conn))
                   {

                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);

                        // The same group and bolum checks follow, so the sicil ordering only
                        // affects rows that already passed every filter.
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            var_girisli = 0;

                           
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            var_girisli = 0;
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            dat = Convert.ToInt64(dr[0].ToString());

                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);
                               
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                            sayi = sayi + 1;
                        }
                       satir = satir + sayi;
                       TutarToplam = TutarToplam + toplam;
                   }
                }




                // This branch orders by kart_grup and then tarih. All cards of one group share a
                // single time-ordered run rather than being listed card by card. Choosing this
                // order does not itself filter groups; filtering still comes only from
                // dataGridView11.
                if (comboBox1.Text == "K.GRUP")
                {
                   using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and  (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and  (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kart_grup,tarih", conn))
                   {

                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);

                        // When the group test is on, only rows from checked groups remain, so the
                        // listing shows one run for each checked group in kart_grup order.
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            var_girisli = 0;

                           
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            var_girisli = 0;
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            dat = Convert.ToInt64(dr[0].ToString());

                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);
                             
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                              sayi = sayi + 1;
                        }

                        satir = satir + sayi;
                        TutarToplam = TutarToplam + toplam;
                   }
                }



                // This is the fallback for any other comboBox1 text, an empty box included, and it
                // repeats the TARİH query exactly. The negated test list must stay in step with
                // the six branches above; otherwise a text could run two branches and add its rows
                // twice.
                if (comboBox1.Text != "KARTNO" && comboBox1.Text != "TARİH" && comboBox1.Text != "AD" && comboBox1.Text != "SOYAD" && comboBox1.Text != "SİCİL" && comboBox1.Text != "K.GRUP")
                {
                  using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and  (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and  (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by tarih,kartno", conn))
                  {

                    cmd.Parameters.AddWithValue("@kartno", kart_no_var);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);
                    cmd.Parameters.AddWithValue("@k_id", id_var);
                    cmd.Parameters.AddWithValue("@id1", id_deger1);
                    cmd.Parameters.AddWithValue("@id2", id_deger2);
                    cmd.Parameters.AddWithValue("@id3", id_deger3);
                    cmd.Parameters.AddWithValue("@id4", id_deger4);
                    cmd.Parameters.AddWithValue("@id5", id_deger5);
                    cmd.Parameters.AddWithValue("@id6", id_deger6);
                    cmd.Parameters.AddWithValue("@id7", id_deger7);
                    cmd.Parameters.AddWithValue("@id8", id_deger8);
                    cmd.Parameters.AddWithValue("@id9", id_deger9);
                    cmd.Parameters.AddWithValue("@id10", id_deger10);
                    cmd.Parameters.AddWithValue("@id11", id_deger11);
                    cmd.Parameters.AddWithValue("@id12", id_deger12);
                    cmd.Parameters.AddWithValue("@id13", id_deger13);
                    cmd.Parameters.AddWithValue("@id14", id_deger14);
                    cmd.Parameters.AddWithValue("@id15", id_deger15);
                    cmd.Parameters.AddWithValue("@id16", id_deger16);
                    cmd.Parameters.AddWithValue("@id17", id_deger17);
                    cmd.Parameters.AddWithValue("@id18", id_deger18);
                    cmd.Parameters.AddWithValue("@id19", id_deger19);
                    cmd.Parameters.AddWithValue("@id20", id_deger20);
                    cmd.Parameters.AddWithValue("@id21", id_deger21);
                    cmd.Parameters.AddWithValue("@id22", id_deger22);
                    cmd.Parameters.AddWithValue("@id23", id_deger23);
                    cmd.Parameters.AddWithValue("@id24", id_deger24);
                    cmd.Parameters.AddWithValue("@id25", id_deger25);
                    cmd.Parameters.AddWithValue("@k_bolum", bolum_var);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup_var);
                    cmd.Parameters.AddWithValue("@k_kapi", kapi_var);
                    cmd.Parameters.AddWithValue("@k_girisid", kapi_var_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", kapi_var_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);

                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            var_girisli = 0;

                           
                            if (kart_grup_var != 0)
                            {
                                for (j = 0; j < dataGridView11.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView11[0, j].Value) == true && dataGridView11[1, j].Value != null)
                                    {
                                        if (Convert.ToInt64(dataGridView11[1, j].Value) == Convert.ToInt64(dr[6].ToString()))
                                        {
                                            var_girisli = 1;
                                            j = dataGridView11.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            var_girisli = 0;
                            if (bolum_var != "")
                            {
                                string d_bolum = Convert.ToString(dr[5]);
                                for (j = 0; j < dataGridView12.RowCount; j++)
                                {
                                    if (Convert.ToBoolean(dataGridView12[0, j].Value) == true && dataGridView12[1, j].Value != null)
                                    {
                                        if (Convert.ToString(dataGridView12[1, j].Value) == d_bolum)
                                        {
                                            var_girisli = 1;
                                            j = dataGridView12.RowCount;
                                        }
                                    }
                                }

                                if (var_girisli != 1)
                                {
                                    continue;
                                }

                            }

                            // The card text is parsed as Int64 for zero-padding. A kartno that is
                            // not numeric text throws a FormatException before any line is added
                            // for that row.
                            dat = Convert.ToInt64(dr[0].ToString());

                            DateTime dtValue = Convert.ToDateTime(dr[1]);

                            tarih = Convert.ToString(dtValue).Substring(0, 19);
                            tarih1_1 = Convert.ToString(dtValue).Substring(0, 16);

                            
                            // The layout here must stay identical to the other branches so that
                            // fallback output lines up with the sorted reports.
                            listBox6.Items.Add(tarih1_1 + " " + (Convert.ToString(dr[2] + " " + dr[3]) + "                  ").Substring(0, 18) + " " + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + " " + (dr[5].ToString() + "               ").Substring(0, 15) + " " + (dr[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(dr[9]) + "               ").Substring(0, 12));
                            listBox8.Items.Add(tarih + ";" + (Convert.ToString(dr[2] + " " + dr[3]) + "                    ").Substring(0, 20) + ";" + (dat.ToString(sifirlar) + "          ").Substring(0, 10) + ";" + (dr[5].ToString() + "                    ").Substring(0, 20) + ";" + (dr[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(dr[9]) + "               ").Substring(0, 15) + ";");

                         sayi = sayi + 1;
                       
                        }

                       
                      // At this point satir holds the final line count, because only one of the
                      // seven branches has written to it.
                      satir = satir + sayi;
                        TutarToplam = TutarToplam + toplam;
                  }

                }


                // The connection is closed before the summary lines are written. The enclosing
                // using then disposes conn on exit.
                conn.Close();

                // The summary goes below the rows in listBox6 only; listBox8 gets no total line.
                listBox6.Items.Add("=======================================================================");
                listBox6.Items.Add("Toplam Geçiş sayısı= " + satir);
                listBox6.Items.Add("=======================================================================");

                // When no lines were added, Clear empties listBox6, removing the three summary
                // lines just added and any items that were there before this call. It then adds a
                // blank line and a hint to check terminal IDs, cards and the date range. listBox8
                // is not cleared here.
                if (satir == 0)
                {
                    listBox6.Items.Clear();

                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }


            }



        }

    }
}

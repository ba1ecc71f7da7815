/*
 * Builds two attendance listings from card passages kept in a SQL Server Compact database. Each
 * method reads kart_hareket rows joined to ipler on the terminal id, filters them by the two date
 * pickers and by the ticked rows of the filter grids, and sorts them by the choice in comboBox1.
 * kontgun_oku condenses each card's day into one line with the first entry, the last exit and the
 * time between them. kontrol_oku writes one line for every entry, paired with that card's next
 * exit. Both write a fixed-width line to listBox6 and a semicolon-separated copy to listBox8,
 * adding to what the lists already hold, and replace everything with a hint when their result
 * count is zero. Each method opens and closes its own connection and shares only the form's fields
 * and controls with the other, so either can run alone.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe ;
using System.Management; 
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System.DirectoryServices;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {

        //----------------------------------------------
        //  KARTLARIN GIRISLERINI OKUYORUZ
        //-------------------------------------------------
        private void kontgun_oku()
        {
            // The using block disposes the connection even when a conversion or a read throws
            // partway. The explicit Open here and Close near the end bracket every query this
            // method runs, the kapi lookups included.
            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                int say_say = 0;
                baglanti.Open();
                // Both picker values go into the query unchanged, time of day included, and both
                // bounds are inclusive (tarih >= @tarih1 and tarih <= @tarih2). A passage earlier
                // in the day than the start picker's time is therefore left out.
                DateTime date1 = dateTimePicker6.Value;
                DateTime date2 = dateTimePicker7.Value;
                // Counts exits matched to an open entry over the whole run. It is never reset
                // inside the read loops, so it only grows once the first pair is found.
                int sayac = 0;//girilen gun sayisi
                // After each row read, sayac1 gets the running sayac added to it. It stays 0
                // exactly as long as no exit has been paired with an entry, and that zero is what
                // the hint test after the reads checks.
                int sayac1 = 0;//hatali sayac
                double ucret_toplam = 0;//calisma ucreti
                double ucret_toplam1 = 0;//toplam ucret
                // A custom numeric format for the card number: each zero is one digit that is
                // always printed. With the default five zeros, card 42 shows as 00042. A longer
                // number is not cut: 1234567 stays 1234567.
                string sifirlar = "00000";
                DateTime toplam_calisma;//toplam calisma zamani sifirlaniyor
                // Parsing a time-only string gives today's date at midnight. This 00:00 value is
                // the neutral start for entry, exit and the other time holders.
                DateTime giris = Convert.ToDateTime("00:00", enGB);
                DateTime cikis = Convert.ToDateTime("00:00", enGB);
                int kart_giris;
                int id_var = 0;
                sayac = 0;
                ucret_toplam = 0;
                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                kart_giris = 1;

                // textBox152 holds a digit count from 1 to 13 and selects that many zeros for the
                // card format. For example, "8" makes card 42 print as 00000042.
                switch (textBox152.Text)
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
                    // Any other text, such as "14", "0", an empty box or spaces around the digits,
                    // leaves the five-zero default in place.
                    default:
                        break;
                }

                // One flag per terminal id, indexed by the id itself: a terminal id is a byte,
                // 0..255.
                char[] fbyte = new string('0', 256).ToCharArray();
                // Repeats the zeroing above; nothing has changed these two values in between.
                sayac = 0;
                ucret_toplam = 0;

                // kartno is the card whose card-day is being collected, and it changes only when a
                // row with a different card arrives. kart_filtre stays 0 when no card is ticked,
                // and the query reads @kartno=0 as "every card".
                long kartno = 0;  // listelenen kart
                long kart_filtre = 0; // sorgu icin secilen kart
                // A group of 0 switches the group condition off. Independent of this filter, the
                // query always keeps only rows with kart_grup>0 and kartno>0.
                long kart_grup = 0;// kart grup
                string kart_bolum = ""; //bolum
                long id_no1 = 0;

                // kart_kapi is the ticked door, and 0 means no door filter. The four kapi_ fields
                // receive that door's entry and exit terminal and reader ids from the kapi table.
                int kart_kapi = 0;
                int kapi_giris_id = 0;
                int kapi_giris_rd = 0;
                int kapi_cikis_id = 0;
                int kapi_cikis_rd = 0;
                string kisi = "";  //ad+soyad
                string kisi_bolum = ""; //boel
                DateTime kisi_tarihsaat;
                // The time of the row that opened the current card-day. Only its date part is
                // used, to notice when the next row belongs to another day.
                DateTime kisi_tarih = Convert.ToDateTime("00:00", enGB); // tarih+saat
                // gecis_fonk is set for each row from ipler.fonk: 1 for GIRIS, 2 for CIKIS, 0 for
                // anything else. okt_kontrol stays 0 until the first row has seeded the card-day
                // state.
                int gecis_fonk = 0; int okt_kontrol = 0;
                // The 25 values bound to @id1..@id25 in the term_id IN list. A slot left at -1
                // matches no terminal, so a short list narrows nothing beyond the ticked ids.
                int terminal1 = -1;
                int terminal2 = -1;
                int terminal3 = -1;
                int terminal4 = -1;
                int terminal5 = -1;
                int terminal6 = -1;
                int terminal7 = -1;
                int terminal8 = -1;
                int terminal9 = -1;
                int terminal10 = -1;
                int terminal11 = -1;
                int terminal12 = -1;
                int terminal13 = -1;
                int terminal14 = -1;
                int terminal15 = -1;
                int terminal16 = -1;
                int terminal17 = -1;
                int terminal18 = -1;
                int terminal19 = -1;
                int terminal20 = -1;
                int terminal21 = -1;
                int terminal22 = -1;
                int terminal23 = -1;
                int terminal24 = -1;
                int terminal25 = -1;


                //terminal 
                for (int k_id = 0; k_id < dataGridView9.RowCount; k_id++)
                {
                    // Any checked row with a value, terminal 0 too, sets 1. It serves as an
                    // on/off switch for the terminal filter, because @k_id=0 in the query
                    // disables the term_id IN list.
                    if (Convert.ToBoolean(dataGridView9[0, k_id].Value) == true && dataGridView9[1, k_id].Value != null)
                    {
                        id_var = 1;
                    }
                }

                // With no ticked terminal, the slots stay -1, but they do no harm because @k_id=0
                // switches the whole IN condition off.
                if (id_var != 0)
                {
                    // This second pass writes the id of each ticked row into fbyte. Ticking the
                    // same id on two rows sets the same flag twice, so the id still takes only one
                    // slot.
                    for (int k_id = 0; k_id < dataGridView9.RowCount; k_id++)
                    {
                        if (Convert.ToBoolean(dataGridView9[0, k_id].Value) != false)
                        {
                            int k_say = Convert.ToInt32(dataGridView9[1, k_id].Value);

                            // The id itself is the index, so the ids come out sorted when the
                            // flags are scanned in order.
                            fbyte[k_say] = '1';
                        }

                    }
                    // q_say counts flags as they are found. Past 25 it keeps counting, but no slot
                    // takes the value, so the 26th and higher ids in ascending order are not in
                    // the IN list.
                    int q_say = 0;
                    // Scanning the flags in index order puts the checked ids into
                    // terminal1..terminal25 in ascending order. Only the first 25 are used.
                    // Unfilled slots stay -1, which matches no term_id. Example: checked ids 7, 3
                    // and 7 give terminal1=3 and terminal2=7, and the rest are -1.
                    for (int k_id = 0; k_id < 256; k_id++)
                    {
                        // The char is compared through its one-letter string, which gives the same
                        // result as comparing it with '1'.
                        if (fbyte[k_id].ToString() == "1")
                        {
                            q_say = q_say + 1;
                            if (q_say == 1)
                            {
                                terminal1 = k_id;

                            }
                            if (q_say == 2)
                            {
                                terminal2 = k_id;
                            }
                            if (q_say == 3)
                            {
                                terminal3 = k_id;

                            }
                            if (q_say == 4)
                            {
                                terminal4 = k_id;

                            }
                            if (q_say == 5)
                            {
                                terminal5 = k_id;

                            }
                            if (q_say == 6)
                            {
                                terminal6 = k_id;

                            }
                            if (q_say == 7)
                            {
                                terminal7 = k_id;

                            }
                            if (q_say == 8)
                            {
                                terminal8 = k_id;

                            }
                            if (q_say == 9)
                            {
                                terminal9 = k_id;

                            }
                            if (q_say == 10)
                            {
                                terminal10 = k_id;

                            }
                            if (q_say == 11)
                            {
                                terminal11 = k_id;

                            }
                            if (q_say == 12)
                            {
                                terminal12 = k_id;

                            }
                            if (q_say == 13)
                            {
                                terminal13 = k_id;

                            }
                            if (q_say == 14)
                            {
                                terminal14 = k_id;

                            }
                            if (q_say == 15)
                            {
                                terminal15 = k_id;

                            }
                            if (q_say == 16)
                            {
                                terminal16 = k_id;

                            }
                            if (q_say == 17)
                            {
                                terminal17 = k_id;

                            }
                            if (q_say == 18)
                            {
                                terminal18 = k_id;

                            }
                            if (q_say == 19)
                            {
                                terminal19 = k_id;

                            }
                            if (q_say == 20)
                            {
                                terminal20 = k_id;

                            }
                            if (q_say == 21)
                            {
                                terminal21 = k_id;

                            }
                            if (q_say == 22)
                            {
                                terminal22 = k_id;

                            }
                            if (q_say == 23)
                            {
                                terminal23 = k_id;

                            }
                            if (q_say == 24)
                            {
                                terminal24 = k_id;

                            }
                            if (q_say == 25)
                            {
                                terminal25 = k_id;

                            }
                        }
                    }

                }



                //kart no

                for (int k_id = 0; k_id < dataGridView10.RowCount; k_id++)
                {
                    // When several rows are ticked, the last one down the grid wins. For example,
                    // with cards 100 and 200 both ticked, only 200 is used as the filter. With
                    // nothing ticked, all cards pass.
                    if (Convert.ToBoolean(dataGridView10[0, k_id].Value) == true && dataGridView10[1, k_id].Value != null)
                    {
                        kart_filtre = Convert.ToInt64(dataGridView10[1, k_id].Value );

                    }
                }
                // isc_grup
                for (int k_id = 0; k_id < dataGridView11.RowCount; k_id++)
                {
                    // As with the card, the last ticked group wins. A ticked group of 0 means the
                    // same as no group.
                    if (Convert.ToBoolean(dataGridView11[0, k_id].Value) == true && dataGridView11[1, k_id].Value != null)
                    {
                        kart_grup =Convert.ToInt64(dataGridView11[1, k_id].Value );
                    }
                }
                //bolum
                for (int k_id = 0; k_id < dataGridView12.RowCount; k_id++)
                {
                    // The last ticked department text is kept. After the percent sign is appended,
                    // it works as a LIKE prefix, and with nothing ticked the pattern "%" matches
                    // every non-null bolum.
                    if (Convert.ToBoolean(dataGridView12[0, k_id].Value) == true && dataGridView12[1, k_id].Value != null)
                    {
                        kart_bolum = Convert.ToString(dataGridView12[1, k_id].Value );

                    }
                }
                //akis kontrol
                for (int k_id = 0; k_id < dataGridView8.RowCount; k_id++)
                {
                    // The door filter takes the last ticked door in dataGridView8 and looks up its
                    // readers. If the kapi table has several rows for that door, the values from
                    // the last row read are the ones kept.
                    if (Convert.ToBoolean(dataGridView8[0, k_id].Value) == true && dataGridView8[1, k_id].Value != null)
                    {
                        kart_kapi = Convert.ToInt16(dataGridView8[1, k_id].Value );
                        string sqlcomm25 = "SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ";
                        using (SqlCeCommand comm25 = new SqlCeCommand(sqlcomm25, baglanti))
                        {
                            comm25.Parameters.AddWithValue("@kapi", kart_kapi);

                            using (SqlCeDataReader reader25 = comm25.ExecuteReader())
                            while (reader25.Read())
                            {
                                // Each column is converted through its text. A NULL column becomes
                                // an empty string, and Convert.ToInt16 throws a FormatException on
                                // it, ending the report.
                                kapi_giris_id = Convert.ToInt16(reader25[0].ToString());
                                kapi_giris_rd = Convert.ToInt16(reader25[1].ToString());
                                kapi_cikis_id = Convert.ToInt16(reader25[2].ToString());
                                kapi_cikis_rd = Convert.ToInt16(reader25[3].ToString());
                            }
                        }

                    }
                }

                // kapi sayisi
                string sqlcomm36 = "SELECT count(kapi) FROM kapi ";
                using (SqlCeCommand comm36 = new SqlCeCommand(sqlcomm36, baglanti))
                {
                    using (SqlCeDataReader reader36 = comm36.ExecuteReader())
                    while (reader36.Read())
                    {
                        say_say = Convert.ToInt16(reader36[0].ToString());
                    }
                }


                // Resets the per-card-day state right before the one query that runs, so each call
                // starts from an empty card-day no matter what the filter code did.
                sayac = 0; ucret_toplam = 0; toplam_calisma = Convert.ToDateTime("00:00", enGB);
                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB); kart_giris = 1;

                // Midnight minus midnight is a zero TimeSpan. It prints as 00:00:00 for a card-day
                // that never completes an entry and exit pair.
                TimeSpan sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);

                //datatype string oldugu icin hangi formatta olursa olsun alabiliriz.
                kart_bolum = kart_bolum + "%";
                // Five branches follow, one for each sort choice, plus a default. They differ only
                // in ORDER BY, and since the texts are distinct and the last branch excludes all
                // five, exactly one of them runs on each call.
                if (comboBox1.Text == "KARTNO")
                {
                    // Joins each passage to its terminal row in ipler (term_id=i.id_no) to get
                    // fonk, the entry or exit role. Each filter parameter that is 0 switches its
                    // condition off. The door condition keeps a passage when its terminal and
                    // reader match either the door's entry pair or its exit pair. Ordering by
                    // kartno and then tarih keeps every card's passages together and in time
                    // order, and the loop below depends on that.
                    string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kartno,tarih";
                    using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                    {
                        // AddWithValue takes each parameter's type from the C# value, so the long,
                        // int, DateTime and string locals set above decide the SQL types.
                        comm.Parameters.AddWithValue("@kartno", kart_filtre);
                        comm.Parameters.AddWithValue("@tarih1", date1);
                        comm.Parameters.AddWithValue("@tarih2", date2);
                        comm.Parameters.AddWithValue("@k_id", id_var);
                        comm.Parameters.AddWithValue("@id1", terminal1);
                        comm.Parameters.AddWithValue("@id2", terminal2);
                        comm.Parameters.AddWithValue("@id3", terminal3);
                        comm.Parameters.AddWithValue("@id4", terminal4);
                        comm.Parameters.AddWithValue("@id5", terminal5);
                        comm.Parameters.AddWithValue("@id6", terminal6);
                        comm.Parameters.AddWithValue("@id7", terminal7);
                        comm.Parameters.AddWithValue("@id8", terminal8);
                        comm.Parameters.AddWithValue("@id9", terminal9);
                        comm.Parameters.AddWithValue("@id10", terminal10);
                        comm.Parameters.AddWithValue("@id11", terminal11);
                        comm.Parameters.AddWithValue("@id12", terminal12);
                        comm.Parameters.AddWithValue("@id13", terminal13);
                        comm.Parameters.AddWithValue("@id14", terminal14);
                        comm.Parameters.AddWithValue("@id15", terminal15);
                        comm.Parameters.AddWithValue("@id16", terminal16);
                        comm.Parameters.AddWithValue("@id17", terminal17);
                        comm.Parameters.AddWithValue("@id18", terminal18);
                        comm.Parameters.AddWithValue("@id19", terminal19);
                        comm.Parameters.AddWithValue("@id20", terminal20);
                        comm.Parameters.AddWithValue("@id21", terminal21);
                        comm.Parameters.AddWithValue("@id22", terminal22);
                        comm.Parameters.AddWithValue("@id23", terminal23);
                        comm.Parameters.AddWithValue("@id24", terminal24);
                        comm.Parameters.AddWithValue("@id25", terminal25);
                        comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                        comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        comm.Parameters.AddWithValue("@k_kapi", kart_kapi);
                        comm.Parameters.AddWithValue("@kapi_say", say_say);
                        comm.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        comm.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        comm.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        comm.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // The loop runs as a small state machine over the sorted rows. Each row
                        // may first close the previous card-day, because of a new card or a new
                        // date, and is then checked against the entry or exit the card-day is
                        // waiting for.
                        using (SqlCeDataReader reader = comm.ExecuteReader())
                        while (reader.Read())
                        {
                            // The card number is read through its text form before being compared
                            // with kartno.
                            id_no1 = Convert.ToInt64(reader[0].ToString()); ;
                            // The first row seeds the card, the name, the department and the day,
                            // so that the change checks below have something to compare against.
                            if (okt_kontrol == 0)
                            {
                                okt_kontrol = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                // Until an entry and an exit pair up, the line shows this day at
                                // 00:00 for both times.
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // A new card closes the previous card-day. Its line is written with
                            // the old card's values, then every holder is reset and filled from
                            // this row. For example, after the last row of card 42, a row of card
                            // 57 writes card 42's line and starts card 57's day.
                            if (kartno != id_no1)
                            {
                                // The columns are the name cut or padded to 20, the zero-padded
                                // card, the department cut or padded to 20, the first 16
                                // characters of the entry time's current-culture text, characters
                                // 10 to 15 of the exit's text, and the first 8 characters of the
                                // duration. In a dd.MM.yyyy HH:mm:ss culture, this gives the entry
                                // day with its hour and minute, the exit's " HH:mm", and 09:00:00
                                // for nine hours.
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                // The same fields, separated by semicolons, with a closing
                                // semicolon for the export copy.
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                // Each new card-day waits for an entry first. An exit that comes
                                // before any entry is ignored.
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                // The new card-day has no entry or exit yet: a day without a pair shows
                                // its own date at 00:00, not the times of the day before.
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // The first ten characters of each time's current-culture text stand
                            // for its date. After a card change, kisi_tarih already comes from
                            // this row, so this only fires when the same card moves to another
                            // day. Example: an entry at 22:00 followed by an exit at 06:00 the
                            // next morning first writes a line with the 22:00 entry, an exit still
                            // at the first day's 00:00 and 00:00:00. The 06:00 exit is then
                            // ignored on the new day, because it arrives while an entry is
                            // awaited.
                            if (kisi_tarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                // Name and department are not read again here, since the card is
                                // the same. Only the day state is reset.
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");

                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                            }
                            // Only the exact texts GIRIS and CIKIS have a role. A terminal with
                            // any other fonk value never changes the entry or exit times.
                            if (Convert.ToString(reader[7]) == "GIRIS")
                            {
                                gecis_fonk = 1;
                            }
                            else if (Convert.ToString(reader[7]) == "CIKIS")
                            {
                                gecis_fonk = 2;
                            }
                            else
                            {
                                gecis_fonk = 0;
                            }
                            // Only the awaited event counts. Example: with passages at 08:00 in,
                            // 12:00 out, 13:00 in and 17:00 out, the line shows 08:00 to 17:00
                            // with 09:00:00. The 13:00 entry is ignored, and the 17:00 exit
                            // replaces the 12:00 one.
                            if (kart_giris == gecis_fonk)
                            {
                                if (kart_giris == 1)
                                {
                                    giris = Convert.ToDateTime(reader[3]);
                                    // Once an entry is taken, the state stays at 2 for the rest of
                                    // the card-day. From then on, further entries are skipped, and
                                    // each further exit moves the exit time and the duration.
                                    kart_giris = 2;
                                }
                                else if (kart_giris == 2)
                                {
                                    cikis = Convert.ToDateTime(reader[3]);

                                    // The duration always runs from the card-day's first entry to
                                    // its latest exit, so any breaks in between are counted as
                                    // worked time.
                                    sure_zm = cikis - giris;

                                    sayac = sayac + 1;
                                    toplam_calisma = toplam_calisma + sure_zm;
                                }
                            }
                            // sayac1 grows by the running pair count on every row, so one matched
                            // exit is enough to keep the hint from replacing the lines.
                            sayac1 = sayac1 + sayac;
                            ucret_toplam1 = ucret_toplam1 + ucret_toplam;
                        }

                        // The loop writes a card-day only when the next one starts, so the last
                        // card-day is written here. When the query returned no rows, this writes
                        // an empty name and card 0, and the hint step clears that line again
                        // because sayac1 is still 0.
                        listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                        listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                    }
                }
                if (comboBox1.Text == "AD")
                {
                    // Same query, but sorted by first name. Because kartno and tarih come next in
                    // the ORDER BY, each card's passages still arrive together and in time order,
                    // which the card-change and day-change checks rely on.
                    string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by ad,kartno,tarih";
                    using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                    {
                        comm.Parameters.AddWithValue("@kartno", kart_filtre);
                        comm.Parameters.AddWithValue("@tarih1", date1);
                        comm.Parameters.AddWithValue("@tarih2", date2);
                        comm.Parameters.AddWithValue("@k_id", id_var);
                        comm.Parameters.AddWithValue("@id1", terminal1);
                        comm.Parameters.AddWithValue("@id2", terminal2);
                        comm.Parameters.AddWithValue("@id3", terminal3);
                        comm.Parameters.AddWithValue("@id4", terminal4);
                        comm.Parameters.AddWithValue("@id5", terminal5);
                        comm.Parameters.AddWithValue("@id6", terminal6);
                        comm.Parameters.AddWithValue("@id7", terminal7);
                        comm.Parameters.AddWithValue("@id8", terminal8);
                        comm.Parameters.AddWithValue("@id9", terminal9);
                        comm.Parameters.AddWithValue("@id10", terminal10);
                        comm.Parameters.AddWithValue("@id11", terminal11);
                        comm.Parameters.AddWithValue("@id12", terminal12);
                        comm.Parameters.AddWithValue("@id13", terminal13);
                        comm.Parameters.AddWithValue("@id14", terminal14);
                        comm.Parameters.AddWithValue("@id15", terminal15);
                        comm.Parameters.AddWithValue("@id16", terminal16);
                        comm.Parameters.AddWithValue("@id17", terminal17);
                        comm.Parameters.AddWithValue("@id18", terminal18);
                        comm.Parameters.AddWithValue("@id19", terminal19);
                        comm.Parameters.AddWithValue("@id20", terminal20);
                        comm.Parameters.AddWithValue("@id21", terminal21);
                        comm.Parameters.AddWithValue("@id22", terminal22);
                        comm.Parameters.AddWithValue("@id23", terminal23);
                        comm.Parameters.AddWithValue("@id24", terminal24);
                        comm.Parameters.AddWithValue("@id25", terminal25);
                        comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                        comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        comm.Parameters.AddWithValue("@k_kapi", kart_kapi);
                        comm.Parameters.AddWithValue("@kapi_say", say_say);
                        comm.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        comm.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        comm.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        comm.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // The same state machine as the KARTNO branch. Cards now arrive in name
                        // order, and the state starts fresh, since only one branch runs.
                        using (SqlCeDataReader reader = comm.ExecuteReader())
                        while (reader.Read())
                        {
                            id_no1 = Convert.ToInt64(reader[0].ToString()); ;

                            if (okt_kontrol == 0)
                            {
                                okt_kontrol = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }

                            // Closes the previous card's day as soon as another card appears. This
                            // also fires between two cards that share a first name.
                            if (kartno != id_no1)
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // Writes a line for each new day of the same card. The first ten
                            // characters of the culture text stand for the date.
                            if (kisi_tarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");

                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                            }
                            if (Convert.ToString(reader[7]) == "GIRIS")
                            {
                                gecis_fonk = 1;
                            }
                            else if (Convert.ToString(reader[7]) == "CIKIS")
                            {
                                gecis_fonk = 2;
                            }
                            else
                            {
                                gecis_fonk = 0;
                            }
                            // An exit counts only after an entry of the same card-day. Later
                            // entries are skipped, and each later exit moves the end time.
                            if (kart_giris == gecis_fonk)
                            {
                                if (kart_giris == 1)
                                {
                                    giris = Convert.ToDateTime(reader[3]);
                                    kart_giris = 2;
                                }
                                else if (kart_giris == 2)
                                {
                                    cikis = Convert.ToDateTime(reader[3]);
                                    sure_zm = cikis - giris;
                                    sayac = sayac + 1;
                                    toplam_calisma = toplam_calisma + sure_zm;
                                }
                            }
                            sayac1 = sayac1 + sayac;
                            ucret_toplam1 = ucret_toplam1 + ucret_toplam;
                        }

                        // Writes the last card-day, which no following row closed.
                        listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                        listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                    }
                }
                if (comboBox1.Text == "SOYAD")
                {
                    // Sorted by surname, then card and time. The card-day logic below is the same
                    // as in the other branches.
                    string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by soyad,kartno,tarih";
                    using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                    {
                        comm.Parameters.AddWithValue("@kartno", kart_filtre);
                        comm.Parameters.AddWithValue("@tarih1", date1);
                        comm.Parameters.AddWithValue("@tarih2", date2);
                        comm.Parameters.AddWithValue("@k_id", id_var);
                        comm.Parameters.AddWithValue("@id1", terminal1);
                        comm.Parameters.AddWithValue("@id2", terminal2);
                        comm.Parameters.AddWithValue("@id3", terminal3);
                        comm.Parameters.AddWithValue("@id4", terminal4);
                        comm.Parameters.AddWithValue("@id5", terminal5);
                        comm.Parameters.AddWithValue("@id6", terminal6);
                        comm.Parameters.AddWithValue("@id7", terminal7);
                        comm.Parameters.AddWithValue("@id8", terminal8);
                        comm.Parameters.AddWithValue("@id9", terminal9);
                        comm.Parameters.AddWithValue("@id10", terminal10);
                        comm.Parameters.AddWithValue("@id11", terminal11);
                        comm.Parameters.AddWithValue("@id12", terminal12);
                        comm.Parameters.AddWithValue("@id13", terminal13);
                        comm.Parameters.AddWithValue("@id14", terminal14);
                        comm.Parameters.AddWithValue("@id15", terminal15);
                        comm.Parameters.AddWithValue("@id16", terminal16);
                        comm.Parameters.AddWithValue("@id17", terminal17);
                        comm.Parameters.AddWithValue("@id18", terminal18);
                        comm.Parameters.AddWithValue("@id19", terminal19);
                        comm.Parameters.AddWithValue("@id20", terminal20);
                        comm.Parameters.AddWithValue("@id21", terminal21);
                        comm.Parameters.AddWithValue("@id22", terminal22);
                        comm.Parameters.AddWithValue("@id23", terminal23);
                        comm.Parameters.AddWithValue("@id24", terminal24);
                        comm.Parameters.AddWithValue("@id25", terminal25);
                        comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                        comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        comm.Parameters.AddWithValue("@k_kapi", kart_kapi);
                        comm.Parameters.AddWithValue("@kapi_say", say_say);
                        comm.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        comm.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        comm.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        comm.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // Reads the surname-sorted rows with the same per-card-day state machine.
                        using (SqlCeDataReader reader = comm.ExecuteReader())
                        while (reader.Read())
                        {
                            id_no1 = Convert.ToInt64(reader[0].ToString()); ;

                            if (okt_kontrol == 0)
                            {
                                okt_kontrol = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }

                            // A different card number closes and writes the previous card-day.
                            if (kartno != id_no1)
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // A change of date within the same card writes the finished day and
                            // starts the next one.
                            if (kisi_tarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");

                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                            }
                            if (Convert.ToString(reader[7]) == "GIRIS")
                            {
                                gecis_fonk = 1;
                            }
                            else if (Convert.ToString(reader[7]) == "CIKIS")
                            {
                                gecis_fonk = 2;
                            }
                            else
                            {
                                gecis_fonk = 0;
                            }
                            // Pairs the first entry with the latest exit of the card-day, as in
                            // the KARTNO branch.
                            if (kart_giris == gecis_fonk)
                            {
                                if (kart_giris == 1)
                                {
                                    giris = Convert.ToDateTime(reader[3]);
                                    kart_giris = 2;
                                }
                                else if (kart_giris == 2)
                                {
                                    cikis = Convert.ToDateTime(reader[3]);
                                    sure_zm = cikis - giris;
                                    sayac = sayac + 1;
                                    toplam_calisma = toplam_calisma + sure_zm;
                                }
                            }
                            sayac1 = sayac1 + sayac;
                            ucret_toplam1 = ucret_toplam1 + ucret_toplam;
                        }

                        // The final card-day is written after the last row.
                        listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                        listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                    }
                }
                if (comboBox1.Text == "SİCİL")
                {
                    // Sorted by sicil, then card and time. Each card's rows stay together, so the
                    // card-day grouping below still holds.
                    string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by sicil,kartno,tarih";
                    using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                    {
                        comm.Parameters.AddWithValue("@kartno", kart_filtre);
                        comm.Parameters.AddWithValue("@tarih1", date1);
                        comm.Parameters.AddWithValue("@tarih2", date2);
                        comm.Parameters.AddWithValue("@k_id", id_var);
                        comm.Parameters.AddWithValue("@id1", terminal1);
                        comm.Parameters.AddWithValue("@id2", terminal2);
                        comm.Parameters.AddWithValue("@id3", terminal3);
                        comm.Parameters.AddWithValue("@id4", terminal4);
                        comm.Parameters.AddWithValue("@id5", terminal5);
                        comm.Parameters.AddWithValue("@id6", terminal6);
                        comm.Parameters.AddWithValue("@id7", terminal7);
                        comm.Parameters.AddWithValue("@id8", terminal8);
                        comm.Parameters.AddWithValue("@id9", terminal9);
                        comm.Parameters.AddWithValue("@id10", terminal10);
                        comm.Parameters.AddWithValue("@id11", terminal11);
                        comm.Parameters.AddWithValue("@id12", terminal12);
                        comm.Parameters.AddWithValue("@id13", terminal13);
                        comm.Parameters.AddWithValue("@id14", terminal14);
                        comm.Parameters.AddWithValue("@id15", terminal15);
                        comm.Parameters.AddWithValue("@id16", terminal16);
                        comm.Parameters.AddWithValue("@id17", terminal17);
                        comm.Parameters.AddWithValue("@id18", terminal18);
                        comm.Parameters.AddWithValue("@id19", terminal19);
                        comm.Parameters.AddWithValue("@id20", terminal20);
                        comm.Parameters.AddWithValue("@id21", terminal21);
                        comm.Parameters.AddWithValue("@id22", terminal22);
                        comm.Parameters.AddWithValue("@id23", terminal23);
                        comm.Parameters.AddWithValue("@id24", terminal24);
                        comm.Parameters.AddWithValue("@id25", terminal25);
                        comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                        comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        comm.Parameters.AddWithValue("@k_kapi", kart_kapi);
                        comm.Parameters.AddWithValue("@kapi_say", say_say);
                        comm.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        comm.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        comm.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        comm.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // The same state machine again, now over rows in sicil order.
                        using (SqlCeDataReader reader = comm.ExecuteReader())
                        while (reader.Read())
                        {
                            id_no1 = Convert.ToInt64(reader[0].ToString()); ;

                            if (okt_kontrol == 0)
                            {
                                okt_kontrol = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }

                            // A new card writes the previous card-day and takes over this row's
                            // name and department.
                            if (kartno != id_no1)
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // A new date for the same card writes the finished day.
                            if (kisi_tarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");

                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                            }
                            if (Convert.ToString(reader[7]) == "GIRIS")
                            {
                                gecis_fonk = 1;
                            }
                            else if (Convert.ToString(reader[7]) == "CIKIS")
                            {
                                gecis_fonk = 2;
                            }
                            else
                            {
                                gecis_fonk = 0;
                            }
                            // The entry and exit pairing follows the same rule as in every other
                            // branch.
                            if (kart_giris == gecis_fonk)
                            {
                                if (kart_giris == 1)
                                {
                                    giris = Convert.ToDateTime(reader[3]);
                                    kart_giris = 2;
                                }
                                else if (kart_giris == 2)
                                {
                                    cikis = Convert.ToDateTime(reader[3]);
                                    sure_zm = cikis - giris;
                                    sayac = sayac + 1;
                                    toplam_calisma = toplam_calisma + sure_zm;
                                }
                            }
                            sayac1 = sayac1 + sayac;
                            ucret_toplam1 = ucret_toplam1 + ucret_toplam;
                        }

                        // Writes the last pending card-day.
                        listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                        listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                    }
                }
                if (comboBox1.Text == "K.GRUP")
                {
                    // Sorted by card group, then first name, surname, card and time. Because
                    // kartno and tarih come last, a card's rows still follow one another in time
                    // order.
                    string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kart_grup,ad,soyad,kartno,tarih";
                    using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                    {
                        comm.Parameters.AddWithValue("@kartno", kart_filtre);
                        comm.Parameters.AddWithValue("@tarih1", date1);
                        comm.Parameters.AddWithValue("@tarih2", date2);
                        comm.Parameters.AddWithValue("@k_id", id_var);
                        comm.Parameters.AddWithValue("@id1", terminal1);
                        comm.Parameters.AddWithValue("@id2", terminal2);
                        comm.Parameters.AddWithValue("@id3", terminal3);
                        comm.Parameters.AddWithValue("@id4", terminal4);
                        comm.Parameters.AddWithValue("@id5", terminal5);
                        comm.Parameters.AddWithValue("@id6", terminal6);
                        comm.Parameters.AddWithValue("@id7", terminal7);
                        comm.Parameters.AddWithValue("@id8", terminal8);
                        comm.Parameters.AddWithValue("@id9", terminal9);
                        comm.Parameters.AddWithValue("@id10", terminal10);
                        comm.Parameters.AddWithValue("@id11", terminal11);
                        comm.Parameters.AddWithValue("@id12", terminal12);
                        comm.Parameters.AddWithValue("@id13", terminal13);
                        comm.Parameters.AddWithValue("@id14", terminal14);
                        comm.Parameters.AddWithValue("@id15", terminal15);
                        comm.Parameters.AddWithValue("@id16", terminal16);
                        comm.Parameters.AddWithValue("@id17", terminal17);
                        comm.Parameters.AddWithValue("@id18", terminal18);
                        comm.Parameters.AddWithValue("@id19", terminal19);
                        comm.Parameters.AddWithValue("@id20", terminal20);
                        comm.Parameters.AddWithValue("@id21", terminal21);
                        comm.Parameters.AddWithValue("@id22", terminal22);
                        comm.Parameters.AddWithValue("@id23", terminal23);
                        comm.Parameters.AddWithValue("@id24", terminal24);
                        comm.Parameters.AddWithValue("@id25", terminal25);
                        comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                        comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        comm.Parameters.AddWithValue("@k_kapi", kart_kapi);
                        comm.Parameters.AddWithValue("@kapi_say", say_say);
                        comm.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        comm.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        comm.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        comm.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // The same per-card-day state machine, over rows grouped by card group.
                        using (SqlCeDataReader reader = comm.ExecuteReader())
                        while (reader.Read())
                        {
                            id_no1 = Convert.ToInt64(reader[0].ToString()); ;

                            if (okt_kontrol == 0)
                            {
                                okt_kontrol = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }

                            // A card change writes the previous card-day.
                            if (kartno != id_no1)
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // A date change within the card writes the finished day.
                            if (kisi_tarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");

                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                            }
                            if (Convert.ToString(reader[7]) == "GIRIS")
                            {
                                gecis_fonk = 1;
                            }
                            else if (Convert.ToString(reader[7]) == "CIKIS")
                            {
                                gecis_fonk = 2;
                            }
                            else
                            {
                                gecis_fonk = 0;
                            }
                            // Pairs the first entry with the latest exit of the day.
                            if (kart_giris == gecis_fonk)
                            {
                                if (kart_giris == 1)
                                {
                                    giris = Convert.ToDateTime(reader[3]);
                                    kart_giris = 2;
                                }
                                else if (kart_giris == 2)
                                {
                                    cikis = Convert.ToDateTime(reader[3]);
                                    sure_zm = cikis - giris;
                                    sayac = sayac + 1;
                                    toplam_calisma = toplam_calisma + sure_zm;
                                }
                            }
                            sayac1 = sayac1 + sayac;
                            ucret_toplam1 = ucret_toplam1 + ucret_toplam;
                        }

                        // The last card-day is written after the loop.
                        listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                        listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                    }
                }
                // Any other text, an empty box included, falls back to card order, which is the
                // same as the KARTNO branch.
                if (comboBox1.Text != "K.GRUP" && comboBox1.Text != "SİCİL" && comboBox1.Text != "SOYAD" && comboBox1.Text != "AD" && comboBox1.Text != "KARTNO")
                { 
                    // The same query in kartno and tarih order.
                    string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kartno,tarih";
                    using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                    {
                        comm.Parameters.AddWithValue("@kartno", kart_filtre);
                        comm.Parameters.AddWithValue("@tarih1", date1);
                        comm.Parameters.AddWithValue("@tarih2", date2);
                        comm.Parameters.AddWithValue("@k_id", id_var);
                        comm.Parameters.AddWithValue("@id1", terminal1);
                        comm.Parameters.AddWithValue("@id2", terminal2);
                        comm.Parameters.AddWithValue("@id3", terminal3);
                        comm.Parameters.AddWithValue("@id4", terminal4);
                        comm.Parameters.AddWithValue("@id5", terminal5);
                        comm.Parameters.AddWithValue("@id6", terminal6);
                        comm.Parameters.AddWithValue("@id7", terminal7);
                        comm.Parameters.AddWithValue("@id8", terminal8);
                        comm.Parameters.AddWithValue("@id9", terminal9);
                        comm.Parameters.AddWithValue("@id10", terminal10);
                        comm.Parameters.AddWithValue("@id11", terminal11);
                        comm.Parameters.AddWithValue("@id12", terminal12);
                        comm.Parameters.AddWithValue("@id13", terminal13);
                        comm.Parameters.AddWithValue("@id14", terminal14);
                        comm.Parameters.AddWithValue("@id15", terminal15);
                        comm.Parameters.AddWithValue("@id16", terminal16);
                        comm.Parameters.AddWithValue("@id17", terminal17);
                        comm.Parameters.AddWithValue("@id18", terminal18);
                        comm.Parameters.AddWithValue("@id19", terminal19);
                        comm.Parameters.AddWithValue("@id20", terminal20);
                        comm.Parameters.AddWithValue("@id21", terminal21);
                        comm.Parameters.AddWithValue("@id22", terminal22);
                        comm.Parameters.AddWithValue("@id23", terminal23);
                        comm.Parameters.AddWithValue("@id24", terminal24);
                        comm.Parameters.AddWithValue("@id25", terminal25);
                        comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                        comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        comm.Parameters.AddWithValue("@k_kapi", kart_kapi);
                        comm.Parameters.AddWithValue("@kapi_say", say_say);
                        comm.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        comm.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        comm.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        comm.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // Reads the rows with the same card-day state machine as the branches
                        // above.
                        using (SqlCeDataReader reader = comm.ExecuteReader())
                        while (reader.Read())
                        {
                            id_no1 = Convert.ToInt64(reader[0].ToString()); ;

                            if (okt_kontrol == 0)
                            {
                                okt_kontrol = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }

                            // A new card writes the previous card-day.
                            if (kartno != id_no1)
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_bolum = Convert.ToString(reader[5]);
                            }
                            // A new date for the same card writes the finished day.
                            if (kisi_tarih.ToString().Substring(0, 10) != Convert.ToDateTime(reader[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                                listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");

                                kisi_tarihsaat = Convert.ToDateTime("00:00", enGB);
                                toplam_calisma = Convert.ToDateTime("00:00", enGB);
                                sure_zm = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                kart_giris = 1;
                                kartno = id_no1;
                                kisi_tarih = Convert.ToDateTime(reader[3]);
                                giris = cikis = kisi_tarih.Date;
                            }
                            if (Convert.ToString(reader[7]) == "GIRIS")
                            {
                                gecis_fonk = 1;
                            }
                            else if (Convert.ToString(reader[7]) == "CIKIS")
                            {
                                gecis_fonk = 2;
                            }
                            else
                            {
                                gecis_fonk = 0;
                            }
                            // Pairs the first awaited entry with the latest exit.
                            if (kart_giris == gecis_fonk)
                            {
                                if (kart_giris == 1)
                                {
                                    giris = Convert.ToDateTime(reader[3]);
                                    kart_giris = 2;
                                }
                                else if (kart_giris == 2)
                                {
                                    cikis = Convert.ToDateTime(reader[3]);
                                    sure_zm = cikis - giris;
                                    sayac = sayac + 1;
                                    toplam_calisma = toplam_calisma + sure_zm;
                                }
                            }
                            sayac1 = sayac1 + sayac;
                            ucret_toplam1 = ucret_toplam1 + ucret_toplam;
                        }

                        // Writes the last card-day after the final row.
                        listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + " " + kartno.ToString(sifirlar) + " " + kisi_bolum.PadRight(20).Substring(0, 20) + "  " + Convert.ToString(giris).Substring(0, 16) + "  " + Convert.ToString(cikis).Substring(10, 6) + "  " + sure_zm.ToString().Substring(0, 8));
                        listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_bolum.PadRight(20).Substring(0, 20) + ";" + Convert.ToString(giris).Substring(0, 16) + ";" + Convert.ToString(cikis).Substring(10, 6) + ";" + sure_zm.ToString().Substring(0, 8) + ";");
                    }
                    
                }

                // The connection is closed before the hint check, which only touches the lists.
                // The using block would also close it on its way out.
                baglanti.Close();

                // Clearing removes every line in both lists, including lines written by earlier
                // calls. listBox8 is left empty, so an export made after this has no rows.
                if (sayac1 == 0)
                {
                    listBox6.Items.Clear();
                    listBox8.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }


            }

        }

        //----------------------------------------------
        //  KONTROL RAPORU: GIRIS - CIKIS CIFTLERI
        //-------------------------------------------------
        /// <summary>
        /// The control report (kind "3"): the passages of the filtered cards (terminals, card,
        /// card group and department from dataGridView9-12) between dateTimePicker6 and
        /// dateTimePicker7, in kontgun_oku's query and comboBox1 order. Per card, each entry
        /// (ipler.fonk "GIRIS") is paired with the card's next exit ("CIKIS"), one row a pair:
        /// name, card, sicil, entry, exit, duration. An entry followed by another entry, or by no
        /// exit at all, is shown with an empty exit and duration; an exit with no open entry is
        /// skipped. listBox8 gets the six fields for the Excel layout "3". Rows are appended;
        /// when there is none, both lists are cleared and only the hint is shown.
        /// </summary>
        private void kontrol_oku()
        {
            // This method has its own connection and its own locals. Apart from the form's
            // controls and fields, it shares no state with kontgun_oku.
            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                baglanti.Open();
                // As in kontgun_oku, both bounds are inclusive and include the pickers' time of
                // day.
                DateTime date1 = dateTimePicker6.Value;
                DateTime date2 = dateTimePicker7.Value;
                // sayac also ends up equal to the number of GIRIS rows read, because each entry is
                // written exactly once: paired, replaced by a later entry, left behind by a card
                // change, or left open at the end.
                int sayac = 0; // yazilan satir sayisi
                // The text returned by kart_basamak is used as the custom numeric format for every
                // card number written below.
                string sifirlar = kart_basamak();

                // Terminal filter as in kontgun_oku: any checked id switches it on (none leaves
                // it off), then the checked ids, ascending and each once, fill the 25 slots of the
                // IN list; unused slots stay -1, which no terminal has.
                int id_var = 0;
                // One slot for each of @id1..@id25, all set to -1 before any ticked id is stored.
                int[] terminal = new int[25];
                for (int n = 0; n < 25; n++) terminal[n] = -1;
                // This first pass only decides whether the terminal filter is on. The ids are
                // gathered in the next pass.
                for (int k_id = 0; k_id < dataGridView9.RowCount; k_id++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, k_id].Value) == true && dataGridView9[1, k_id].Value != null)
                    {
                        id_var = 1;
                    }
                }
                if (id_var != 0)
                {
                    // A SortedSet drops repeated ids and returns the rest in ascending order, just
                    // as kontgun_oku's flag array does.
                    System.Collections.Generic.SortedSet<int> secili = new System.Collections.Generic.SortedSet<int>();
                    for (int k_id = 0; k_id < dataGridView9.RowCount; k_id++)
                    {
                        if (Convert.ToBoolean(dataGridView9[0, k_id].Value) == true && dataGridView9[1, k_id].Value != null)
                        {
                            secili.Add(Convert.ToInt32(dataGridView9[1, k_id].Value));
                        }
                    }
                    // Example: ticked ids 9, 2 and 9 give terminal[0]=2 and terminal[1]=9, and the
                    // other 23 slots stay -1.
                    int q_say = 0;
                    foreach (int t_id in secili)
                    {
                        // Ids past the 25th in ascending order get no slot, so their passages are
                        // not in the report while the filter is on.
                        if (q_say < 25)
                        {
                            terminal[q_say] = t_id;
                            q_say = q_say + 1;
                        }
                    }
                }

                // Card, card group and department: the last checked row wins; 0 or "" means no
                // filter. The department is a LIKE prefix.
                long kart_filtre = 0;
                long kart_grup = 0;
                string kart_bolum = "";
                // The last ticked card wins. For example, with 100 and 200 both ticked, only card
                // 200 is reported.
                for (int k_id = 0; k_id < dataGridView10.RowCount; k_id++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, k_id].Value) == true && dataGridView10[1, k_id].Value != null)
                    {
                        kart_filtre = Convert.ToInt64(dataGridView10[1, k_id].Value);
                    }
                }
                for (int k_id = 0; k_id < dataGridView11.RowCount; k_id++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, k_id].Value) == true && dataGridView11[1, k_id].Value != null)
                    {
                        kart_grup = Convert.ToInt64(dataGridView11[1, k_id].Value);
                    }
                }
                for (int k_id = 0; k_id < dataGridView12.RowCount; k_id++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, k_id].Value) == true && dataGridView12[1, k_id].Value != null)
                    {
                        kart_bolum = Convert.ToString(dataGridView12[1, k_id].Value);
                    }
                }
                // Turns the department into a prefix pattern. With nothing ticked, the pattern is
                // "%" alone, which keeps every row with a non-null bolum.
                kart_bolum = kart_bolum + "%";

                // kontgun_oku's orders; any other choice (TARİH too) sorts by card. Every order
                // ends in kartno,tarih, so a card's passages come together and in time order.
                string sirala;
                // The sort text is joined into the SQL string, but only the fixed strings of this
                // switch can reach it. The text of comboBox1 is never copied into the query.
                switch (comboBox1.Text)
                {
                    case "AD": sirala = "ad,kartno,tarih"; break;
                    case "SOYAD": sirala = "soyad,kartno,tarih"; break;
                    case "SİCİL": sirala = "sicil,kartno,tarih"; break;
                    case "K.GRUP": sirala = "kart_grup,ad,soyad,kartno,tarih"; break;
                    default: sirala = "kartno,tarih"; break;
                }

                long kartno = 0;      // acik girisin karti
                string kisi = "";     // ad+soyad
                string kisi_sicil = "";
                // Null means no entry is waiting for an exit. While it is set, kartno, kisi and
                // kisi_sicil describe the card of that entry.
                DateTime? giris = null; // cikisi beklenen giris

                // Writes one row: the open entry with its exit, or with an empty exit when cikis
                // is null. The duration is hours:minutes:seconds, hours not cut at 24.
                void satir_yaz(DateTime? cikis)
                {
                    // Needs an open entry, because .Value on a null giris throws. Every call below
                    // checks that giris is set first. The entry and exit texts are both 19
                    // characters long.
                    string giris_s = giris.Value.ToString("dd.MM.yyyy HH:mm:ss", enGB);
                    string cikis_s = "";
                    string sure_s = "";
                    if (cikis != null)
                    {
                        // Example: an entry at 22:00 and an exit at 07:30 the next morning give 9
                        // hours 30 minutes, so the duration shows 09:30:00.
                        TimeSpan sure_zm = cikis.Value - giris.Value;
                        cikis_s = cikis.Value.ToString("dd.MM.yyyy HH:mm:ss", enGB);
                        // TotalHours is truncated to whole hours and is not wrapped at 24, so 27
                        // hours 5 minutes shows as 27:05:00 and 45 minutes as 00:45:00.
                        sure_s = ((long)sure_zm.TotalHours).ToString("00") + ":" + sure_zm.Minutes.ToString("00") + ":" + sure_zm.Seconds.ToString("00");
                    }
                    // The columns are the name cut or padded to 20, the formatted card, sicil cut
                    // or padded to 10, the entry, the exit (or blanks) and the duration. An
                    // exit-less line keeps its columns aligned because the empty exit is padded to
                    // 19.
                    listBox6.Items.Add(kisi.PadRight(20).Substring(0, 20) + "  " + kartno.ToString(sifirlar) + "  " + kisi_sicil.PadRight(10).Substring(0, 10) + "  " + giris_s.PadRight(19) + "  " + cikis_s.PadRight(19) + "  " + sure_s);
                    // The semicolon copy pads sicil but does not cut it, and it leaves the exit
                    // and duration fields empty for an unpaired entry.
                    listBox8.Items.Add(kisi.PadRight(20).Substring(0, 20) + ";" + kartno.ToString(sifirlar) + ";" + kisi_sicil.PadRight(10) + ";" + giris_s + ";" + cikis_s + ";" + sure_s + ";");
                    sayac = sayac + 1;
                    // Clearing the entry after every write means no entry can be written twice,
                    // and any later exit with no new entry is skipped.
                    giris = null;
                }

                // Unlike kontgun_oku's query, this one has no door condition, and dataGridView8 is
                // not read here. The filters, the join to ipler and the inclusive date range are
                // the same.
                string sqlcomm = "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (bolum like @k_bolum)  and kart_grup>0 and  term_id=i.id_no order by " + sirala;
                using (SqlCeCommand comm = new SqlCeCommand(sqlcomm, baglanti))
                {
                    comm.Parameters.AddWithValue("@kartno", kart_filtre);
                    comm.Parameters.AddWithValue("@tarih1", date1);
                    comm.Parameters.AddWithValue("@tarih2", date2);
                    comm.Parameters.AddWithValue("@k_id", id_var);
                    // Builds the names @id1 to @id25 to match the IN list in the query text. A
                    // change to the slot count has to change both.
                    for (int n = 0; n < 25; n++)
                    {
                        comm.Parameters.AddWithValue("@id" + (n + 1), terminal[n]);
                    }
                    comm.Parameters.AddWithValue("@k_bolum", kart_bolum);
                    comm.Parameters.AddWithValue("@kart_grup", kart_grup);
                    using (SqlCeDataReader reader = comm.ExecuteReader())
                    {
                        // A card's rows arrive together and in time order, so one open-entry
                        // holder is enough. Example for card 5: in 08:00, out 12:00, in 13:00, in
                        // 13:05, out 17:00 gives three lines: 08:00 to 12:00 with 04:00:00, 13:00
                        // with no exit, and 13:05 to 17:00 with 03:55:00.
                        while (reader.Read())
                        {
                            // The card number is converted directly from the column value, with no
                            // text step.
                            long id_no1 = Convert.ToInt64(reader[0]);
                            DateTime tarih = Convert.ToDateTime(reader[3]);
                            string fonk = Convert.ToString(reader[7]);
                            // A new card leaves the previous card's open entry without an exit.
                            if (giris != null && kartno != id_no1)
                            {
                                // Example: an open entry of card 5 followed by a row of card 7
                                // writes card 5's line with an empty exit. If card 7's row is an
                                // exit, it is then skipped, since no entry is open.
                                satir_yaz(null);
                            }
                            // Only the exact text GIRIS opens an entry. Rows with any other fonk,
                            // apart from CIKIS, change nothing once the card check above has run.
                            if (fonk == "GIRIS")
                            {
                                // An entry while one is open: the open one never got its exit.
                                if (giris != null)
                                {
                                    // Example: entries at 08:00 and 08:05 write the 08:00 entry
                                    // without an exit, and 08:05 becomes the open entry.
                                    satir_yaz(null);
                                }
                                // Name and sicil are taken from the entry row, so a line always
                                // shows the data stored with its entry.
                                giris = tarih;
                                kartno = id_no1;
                                kisi = Convert.ToString(reader[1].ToString() + " " + reader[2].ToString());
                                kisi_sicil = Convert.ToString(reader[4]);
                            }
                            else if (fonk == "CIKIS" && giris != null)
                            {
                                // Pairs the exit with the open entry and closes it. A second exit
                                // in a row is dropped: after in 08:00, out 12:00 and out 12:30,
                                // only 08:00 to 12:00 with 04:00:00 appears.
                                satir_yaz(tarih);
                            }
                        }
                    }
                    // The last card's entry that no exit followed.
                    if (giris != null)
                    {
                        // Writes the open entry left by the very last row, with an empty exit.
                        satir_yaz(null);
                    }
                }

                // Closed before the hint check. Only the lists are touched after this.
                baglanti.Close();

                // Zero lines means no GIRIS row passed the filters. A result made only of exits
                // also ends in the hint, and the clear removes lines from earlier calls as well.
                if (sayac == 0)
                {
                    listBox6.Items.Clear();
                    listBox8.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }



    }

}

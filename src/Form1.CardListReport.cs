/*
 * Builds a card list from a SQL Server Compact database. The checked card, card group and
 * department are read from the filter grids dataGridView10 to dataGridView12. The kartlar table is
 * joined to kart_grubu, and each matching card gets two rows: a padded, fixed-width display row in
 * listBox6 and a semicolon-separated export row in listBox8. Card numbers are zero-padded to the
 * width given in textBox152. kartrapor_oku builds its ORDER BY from one switch, while
 * kartrapor2_oku repeats a full query per sort choice. Neither method clears the lists before
 * adding rows; each clears them and shows a hint only when no card matches.
 */
using System;
using System.Windows.Forms;
using EVVOLIN;
using System.Data.SqlServerCe;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;
namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The number format of a card from the digits in textBox152 ("1" to "13"), as the
        /// reports write it; any other text gives five digits.
        /// </summary>
        private string kart_basamak()
        {
            // The parsed number must print back as exactly the same text, so "05", " 5" or "+5"
            // fall to the default even though they parse as 5, and so do 0 and 14. A width of 7
            // gives "0000000", so card 42 prints as "0000042".
            int basamak;
            if (int.TryParse(textBox152.Text, out basamak) && basamak >= 1 && basamak <= 13 && textBox152.Text == basamak.ToString()) return new string('0', basamak);
            return "00000";
        }

        /// <summary>
        /// The card list of report kind "1": the cards of the selected card, card group and
        /// department (the filters of kartrapor2_oku), ordered by comboBox1. listBox6 gets the
        /// fixed-width rows, listBox8 the five export fields AD-SOYAD;KART;SİCİL;BÖLÜM;KART GRUP
        /// (the Excel layout "1"). Rows are appended; when nothing matches, both lists are cleared
        /// and only the hint that button5 looks for is shown.
        /// </summary>
        private void kartrapor_oku()
        {
            // A fresh connection is opened for each call and disposed when this using block ends,
            // even if a query or conversion throws.
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                // Counts the rows read; it is used only to decide whether to show the empty-result
                // hint.
                int sira = 0;
                string fnum = kart_basamak();

                Int64 kart_end = 0;
                Int64 kart_grupp = 0;
                string k_bolum = "";
                // The last checked row of each grid wins; nothing checked leaves 0 or "", which
                // switches that filter off.
                for (int i = 0; i < dataGridView10.RowCount; i++)
                {
                    // Convert.ToBoolean turns a null check cell into false, so an untouched check
                    // box counts as unchecked.
                    if (Convert.ToBoolean(dataGridView10[0, i].Value) == true && dataGridView10[1, i].Value != null)
                    {
                        // Convert.ToInt64 throws if column 1 holds text that is not a number,
                        // which ends the report before any row is added.
                        kart_end = Convert.ToInt64(dataGridView10[1, i].Value);
                    }
                }
                for (int i = 0; i < dataGridView11.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, i].Value) == true && dataGridView11[1, i].Value != null)
                    {
                        kart_grupp = Convert.ToInt64(dataGridView11[1, i].Value);
                    }
                }
                for (int i = 0; i < dataGridView12.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, i].Value) == true && dataGridView12[1, i].Value != null)
                    {
                        k_bolum = Convert.ToString(dataGridView12[1, i].Value);
                    }
                }
                // Department as a LIKE prefix; with none selected "%" matches every non-null bolum.
                k_bolum = k_bolum + "%";

                // The orders of kartrapor2_oku's branches; any other choice (TARİH too) sorts as
                // SİCİL does there.
                string sirala;
                switch (comboBox1.Text)
                {
                    case "KARTNO": sirala = "kartno,ad,soyad"; break;
                    case "AD": sirala = "ad,soyad,kartno"; break;
                    case "SOYAD": sirala = "soyad,ad,kartno"; break;
                    case "K.GRUP": sirala = "k.kart_grup,ad,soyad,kartno"; break;
                    default: sirala = "sicil,ad,soyad,kartno"; break;
                }

                // The ORDER BY text is spliced in because a parameter can't stand for column
                // names; sirala is always one of the five literals above. Each "(@x=0 or ...)"
                // test lets a 0 switch its filter off. The join leaves out cards whose group
                // number is 0, negative or missing from kart_grubu.
                using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by " + sirala, cn))
                {
                    // AddWithValue takes the parameter types from the values, so @kartno and
                    // @kart_grup go in as 64-bit integers and @k_bolum as text.
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())
                    {
                        while (dr3.Read())
                        {
                            Int64 kart_end1 = Convert.ToInt64(dr3[0]);
                            // Appending 21 spaces makes the string at least 21 characters, so
                            // Substring(0, 20) can't fail. "ALİ" + " " + "KAYA" becomes "ALİ KAYA"
                            // padded to 20, and a longer full name is cut at 20.
                            string ad_soyad = Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20);
                            // PadRight only widens and never cuts, so a sicil longer than 10
                            // characters pushes every later column of the row to the right.
                            string sicil = dr3[3].ToString().PadRight(10);
                            // Same pad-then-cut as the name, to a width of 25; a null bolum reads
                            // as empty and gives 25 spaces.
                            string bolum = (dr3[4].ToString() + "                         ").Substring(0, 25);
                            string grup = Convert.ToString(dr3[5] + "                    ").Substring(0, 20);
                            // Display layout: name 20, two spaces, card, two spaces, sicil 10,
                            // space, bolum 25, space, group name 20. That makes 81 characters plus
                            // the card width, so 86 with five digits.
                            listBox6.Items.Add(ad_soyad + "  " + kart_end1.ToString(fnum) + "  " + sicil + " " + bolum + " " + grup);
                            // The export fields keep their padding. The trailing ";" leaves an
                            // empty last piece when the row is split on ";".
                            listBox8.Items.Add(ad_soyad + ";" + kart_end1.ToString(fnum) + ";" + sicil + ";" + bolum + ";" + grup + ";");
                            sira += 1;
                        }
                    }
                }

                cn.Close();
                // listBox8 stays empty on this path; only listBox6 gets a blank line and the hint.
                if (sira == 0)
                {
                    listBox6.Items.Clear();
                    listBox8.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }

        /// <summary>
        /// Fills listBox6 and listBox8 with the same card list and filters as kartrapor_oku,
        /// picking one of six queries by the text of comboBox1. The KARTNO branch writes a
        /// different export row: name and surname as separate fields, and the group number in place
        /// of the group name.
        /// </summary>
        private void kartrapor2_oku()
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                
                cn.Open();
                DateTime t1, t2;
                t1 = dateTimePicker6.Value;
                t2 = dateTimePicker7.Value;
                int sira = 0;
                double tutar = 0;
                Int64 kart_end = 0;
                Int64 kart_end1 = 0;
                string fnum = "00000";
                string fs1 = textBox152.Text;
                // Exact text matches, so this gives the same width mapping as kart_basamak; any
                // other text keeps the "00000" set just above.
                switch (fs1)
                {
                    case "1": fnum = "0"; break;
                    case "2": fnum = "00"; break;
                    case "3": fnum = "000"; break;
                    case "4": fnum = "0000"; break;
                    case "5": fnum = "00000"; break;
                    case "6": fnum = "000000"; break;
                    case "7": fnum = "0000000"; break;
                    case "8": fnum = "00000000"; break;
                    case "9": fnum = "000000000"; break;
                    case "10": fnum = "0000000000"; break;
                    case "11": fnum = "00000000000"; break;
                    case "12": fnum = "000000000000"; break;
                    case "13": fnum = "0000000000000"; break;

                }

                sira = 0;
                tutar = 0;
                int id = 0;
                Int64 kart_grupp = 0;
                string k_bolum = "";
                // As in the other grids, the last checked row with a value wins.
                for (int i = 0; i < dataGridView9.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, i].Value) == true)
                    {
                        if (dataGridView9[1, i].Value != null)
                        {
                            id = Convert.ToInt32(dataGridView9[1, i].Value);
                        }
                    }
                }
                // Card filter: 0, when nothing is checked, turns the card test in the query off.
                for (int i = 0; i < dataGridView10.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, i].Value) == true)
                    {
                        if (dataGridView10[1, i].Value != null)
                        {
                            kart_end = Convert.ToInt64(dataGridView10[1, i].Value);
                        }
                    }
                }
                // Card group filter, read the same way; 0 lists every group above 0.
                for (int i = 0; i < dataGridView11.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, i].Value) == true)
                    {
                        if (dataGridView11[1, i].Value != null)
                        {
                            kart_grupp = Convert.ToInt64(dataGridView11[1, i].Value);
                        }
                    }
                }
                // Department filter; the value becomes a LIKE prefix below.
                for (int i = 0; i < dataGridView12.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, i].Value) == true)
                    {
                        if (dataGridView12[1, i].Value != null)
                        {
                            k_bolum = Convert.ToString(dataGridView12[1, i].Value);
                        }
                    }
                }
                // With no department checked this is "%", so only rows whose bolum is null are
                // dropped.
                k_bolum = k_bolum + "%";
                
                // Holds the row total that decides whether the empty-result hint is shown.
                int sira_ft = 0;
                double tutar_ft = 0;
                // The branches differ only in their ORDER BY, except that KARTNO also selects
                // k.kart_grup as a seventh column. A comboBox1 text that matches none of them
                // falls to the last branch.
                if (comboBox1.Text == "KARTNO")
                {
                    // Cards in card-number order, then by name and surname.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim,k.kart_grup FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and ( bolum like @k_bolum)  and k.kart_grup>0 and k.kart_grup=g.kart_grup order by kartno,ad,soyad",cn))
                    {
                    // Every branch binds the same six parameters in the same order.
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@tarih1", t1);
                    cmd3.Parameters.AddWithValue("@tarih2", t2);
                    cmd3.Parameters.AddWithValue("@k_id", id);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    // This using has no braces, so it governs the while loop below, and the reader
                    // is disposed as soon as the loop ends.
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())

                    

                    while (dr3.Read())
                    {
                        // Goes through text before Convert.ToInt64, so a non-numeric kartno throws
                        // here.
                        kart_end1 = System.Convert.ToInt64(dr3[0].ToString());
                        // Same fixed-width display layout as kartrapor_oku.
                        listBox6.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + "  " + kart_end1.ToString(fnum) + "  " + dr3[3].ToString().PadRight(10) + " " + (dr3[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(dr3[5] + "                    ").Substring(0, 20));
                        // Six export fields: ad and soyad each cut or padded to 20, card, sicil,
                        // bolum 25, and the group number from dr3[6] padded to 20.
                        listBox8.Items.Add(Convert.ToString(dr3[1] + "                     ").Substring(0, 20) + ";" + Convert.ToString(dr3[2] + "                     ").Substring(0, 20)
                            + ";" + kart_end1.ToString(fnum) + ";" + dr3[3].ToString().PadRight(10) + ";" + (dr3[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(dr3[6] + "                    ").Substring(0, 20) + ";");
                        sira += 1;
                    }
                        // Only one branch runs and sira starts at 0, so sira_ft ends up equal to
                        // the number of rows read.
                        sira_ft += sira;
                        tutar_ft += tutar;
                    }
                }
                else if (comboBox1.Text == "AD")
                {
                    // Cards sorted by first name, then surname, then card number; both rows use
                    // the five-field layout.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by ad,soyad,kartno", cn))
                    {
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@tarih1", t1);
                    cmd3.Parameters.AddWithValue("@tarih2", t2);
                    cmd3.Parameters.AddWithValue("@k_id", id);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())



                    while (dr3.Read())
                    {
                        kart_end1 = System.Convert.ToInt64(dr3[0].ToString());
                        // Rows built the same way as in kartrapor_oku.
                        listBox6.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + "  " + kart_end1.ToString(fnum) + "  " + dr3[3].ToString().PadRight(10) + " " + Convert.ToString(dr3[4] + "                         ").Substring(0, 25) + " " + Convert.ToString(dr3[5] + "                    ").Substring(0, 20));
                        listBox8.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + ";" + kart_end1.ToString(fnum) + ";" + dr3[3].ToString().PadRight(10) + ";" +  (dr3[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(dr3[5] + "                    ").Substring(0, 20) + ";");
                        sira += 1;
                    }
                        sira_ft += sira;
                        tutar_ft += tutar;
                    }
                }
                else if (comboBox1.Text == "SOYAD")
                {
                    // Surname order, with ties settled by first name and then card number.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by soyad,ad,kartno", cn))
                    {
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@tarih1", t1);
                    cmd3.Parameters.AddWithValue("@tarih2", t2);
                    cmd3.Parameters.AddWithValue("@k_id", id);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    // As above, the reader's scope is the while loop that follows.
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())

                    while (dr3.Read())
                    {
                        kart_end1 = System.Convert.ToInt64(dr3[0].ToString());
                        listBox6.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + "  " + kart_end1.ToString(fnum) + "  " + dr3[3].ToString().PadRight(10) + " " + (dr3[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(dr3[5] + "                    ").Substring(0, 20)); ;
                        listBox8.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + ";" + kart_end1.ToString(fnum) + ";" + dr3[3].ToString().PadRight(10) + ";" + (dr3[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(dr3[5] + "                    ").Substring(0, 20) + ";");
                        sira += 1;
                    }
                        sira_ft += sira;
                        tutar_ft += tutar;
                    }
                }
                else if (comboBox1.Text == "SİCİL")
                {
                    // The test needs the Turkish dotted "İ" exactly. A plain "SICIL" doesn't match
                    // here, but still sorts by sicil through the last branch.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by sicil,ad,soyad,kartno", cn))
                    {
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@tarih1", t1);
                    cmd3.Parameters.AddWithValue("@tarih2", t2);
                    cmd3.Parameters.AddWithValue("@k_id", id);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())

                    while (dr3.Read())
                    {
                        kart_end1 = System.Convert.ToInt64(dr3[0].ToString());
                        listBox6.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + "  " + kart_end1.ToString(fnum) + "  " + dr3[3].ToString().PadRight(10) + " " + (dr3[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(dr3[5] + "                    ").Substring(0, 20)); ;
                        listBox8.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + ";" + kart_end1.ToString(fnum) + ";" + dr3[3].ToString().PadRight(10) + ";" + (dr3[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(dr3[5] + "                    ").Substring(0, 20) + ";");
                        sira += 1;
                    }
                        sira_ft += sira;
                        tutar_ft += tutar;
                    }
                }
                else if (comboBox1.Text == "K.GRUP")
                {
                    // Sorts by the group number, not by the group name printed in the rows, so
                    // groups appear in number order.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by k.kart_grup,ad,soyad,kartno", cn))
                    {
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@tarih1", t1);
                    cmd3.Parameters.AddWithValue("@tarih2", t2);
                    cmd3.Parameters.AddWithValue("@k_id", id);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())

                    while (dr3.Read())
                    {
                        kart_end1 = System.Convert.ToInt64(dr3[0].ToString());
                        listBox6.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + "  " + kart_end1.ToString(fnum) + "  " + dr3[3].ToString().PadRight(10) + " " + (dr3[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(dr3[5] + "                    ").Substring(0, 20)); ;
                        listBox8.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + ";" + kart_end1.ToString(fnum) + ";" + dr3[3].ToString().PadRight(10) + ";" + (dr3[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(dr3[5] + "                    ").Substring(0, 20) + ";");
                        sira += 1;
                    }
                        sira_ft += sira;
                        tutar_ft += tutar;
                    }
                }
                else
                {
                    // Used for every other text, empty or TARİH included; it has the same query
                    // and order as SİCİL.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by sicil,ad,soyad,kartno", cn))
                    {
                    cmd3.Parameters.AddWithValue("@kartno", kart_end);
                    cmd3.Parameters.AddWithValue("@tarih1", t1);
                    cmd3.Parameters.AddWithValue("@tarih2", t2);
                    cmd3.Parameters.AddWithValue("@k_id", id);
                    cmd3.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grupp);
                    using (SqlCeDataReader dr3 = cmd3.ExecuteReader())

                    while (dr3.Read())
                    {
                        kart_end1 = System.Convert.ToInt64(dr3[0].ToString());
                        listBox6.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + "  " + kart_end1.ToString(fnum) + "  " + dr3[3].ToString().PadRight(10) + " " + (dr3[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(dr3[5] + "                    ").Substring(0, 20)); ;
                        // Five-field export row, identical to the SİCİL branch.
                        listBox8.Items.Add(Convert.ToString(dr3[1] + " " + dr3[2] + "                     ").Substring(0, 20) + ";" + kart_end1.ToString(fnum) + ";" + dr3[3].ToString().PadRight(10) + ";" + (dr3[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(dr3[5] + "                    ").Substring(0, 20) + ";");
                        sira += 1;
                    }
                        sira_ft += sira;
                        tutar_ft += tutar;
                    }
                }


                // Closes before the hint is written; disposing at the end of the using also closes
                // it.
                cn.Close();
                // Nothing matched, so rows added by earlier calls are cleared too and only the
                // hint remains in listBox6.
                if (sira_ft == 0)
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

/*
 * Runs the card page and a settings panel of the main form against a SQL Server Compact database
 * reached through conString. Card lookups write one listBox4 line per card from kartno, ad, soyad
 * and sicil, padded and joined by " ; ", and the key-up handlers later split those lines on ';' to
 * select an exact match. kart_sirala runs a prefix LIKE query on one column and copies the search
 * texts into textBox19, 18, 14 and 15 so kart_sirala2 can repeat it. The settings handlers rewrite
 * path.txt under directorym, and button52/button51 save and restore the movement-report filters
 * through the sak fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.DirectoryServices;
using System.Data.SqlServerCe;
using System.IO;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Right-click deletes a card after a selection check and an OK confirmation. The card
        /// removed from the database is the number in textBox103, not the text of the selected
        /// line; the selection only gates the action and picks the list line removed at the end.
        /// </summary>
        private void listBox4_MouseDown(object sender, MouseEventArgs e) //kart sil
        {
            if (e.Button == MouseButtons.Right) //Liste alanında iken mouse'nun sağ tuşuna basılırsa
            {
                // SelectedIndex is -1 when nothing is selected; returning here keeps RemoveAt at
                // the end from getting an invalid index.
                if (listBox4.SelectedIndex == -1)
                {
                    MessageBox.Show("SEÇİLMİŞ SATIR YOK...");
                    return;
                }
                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // kartsils is set to 1 before kartsil and checked after it; if it comes back
                    // 0, the handler stops before the database is touched.
                    kartsils = 1;
                    kartsil();
                    if (kartsils == 0)
                    {
                        // The failure is shown in the status strip with timer1 enabled and tools
                        // reset to 0; nothing is logged or deleted.
                        toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                        return;
                    }

                    using (SqlCeConnection conn = new SqlCeConnection(conString))
                    {
                        conn.Open();
                        // Convert.ToInt64 throws FormatException on an empty or non-numeric
                        // textBox103, outside any try, so in that case neither the log row nor the
                        // delete happens.
                        long sakkart = Convert.ToInt64(textBox103.Text);
                        // The deletion is logged in silinen_kartlar with the card number and the
                        // current time before the card row is removed.
                        using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO silinen_kartlar(kartno,tarih) VALUES (@kartno,@tarih)", conn))
                        {
                            cmd.Parameters.AddWithValue("@kartno", sakkart);
                            cmd.Parameters.AddWithValue("@tarih", DateTime.Now);
                            // Insert errors are swallowed so a failed log write does not block the
                            // delete below.
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {

                            }
                        }


                        // Deletes every kartlar row with this number; when none match, zero rows
                        // are affected and the form is still cleared.
                        using (SqlCeCommand cmd = new SqlCeCommand("DELETE from kartlar where kartno=@kartno", conn))
                        {
                            cmd.Parameters.AddWithValue("@kartno", sakkart);
                            try
                            {
                                cmd.ExecuteNonQuery();
                                // On success the card fields are emptied and the form goes back to
                                // its defaults: no comboBox7 selection, all eight filter boxes
                                // checked and every group in dataGridView5 unchecked.
                                textBox103.Text = "";
                                textBox104.Text = "";
                                textBox105.Text = "";
                                textBox106.Text = "";
                                textBox107.Text = "";
                                textBox108.Text = "";
                                textBox109.Text = "";
                                textBox110.Text = "";
                                textBox111.Text = "";

                                comboBox7.SelectedIndex = -1;
                                checkBox26.Checked = true;
                                checkBox23.Checked = true;
                                checkBox25.Checked = true;
                                checkBox24.Checked = true;
                                checkBox30.Checked = true;
                                checkBox27.Checked = true;
                                checkBox29.Checked = true;
                                checkBox28.Checked = true;
                                for (int i = 0; i < dataGridView5.RowCount; i++)
                                { //grid in kart kart dolaşıp o gruba ait olanları işleme almak
                                    dataGridView5[0, i].Value = false;
                                }

                            }
                            catch (SqlCeException x)
                            {
                                // A database error shows its native error number and returns, so
                                // the line stays in listBox4 even though the silinen_kartlar row
                                // may already be written.
                                conn.Close();
                                MessageBox.Show("delete kartlar " + x.NativeError.ToString());
                                return;
                            }
                        }
                        conn.Close();
                    }
                    // Reached only when the delete raised no SqlCeException; removes the line that
                    // was selected at the start.
                    listBox4.Items.RemoveAt(listBox4.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Key-up on the card number box: Backspace and Enter both reset the rest of the card form,
        /// Enter then searches, and other keys are checked to be digits.
        /// </summary>
        private void textBox103_KeyUp(object sender, KeyEventArgs e)
        {
            // Backspace resets the other fields and returns, so it never reaches the digit check
            // below.
            if (e.KeyCode == Keys.Back)
            {
                textBox104.Text = "";
                textBox105.Text = "";
                textBox106.Text = "";
                textBox107.Text = "";
                textBox108.Text = "";
                textBox109.Text = "";
                textBox110.Text = "";
                textBox111.Text = "";

                comboBox7.SelectedIndex = -1;
                checkBox26.Checked = true;
                checkBox23.Checked = true;
                checkBox25.Checked = true;
                checkBox24.Checked = true;
                checkBox30.Checked = true;
                checkBox27.Checked = true;
                checkBox29.Checked = true;
                checkBox28.Checked = true;

                for (int i = 0; i < dataGridView5.RowCount; i++)
                { //grid in üzerinden kart kart dolaşıp o gruba ait olanları işleme almak
                    dataGridView5[0, i].Value = false;
                }
                return;
            }

            // Enter resets the form the same way, then either lists all cards or searches by
            // card-number prefix.
            if (e.KeyCode == Keys.Return)
            {

                textBox104.Text = "";
                textBox105.Text = "";
                textBox106.Text = "";
                textBox107.Text = "";
                textBox108.Text = "";
                textBox109.Text = "";
                textBox110.Text = "";
                textBox111.Text = "";

                comboBox7.SelectedIndex = -1;
                checkBox26.Checked = true;
                checkBox23.Checked = true;
                checkBox25.Checked = true;
                checkBox24.Checked = true;
                checkBox30.Checked = true;
                checkBox27.Checked = true;
                checkBox29.Checked = true;
                checkBox28.Checked = true;

                for (int i = 0; i < dataGridView5.RowCount; i++)
                { //grid in üzerinden kart kart dolaşıp o gruba ait olanları işleme almak
                    dataGridView5[0, i].Value = false;
                }
                // With an empty card number the whole card list is reloaded through kartlar_oku.
                if (textBox103.Text == "")
                {
                    listBox4.Items.Clear();
                    // The condition is true whenever the text is not KARTNO.
                    if (comboBox32.Text == "" || comboBox32.Text != "KARTNO")
                    {
                        comboBox32.Text = "";
                        // The later searches set the text again, and only a new selection sorts and lists.
                        comboBox32.SelectedIndex = -1;
                    }
                    kartlar_oku();
                }
                else
                {
                    // kart_oku runs before the list is rebuilt; the list then holds every card
                    // whose number starts with the typed text.
                    kart_oku();
                    string[] zt;
                    int nik = 0;
                    listBox4.Items.Clear();

                    // Setting the text to KARTNO lets comboBox32_SelectedIndexChanged run
                    // kart_sirala(0); when the text is already KARTNO no new selection happens, so
                    // the else branch calls it directly, and the list is filled once either way.
                    if (comboBox32.Text == "" || comboBox32.Text != "KARTNO")
                    {
                        comboBox32.Text = "KARTNO";
                    }
                    else
                    {
                        kart_sirala(0);

                    }
                    // Scans every line and selects the one whose first field, with its padding
                    // trimmed, equals the typed number; e.g. typing 12 lists 12, 120 and 1234 by
                    // prefix and selects only the 12 line. If several lines match, the last one
                    // stays selected.
                    nik = 0;
                    while (nik < listBox4.Items.Count)
                    {
                        zt = Convert.ToString(listBox4.Items[nik]).Split(';');
                        if (textBox103.Text == zt[0].Trim())
                        {
                            listBox4.SelectedIndex = nik;
                            listBox4.Select();
                            textBox103.Text = zt[0].Trim();
                            this.Update();
                        }
                        nik = nik + 1;
                    }
                }
            }

            // Apart from Tab (9), Enter (13) and Space (32), only top-row digits 48–57 and keypad
            // digits 96–105 are accepted; any other key shows a warning and empties the whole box,
            // not just the last character.
            if (e.KeyValue != 9 && e.KeyValue != 13 && e.KeyValue != 32)
            {
                if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105))
                {
                    MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                    textBox103.Text = "";
                }
            }
        }


        /// <summary>
        /// Maps the chosen sort name to kart_sirala's column index: KARTNO 0, AD 1, SOYAD 2, SİCİL
        /// 3. Any other text, including the empty text after SelectedIndex is set to -1, matches no
        /// case and leaves listBox4 as it is.
        /// </summary>
        private void comboBox32_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (comboBox32.Text)
            {
                case "KARTNO":
                    kart_sirala(0);
                    break;
                case "AD":
                    kart_sirala(1);
                    break;
                case "SOYAD":
                    kart_sirala(2);
                    break;
                case "SİCİL":
                    kart_sirala(3);
                    break;
            }
        }

        /// <summary>
        /// Lists the cards with no group (kart_grup NULL), oldest entry date first, in the same
        /// padded line layout the search handlers split on ';', and shows the count in textBox112.
        /// </summary>
        private void tanimsiz_kartlar()
        {
            listBox4.Items.Clear();
            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                // If the database cannot be opened the application is asked to exit; the return
                // keeps the query from running, since Application.Exit does not stop this method
                // by itself.
                try
                {
                    conn.Open();
                }
                catch
                {
                    conn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where kart_grup is null order by giris_tarih", conn))
                { //Kart grup alanı boş olan kartlar giriş tarihine göre sıralanır.
                    SqlCeDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // Each field is padded to a fixed width (13, 15, 14) so the columns line
                        // up; the " ; " separators are what later Split(';') calls rely on, and
                        // Trim removes the padding again.
                        listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                    }
                }
                conn.Close();
                textBox112.Text = listBox4.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Fills listBox4 with the cards whose chosen column starts with the matching search text,
        /// ordered by that column: 0 uses textBox103 (kartno), 1 textBox104 (ad), 2 textBox105
        /// (soyad), 3 textBox106 (sicil). Any other value opens and closes the connection and
        /// leaves the list empty with a count of 0.
        /// </summary>
        private void kart_sirala(int parametre)
        {
            //seçilen alana göre okuma ve sıralama yapan procedure
            listBox4.Items.Clear();
            // 4 adet textbox alanı bu alanlar sırayla anlık kart gösterimi için aşağıdaki kodda kullanılıyor.
            //yine aşğadaki kod birinci yada ikinci sıralama yaptığındaki kayan texboxları gidermek için var.
            textBox19.Text = textBox103.Text;
            // The four search texts are copied before querying so kart_sirala2 can rerun the same
            // prefix search from textBox19, 18, 14 and 15 after the visible boxes have changed.
            textBox18.Text = textBox104.Text;
            textBox14.Text = textBox105.Text;
            textBox15.Text = textBox106.Text;


            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    conn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }
                // The four branches differ only in column and source box; at most one runs.
                if (parametre == 0)
                {
                    //kartno ile sıralama
                    string gd = textBox103.Text + "%";
                    // Appending % makes a prefix match: "12" becomes "12%". An empty box gives
                    // "%", which lists every card with a non-null value in that column; rows where
                    // it is NULL never satisfy LIKE.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR  where (kartno like @kartno ) order by kartno", conn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                if (parametre == 1)
                {
                    //kart ad ile sıralama
                    string gd = textBox104.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (ad like @ad )  order by ad", conn))
                    {
                        cmd.Parameters.AddWithValue("@ad", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                if (parametre == 2)
                {
                    //SOYAD ile sıralama
                    string gd = textBox105.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (soyad like @soyad )  order by soyad", conn))
                    {
                        cmd.Parameters.AddWithValue("@soyad", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                if (parametre == 3)
                {
                    //Sicil ile sıtalama
                    string gd = textBox106.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (sicil like @sicil )  order by sicil", conn))
                    {
                        cmd.Parameters.AddWithValue("@sicil", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                conn.Close();
                // The count shown is the number of lines just added.
                textBox112.Text = listBox4.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Same queries and line layout as kart_sirala, but the prefixes come from the copies in
        /// textBox19 (kartno), textBox18 (ad), textBox14 (soyad) and textBox15 (sicil) instead of
        /// the live entry boxes, and nothing is copied first.
        /// </summary>
        private void kart_sirala2(int parametre)
        {
            // Ilk harf alınması nedeniyle sıralama için kullanılan alanlar textbox19,18,14,15
            listBox4.Items.Clear();

            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    conn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }
                if (parametre == 0)
                {
                    //kartno ile sıralama
                    string gd = textBox19.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR  where (kartno like @kartno ) order by kartno", conn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                if (parametre == 1)
                {
                    //kart ad ile sıralama
                    string gd = textBox18.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (ad like @ad )  order by ad", conn))
                    {
                        cmd.Parameters.AddWithValue("@ad", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                if (parametre == 2)
                {
                    //SOYAD ile sıralama
                    string gd = textBox14.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (soyad like @soyad )  order by soyad", conn))
                    {
                        cmd.Parameters.AddWithValue("@soyad", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                if (parametre == 3)
                {
                    //Sicil ile sıtalama
                    string gd = textBox15.Text + "%";
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (sicil like @sicil )  order by sicil", conn))
                    {
                        cmd.Parameters.AddWithValue("@sicil", gd);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                        }
                    }
                }
                conn.Close();
                textBox112.Text = listBox4.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Key-up on the name box searches by name only while the card number box is empty, so a
        /// typed card number takes priority over name lookups.
        /// </summary>
        private void textBox104_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox103.Text == null || textBox103.Text == "")
            {
                if (e.KeyCode == Keys.Return)
                {
                    string[] zt;
                    int nik = 0;
                    listBox4.Items.Clear();
                    // Same pattern as the card-number search: switching comboBox32 to AD brings
                    // the sorted listing, and when it already shows AD, kart_sirala(1) is called
                    // directly.
                    if (comboBox32.Text == "" || comboBox32.Text != "AD")
                    {
                        comboBox32.Text = "AD";
                    }
                    else
                    {
                        kart_sirala(1);

                    }
                    // Selects the line whose second field (ad) equals the typed name exactly; the
                    // listing is by prefix, so e.g. "ALİ" also lists "ALİCAN" but only the "ALİ"
                    // line is selected, the last one if there are several.
                    nik = 0;
                    while (nik < listBox4.Items.Count)
                    {
                        zt = Convert.ToString(listBox4.Items[nik]).Split(';');
                        if (textBox104.Text == zt[1].Trim())
                        {
                            listBox4.SelectedIndex = nik;
                            listBox4.Select();
                            this.Update();
                        }
                        nik = nik + 1;
                    }

                }
                // Keeps the caret at the end of the text after every key-up while the card number
                // is empty.
                textBox104.SelectionStart = Convert.ToInt16(textBox104.Text.Length);

            }

        }
        /// <summary>
        /// Surname search, same as textBox104_KeyUp but on SOYAD, kart_sirala(2) and the third
        /// field of each line.
        /// </summary>
        private void textBox105_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox103.Text == null || textBox103.Text == "")
            {
                if (e.KeyCode == Keys.Return)
                {
                    string[] zt;
                    int nik = 0;
                    listBox4.Items.Clear();
                    if (comboBox32.Text == "" || comboBox32.Text != "SOYAD")
                    {
                        comboBox32.Text = "SOYAD";
                    }
                    else
                    {
                        kart_sirala(2);

                    }
                    nik = 0;
                    while (nik < listBox4.Items.Count)
                    {
                        zt = Convert.ToString(listBox4.Items[nik]).Split(';');
                        if (textBox105.Text == zt[2].Trim())
                        {
                            listBox4.SelectedIndex = nik;
                            listBox4.Select();
                            this.Update();
                        }
                        nik = nik + 1;
                    }
                }
                textBox105.SelectionStart = Convert.ToInt16(textBox105.Text.Length);
            }
        }

        /// <summary>
        /// Registry-number search, same pattern on SİCİL, kart_sirala(3) and the fourth field; a
        /// line always splits into at least four parts because the layout puts three separators in
        /// it.
        /// </summary>
        private void textBox106_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox103.Text == null || textBox103.Text == "")
            {
                if (e.KeyCode == Keys.Return)
                {
                    string[] zt;
                    int nik = 0;
                    listBox4.Items.Clear();
                    if (comboBox32.Text == "" || comboBox32.Text != "SİCİL")
                    {
                        comboBox32.Text = "SİCİL";
                    }
                    else
                    {
                        kart_sirala(3);

                    }
                    nik = 0;
                    while (nik < listBox4.Items.Count)
                    {
                        zt = Convert.ToString(listBox4.Items[nik]).Split(';');
                        if (textBox106.Text == zt[3].Trim())
                        {
                            listBox4.SelectedIndex = nik;
                            listBox4.Select();
                            this.Update();
                        }
                        nik = nik + 1;
                    }
                }
                textBox106.SelectionStart = Convert.ToInt16(textBox106.Text.Length);
            }

        }

        /// <summary>
        /// Sets textBox151 to "1" so that the next mouse-down on comboBox7 reloads its list, then
        /// opens MDIParent3 with the connection string unless a form named MDIParent3 is already
        /// open.
        /// </summary>
        private void button54_Click(object sender, EventArgs e)
        {
            textBox151.Text = "1"; //Bölüm combobox için kontrol alanı
            if (Application.OpenForms["MDIParent3"] == null)
            {
                MDIParent3 newMDIChild = new MDIParent3();
                newMDIChild.ReceiveValue(conString);
                newMDIChild.Show();
            }
        }

        private void comboBox7_MouseDown(object sender, MouseEventArgs e)
        {
            // Reloads through bolum_oku once per button54 click: the flag goes back to "0" before
            // the reload.
            if (textBox151.Text == "1")
            {
                textBox151.Text = "0";
                bolum_oku();
            }
        }

        private void checkBox33_Click(object sender, EventArgs e)
        {

            // The box is filled before the file is opened: its own handler may rewrite the file.
            if (textBox152.Text == "")
            {
                textBox152.Text = "13";
            }
            // path.txt is deleted and then opened with AppendText, which creates a new file, so it
            // holds only the lines written here: textBox85, textBox86, the textBox152 number, then
            // "1" or "0" for checkBox33.
            string path = directorym + "path.txt";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            StreamWriter vtxt = File.AppendText(path);
            string k = textBox85.Text;
            vtxt.WriteLine(k);
            k = textBox86.Text;
            vtxt.WriteLine(k);
            k = textBox152.Text;
            vtxt.WriteLine(k);
            if (checkBox33.Checked) { k = "1";}  else  { k = "0";}
            vtxt.WriteLine(k);
            // Only four lines are written; the fifth line that checkBox34_Click adds is not part
            // of this layout.
            vtxt.Close();
        }

        /// <summary>
        /// Typing the character with code 1, which Ctrl+A produces in a text box, unlocks
        /// textBox152 for editing and enables checkBox33.
        /// </summary>
        private void textBox152_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(1))
            {
                textBox152.ReadOnly = false;
                checkBox33.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the form field path to 1; textBox152_TextChanged writes path.txt only when this
        /// field is non-zero, so text changes made while it is 0 are validated but not saved.
        /// </summary>
        private void textBox152_MouseClick(object sender, MouseEventArgs e)
        {
            path = 1;
        }

        /// <summary>
        /// Validates every text change in textBox152 and, once the field path is non-zero, rewrites
        /// path.txt in the same four-line layout as checkBox33_Click.
        /// </summary>
        private void textBox152_TextChanged(object sender, EventArgs e)
        {
            // Empty text is allowed and not saved; the rejections below clear the box, which fires
            // this handler again and ends here.
            if (textBox152.Text == null || textBox152.Text == "")
            {
                return;
            }
            // The whole text must read as a number, since a character may be typed anywhere in it.
            short sayi;
            // Int16.TryParse fails on letters, spaces inside the number or values past 32767, e.g.
            // "1a" or "40000".
            if (!Int16.TryParse(textBox152.Text, out sayi))
            {
                MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox152.Text = "";
                return;
            }
            // The allowed upper limit is 13.
            if (sayi > 13)
            {
                // E.g. "14" parses but is rejected here; "13" and "7" pass.
                MessageBox.Show("Hatalı giriş. Sayı 13 den büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox152.Text = "";
                return;
            }
            // Inside this block the local path string holds the file name, while the condition
            // reads the integer field of the same name.
            if (path != 0)
            {
                string path = directorym + "path.txt";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                StreamWriter vtxt = File.AppendText(path);
                string k = textBox85.Text;
                vtxt.WriteLine(k);
                k = textBox86.Text;
                vtxt.WriteLine(k);
                k = textBox152.Text;
                vtxt.WriteLine(k);
                if (checkBox33.Checked) { k = "1";}else{k = "0";}
                vtxt.WriteLine(k);
                vtxt.Close();
            }
        }

        /// <summary>
        /// Saves the movement-report filters into the sak fields so button51_Click can put them
        /// back: the two reader names, the two date pickers, each of the eight check boxes as "1"
        /// or "0", and the chosen group.
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {
            //hareket raporu Tanım isimleri
            sak110 = textBox110.Text; //reader 1 tanım
            sak111 = textBox111.Text; //reader 2 tanım
            sakt1 = dateTimePicker4.Value; // zaman alanı başlangıç tarihi
            sakt2 = dateTimePicker5.Value; // zaman alanı bitiş tarihi
            sak26 = "0";
            sak23 = "0";
            sak24 = "0";
            sak25 = "0";
            sak30 = "0";
            sak27 = "0";
            sak29 = "0";
            sak28 = "0";
            if (checkBox26.Checked)
            {
                sak26 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox23.Checked)
            {
                sak23 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox24.Checked)
            {
                sak24 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox25.Checked)
            {
                sak25 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox27.Checked)
            {
                sak27 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox28.Checked)
            {
                sak28 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox29.Checked)
            {
                sak29 = "1"; //ekran alanlarından verileri alın
            }
            if (checkBox30.Checked)
            {
                sak30 = "1"; //ekran alanlarından verileri alın
            }
            // If several group rows are checked, the last one in grid order wins; rows whose group
            // column is null are skipped, and "0" stands for no group.
            sak_kart_grup = "0"; //grup drid checkboxunu işaretli grup hareket raporunun grubu oluyor.
            for (int i = 0; i < dataGridView5.RowCount; i++)
            { //grid in üzerinden kart kart dolaşıp o gruba ait olanları işleme almak
                if (Convert.ToBoolean(dataGridView5[0, i].Value) == true && dataGridView5[1, i].Value != null)
                {
                    sak_kart_grup = Convert.ToString(dataGridView5[1, i].Value);
                }
            }
        }

        private void checkBox34_Click(object sender, EventArgs e)
        {
            // Rewrites path.txt from scratch each time the box is clicked.
            string path = directorym + "path.txt";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            // Writes the same layout as checkBox33_Click, then the checkBox34 state as a fifth line.
            StreamWriter vtxt = File.AppendText(path);
            string k = textBox85.Text;
            vtxt.WriteLine(k);
            k = textBox86.Text;
            vtxt.WriteLine(k);
            // An empty textBox152 gets 13 here too, so the third line is never blank.
            if (textBox152.Text == "")
            {
                textBox152.Text = "13";
            }
            k = textBox152.Text;
            vtxt.WriteLine(k);
            if (checkBox33.Checked) { k = "1"; } else { k = "0"; }
            vtxt.WriteLine(k);
            if (checkBox34.Checked) { k = "1"; } else { k = "0"; }
            vtxt.WriteLine(k);
            vtxt.Close();
        }
 
        /// <summary>
        /// Sets textBox92 to "1" and lists the cards that have no group.
        /// </summary>
        private void button71_Click(object sender, EventArgs e)
        {
            textBox92.Text = "1";
            tanimsiz_kartlar(); //NULL GRUP OLAN KARTLARI  LİSTBOX4 EKRANINA GETİRİYOR
        }

        private void button51_Click(object sender, EventArgs e)
        {
            //bu aşamada bir kontrol yaptık bu kontrol ile kart okuma üzerinden geri dönüş yaptığımız zaman
            //kart sınıflandırma bilgilerinin yeni ekranlarla karşlaşmaması				
            textBox110.Text = sak110; //reader 1 tanım
            textBox111.Text = sak111; //reader 2 tanım
            dateTimePicker4.Value = sakt1; // zaman alanı başlangıç tarihi
            dateTimePicker5.Value = sakt2; // zaman alanı bitiş tarihi
            // Every box is checked first and then cleared where the saved flag is "0", so a flag
            // that is neither "0" nor "1" leaves its box checked.
            checkBox26.Checked = true;
            checkBox23.Checked = true; //ekran alanlarından verileri alın
            checkBox24.Checked = true;
            checkBox25.Checked = true;
            checkBox27.Checked = true;
            checkBox28.Checked = true;
            checkBox29.Checked = true;
            checkBox30.Checked = true;
            if (sak26 == "0")
            {
                checkBox26.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak27 == "0")
            {
                checkBox27.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak28 == "0")
            {
                checkBox28.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak29 == "0")
            {
                checkBox29.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak30 == "0")
            {
                checkBox30.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak23 == "0")
            {
                checkBox23.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak24 == "0")
            {
                checkBox24.Checked = false; //ekran alanlarından verileri alın
            }
            if (sak25 == "0")
            {
                checkBox25.Checked = false; //ekran alanlarından verileri alın
            }
            //grid alanını işleme almasını sağladık
            if (sak_kart_grup != "0")
            {
                // The grid is touched only when a group was saved: the row whose second column
                // matches is checked and all others unchecked; with "0" the current ticks stay.
                for (int i = 0; i < dataGridView5.RowCount; i++)
                {
                    if (sak_kart_grup == Convert.ToString(dataGridView5[1, i].Value))
                    {
                        dataGridView5[0, i].Value = true;
                    }
                    else
                    {
                        dataGridView5[0, i].Value = false;
                    }
                }
            }

        }

        private void button72_Click(object sender, EventArgs e)
        {
            kartlar_bul(); //kart bulma
        }
        /// <summary>
        /// Fills dataGridView10 with cards matching three prefixes at once: textBox100 for kartno,
        /// textBox99 for ad and textBox98 for sicil. Empty boxes match every non-null value, so
        /// with all three empty the grid lists every card whose kartno, ad and sicil are set.
        /// </summary>
        private void kartlar_bul()
        {
            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                conn.Open();
                string gd = textBox99.Text + "%";
                string gd1 = textBox98.Text + "%";
                string gd2 = textBox100.Text + "%";
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad FROM kartlar where (kartno like @kartno ) and (ad like @ad ) and (sicil like @sicil ) order by kartno", conn))
                {
                    cmd.Parameters.AddWithValue("@kartno", gd2);
                    cmd.Parameters.AddWithValue("@ad", gd);
                    cmd.Parameters.AddWithValue("@sicil", gd1);
                    SqlCeDataReader rdr = cmd.ExecuteReader();
                    // The grid is cleared before reading and i follows the index of the row just
                    // added; column 0 starts unticked and columns 1–3 hold kartno, ad and soyad,
                    // while sicil is filtered on but not shown.
                    dataGridView10.Rows.Clear();
                    int i = 0;
                    while (rdr.Read())
                    {
                        dataGridView10.Rows.Add();
                        dataGridView10[0, i].Value = false;
                        dataGridView10[1, i].Value = rdr[0]; dataGridView10[2, i].Value = rdr[1]; dataGridView10[3, i].Value = rdr[2];
                        i++;
                    }
                }
                conn.Close();
            }
        }

       

        /// <summary>
        /// Clears listBox6 and listBox8, puts a dated title in label133 and a column header in
        /// label8, then leaves the reading to hareket_oku.
        /// </summary>
        private void button73_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();

            DateTime xt = dateTimePicker5.Value; DateTime xt1 = dateTimePicker6.Value;

            // The dates come from dateTimePicker5, the picker button52_Click saves as sakt2, and
            // dateTimePicker6, in day/month/year order; format "00" pads day and month to two
            // digits, e.g. 5 becomes "05", and leaves a four-digit year as it is.
            label133.Text = " HAREKET RAPORU(" + xt.Day.ToString("00") + '/' + xt.Month.ToString("00") + '/' + (xt.Year).ToString("00") + " - "
                + xt1.Day.ToString("00") + '/' + xt1.Month.ToString("00") + '/' + (xt1.Year).ToString("00") + ")";
            label8.Text = "         TARİH                              AD-SOYAD                                       KART                    READER      ";

            hareket_oku();

        }
    }
}

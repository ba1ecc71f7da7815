/*
 * Edits a chosen set of database tables in a grid, driven entirely by the static column list
 * Tablolar, which supplies both the grid's columns and every table and column name in the SQL.
 * ReceiveValue supplies the connection string and triggers the first read. tablo_oku turns each
 * stored value into grid text through yaziya. kaydet turns every non-blank grid row back into
 * typed values through degere, then on one connection keeps the old rows, deletes them all and
 * inserts the grid's rows, rewriting the old rows if an insert fails. The flag yukleniyor mutes
 * the change handlers while code fills the grid, and degisti records unsaved user edits for the
 * prompt shown on switching tables.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows.Forms;

namespace EVVOLIN
{
    /// <summary>
    /// The definitions window: edits the tables that the main window reads and no other code writes
    /// (ipler, terminal, reader, kapi, kart_grubu, kart_grubu_detay, bilgi). A table is chosen in
    /// the combo box, the grid shows its rows, and KAYDET replaces the table's rows with the grid's.
    /// </summary>
    public class MDIParent2 : Form
    {
        /// <summary>One column of an edited table, as db/schema.sql declares it.</summary>
        internal sealed class Kolon
        {
            public readonly string Ad;
            /// <summary>
            /// degere switches on this text; any value other than bigint, int, float or datetime is
            /// handled as text.
            /// </summary>
            public readonly string Tip;     // bigint, int, float, nvarchar, datetime
            public readonly int Uzunluk;    // nvarchar length
            public readonly bool Anahtar;   // part of the primary key
            public readonly bool Gerekli;   // may not be blank: the card page reads it with no null check

            /// <summary>
            /// The defaults give a column that is not a key, may be blank and has no length limit;
            /// Uzunluk 0 sets no MaxInputLength and skips the length check in degere.
            /// </summary>
            public Kolon(string ad, string tip, int uzunluk = 0, bool anahtar = false, bool gerekli = false)
            {
                Ad = ad; Tip = tip; Uzunluk = uzunluk; Anahtar = anahtar; Gerekli = gerekli;
            }
        }

        /// <summary>The tables the definitions and department windows edit, and their columns, in the order of db/schema.sql.
        /// Table and column names are only ever taken from this list when SQL is built.</summary>
        internal static readonly Dictionary<string, Kolon[]> Tablolar = new Dictionary<string, Kolon[]>
        {
            ["ipler"] = new[] {
                new Kolon("id_no", "int", 0, true), new Kolon("tanim", "nvarchar", 50),
                new Kolon("ip_no", "nvarchar", 15), new Kolon("port", "int"), new Kolon("fonk", "nvarchar", 10) },
            ["terminal"] = new[] {
                new Kolon("term_id", "int", 0, true), new Kolon("tanim", "nvarchar", 50) },
            ["reader"] = new[] {
                new Kolon("r_termid", "int", 0, true), new Kolon("r_id", "int", 0, true), new Kolon("r_grup", "int"),
                new Kolon("tanim", "nvarchar", 50), new Kolon("kapi_no", "int"), new Kolon("gir_cik", "int") },
            ["kapi"] = new[] {
                new Kolon("kapi", "int", 0, true), new Kolon("giris_id", "int"), new Kolon("giris_rd", "int"),
                new Kolon("cikis_id", "int"), new Kolon("cikis_rd", "int") },
            ["kart_grubu"] = new[] {
                new Kolon("kart_grup", "bigint", 0, true), new Kolon("tanim", "nvarchar", 50) },
            ["kart_grubu_detay"] = new[] {
                new Kolon("kart_grup", "bigint", 0, true), new Kolon("id_no", "int", 0, true), new Kolon("ip_no", "nvarchar", 15),
                new Kolon("saat11", "datetime"), new Kolon("saat12", "datetime"), new Kolon("saat21", "datetime"),
                new Kolon("saat22", "datetime"), new Kolon("saat31", "datetime"), new Kolon("saat32", "datetime"),
                new Kolon("saat41", "datetime"), new Kolon("saat42", "datetime"), new Kolon("saat51", "datetime"),
                new Kolon("saat52", "datetime"), new Kolon("kontor1", "int", 0, false, true), new Kolon("kontor2", "int", 0, false, true),
                new Kolon("kontor3", "int", 0, false, true), new Kolon("kontor4", "int"), new Kolon("kontor5", "int"),
                new Kolon("anti_pb", "nvarchar", 1) },
            ["bolum"] = new[] {
                new Kolon("bolum", "nvarchar", 50, true) },
            ["bilgi"] = new[] {
                new Kolon("sirket", "nvarchar", 100), new Kolon("sure", "int"), new Kolon("sayi", "int"),
                new Kolon("katsayi", "float") },
        };

        // The datetime columns of these tables are times of day (the program reads only the hour
        // and minute); they are shown as HH:mm and stored on this date.
        static readonly DateTime saatGunu = new DateTime(1900, 1, 1);

        /// <summary>
        /// Set by ReceiveValue; every connection baglan opens uses it.
        /// </summary>
        string conString;
        /// <summary>
        /// The table the grid now holds. It is null until the first read, and while it is null
        /// kaydet and YENİLE do nothing; it is also compared on a combo change so that reselecting
        /// the same table does not reload.
        /// </summary>
        string tablo;
        /// <summary>
        /// Becomes true when the user edits a cell or deletes a row after the last read, and is
        /// cleared by tablo_oku (so also after a save); it is only consulted when the combo changes
        /// table.
        /// </summary>
        bool degisti;
        /// <summary>
        /// True while code fills the grid or resets the combo, so the change handlers ignore the
        /// events this raises.
        /// </summary>
        bool yukleniyor;

        /// <summary>
        /// The order given here is the combo's order; ReceiveValue shows index 0, here ipler.
        /// </summary>
        public MDIParent2() : this("ipler", "terminal", "reader", "kapi", "kart_grubu", "kart_grubu_detay", "bilgi")
        {
        }

        /// <summary>The editor on the given tables of Tablolar.</summary>
        protected MDIParent2(params string[] tablolar)
        {
            // comboBox1 exists only after this call, so the items must be added after it.
            InitializeComponent();
            // Each name must be a key of Tablolar, or tablo_oku throws KeyNotFoundException when
            // it is chosen; adding items selects none, so no table is read until ReceiveValue.
            foreach (string t in tablolar) comboBox1.Items.Add(t);
        }

        /// <summary>Takes the connection string and shows the first table.</summary>
        public void ReceiveValue(string deger)
        {
            conString = deger;
            // Setting SelectedIndex to its current value raises no SelectedIndexChanged, so a
            // repeated call reads the table directly, dropping unsaved grid edits; otherwise the
            // combo handler does the read.
            if (comboBox1.SelectedIndex == 0) tablo_oku();
            else comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns an open connection, or null after telling the user; callers check for null and
        /// dispose what they get. Only Open is guarded, and any exception it throws gives the same
        /// message about the database file.
        /// </summary>
        SqlCeConnection baglan()
        {
            SqlCeConnection cn = new SqlCeConnection(conString);
            try
            {
                cn.Open();
                return cn;
            }
            catch
            {
                cn.Close();
                MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                return null;
            }
        }

        string kolonListesi()
        {
            List<string> adlar = new List<string>();
            foreach (Kolon k in Tablolar[tablo]) adlar.Add(k.Ad);
            return string.Join(",", adlar);
        }

        /// <summary>Fills the grid with the columns and rows of the chosen table.</summary>
        void tablo_oku()
        {
            // The chosen table becomes current before any read, so even when the read below fails,
            // the grid keeps its columns with no rows.
            tablo = (string)comboBox1.SelectedItem;
            Kolon[] kolonlar = Tablolar[tablo];
            // Filling cells raises CellValueChanged; with this flag set, dataGridView1_Changed
            // ignores those events.
            yukleniyor = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            foreach (Kolon k in kolonlar)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = k.Ad;
                // Key columns show " *" in the header, e.g. "r_termid *"; Name stays the plain
                // column name.
                c.HeaderText = k.Anahtar ? k.Ad + " *" : k.Ad;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                // This only limits typing; degere checks the length again at save.
                if (k.Uzunluk > 0) c.MaxInputLength = k.Uzunluk;
                // Only text columns longer than 15 are wide: tanim (50) gets 160, ip_no (15) gets
                // 70.
                c.Width = k.Tip == "nvarchar" && k.Uzunluk > 15 ? 160 : 70;
                dataGridView1.Columns.Add(c);
            }
            int say = 0;
            using (SqlCeConnection cn = baglan())
            {
                if (cn != null)
                {
                    // Columns are selected by name in Tablolar order, so dr[i] matches kolonlar[i]
                    // whatever the table's own column order.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT " + kolonListesi() + " FROM " + tablo, cn))
                    {
                        try
                        {
                            using (SqlCeDataReader dr = cmd.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    // Rows.Add puts a blank row above the grid's new row and
                                    // returns its index.
                                    int r = dataGridView1.Rows.Add();
                                    for (int i = 0; i < kolonlar.Length; i++)
                                        dataGridView1[i, r].Value = yaziya(kolonlar[i], dr[i]);
                                    say++;
                                }
                            }
                        }
                        catch (SqlCeException ex)
                        {
                            // Only SqlCeException is caught; rows read before the failure stay in
                            // the grid.
                            MessageBox.Show("okuma " + tablo + " " + ex.NativeError);
                        }
                    }
                    cn.Close();
                }
            }
            // Both flags are reset after the fill, so a freshly loaded grid counts as unchanged;
            // this is also how a save or YENİLE clears the unsaved state.
            yukleniyor = false;
            degisti = false;
            label2.Text = say + " KAYIT";
        }

        /// <summary>A database value as the grid shows it.</summary>
        static string yaziya(Kolon k, object deger)
        {
            // Null and DBNull both show as blank, which degere reads back as DBNull, or as an
            // error for key and required columns.
            if (deger == null || deger is DBNull) return "";
            // Only hour and minute are shown, e.g. 1900-01-01 08:30:45 as "08:30"; the date and
            // seconds are not shown and are not written back by the next save.
            if (deger is DateTime) return ((DateTime)deger).ToString("HH:mm");
            // Numbers use the current culture, e.g. a float 1.5 shows as "1,5" under a Turkish
            // culture, which degere parses back with the same culture.
            return Convert.ToString(deger, CultureInfo.CurrentCulture);
        }

        /// <summary>A grid text as the value to store, by the column's type; null when it is not
        /// one (hata then says why).</summary>
        static object degere(Kolon k, string yazi, out string hata)
        {
            hata = null;
            // A null cell arrives as empty text, and surrounding spaces are dropped first, so "  "
            // counts as blank and " 12 " parses as 12.
            string s = (yazi ?? "").Trim();
            if (s == "")
            {
                // Keys and Gerekli columns (kontor1 to kontor3 of kart_grubu_detay) may not be
                // blank; any other blank cell is stored as NULL.
                if (k.Anahtar || k.Gerekli) { hata = "BOŞ OLAMAZ"; return null; }
                return DBNull.Value;
            }
            switch (k.Tip)
            {
                case "bigint":
                    long l;
                    // NumberStyles.Integer allows a sign but no group separators, and TryParse
                    // fails on overflow: "3000000000" fits bigint but fails for an int column.
                    if (long.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out l)) return l;
                    hata = "SAYI OLMALI"; return null;
                case "int":
                    int i;
                    if (int.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out i)) return i;
                    hata = "SAYI OLMALI"; return null;
                case "float":
                    double d;
                    // The current culture is tried first, then the invariant one: under a Turkish
                    // culture "1,5" passes the first try, while "1.5" fails it (Float does not
                    // allow group separators) and passes the second, and both give 1.5.
                    if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) return d;
                    if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                    hata = "SAYI OLMALI"; return null;
                case "datetime":
                    DateTime t;
                    // The exact invariant formats come first, so "8:30", "08:30:15" and "8.30" all
                    // give 08:30; otherwise any date-time text the current culture accepts is
                    // taken for its hour and minute. The seconds are dropped and the date becomes
                    // saatGunu, so "8:30" is stored as 1900-01-01 08:30.
                    if (DateTime.TryParseExact(s, new[] { "H:mm", "H:mm:ss", "H.mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)
                        || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out t))
                        return saatGunu + new TimeSpan(t.Hour, t.Minute, 0);
                    hata = "SAAT (SS:DD) OLMALI"; return null;
                default:
                    // Text columns: the trimmed text may not be longer than Uzunluk, so 16
                    // characters fail for ip_no (15).
                    if (k.Uzunluk > 0 && s.Length > k.Uzunluk) { hata = "EN FAZLA " + k.Uzunluk + " KARAKTER"; return null; }
                    return s;
            }
        }

        /// <summary>Replaces the rows of the chosen table with the rows of the grid. Every cell is
        /// checked first; if the database refuses a row (a key given twice is native error 25016),
        /// the table's former rows are put back and nothing is changed.</summary>
        void kaydet()
        {
            // Before the first read there is no table, so nothing is saved.
            if (tablo == null) return;
            // EndEdit commits a cell still being edited, so its text is in Value before the rows
            // are read.
            dataGridView1.EndEdit();
            Kolon[] kolonlar = Tablolar[tablo];
            List<object[]> yeni = new List<object[]>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) continue;
                // A row whose cells are all blank or whitespace is skipped, not rejected, so
                // emptying a row drops it from the table.
                bool bos = true;
                for (int i = 0; i < kolonlar.Length; i++)
                    if (Convert.ToString(row.Cells[i].Value).Trim() != "") bos = false;
                if (bos) continue;
                object[] degerler = new object[kolonlar.Length];
                for (int i = 0; i < kolonlar.Length; i++)
                {
                    string hata;
                    degerler[i] = degere(kolonlar[i], Convert.ToString(row.Cells[i].Value), out hata);
                    // The first bad cell stops the whole save before the database is opened. That
                    // cell becomes current, and the message gives the 1-based row, e.g. "3. SATIR,
                    // port : SAYI OLMALI".
                    if (hata != null)
                    {
                        dataGridView1.CurrentCell = row.Cells[i];
                        MessageBox.Show((row.Index + 1) + ". SATIR, " + kolonlar[i].Ad + " : " + hata, "KAYDEDİLMEDİ");
                        return;
                    }
                }
                yeni.Add(degerler);
            }

            string kolon = kolonListesi();
            string[] p = new string[kolonlar.Length];
            // Parameters are @p0, @p1, … in column order, e.g. INSERT INTO terminal(term_id,tanim)
            // VALUES (@p0,@p1). The same text serves for new rows and for putting old rows back.
            for (int i = 0; i < p.Length; i++) p[i] = "@p" + i;
            string ekle = "INSERT INTO " + tablo + "(" + kolon + ") VALUES (" + string.Join(",", p) + ")";

            using (SqlCeConnection cn = baglan())
            {
                if (cn == null) return;
                // The stored rows are kept in memory as the reader gives them before anything is
                // deleted; an exception from this read is not caught in this method and comes
                // before any deletion.
                List<object[]> eski = new List<object[]>();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT " + kolon + " FROM " + tablo, cn))
                using (SqlCeDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        object[] d = new object[kolonlar.Length];
                        for (int i = 0; i < d.Length; i++) d[i] = dr[i];
                        eski.Add(d);
                    }
                }
                try
                {
                    // Delete everything, then insert the grid rows one by one with no transaction;
                    // on a SqlCeException the catch below rebuilds the table from eski.
                    sil_hepsi(cn);
                    foreach (object[] d in yeni) satir_ekle(cn, ekle, d);
                }
                catch (SqlCeException ex)
                {
                    // Put the former rows back.
                    sil_hepsi(cn);
                    foreach (object[] d in eski)
                    {
                        // Each old row goes back on its own; one that the database refuses is
                        // skipped and the rest are still written.
                        try { satir_ekle(cn, ekle, d); } catch (SqlCeException) { }
                    }
                    cn.Close();
                    // For a duplicate key, the message names the table's key columns, e.g. "AYNI
                    // r_termid, r_id İKİ KEZ GİRİLMİŞ" for reader; for bilgi, which has no key
                    // column, the list is empty.
                    if (ex.NativeError == 25016)
                    {
                        List<string> anahtar = new List<string>();
                        foreach (Kolon k in kolonlar) if (k.Anahtar) anahtar.Add(k.Ad);
                        MessageBox.Show("AYNI " + string.Join(", ", anahtar) + " İKİ KEZ GİRİLMİŞ. KAYDEDİLMEDİ. (" + ex.NativeError + ")", "KAYDEDİLMEDİ");
                    }
                    else
                    {
                        MessageBox.Show("kayıt " + tablo + " " + ex.NativeError, "KAYDEDİLMEDİ");
                    }
                    // The grid and degisti stay as the user left them, so the rows can be
                    // corrected and saved again.
                    return;
                }
                cn.Close();
            }
            // Re-reading shows the values in their stored form (times as HH:mm, trimmed text) and
            // clears degisti; the label is then overwritten with the saved count.
            tablo_oku();
            label2.Text = yeni.Count + " KAYIT KAYDEDİLDİ";
        }

        /// <summary>
        /// Deletes every row of the current table on the caller's open connection.
        /// </summary>
        void sil_hepsi(SqlCeConnection cn)
        {
            using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM " + tablo, cn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        static void satir_ekle(SqlCeConnection cn, string ekle, object[] d)
        {
            using (SqlCeCommand cmd = new SqlCeCommand(ekle, cn))
            {
                for (int i = 0; i < d.Length; i++) cmd.Parameters.AddWithValue("@p" + i, d[i]);
                cmd.ExecuteNonQuery();
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by code, a cleared selection and reselecting the current table;
            // the last case also stops the revert below from reloading.
            if (yukleniyor || comboBox1.SelectedItem == null || (string)comboBox1.SelectedItem == tablo) return;
            // When the user cancels, the combo is set back to the current table with yukleniyor
            // raised, so this handler returns at once and the grid keeps its edits.
            if (degisti && MessageBox.Show("KAYDEDİLMEMİŞ DEĞİŞİKLİKLER SİLİNECEKTİR", "TABLO DEĞİŞTİR", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                yukleniyor = true;
                comboBox1.SelectedItem = tablo;
                yukleniyor = false;
                return;
            }
            tablo_oku();
        }

        /// <summary>KAYDET</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            kaydet();
        }

        /// <summary>SATIR SİL: takes the selected rows (or the current cell's row) out of the grid;
        /// the table changes on KAYDET.</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> silinecek = new List<DataGridViewRow>();
            // SelectedRows holds only fully selected rows; when there are none, the current cell's
            // row is taken instead.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows) silinecek.Add(row);
            if (silinecek.Count == 0 && dataGridView1.CurrentRow != null) silinecek.Add(dataGridView1.CurrentRow);
            foreach (DataGridViewRow row in silinecek)
                if (!row.IsNewRow) dataGridView1.Rows.Remove(row);
            // Removing rows in code raises no UserDeletedRow, so the handler is called directly; e
            // is then a plain EventArgs and the new-row test does not apply.
            if (silinecek.Count > 0) dataGridView1_Changed(sender, e);
        }

        /// <summary>YENİLE: reads the table again, dropping unsaved changes.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (tablo != null) tablo_oku();
        }

        /// <summary>A cell edited or a row deleted by the user. (Mono also removes and adds the
        /// grid's new row when the window is shown, and reports it as deleted by the user, so
        /// RowsRemoved and UserAddedRow are not used and the new row is passed over.)</summary>
        private void dataGridView1_Changed(object sender, EventArgs e)
        {
            // For CellValueChanged the arguments are DataGridViewCellEventArgs, so silinen is null
            // and only yukleniyor is checked.
            DataGridViewRowEventArgs silinen = e as DataGridViewRowEventArgs;
            if (yukleniyor || (silinen != null && silinen.Row.IsNewRow)) return;
            degisti = true;
            label2.Text = "DEĞİŞTİ - KAYDEDİLMEDİ";
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only CellValueChanged and UserDeletedRow reach dataGridView1_Changed, so a row typed
        /// into the new row counts as a change once a cell value is committed.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 40);
            this.panel1.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "TABLO :";
            //
            // comboBox1
            //
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(60, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            // button3
            //
            this.button3.Location = new System.Drawing.Point(220, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 24);
            this.button3.TabIndex = 2;
            this.button3.Text = "YENİLE";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(306, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 24);
            this.button2.TabIndex = 3;
            this.button2.Text = "SATIR SİL";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(392, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 24);
            this.button1.TabIndex = 4;
            this.button1.Text = "KAYDET";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(484, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 5;
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = true;
            this.dataGridView1.AllowUserToDeleteRows = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(784, 421);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_Changed);
            this.dataGridView1.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_Changed);
            //
            // MDIParent2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "MDIParent2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TANIMLAR";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridView1;

        #endregion
    }
}

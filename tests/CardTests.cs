/*
 * Exercises the card page, the definitions window and the settings boxes of the main form inside a
 * Sandbox. Each test seeds the sandbox with SQL, reaches event handlers by name through Call, and
 * then checks controls, the collected Messages and the database rows. CardSandbox supplies the
 * shared seed and extension methods that fill a box and raise its handler, tick a group, and read
 * a card's columns back in a fixed order. Calls that can ask a question are wrapped in Answer.
 * Tests compare whole message sequences, so an extra or missing message fails them. The program's
 * files kart.txt, ipler.txt and path.txt are written and read by the tests under relative paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    /// <summary>Helpers of the card, definition and settings tests.</summary>
    static class CardSandbox
    {
        /// <summary>Two groups, two departments, a terminal with the rights of group 1, two cards of
        /// group 1 and one card with no group.</summary>
        public static readonly string[] Cards =
        {
            "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (1,'PERSONEL')",
            "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (2,'MİSAFİR')",
            "INSERT INTO bolum(bolum) VALUES ('MUHASEBE')",
            "INSERT INTO bolum(bolum) VALUES ('ÜRETİM')",
            "INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES (1,'GİRİŞ','127.0.0.1',5000,'GIRIS')",
            "INSERT INTO kart_grubu_detay(kart_grup,id_no,ip_no,saat11,saat12,kontor1,kontor2,kontor3,anti_pb) VALUES (1,1,'127.0.0.1','1900-01-01 08:00:00','1900-01-01 18:00:00',3,0,0,'1')",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,tarih1,tarih2,anti_pb,kart_grup) VALUES (11,'ALİ','VELİ','S1','MUHASEBE','2024-06-01 00:00:00','2025-06-01 00:00:00','0',1)",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) VALUES (22,'ZEYNEP','AK','S2','ÜRETİM',1)",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,giris_tarih) VALUES (33,'CAN','ER','S3','2024-06-01 00:00:00')",
        };

        /// <summary>
        /// The extra rows run after the shared seed, so a trigger passed here acts only on later
        /// statements and never on the seeded cards. The sandbox comes back started, and the caller
        /// disposes it with using.
        /// </summary>
        public static Sandbox Started(params string[] more)
        {
            Sandbox sb = new Sandbox(Cards.Concat(more).ToArray());
            sb.Start();
            return sb;
        }

        /// <summary>
        /// Each list item holds ';'-separated fields; only the first, trimmed, is kept, so tests
        /// compare plain card numbers such as "11".
        /// </summary>
        public static string[] List(this Sandbox sb)
        {
            return sb.Items("listBox4").Select(i => i.Split(';')[0].Trim()).ToArray();
        }

        /// <summary>
        /// Convert.ToString gives an empty string for a null SelectedItem, so with nothing selected
        /// this returns "" instead of throwing.
        /// </summary>
        public static string Selected(this Sandbox sb)
        {
            return Convert.ToString(sb.Get<ListBox>("listBox4").SelectedItem).Split(';')[0].Trim();
        }

        /// <summary>
        /// The text is set before the KeyUp handler runs, so the handler sees the new value; with
        /// text null the box keeps what it has.
        /// </summary>
        public static void Key(this Sandbox sb, string box, Keys key, string text = null)
        {
            if (text != null) sb.Get<TextBox>(box).Text = text;
            sb.Answer(() => sb.Call(box + "_KeyUp", sb.Get<TextBox>(box), new KeyEventArgs(key)));
        }

        /// <summary>
        /// The handler gets a null sender and EventArgs.Empty, so it must not depend on either; any
        /// question it asks is answered inside Answer.
        /// </summary>
        public static void Click(this Sandbox sb, string handler)
        {
            sb.Answer(() => sb.Call(handler, null, EventArgs.Empty));
        }

        /// <summary>A right click on the grid, each question answered OK.</summary>
        public static void RightClick(this Sandbox sb, string grid)
        {
            // Only the right button matters here: one click at (0, 0) with no wheel delta. Tests
            // choose the row by setting the grid's CurrentCell beforehand.
            sb.Answer(() => sb.Call(grid + "_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
        }

        /// <summary>The number of the ticked group of the card page.</summary>
        public static object Group(this Sandbox sb)
        {
            // Column 0 holds the tick and column 1 the group number. SingleOrDefault gives null
            // when nothing is ticked and throws when two rows are ticked, so this also proves that
            // at most one group is ticked.
            DataGridView groups = sb.Get<DataGridView>("dataGridView5");
            return groups.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value)).Select(r => r.Cells[1].Value).SingleOrDefault();
        }

        /// <summary>
        /// Ticks the row whose number equals the group and unticks every other row, so at most one
        /// group ends up ticked; Convert.ToInt64 accepts an int, long or numeric-string cell.
        /// </summary>
        public static void Tick(this Sandbox sb, long group)
        {
            foreach (DataGridViewRow r in sb.Get<DataGridView>("dataGridView5").Rows)
                r.Cells[0].Value = Convert.ToInt64(r.Cells[1].Value) == group;
        }

        /// <summary>
        /// The column order is fixed (0 ad, 1 soyad, 2 sicil, 3 bolum, 4 kart_grup, 5 anti_pb, 6
        /// tarih2), and tests index and Take by these positions. The result is null when the card
        /// is absent, which proves a refused save wrote nothing.
        /// </summary>
        public static object[] Card(this Sandbox sb, long kartno)
        {
            return sb.Rows("SELECT ad,soyad,sicil,bolum,kart_grup,anti_pb,tarih2 FROM kartlar WHERE kartno=" + kartno).SingleOrDefault();
        }
    }

    /// <summary>
    /// Each test builds and disposes its own sandbox, adding rows only for what it checks.
    /// </summary>
    public class CardTests
    {
        [Fact]
        public void TheCardNumberFindsTheCardOnEnterAndOnLeavingTheBox()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Return finds card 11 and fills the page: its sicil, its department, group 1
                // ticked from kart_grup, and the sort choice switched to KARTNO.
                sb.Key("textBox103", Keys.Return, "11");
                Assert.Equal("11", sb.Selected());
                Assert.Equal("ALİ", sb.Get<TextBox>("textBox104").Text);
                Assert.Equal("S1", sb.Get<TextBox>("textBox106").Text);
                Assert.Equal("MUHASEBE", sb.Get<ComboBox>("comboBox7").SelectedItem);
                Assert.Equal(1L, sb.Group());
                Assert.Equal("KARTNO", sb.Get<ComboBox>("comboBox32").Text);

                // Leaving the box is imitated by calling Validated after setting the text; it
                // loads card 22 just as Return does.
                sb.Get<TextBox>("textBox103").Text = "22";
                sb.Call("textBox103_Validated", null, EventArgs.Empty);
                Assert.Equal("22", sb.Selected());
                Assert.Equal("ZEYNEP", sb.Get<TextBox>("textBox104").Text);
                Assert.Equal("ÜRETİM", sb.Get<ComboBox>("comboBox7").SelectedItem);
                // Neither path raised a message.
                Assert.Empty(sb.Messages);
            }
        }

        [Fact]
        public void TheNameSurnameAndSicilBoxesSearchOnEnter()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Each search box filters on its own column and switches the sort choice to that
                // column's name; the name matches only card 22, which is then selected.
                sb.Key("textBox104", Keys.Return, "ZEYNEP");
                Assert.Equal(new[] { "22" }, sb.List());
                Assert.Equal("22", sb.Selected());
                Assert.Equal("AD", sb.Get<ComboBox>("comboBox32").Text);

                sb.Key("textBox105", Keys.Return, "VELİ");
                Assert.Equal(new[] { "11" }, sb.List());
                Assert.Equal("SOYAD", sb.Get<ComboBox>("comboBox32").Text);

                // "S" matches S1, S2 and S3, including card 33, which has no group, so the search
                // list is not limited to grouped cards; textBox112 shows the count, 3.
                sb.Key("textBox106", Keys.Return, "S");
                Assert.Equal(new[] { "11", "22", "33" }, sb.List());
                Assert.Equal("3", sb.Get<TextBox>("textBox112").Text);
                Assert.Empty(sb.Messages);
            }
        }

        [Fact]
        public void ANameSearchAfterListingAllCardsListsAgain()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Return on an empty number lists 11 and 22 only, the cards with a group.
                sb.Key("textBox104", Keys.Return, "ALİ");
                sb.Key("textBox103", Keys.Return, "");
                Assert.Equal(new[] { "11", "22" }, sb.List());
                // A name search run after the full list filters again, down to 11, instead of
                // keeping the full list.
                sb.Key("textBox104", Keys.Return, "ALİ");
                Assert.Equal(new[] { "11" }, sb.List());

                // Leaving the empty card-number box clears the sort choice too.
                sb.Get<TextBox>("textBox103").Text = "";
                sb.Call("textBox103_Validated", null, EventArgs.Empty);
                // The list is emptied by hand, so the next assertion proves that the search
                // refilled it.
                sb.Get<ListBox>("listBox4").Items.Clear();
                sb.Key("textBox104", Keys.Return, "ALİ");
                Assert.Equal(new[] { "11" }, sb.List());
            }
        }

        [Fact]
        public void TheSortChoiceOrdersTheList()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // At start the list holds the grouped cards 11 and 22 in number order.
                Assert.Equal(new[] { "11", "22" }, sb.List());
                // Choosing SOYAD lists all three cards ordered by surname, whose initials are A, E
                // and V, which gives 22, 33, 11.
                sb.Get<ComboBox>("comboBox32").SelectedItem = "SOYAD";
                Assert.Equal(new[] { "22", "33", "11" }, sb.List());
            }
        }

        [Fact]
        public void UndefinedCardsAreTheCardsWithNoGroup()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Card 33 is the only card seeded without kart_grup, so it alone is listed, and
                // textBox112 shows 1.
                sb.Click("button71_Click");
                Assert.Equal(new[] { "33" }, sb.List());
                Assert.Equal("1", sb.Get<TextBox>("textBox112").Text);
            }
        }

        [Fact]
        public void PickingACardFromTheListShowsItsFieldsGroupAndRights()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Setting index 0 and then calling the Click handler imitates a click on the first
                // item, card 11.
                sb.Get<ListBox>("listBox4").SelectedIndex = 0;
                sb.Call("listBox4_Click", null, EventArgs.Empty);
                Assert.Equal("11", sb.Get<TextBox>("textBox103").Text);
                Assert.Equal("VELİ", sb.Get<TextBox>("textBox105").Text);
                // The picker shows tarih2 (2025-06-01), and checkBox26 shows anti_pb '0' as
                // unticked.
                Assert.Equal(new DateTime(2025, 6, 1), sb.Get<DateTimePicker>("dateTimePicker5").Value.Date);
                Assert.False(sb.Get<CheckBox>("checkBox26").Checked);
                Assert.Equal(1L, sb.Group());
                Assert.Equal("1", sb.Get<TextBox>("textBox8").Text);

                // Row 0 of the rights grid is built from the group's kart_grubu_detay row joined
                // with ipler. It holds terminal 1 with its tanim, a tick, the window 08:00-18:00
                // cut from the 1900-01-01 times, the terminal address, and kontor1 = 3.
                DataGridView rights = sb.Get<DataGridView>("dataGridView2");
                Assert.Equal(new object[] { 1, "GİRİŞ", true, "08:00", "18:00", "127.0.0.1", 3 }, Enumerable.Range(0, 7).Select(c => rights[c, 0].Value));
                Assert.Equal(true, rights[13, 0].Value);
            }
        }

        [Fact]
        public void AdminSavesANewCardWithNoTerminalReached()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // textBox1 holds the user name; only "admin" may add an unknown card number such
                // as 44.
                sb.Get<TextBox>("textBox1").Text = "admin";
                sb.Get<TextBox>("textBox103").Text = "44";
                sb.Get<TextBox>("textBox104").Text = "AYŞE";
                sb.Get<TextBox>("textBox105").Text = "KARA";
                sb.Get<ComboBox>("comboBox7").SelectedItem = "ÜRETİM";
                sb.Get<CheckBox>("checkBox26").Checked = false;
                sb.Get<DateTimePicker>("dateTimePicker5").Value = new DateTime(2030, 1, 2);
                sb.Tick(2);
                sb.Click("button49_Click");

                Assert.Empty(sb.Messages);
                // Read in CardSandbox.Card's order: sicil was left blank and is saved as "", group
                // 2 comes back as a long, and the unticked checkBox26 gives anti_pb "0".
                Assert.Equal(new object[] { "AYŞE", "KARA", "", "ÜRETİM", 2L, "0" }, sb.Card(44).Take(6));
                Assert.Equal(new DateTime(2030, 1, 2), ((DateTime)sb.Card(44)[6]).Date);
                Assert.Contains("44", sb.List());
                // After saving, the program still tries the terminal at 127.0.0.1. The failure is
                // logged as a line in listBox5, not raised as a message, so Messages stays empty.
                Assert.Contains("TERMİNAL IP 127.0.0.1 bağlantı kurulamıyor...", sb.Get<ListBox>("listBox5").Items.Cast<string>());
            }
        }

        [Fact]
        public void TheLastUndefinedCardIsSavedWithAGroup()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Card 33 is the only undefined card, so index 0 picks it.
                sb.Click("button71_Click");
                sb.Get<ListBox>("listBox4").SelectedIndex = 0;
                sb.Call("listBox4_Click", null, EventArgs.Empty);
                // Ticking group 1 gives card 33 a group, so after the save the undefined list left
                // on screen is empty. No admin name is set, since the card already exists.
                sb.Tick(1);
                sb.Click("button49_Click");

                Assert.Equal(1L, sb.Card(33)[4]);
                Assert.Empty(sb.List());
            }
        }

        [Fact]
        public void ACardIsSavedOnlyWithANumberAndAGroup()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // The first save has no number, and the second has a number but no ticked group.
                // Each save fails with its own message, in this order, and writes no row.
                sb.Get<TextBox>("textBox1").Text = "admin";
                sb.Click("button49_Click");
                sb.Get<TextBox>("textBox103").Text = "44";
                sb.Click("button49_Click");
                Assert.Equal(new[] { "KART NUMARASI BOŞ VEYA SIFIR OLAMAZ...", "KART GRUBU SEÇİNİZ..." }, sb.Messages);
                Assert.Null(sb.Card(44));
            }
        }

        [Fact]
        public void OnlyAdminAddsANewCardOthersChangeAnExistingOne()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Any other user may change only an existing card, so the unknown 44 is refused
                // even though a group is ticked.
                sb.Get<TextBox>("textBox1").Text = "ayşe";
                sb.Get<TextBox>("textBox103").Text = "44";
                sb.Tick(1);
                sb.Click("button49_Click");
                Assert.Equal(new[] { "TANIMSIZ KART NUMARASI !!!!! " }, sb.Messages);
                Assert.Null(sb.Card(44));

                // Card 22 exists, so the same non-admin user's save changes its name.
                sb.Get<TextBox>("textBox103").Text = "22";
                sb.Get<TextBox>("textBox104").Text = "ZEHRA";
                sb.Click("button49_Click");
                Assert.Equal("ZEHRA", sb.Card(22)[0]);
            }
        }

        [Fact]
        public void AnAdminSavingAKnownNumberUpdatesTheCard()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                sb.Get<TextBox>("textBox1").Text = "admin";
                // Return loads card 33 first, so its surname and sicil stay on the page and are
                // saved back unchanged.
                sb.Key("textBox103", Keys.Return, "33");
                sb.Get<TextBox>("textBox104").Text = "CANAN";
                sb.Tick(2);
                sb.Click("button49_Click");
                Assert.Empty(sb.Messages);
                // bolum comes back as "", since card 33 had none. The single row proves that the
                // admin save updated 33 instead of inserting it a second time.
                Assert.Equal(new object[] { "CANAN", "ER", "S3", "", 2L }, sb.Card(33).Take(5));
                Assert.Single(sb.Rows("SELECT kartno FROM kartlar WHERE kartno=33"));
            }
        }

        [Fact]
        public void StoredCardSettingsAreAppliedAgain()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // button52 stores the page's current settings: checkBox27 unticked, textBox110 at
                // 15, the end date 2030-01-02 and group 2.
                sb.Get<CheckBox>("checkBox27").Checked = false;
                sb.Get<TextBox>("textBox110").Text = "15";
                sb.Get<DateTimePicker>("dateTimePicker5").Value = new DateTime(2030, 1, 2);
                sb.Tick(2);
                sb.Click("button52_Click");

                // Loading card 11 replaces those values on the page, and checkBox28 starts
                // unticked.
                sb.Key("textBox103", Keys.Return, "11");
                Assert.False(sb.Get<CheckBox>("checkBox28").Checked);
                // button51 puts every stored value back, the group included, and leaves checkBox28
                // ticked.
                sb.Click("button51_Click");
                Assert.False(sb.Get<CheckBox>("checkBox27").Checked);
                Assert.True(sb.Get<CheckBox>("checkBox28").Checked);
                Assert.Equal("15", sb.Get<TextBox>("textBox110").Text);
                Assert.Equal(new DateTime(2030, 1, 2), sb.Get<DateTimePicker>("dateTimePicker5").Value.Date);
                Assert.Equal(2L, sb.Group());
            }
        }

        [Fact]
        public void TheEndDateIsTheStartPlusTheDays()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // The end date is the start plus the typed days. Worked example: 2024-06-01 plus
                // 30 days gives 2024-07-01, recomputed by textBox150's KeyUp.
                sb.Get<DateTimePicker>("dateTimePicker4").Value = new DateTime(2024, 6, 1);
                sb.Key("textBox150", Keys.D0, "30");
                Assert.Equal(new DateTime(2024, 7, 1), sb.Get<DateTimePicker>("dateTimePicker5").Value.Date);
            }
        }

        [Fact]
        public void TheReportCardFinderFiltersByNumberNameAndSicil()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Of the seeded names and surnames, only card 22's contains a Z, so the finder
                // returns one row.
                sb.Get<TextBox>("textBox99").Text = "Z";
                sb.Click("button72_Click");
                DataGridView found = sb.Get<DataGridView>("dataGridView10");
                // Column 1 holds the card number as a long; the grid's new-row line is skipped.
                Assert.Equal(new object[] { 22L }, found.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value));

                sb.Get<TextBox>("textBox99").Text = "";
                // With the first box cleared, textBox98 filters by sicil: S3 gives card 33, with
                // number, name and surname in columns 1 to 3.
                sb.Get<TextBox>("textBox98").Text = "S3";
                sb.Click("button72_Click");
                Assert.Equal(new object[] { 33L, "CAN", "ER" }, Enumerable.Range(1, 3).Select(c => found[c, 0].Value));
            }
        }

        [Fact]
        public void CardsAreImportedFromKartTxt()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Without kart.txt under the relative path the test writes to, button9 shows only
                // the missing-file message.
                sb.Click("button9_Click");
                Assert.Equal(new[] { " kart.txt dosyası bulunamadı!!!!" }, sb.Messages);

                // Each line reads number;ad;soyad;sicil;bolum;group in ISO-8859-9, the Turkish
                // code page. The second line is short, carrying only number, name and surname.
                File.WriteAllText("kart.txt", "55;MEHMET;ÖZ;S5;DEPO;2\r\n11;ALİ;YILMAZ\r\n", Encoding.GetEncoding("iso-8859-9"));
                sb.Messages.Clear();
                sb.Click("button9_Click");
                Assert.Equal(new[] { "kart.txt dosyası yazıldı. " }, sb.Messages);
                // The new card 55 also adds its unknown department DEPO to bolum. The short line
                // for 11 replaces its name and surname, blanks sicil and bolum, and leaves group
                // 1.
                Assert.Equal(new object[] { "MEHMET", "ÖZ", "S5", "DEPO", 2L }, sb.Card(55).Take(5));
                Assert.Equal(new object[] { "ALİ", "YILMAZ", "", "", 1L }, sb.Card(11).Take(5));
                Assert.Single(sb.Rows("SELECT bolum FROM bolum WHERE bolum='DEPO'"));
            }
        }

        [Fact]
        public void AHolderMovesToANewCardNumberWithItsPassages()
        {
            using (Sandbox sb = CardSandbox.Started(
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad) VALUES (11,'2024-06-05 08:00:00',1,1,'ALİ','VELİ')"))
            {
                // Return in the move page's number box loads the holder's name and surname from
                // card 11.
                sb.Key("textBox203", Keys.Return, "11");
                Assert.Equal("ALİ", sb.Get<TextBox>("textBox204").Text);
                Assert.Equal("VELİ", sb.Get<TextBox>("textBox205").Text);
                // Leaving the box with the unknown number 99 gives one message and clears the name
                // box.
                sb.Get<TextBox>("textBox203").Text = "99";
                sb.Answer(() => sb.Call("textBox203_Leave", null, EventArgs.Empty));
                Assert.Equal(new[] { "HATALI KART NUMARASI!!!" }, sb.Messages);
                Assert.Equal("", sb.Get<TextBox>("textBox204").Text);

                sb.Get<TextBox>("textBox203").Text = "11";
                // The new number 22 is already a card, so the move is refused.
                sb.Get<TextBox>("textBox210").Text = "22";
                sb.Click("button60_Click");
                Assert.Equal("VERİLEN YENİ KART NUMARASI SİSTEMDE KAYITLI!!!", sb.Messages.Last());

                // Moving to the free number 66 carries the card's fields and group over, removes
                // card 11 and renumbers its passage. The two messages counted at the end are the
                // earlier refusals, so the successful move adds none.
                sb.Get<TextBox>("textBox210").Text = "66";
                sb.Click("button60_Click");
                Assert.Equal(new object[] { "ALİ", "VELİ", "S1", "MUHASEBE", 1L }, sb.Card(66).Take(5));
                Assert.Null(sb.Card(11));
                Assert.Equal(new object[] { 66L }, sb.Rows("SELECT kartno FROM kart_hareket").Select(r => r[0]));
                Assert.Equal(2, sb.Messages.Count);
            }
        }

        [Fact]
        public void TheDepartmentRewriteSetsThePassagesDepartmentByCardRange()
        {
            using (Sandbox sb = CardSandbox.Started(
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,bolum) VALUES (50,'2024-06-05 08:00:00',1,1,'X')",
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,bolum) VALUES (150000,'2024-06-05 08:00:00',1,1,'X')",
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,bolum) VALUES (250000,'2024-06-05 08:00:00',1,1,'X')"))
            {
                // button12 sets each passage's bolum from the card-number range, replacing 'X'.
                // Cards 50, 150000 and 250000 each fall in a different range and get a different
                // name, as ordered by kartno.
                sb.Click("button12_Click");
                Assert.Equal(new object[] { "ORNEK YAPI", "DEMO DÖKÜM", "TEST ENERJİ" }, sb.Rows("SELECT bolum FROM kart_hareket ORDER BY kartno").Select(r => r[0]));
            }
        }
        [Fact]
        public void AnImportLineTheDatabaseRefusesKeepsTheCardItWouldReplace()
        {
            // SQL CE refuses a name longer than its nvarchar(50); the SQLite stand-in does not, so a trigger does.
            using (Sandbox sb = CardSandbox.Started("CREATE TRIGGER uzun BEFORE INSERT ON kartlar WHEN length(NEW.ad) > 50 BEGIN SELECT RAISE(ABORT, 'too long'); END"))
            {
                // The 51-character name makes the insert fail.
                File.WriteAllText("kart.txt", "11;" + new string('A', 51) + ";YILMAZ\r\n", Encoding.GetEncoding("iso-8859-9"));
                sb.Click("button9_Click");
                Assert.Equal(new[] { "11 kartta sorun var.  25019", "kart.txt dosyası yazıldı. " }, sb.Messages);
                // The import reports the failing card by number, still ends with its written
                // message, and leaves card 11 exactly as seeded.
                Assert.Equal(new object[] { "ALİ", "VELİ", "S1", "MUHASEBE", 1L }, sb.Card(11).Take(5));
            }
        }

        [Fact]
        public void AMoveWhoseCopyFailsLeavesTheHolderOnTheOldCard()
        {
            using (Sandbox sb = CardSandbox.Started(
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad) VALUES (11,'2024-06-05 08:00:00',1,1,'ALİ','VELİ')",
                "CREATE TRIGGER dolu BEFORE INSERT ON kart_hareket WHEN NEW.kartno = 66 BEGIN SELECT RAISE(ABORT, 'full'); END"))
            {
                // The trigger makes the passage copy to 66 fail.
                sb.Get<TextBox>("textBox203").Text = "11";
                sb.Get<TextBox>("textBox210").Text = "66";
                sb.Click("button60_Click");
                // After that one message the move leaves card 11 and its passage untouched and
                // creates no card 66.
                Assert.Equal(new[] { "insert111 25019" }, sb.Messages);
                Assert.Equal("ALİ", sb.Card(11)[0]);
                Assert.Null(sb.Card(66));
                Assert.Equal(new object[] { 11L }, sb.Rows("SELECT kartno FROM kart_hareket").Select(r => r[0]));
            }
        }

        [Fact]
        public void AWrongNumberInTheMoveBoxesIsRefused()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // Four refusals in all: Return with "1a", Return with an empty box, leaving with
                // "1a", and a move with an empty new number. Card 11 stays as it was.
                sb.Key("textBox203", Keys.Return, "1a");
                sb.Key("textBox203", Keys.Return, "");
                sb.Get<TextBox>("textBox203").Text = "1a";
                sb.Answer(() => sb.Call("textBox203_Leave", null, EventArgs.Empty));
                sb.Get<TextBox>("textBox203").Text = "11";
                sb.Get<TextBox>("textBox210").Text = "";
                sb.Click("button60_Click");
                Assert.Equal(Enumerable.Repeat("HATALI KART NUMARASI!!!", 4), sb.Messages);
                Assert.Equal("ALİ", sb.Card(11)[0]);
            }
        }
    }

    public class DefinitionTests
    {
        [Fact]
        public void GroupsAndDoorsSavedInTheDefinitionsWindowReachTheListsWhenItCloses()
        {
            using (Sandbox sb = CardSandbox.Started())
            {
                // The button opens the definitions window, found afterwards by its name among the
                // open forms.
                sb.Call("button53_Click_1", null, EventArgs.Empty);
                Form window = Application.OpenForms["MDIParent2"];
                ComboBox table = (ComboBox)window.Controls.Find("comboBox1", true).Single();
                DataGridView grid = (DataGridView)window.Controls.Find("dataGridView1", true).Single();
                // button1_Click is private to MDIParent2, so it is found by reflection and invoked
                // on the open window with a null sender.
                Action save = () => typeof(MDIParent2).GetMethod("button1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                // The steps run inside one Answer, so questions raised by the saves or by closing
                // are answered. Each table is selected before its rows are added.
                sb.Answer(() =>
                {
                    table.SelectedItem = "kart_grubu";
                    grid.Rows.Add("3", "TAŞERON");
                    save();
                    table.SelectedItem = "kapi";
                    // The door row follows the kapi columns kapi, giris_id, giris_rd, cikis_id,
                    // cikis_rd: door 7 enters at terminal 1 reader 1 and exits at terminal 1
                    // reader 2.
                    grid.Rows.Add("7", "1", "1", "1", "2");
                    save();
                    window.Close();
                });
                Assert.Empty(sb.Messages);

                // Closing the window refreshes the main form's grids. The group grid gains 3 as a
                // long, while both door grids show door 7 as an int.
                Assert.Contains(3L, sb.Get<DataGridView>("dataGridView5").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(7, sb.Get<DataGridView>("dataGridView8")[1, 0].Value);
                Assert.Equal(7, sb.Get<DataGridView>("dataGridView16")[0, 0].Value);
            }
        }

        [Fact]
        public void ARightClickDeletesTheCurrentDoor()
        {
            using (Sandbox sb = CardSandbox.Started(
                "INSERT INTO kapi(kapi,giris_id,giris_rd,cikis_id,cikis_rd) VALUES (3,1,1,1,2)",
                "INSERT INTO kapi(kapi,giris_id,giris_rd,cikis_id,cikis_rd) VALUES (4,1,3,1,4)"))
            {
                // Row 1 is door 4, so the right click must delete that row, not the first one.
                DataGridView doors = sb.Get<DataGridView>("dataGridView16");
                doors.CurrentCell = doors[0, 1];
                // It asks once before deleting, and only door 3 remains in the table.
                sb.RightClick("dataGridView16");
                Assert.Equal(new[] { "SEÇİLMİŞ SATIR SİLİNECEKTİR" }, sb.Messages);
                Assert.Equal(new object[] { 3 }, sb.Rows("SELECT kapi FROM kapi").Select(r => r[0]));
                Assert.Equal(2, doors.RowCount);
            }
        }

        [Fact]
        public void OnlyAdminDeletesATerminalDefinition()
        {
            // A plain Sandbox without the card seed holds just two terminals and one reader of
            // terminal 1.
            using (Sandbox sb = new Sandbox(
                "INSERT INTO terminal(term_id,tanim) VALUES (1,'GİRİŞ')",
                "INSERT INTO reader(r_termid,r_id,tanim) VALUES (1,1,'ÖN')",
                "INSERT INTO terminal(term_id,tanim) VALUES (2,'ÇIKIŞ')"))
            {
                // ipler.txt must exist before Start, because the terminal grid is filled from it.
                // The fifth field begins with the two-digit id, 01 or 02, shown in column 0.
                File.WriteAllText("ipler.txt", "127.0.0.1;5000;0;0;01GİRİŞ; ; ;STATİK IP;\n127.0.0.1;5001;0;0;02ÇIKIŞ; ; ;STATİK IP;\n");
                sb.Start();
                DataGridView terminals = sb.Get<DataGridView>("dataGridView3");
                // Without an admin name the right click asks nothing and deletes nothing.
                terminals.CurrentCell = terminals[0, 0];
                sb.RightClick("dataGridView3");
                Assert.Empty(sb.Messages);
                Assert.Equal(2, sb.Rows("SELECT term_id FROM terminal").Count);

                // As admin the same click deletes terminal 1 together with its reader, and the
                // grid's first row becomes 02.
                sb.Get<TextBox>("textBox1").Text = "admin";
                sb.RightClick("dataGridView3");
                Assert.Equal(new object[] { 2 }, sb.Rows("SELECT term_id FROM terminal").Select(r => r[0]));
                Assert.Empty(sb.Rows("SELECT r_id FROM reader"));
                Assert.Equal("02", terminals[0, 0].Value);
            }
        }

        [Fact]
        public void TheSetUpTablesAreWiped()
        {
            using (Sandbox sb = CardSandbox.Started(
                "INSERT INTO terminal(term_id,tanim) VALUES (1,'GİRİŞ')",
                "INSERT INTO reader(r_termid,r_id,tanim) VALUES (1,1,'ÖN')",
                "INSERT INTO bilgi(sirket,sure) VALUES ('FİRMA',10)",
                "INSERT INTO kart_index(gizli) VALUES ('x')"))
            {
                // button7 empties terminal, reader, bilgi and kart_index and reports once.
                sb.Click("button7_Click");
                Assert.Equal(new[] { "delete tamam " }, sb.Messages);
                foreach (string table in new[] { "terminal", "reader", "bilgi", "kart_index" })
                    Assert.Empty(sb.Rows("SELECT * FROM " + table));
                // The three seeded cards remain, so the wipe leaves kartlar's rows in place.
                Assert.Equal(3, sb.Rows("SELECT * FROM kartlar").Count);
            }
        }
        [Fact]
        public void AFailedTerminalDeleteKeepsTheRowAndStopsTheWipe()
        {
            using (Sandbox sb = new Sandbox(
                "INSERT INTO terminal(term_id,tanim) VALUES (1,'GİRİŞ')",
                "INSERT INTO reader(r_termid,r_id,tanim) VALUES (1,1,'ÖN')",
                "CREATE TRIGGER kilitli BEFORE DELETE ON terminal BEGIN SELECT RAISE(ABORT, 'locked'); END"))
            {
                // The trigger makes every delete from terminal fail.
                File.WriteAllText("ipler.txt", "127.0.0.1;5000;0;0;01GİRİŞ; ; ;STATİK IP;\n");
                sb.Start();
                sb.Get<TextBox>("textBox1").Text = "admin";
                DataGridView terminals = sb.Get<DataGridView>("dataGridView3");
                terminals.CurrentCell = terminals[0, 0];
                // The click still asks first and then reports the failure; row 01 and its reader
                // stay.
                sb.RightClick("dataGridView3");
                Assert.Equal(new[] { "SEÇİLMİŞ SATIR SİLİNECEKTİR", "delete kullanici 25019" }, sb.Messages);
                Assert.Equal("01", terminals[0, 0].Value);
                Assert.Single(sb.Rows("SELECT r_id FROM reader"));

                sb.Messages.Clear();
                // The wipe meets the same trigger and gives exactly one failure message, so it
                // stops there instead of going on.
                sb.Click("button7_Click");
                Assert.Equal(new[] { "delete kartlar 25019" }, sb.Messages);
            }
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void TheFoldersCardDigitsAndSecondsAreSavedAndReadBackAtTheNextStart()
        {
            // No seed rows; each Start reads path.txt back.
            using (Sandbox sb = new Sandbox())
            {
                sb.Start();
                TextBox digits = sb.Get<TextBox>("textBox152");
                sb.Call("textBox152_KeyPress", digits, new KeyPressEventArgs((char)1));
                Assert.False(digits.ReadOnly);
                sb.Call("textBox152_MouseClick", null, null);
                digits.Text = "10";
                Assert.Equal("10", File.ReadAllLines("path.txt")[2]);
                sb.Get<CheckBox>("checkBox33").Checked = true;
                sb.Call("checkBox33_Click", null, EventArgs.Empty);

                // The folders are saved after the digits and keep them.
                sb.Call("textBox85_MouseClick", null, null);
                sb.Get<TextBox>("textBox85").Text = "kayit\\";
                sb.Get<TextBox>("textBox86").Text = "aylik\\";
                // The line order is textBox85, textBox86, the digits, then checkBox33. Saving the
                // folders rewrites the whole file and keeps the digits and the tick.
                Assert.Equal(new[] { "kayit\\", "aylik\\", "10", "1" }, File.ReadAllLines("path.txt"));

                // The form is disposed and started again, so every value shown next comes from
                // path.txt.
                sb.Form.Dispose();
                sb.Start();
                Assert.Equal("kayit\\", sb.Get<TextBox>("textBox85").Text);
                Assert.Equal("aylik\\", sb.Get<TextBox>("textBox86").Text);
                Assert.Equal("10", sb.Get<TextBox>("textBox152").Text);
                Assert.True(sb.Get<CheckBox>("checkBox33").Checked);
            }
        }

        [Fact]
        public void AFolderSavedAfterAWrongDigitsEntryWrites13Digits()
        {
            using (Sandbox sb = new Sandbox())
            {
                sb.Start();
                TextBox digits = sb.Get<TextBox>("textBox152");
                sb.Call("textBox152_MouseClick", null, null);
                // "10a" is refused, with the question answered, and the box is emptied.
                sb.Answer(() => digits.Text = "10a");
                Assert.Equal("", digits.Text);
                sb.Call("textBox85_MouseClick", null, null);
                sb.Get<TextBox>("textBox85").Text = "kayit\\";
                // The later folder save writes 13 in place of the empty digits, and the next start
                // shows 13.
                Assert.Equal("13", File.ReadAllLines("path.txt")[2]);

                sb.Form.Dispose();
                sb.Start();
                Assert.Equal("13", sb.Get<TextBox>("textBox152").Text);
            }
        }

        [Fact]
        public void TheDigitHexAndTimeChecksGiveTheirMessages()
        {
            using (Sandbox sb = new Sandbox())
            {
                sb.Start();
                // A letter in the card-number box empties it and gives the first message.
                sb.Key("textBox103", Keys.A, "1a");
                Assert.Equal("", sb.Get<TextBox>("textBox103").Text);

                TextBox digits = sb.Get<TextBox>("textBox152");
                // "1x" is refused as not numeric, and "14" as above 13, the limit the third
                // message names. Each refusal empties the box.
                sb.Answer(() => digits.Text = "1x");
                sb.Answer(() => digits.Text = "14");
                Assert.Equal("", digits.Text);

                // textBox82 takes digits and A-F. Upper-case G is swallowed with a message, while
                // lower-case b passes without one.
                KeyPressEventArgs letter = new KeyPressEventArgs('G');
                sb.Answer(() => sb.Call("textBox82_KeyPress", null, letter));
                Assert.True(letter.Handled);
                KeyPressEventArgs hex = new KeyPressEventArgs('b');
                sb.Call("textBox82_KeyPress", null, hex);
                Assert.False(hex.Handled);
                // textBox64 refuses a dot with a message.
                KeyPressEventArgs dot = new KeyPressEventArgs('.');
                sb.Answer(() => sb.Call("textBox64_KeyPress", null, dot));
                Assert.True(dot.Handled);

                // After two digits the time box appends ':'.
                sb.Key("textBox16", Keys.D2, "12");
                Assert.Equal("12:", sb.Get<TextBox>("textBox16").Text);
                // 25:99 is cleared with a single message, while 17:30 is kept as typed.
                sb.Key("textBox16", Keys.D9, "25:99");
                Assert.Equal("", sb.Get<TextBox>("textBox16").Text);
                sb.Key("textBox17", Keys.D0, "17:30");
                Assert.Equal("17:30", sb.Get<TextBox>("textBox17").Text);

                // Messages come in call order; the accepted entries b, 12 and 17:30 add none.
                Assert.Equal(new[]
                {
                    "NUMERİK GİRİŞ YAPILMALI",
                    "Hatalı giriş. Girilen NUMERİK  olmalı. ",
                    "Hatalı giriş. Sayı 13 den büyük olamaz. ",
                    "Giriş NUMERİK veya A ,B ,C ,D ,E ,F  olabilir. ",
                    "Numerik giriş yapilmalı. ",
                    "Hatalı saat",
                }, sb.Messages);
            }
        }

        [Fact]
        public void ALetterBeforeTheDigitsIsRefusedAndTheSaveBoxIsSaved()
        {
            using (Sandbox sb = new Sandbox())
            {
                sb.Start();
                TextBox digits = sb.Get<TextBox>("textBox152");
                // A leading letter gives the not-numeric message and empties the box.
                sb.Answer(() => digits.Text = "a1");
                Assert.Equal(new[] { "Hatalı giriş. Girilen NUMERİK  olmalı. " }, sb.Messages);
                Assert.Equal("", digits.Text);

                // Ticking checkBox34 saves path.txt with five lines: two empty folders, 13 for the
                // empty digits, checkBox33 as 0 and checkBox34 as 1.
                sb.Get<CheckBox>("checkBox34").Checked = true;
                sb.Call("checkBox34_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "", "", "13", "0", "1" }, File.ReadAllLines("path.txt"));
            }
        }
    }
}

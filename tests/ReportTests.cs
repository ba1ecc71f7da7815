/*
 * Runs the report menu items of a form hosted in Sandbox against seeded SQL rows. It checks the
 * export lines in listBox8, the shown lines in listBox6, text box values, the exported CSV sheets
 * and printed pages. Most tests go through Open, which seeds the rows, writes ipler.txt, starts
 * the program and sets the report range and card digit count. A test then sets filter controls and
 * fires a report, either by clicking a menu item or by calling a handler by name. Pass builds
 * passage rows from a card's own columns, and Fields trims the export lines so they can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Every test starts from these rows: one card group, two cards and terminals 1 and 2. Card
        /// 22 is inserted before card 11, so a report that sorts differs visibly from insertion
        /// order.
        /// </summary>
        static readonly string[] Cards =
        {
            "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (1,'PERSONEL')",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) VALUES (22,'ZEYNEP','AK','S2','ÜRETİM',1)",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'ALİ','VELİ','S1','MUHASEBE',1)",
            "INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES (1,'GİRİŞ','127.0.0.1',5000,'GIRIS')",
            "INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES (2,'ÇIKIŞ','127.0.0.1',5001,'CIKIS')",
        };

        [Fact]
        public void TheCardListShowsTheFilteredCardsInTheChosenOrder()
        {
            // Built without Open, so ipler.txt is not written and neither the report range nor the
            // card digit count is set here.
            using (Sandbox sb = new Sandbox(Cards))
            {
                sb.Start();
                // Sorting by AD puts ALİ before ZEYNEP, which reverses the insertion order of
                // Cards.
                sb.Get<ComboBox>("comboBox1").Text = "AD";
                sb.Call("kartListesiToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal("1", sb.Get<TextBox>("textBox11").Text);
                // Only the first five fields of the first line are compared. Without Open setting
                // textBox152, the card number is padded to thirteen digits, so 11 becomes
                // 0000000000011.
                Assert.Equal(new[] { "ALİ VELİ;0000000000011;S1;MUHASEBE;PERSONEL" }, sb.Items("listBox8").Take(1).Select(l => string.Join(";", l.Split(';').Take(5).Select(f => f.Trim()))));
                Assert.Equal(2, sb.Items("listBox8").Length);

                // A department no card has leaves only the hint that button5 looks for.
                sb.Get<DataGridView>("dataGridView12").Rows.Add(true, "YOK");
                // The same report is run again with the new department row in dataGridView12, so
                // the empty result comes from that filter.
                sb.Call("kartListesiToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(sb.Items("listBox8"));
                Assert.Equal("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...", sb.Get<ListBox>("listBox6").Items[1]);
            }
        }

        [Fact]
        public void TheControlReportPairsEachEntryWithTheNextExit()
        {
            // Card 11 has an entry, an exit and, on the next day, an entry that has no later exit.
            using (Sandbox sb = new Sandbox(Cards.Concat(new[]
            {
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'2024-06-05 08:00:00',1,1,'ALİ','VELİ','S1','MUHASEBE',1)",
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'2024-06-05 17:30:15',2,1,'ALİ','VELİ','S1','MUHASEBE',1)",
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'2024-06-06 08:10:00',1,1,'ALİ','VELİ','S1','MUHASEBE',1)",
            }).ToArray()))
            {
                sb.Start();
                // Both pickers are set so that all three passages fall inside the range.
                sb.Get<DateTimePicker>("dateTimePicker6").Value = new DateTime(2024, 6, 1);
                sb.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2024, 6, 30);
                sb.Call("kontrolRaporuToolStripMenuItem_Click", null, EventArgs.Empty);

                // The first entry pairs with the next exit: 17:30:15 minus 08:00:00 is 09:30:15.
                // The unmatched second entry keeps empty exit and duration fields.
                string[] rows =
                {
                    "ALİ VELİ;0000000000011;S1;05.06.2024 08:00:00;05.06.2024 17:30:15;09:30:15;",
                    "ALİ VELİ;0000000000011;S1;06.06.2024 08:10:00;;;",
                };
                Assert.Equal(rows, Fields(sb));

                // button4_Click_1 must build the same export lines as the menu item.
                sb.Call("button4_Click_1", null, EventArgs.Empty);
                Assert.Equal(rows, Fields(sb));
            }
        }

        /// <summary>A passage of a card of Cards at a terminal of ipler (1 GİRİŞ, 2 ÇIKIŞ), reader 1.</summary>
        static string Pass(int kartno, string tarih, int terminal)
        {
            // The SELECT copies name, department, group and saat_ucret from kartlar when the row
            // is inserted. An UPDATE of kartlar therefore reaches a passage only if it runs before
            // this insert. A card number missing from kartlar inserts nothing.
            return "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,saat_ucret) SELECT kartno,'" + tarih + "'," + terminal + ",1,ad,soyad,sicil,bolum,kart_grup,saat_ucret FROM kartlar WHERE kartno=" + kartno;
        }

        /// <summary>Starts the program on Cards and the given rows, the terminals in ipler.txt, June 2024 as the report range and five card digits.</summary>
        static Sandbox Open(params string[] sql)
        {
            Sandbox sb = new Sandbox(Cards.Concat(sql).ToArray());
            // The two lines list the terminals in the order 01 then 02, so grid row 0 is terminal
            // 1 and row 1 is terminal 2 in the tests below. The file is written before Start so it
            // is there when the program starts.
            File.WriteAllText("ipler.txt", "127.0.0.1;5000;0;0;01GİRİŞ; ; ;STATİK IP;\n127.0.0.1;5001;0;0;02ÇIKIŞ; ; ;STATİK IP;\n");
            sb.Start();
            sb.Get<DateTimePicker>("dateTimePicker6").Value = new DateTime(2024, 6, 1);
            sb.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2024, 6, 30);
            // Five digits: card 11 shows as 00011.
            sb.Get<TextBox>("textBox152").Text = "5";
            return sb;
        }

        /// <summary>The export lines with their fields trimmed.</summary>
        static string[] Fields(Sandbox sb)
        {
            // A line ending in ';' splits into a final empty field, which is kept, so the expected
            // strings end with ';'.
            return sb.Items("listBox8").Select(l => string.Join(";", l.Split(';').Select(f => f.Trim()))).ToArray();
        }

        static void Click(Sandbox sb, string item)
        {
            // PerformClick raises the menu item's Click event, as a user would, rather than
            // calling the handler by name the way sb.Call does.
            sb.Get<ToolStripMenuItem>(item).PerformClick();
        }

        [Fact]
        public void TheFullCardListKeepsNameAndSurnameApartInCardOrder()
        {
            using (Sandbox sb = Open())
            {
                // Sorting by KARTNO lists 11 before 22, the reverse of the insert order.
                sb.Get<ComboBox>("comboBox1").Text = "KARTNO";
                Click(sb, "ttToolStripMenuItem");

                Assert.Equal("11", sb.Get<TextBox>("textBox11").Text);
                // This list keeps AD and SOYAD in separate fields and shows the group number
                // instead of the group name.
                Assert.Equal(new[] { "ALİ;VELİ;00011;S1;MUHASEBE;1;", "ZEYNEP;AK;00022;S2;ÜRETİM;1;" }, Fields(sb));
            }
        }

        [Fact]
        public void TheExpiredListShowsTheCardsWhoseMembershipEndsInTheRange()
        {
            // Card 11's tarih2 falls inside the range. Card 22's falls after the range end, so it
            // must be left out.
            using (Sandbox sb = Open("UPDATE kartlar SET tarih2='2024-06-07 00:00:00' WHERE kartno=11", "UPDATE kartlar SET tarih2='2024-07-15 00:00:00' WHERE kartno=22"))
            {
                sb.Get<ComboBox>("comboBox1").Text = "KARTNO";
                Click(sb, "toolStripMenuItem2");

                Assert.Equal("1", sb.Get<TextBox>("textBox11").Text);
                // The last date cut to ten characters: the day 7 keeps its leading zero.
                Assert.Equal(new[] { "ALİ VELİ;00011;MUHASEBE;PERSONEL;07.06.2024;" }, Fields(sb));

                // A range starting that day at a later hour still takes the card.
                sb.Get<DateTimePicker>("dateTimePicker6").Value = new DateTime(2024, 6, 7, 9, 30, 0);
                // The same card is still listed, so the range start is compared by day and not by
                // time.
                Click(sb, "toolStripMenuItem2");
                Assert.Equal(new[] { "ALİ VELİ;00011;MUHASEBE;PERSONEL;07.06.2024;" }, Fields(sb));
            }
        }

        [Fact]
        public void TheMovementReportListsEachPassageWithItsTerminalOnADayFrom1To9()
        {
            // The third passage lies after the range end and must not appear.
            using (Sandbox sb = Open(Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 17:30:15", 2), Pass(22, "2024-07-01 08:00:00", 1)))
            {
                Click(sb, "hareketRaporuToolStripMenuItem");

                string[] rows = { "05.06.2024 08:00:00;ALİ VELİ;00011;MUHASEBE;S1;GİRİŞ;", "05.06.2024 17:30:15;ALİ VELİ;00011;MUHASEBE;S1;ÇIKIŞ;" };
                Assert.Equal(rows, Fields(sb));
                ListBox shown = sb.Get<ListBox>("listBox6");
                // The shown line drops the seconds that the export line keeps.
                Assert.StartsWith("05.06.2024 08:00 ALİ VELİ", Convert.ToString(shown.Items[0]));
                Assert.Equal("Toplam Geçiş sayısı= 2", shown.Items[3]);

                // button73_Click must rebuild the same export as the menu item.
                sb.Call("button73_Click", null, EventArgs.Empty);
                Assert.Equal(rows, Fields(sb));
            }
        }

        [Fact]
        public void TheHourRangeReportTakesAWindowThatCrossesMidnight()
        {
            // With the window 22:00 to 06:00, the 12:00 and 06:10 passages fall outside it. The
            // 22:30 and 02:30 passages, on either side of midnight, fall inside.
            using (Sandbox sb = Open(Pass(11, "2024-06-05 12:00:00", 2), Pass(11, "2024-06-05 22:30:00", 1), Pass(22, "2024-06-06 02:30:00", 1), Pass(11, "2024-06-06 06:10:00", 2)))
            {
                sb.Get<TextBox>("textBox16").Text = "22:00";
                sb.Get<TextBox>("textBox17").Text = "06:00";
                Click(sb, "saatAralığıHareketleriToolStripMenuItem");
                Assert.Equal(new[] { "05.06.2024 22:30:00;ALİ VELİ;00011;MUHASEBE;S1;GİRİŞ;", "06.06.2024 02:30:00;ZEYNEP AK;00022;ÜRETİM;S2;GİRİŞ;" }, Fields(sb));

                // Empty boxes are the whole day.
                sb.Get<TextBox>("textBox16").Text = "";
                sb.Get<TextBox>("textBox17").Text = "";
                // All four passages come back once the window is the whole day.
                Click(sb, "saatAralığıHareketleriToolStripMenuItem");
                Assert.Equal(4, sb.Items("listBox8").Length);
                // The empty start box is written back as 00:00.
                Assert.Equal("00:00", sb.Get<TextBox>("textBox16").Text);
            }
        }

        [Fact]
        public void TheDailyReportMeasuresFromTheDaysEntryToItsLastExit()
        {
            // One entry at 08:00 and two exits. The duration runs to the later exit at 17:30:15,
            // giving 09:30:15, not to the 12:00 exit.
            using (Sandbox sb = Open(Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 12:00:00", 2), Pass(11, "2024-06-05 17:30:15", 2)))
            {
                Click(sb, "süreAşımRaporuToolStripMenuItem");

                Assert.Equal("4", sb.Get<TextBox>("textBox11").Text);
                Assert.Equal(new[] { "ALİ VELİ;00011;MUHASEBE;05.06.2024 08:00;17:30;09:30:15;" }, Fields(sb));
            }
        }

        [Fact]
        public void TheDailyReportShowsADayWithoutAPairWithoutTheTimesOfTheDayBefore()
        {
            // The second day has only an entry and the third only an exit. Neither may borrow the
            // first day's times.
            using (Sandbox sb = Open(Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 17:30:15", 2), Pass(11, "2024-06-06 08:10:00", 1), Pass(11, "2024-06-07 12:00:00", 2)))
            {
                Click(sb, "süreAşımRaporuToolStripMenuItem");

                Assert.Equal(new[]
                {
                    "ALİ VELİ;00011;MUHASEBE;05.06.2024 08:00;17:30;09:30:15;",
                    "ALİ VELİ;00011;MUHASEBE;06.06.2024 08:10;00:00;00:00:00;",
                    "ALİ VELİ;00011;MUHASEBE;07.06.2024 00:00;00:00;00:00:00;",
                }, Fields(sb));
            }
        }

        [Fact]
        public void TheOvertimeFeeListChargesTheMinutesAboveTheAllowance()
        {
            // The saat_ucret UPDATE comes before the Pass rows so they copy 12. bilgi's sure of 30
            // is the allowance. Card 22 stays 20 minutes, under the allowance, so it is not
            // listed.
            using (Sandbox sb = Open(
                "UPDATE kartlar SET saat_ucret=12",
                "INSERT INTO reader(r_termid,r_id,r_grup,tanim,kapi_no,gir_cik) VALUES (1,1,0,'G',1,1)",
                "INSERT INTO reader(r_termid,r_id,r_grup,tanim,kapi_no,gir_cik) VALUES (2,1,0,'C',1,2)",
                "INSERT INTO bilgi(sirket,sure,sayi,katsayi) VALUES ('F',30,1,1)",
                Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 09:35:30", 2),
                Pass(22, "2024-06-05 08:00:00", 1), Pass(22, "2024-06-05 08:20:00", 2)))
            {
                Click(sb, "tutarListesiToolStripMenuItem");

                // 95 minutes, 65 above the 30 allowed, at 12 an hour: 13.
                Assert.Equal(new[] { "ALİ VELİ;00011;01:35;65;13;" }, Fields(sb));

                // Two more days of 13 hours: the time goes on counting hours past 24.
                sb.Sql(Pass(11, "2024-06-06 08:00:00", 1) + ";" + Pass(11, "2024-06-06 21:00:00", 2) + ";" + Pass(11, "2024-06-07 08:00:00", 1) + ";" + Pass(11, "2024-06-07 21:00:00", 2));
                // Passages are added to the running database and the list is clicked again,
                // without reopening the program.
                Click(sb, "tutarListesiToolStripMenuItem");
                // The time is 95 plus 2 × 780 = 1655 minutes, shown as 27:35. Three days at 30
                // each allow 90, leaving 1565 charged. At 12 an hour, 1565 / 60 × 12 gives 313, so
                // the allowance is taken per day.
                Assert.Equal(new[] { "ALİ VELİ;00011;27:35;1565;313;" }, Fields(sb));
                Assert.Equal("        TOPLAM ...........      27:35      1565         313", sb.Items("listBox6").Last());
            }
        }

        [Fact]
        public void TheOverrunReportsKeepToTheCheckedTerminalsAndDoor()
        {
            // Terminals 1 and 2 form door 1 and terminals 3 and 4 form door 2. Card 11 passes
            // through door 1 and card 22 through door 2.
            using (Sandbox sb = Open(
                "UPDATE kartlar SET saat_ucret=12",
                "INSERT INTO reader(r_termid,r_id,r_grup,tanim,kapi_no,gir_cik) VALUES (1,1,0,'G',1,1),(2,1,0,'C',1,2),(3,1,0,'G2',2,1),(4,1,0,'C2',2,2)",
                "INSERT INTO kapi(kapi,giris_id,giris_rd,cikis_id,cikis_rd) VALUES (1,1,1,2,1),(2,3,1,4,1)",
                "INSERT INTO bilgi(sirket,sure,sayi,katsayi) VALUES ('F',30,1,1)",
                Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 09:35:30", 2),
                Pass(22, "2024-06-05 08:00:00", 3), Pass(22, "2024-06-05 09:35:30", 4)))
            {
                // The overrun report (asim_oku) and the fee list; the card is their second field.
                Func<string[][]> cards = () =>
                {
                    // The list is cleared first so that only the lines asim_oku adds are read.
                    sb.Get<ListBox>("listBox8").Items.Clear();
                    sb.Call("asim_oku");
                    string[] asim = Fields(sb);
                    Click(sb, "tutarListesiToolStripMenuItem");
                    // Both reports are reduced to the card field of each line, so one assertion
                    // can cover both.
                    return new[] { asim, Fields(sb) }.Select(r => r.Select(l => l.Split(';')[1]).ToArray()).ToArray();
                };
                DataGridView terminals = sb.Get<DataGridView>("dataGridView9");
                // Grid rows 0 and 1 are terminals 1 and 2, the order of ipler.txt. Checking both
                // keeps door 2's card out.
                terminals[0, 0].Value = true;
                terminals[0, 1].Value = true;
                Assert.All(cards(), r => Assert.Equal(new[] { "00011" }, r));

                terminals[0, 0].Value = false;
                terminals[0, 1].Value = false;
                // With no terminal checked, door 2 checked in dataGridView8 must select card 22 in
                // both reports.
                sb.Get<DataGridView>("dataGridView8")[0, 1].Value = true;
                Assert.All(cards(), r => Assert.Equal(new[] { "00022" }, r));
            }
        }

        [Fact]
        public void WhoIsInsideListsTheCardsWhoseLastPassageIsAnEntry()
        {
            // Card 11's last passage is an entry and card 22's last passage is an exit, so only
            // card 11 is inside.
            using (Sandbox sb = Open(Pass(11, "2024-06-05 08:00:00", 1), Pass(22, "2024-06-05 08:00:00", 1), Pass(22, "2024-06-05 09:00:00", 2)))
            {
                Click(sb, "içerdekilerToolStripMenuItem");

                ListBox shown = sb.Get<ListBox>("listBox6");
                // Name, department, card and time are padded to fixed widths.
                Assert.Equal("ALİ VELİ             MUHASEBE             00011       05.06.2024 08:00   ", shown.Items[0]);
                Assert.Equal("Toplam Geçiş sayısı= 1", shown.Items[2]);
            }
        }

        [Fact]
        public void TheTerminalFilterLeavesOutThePassagesOfTheOtherTerminals()
        {
            using (Sandbox sb = Open(Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 17:30:15", 2)))
            {
                // Only grid row 1, terminal 2, is checked, so only the exit is kept.
                sb.Get<DataGridView>("dataGridView9")[0, 1].Value = true;
                Click(sb, "hareketRaporuToolStripMenuItem");
                Assert.Equal(new[] { "05.06.2024 17:30:15;ALİ VELİ;00011;MUHASEBE;S1;ÇIKIŞ;" }, Fields(sb));

                // Only the exit: no entry to pair it with.
                Click(sb, "kontrolRaporuToolStripMenuItem");
                Assert.Empty(sb.Items("listBox8"));
                Assert.Equal("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...", sb.Get<ListBox>("listBox6").Items[1]);
            }
        }

        [Fact]
        public void AnUncheckedTerminal0StaysOutOfTheReports()
        {
            // Card 22's only passage is at terminal 0. It must stay out of every report, because
            // terminal 0 is not in ipler.txt and so cannot be checked.
            using (Sandbox sb = Open("INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES (0,'SIFIR','127.0.0.1',5002,'GIRIS')", Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 17:30:15", 2), Pass(22, "2024-06-05 09:00:00", 0)))
            {
                // Terminal 0 is in the data but not on the list (ipler.txt): 1 and 2 are checked.
                DataGridView terminals = sb.Get<DataGridView>("dataGridView9");
                terminals[0, 0].Value = true;
                terminals[0, 1].Value = true;
                foreach (string report in new[] { "hareketRaporuToolStripMenuItem", "saatAralığıHareketleriToolStripMenuItem", "süreAşımRaporuToolStripMenuItem", "kontrolRaporuToolStripMenuItem", "içerdekilerToolStripMenuItem" })
                {
                    Click(sb, report);
                    string[] shown = sb.Items("listBox6");
                    Assert.DoesNotContain(shown, l => l.Contains("00022"));
                    // Card 11 ends on an exit, so the who-is-inside report lists no one and is
                    // exempt from the check for 00011.
                    Assert.Contains(shown, l => l.Contains("00011") || report == "içerdekilerToolStripMenuItem");
                }
            }
        }

        /// <summary>
        /// Writes out the sheets the Excel stand-in keeps (it does so when the program ends), forgets
        /// them, and reads the files back.
        /// </summary>
        static string[][] Sheets()
        {
            // The type and its non-public static Save and Sheets are reached by reflection.
            Type excel = Type.GetType("Microsoft.Office.Interop.Excel.ApplicationClass, Microsoft.Office.Interop.Excel");
            excel.GetMethod("Save", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            ((System.Collections.IList)excel.GetField("Sheets", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            // File names sort into export order, and cells are trimmed the way Fields trims export
            // lines.
            return Directory.GetFiles(".", "excel-*.csv").OrderBy(f => f).Select(f => File.ReadAllLines(f).Select(l => string.Join(";", l.Split(';').Select(c => c.Trim()))).ToArray()).ToArray();
        }

        [Fact]
        public void TheExcelExportWritesTheShownReportUnderItsHeaders()
        {
            using (Sandbox sb = Open(Pass(11, "2024-06-05 08:00:00", 1), Pass(11, "2024-06-05 17:30:15", 2)))
            {
                // Each report is run, its export lines are kept, and it is exported at once, so
                // sheet i belongs to report i.
                string[] reports = { "kartListesiToolStripMenuItem", "ttToolStripMenuItem", "hareketRaporuToolStripMenuItem", "kontrolRaporuToolStripMenuItem", "süreAşımRaporuToolStripMenuItem" };
                List<string[]> rows = new List<string[]>();
                foreach (string report in reports)
                {
                    Click(sb, report);
                    rows.Add(Fields(sb));
                    Click(sb, "excelToolStripMenuItem");
                }
                // button73 keeps the last kind ("4") but writes a header too short for it: the export
                // stops, and the dates of the next report are still Turkish.
                sb.Call("button73_Click", null, EventArgs.Empty);
                Click(sb, "excelToolStripMenuItem");
                Click(sb, "hareketRaporuToolStripMenuItem");
                Assert.StartsWith("05.06.2024 08:00:00;", Fields(sb)[0]);

                string[][] sheets = Sheets();
                // The second header ends in ';', so its trailing empty column is part of it.
                Assert.Equal(new[]
                {
                    "AD-SOYAD;KART;SİCİL;BÖLÜM;KART GRUP",
                    "AD-SOYAD;KART;SİCİL;BÖLÜM;KART GRUP;",
                    "TARİH;AD-SOYAD;KART;BÖLÜM;SİCİL;TERMİNAL",
                    "AD-SOYAD;KART;SİCİL;GİRİŞ TARİH;ÇIKIŞ TARİH;SÜRE",
                    "AD-SOYAD;KART;BÖLÜM;GİRİŞ TARİH;ÇIKIŞ;SÜRE",
                }, sheets.Take(5).Select(s => s[0]));
                for (int i = 0; i < reports.Length; i++)
                {
                    // The comparison takes as many fields of each export line as the sheet's
                    // header has columns, so extra trailing fields are ignored.
                    int columns = sheets[i][0].Split(';').Length;
                    Assert.Equal(rows[i].Select(r => string.Join(";", r.Split(';').Take(columns))), sheets[i].Skip(1));
                }
                // The control report's sheet keeps full date-times and the duration.
                Assert.Equal("ALİ VELİ;00011;S1;05.06.2024 08:00:00;05.06.2024 17:30:15;09:30:15", sheets[3][1]);
                // The export after button73 holds only its header line.
                Assert.Single(sheets[5]);
            }
        }

        /// <summary>
        /// Prints a document page by page onto white A4 bitmaps, as a printer would (Mono gives no
        /// page without one).
        /// </summary>
        static List<Bitmap> Print(PrintDocument document)
        {
            List<Bitmap> pages = new List<Bitmap>();
            MethodInfo printPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
            PrintPageEventArgs e;
            do
            {
                // 827 × 1169 pixels is A4 at 100 pixels per inch. The margin rectangle leaves 100
                // pixels on each side.
                Bitmap page = new Bitmap(827, 1169);
                pages.Add(page);
                Graphics g = Graphics.FromImage(page);
                g.Clear(Color.White);
                e = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                // OnPrintPage is invoked directly so each page is drawn without a print
                // controller.
                printPage.Invoke(document, new object[] { e });
            }
            while (e.HasMorePages && pages.Count < 10);
            return pages;
        }

        [Fact]
        public void ThePreviewPrintsTheReportPageAfterPage()
        {
            // The recursive query adds cards 100 to 219, which is 120 cards. With the two in
            // Cards, that makes 122.
            using (Sandbox sb = Open("WITH RECURSIVE n(k) AS (SELECT 100 UNION ALL SELECT k+1 FROM n WHERE k<219) INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) SELECT k,'AD','SOYAD','S','B',1 FROM n"))
            {
                Click(sb, "kartListesiToolStripMenuItem");
                // The window makes its pages when it first shows; without a printer Mono can't and
                // says so in a message box.
                sb.Answer(() =>
                {
                    Click(sb, "önToolStripMenuItem");
                    // Waits at most 20 × 50 ms, about one second, for the message box, pumping
                    // window messages meanwhile.
                    for (int i = 0; i < 20 && sb.Messages.Count == 0; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                });
                PrintPreviewDialog preview = Application.OpenForms.OfType<PrintPreviewDialog>().Single();
                // The pages are laid out for the printer and page setup the dialogs left (Mono
                // reads neither without a printer).
                Assert.Same(sb.Get<PrintDialog>("printDialog1").PrinterSettings, preview.Document.PrinterSettings);
                Assert.Same(sb.Get<PrintDocument>("printDocument1").DefaultPageSettings, preview.Document.DefaultPageSettings);
                List<Bitmap> pages = Print(preview.Document);
                preview.Close();

                // 122 rows under the title and the header: a page holds about 70.
                Assert.Equal(2, pages.Count);
                // After the last page the row and page counters are found back at their start
                // values.
                Assert.Equal(0, sb.Get<int>("prsira"));
                Assert.Equal(1, sb.Get<int>("sayfasayisi"));
            }
        }

        [Fact]
        public void PrintingRefusesWhenThereIsNothingToPrintAndTheStatusLineHidesItself()
        {
            using (Sandbox sb = Open())
            {
                ToolStripStatusLabel status = sb.Get<ToolStripStatusLabel>("toolStripStatusLabel1");
                status.Visible = false;
                // With no report run, the press must show the status text and not open the print
                // menu.
                sb.Call("button5_MouseDown", null, null);
                Assert.Equal("YAZDIRILACAK BİLGİ YOK ...", status.Text);
                Assert.True(status.Visible);
                Assert.False(sb.Get<ContextMenuStrip>("contextMenuStrip2").Visible);
                // Six ticks hide the status label and stop timer1.
                for (int i = 0; i < 6; i++) sb.Call("timer1_Tick", null, EventArgs.Empty);
                Assert.False(status.Visible);
                Assert.False(sb.Get<Timer>("timer1").Enabled);

                // A report that found nothing is only the hint.
                Click(sb, "hareketRaporuToolStripMenuItem");
                sb.Call("button5_MouseDown", null, null);
                Assert.True(status.Visible);
                Assert.False(sb.Get<ContextMenuStrip>("contextMenuStrip2").Visible);
            }
        }

        [Fact]
        public void TheOkAndErrorIconsHideThemselves()
        {
            using (Sandbox sb = Open())
            {
                // tabPage5 is selected before olumsuz1 is called.
                sb.Get<TabControl>("tabControl1").SelectedTab = sb.Get<TabPage>("tabPage5");
                sb.Call("olumsuz1");
                Assert.True(sb.Get<PictureBox>("pictureBox7").Visible);
                // One tick hides pictureBox7 and stops timer10.
                sb.Call("timer10_Tick", null, EventArgs.Empty);
                Assert.False(sb.Get<PictureBox>("pictureBox7").Visible);
                Assert.False(sb.Get<Timer>("timer10").Enabled);
            }
        }

        [Fact]
        public void PrintAndPageSetupGoThroughTheirDialogs()
        {
            using (Sandbox sb = Open())
            {
                Click(sb, "kartListesiToolStripMenuItem");
                // Both dialogs are answered with Cancel.
                sb.Answer(() => Click(sb, "yazdırToolStripMenuItem"), DialogResult.Cancel);
                sb.Answer(() => Click(sb, "aYARLARToolStripMenuItem"), DialogResult.Cancel);

                // Two message boxes are expected, one for each cancelled dialog.
                Assert.Equal(2, sb.Messages.Count);
                // A cancelled page setup leaves ayarlar unset.
                Assert.Null(sb.Get<PageSettings>("ayarlar"));
            }
        }
}
}

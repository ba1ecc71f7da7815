using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class ReportTests
    {
        static readonly string[] Cards =
        {
            "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (1,'PERSONEL')",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) VALUES (22,'ZEYNEP','AK','S2','ÜRETİM',1)",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'ALİ','VELİ','S1','MUHASEBE',1)",
            "INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES (1,'GİRİŞ','127.0.0.1',5000,'GIRIS')",
            "INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES (2,'ÇIKIŞ','127.0.0.1',5001,'CIKIS')",
        };

        static string[] Export(Sandbox sb)
        {
            return sb.Get<ListBox>("listBox8").Items.Cast<object>().Select(Convert.ToString).ToArray();
        }

        [Fact]
        public void TheCardListShowsTheFilteredCardsInTheChosenOrder()
        {
            using (Sandbox sb = new Sandbox(Cards))
            {
                sb.Start();
                sb.Get<ComboBox>("comboBox1").Text = "AD";
                sb.Call("kartListesiToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal("1", sb.Get<TextBox>("textBox11").Text);
                Assert.Equal(new[] { "ALİ VELİ;0000000000011;S1;MUHASEBE;PERSONEL" }, Export(sb).Take(1).Select(l => string.Join(";", l.Split(';').Take(5).Select(f => f.Trim()))));
                Assert.Equal(2, Export(sb).Length);

                // A department no card has leaves only the hint that button5 looks for.
                sb.Get<DataGridView>("dataGridView12").Rows.Add(true, "YOK");
                sb.Call("kartListesiToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(Export(sb));
                Assert.Equal("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...", sb.Get<ListBox>("listBox6").Items[1]);
            }
        }

        [Fact]
        public void TheControlReportPairsEachEntryWithTheNextExit()
        {
            using (Sandbox sb = new Sandbox(Cards.Concat(new[]
            {
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'2024-06-05 08:00:00',1,1,'ALİ','VELİ','S1','MUHASEBE',1)",
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'2024-06-05 17:30:15',2,1,'ALİ','VELİ','S1','MUHASEBE',1)",
                "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup) VALUES (11,'2024-06-06 08:10:00',1,1,'ALİ','VELİ','S1','MUHASEBE',1)",
            }).ToArray()))
            {
                sb.Start();
                sb.Get<DateTimePicker>("dateTimePicker6").Value = new DateTime(2024, 6, 1);
                sb.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2024, 6, 30);
                sb.Call("kontrolRaporuToolStripMenuItem_Click", null, EventArgs.Empty);

                string[] rows = Export(sb).Select(l => string.Join(";", l.Split(';').Select(f => f.Trim()))).ToArray();
                Assert.Equal(new[]
                {
                    "ALİ VELİ;0000000000011;S1;05.06.2024 08:00:00;05.06.2024 17:30:15;09:30:15;",
                    "ALİ VELİ;0000000000011;S1;06.06.2024 08:10:00;;;",
                }, rows);
            }
        }
    }
}

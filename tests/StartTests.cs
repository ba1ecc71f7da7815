/*
 * Starts Form1 in a Sandbox and checks what it loads at startup and how it handles an entered
 * product code. The first test seeds a card group, department, card and door, writes ipler.txt and
 * path.txt into the working folder before Start, then reads the filled grids, boxes and lists by
 * field name. The second starts from the bare schema, puts codes into textBox9 and fires its Enter
 * handler directly. It checks the message shown, that the form is hidden and that kart_index stays
 * empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFillsTheListsFromTheFilesAndTheDatabaseAndKeepsTheLicenceLock()
        {
            using (Sandbox sb = new Sandbox(
                "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (1,'PERSONEL')",
                "INSERT INTO bolum(bolum) VALUES ('MUHASEBE')",
                "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,kart_grup) VALUES (1234567,'ALİ','VELİ','S1','MUHASEBE',1)",
                "INSERT INTO kapi(kapi,giris_id,giris_rd,cikis_id,cikis_rd) VALUES (3,1,1,1,2)"))
            {
                // The files must exist before Start, because the form reads them while it is being
                // shown; "01GİRİŞ" appears below split into "01" and "GİRİŞ" in dataGridView7.
                File.WriteAllText("ipler.txt", "127.0.0.1;5000;0;0;01GİRİŞ; ; ;STATİK IP;\n");
                File.WriteAllText("path.txt", "kayit\\\nlog\\\n10\n1\n");
                sb.Start();

                DataGridView terminals = sb.Get<DataGridView>("dataGridView1");
                Assert.Equal("127.0.0.1", terminals[0, 0].Value);
                Assert.Equal("01", sb.Get<DataGridView>("dataGridView7")[3, 0].Value);
                Assert.Equal("GİRİŞ", sb.Get<DataGridView>("dataGridView7")[4, 0].Value);
                Assert.Equal("log\\", sb.Get<TextBox>("textBox86").Text);
                Assert.Equal("10", sb.Get<TextBox>("textBox152").Text);
                Assert.True(sb.Get<CheckBox>("checkBox33").Checked);
                Assert.Equal("PERSONEL", Convert.ToString(sb.Get<DataGridView>("dataGridView5")[2, 0].Value));
                Assert.Contains("MUHASEBE", sb.Get<ComboBox>("comboBox7").Items.Cast<object>().Select(Convert.ToString));
                Assert.StartsWith("1234567", Convert.ToString(sb.Get<ListBox>("listBox4").Items[0]));
                Assert.Equal(3, Convert.ToInt32(sb.Get<DataGridView>("dataGridView8")[1, 0].Value));
                Assert.Equal(2, Convert.ToInt32(sb.Get<DataGridView>("dataGridView16")[4, 0].Value));

                // On a fresh database the lock holds: the tabs stay disabled, label1 shows 25
                // digits, the code box is visible and no message box was raised.
                Assert.False(sb.Get<TabControl>("tabControl1").Enabled);
                Assert.Matches("^[0-9]{25}$", sb.Get<Label>("label1").Text);
                Assert.True(sb.Get<TextBox>("textBox9").Visible);
                Assert.Empty(sb.Messages);
            }
        }

        [Fact]
        public void AWrongProductCodeIsRefusedAndNothingIsStored()
        {
            using (Sandbox sb = new Sandbox())
            {
                sb.Start();
                TextBox code = sb.Get<TextBox>("textBox9");
                // Above 27225, the largest code the check can accept.
                code.Text = "99999";
                // The refusal opens a modal message box, so the call runs inside Answer; otherwise
                // it would block.
                sb.Answer(() => sb.Call("textBox9_KeyUp", code, new KeyEventArgs(Keys.Enter)));

                Assert.Equal(new[] { "HATALI ÜRÜN KODU..." }, sb.Messages);
                Assert.False(sb.Form.Visible);
                Assert.Empty(sb.Rows("SELECT gizli FROM kart_index"));

                code.Text = "KOD";
                // A non-numeric code makes the handler throw FormatException, which Call rethrows
                // unwrapped. Again nothing is stored.
                Assert.Throws<FormatException>(() => sb.Call("textBox9_KeyUp", code, new KeyEventArgs(Keys.Enter)));
                Assert.Empty(sb.Rows("SELECT gizli FROM kart_index"));
            }
        }
    }
}

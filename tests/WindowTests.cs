/*
 * Tests the definition windows end to end. Each test seeds a Sandbox with optional SQL and starts
 * it, then opens a window by calling a click handler through sb.Call. It edits that window's grid,
 * saves through a private handler reached by reflection, and checks the database rows, the
 * collected messages and the started form's controls. Save and Grid look up their members on the
 * MDIParent2 type.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Invokes the private button1_Click with a null sender and empty event args, taking the
        /// same path as pressing the window's save button.
        /// </summary>
        static void Save(Form window)
        {
            typeof(MDIParent2).GetMethod("button1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Reads the private dataGridView1 field so tests can add and remove rows directly.
        /// </summary>
        static DataGridView Grid(Form window)
        {
            return (DataGridView)typeof(MDIParent2).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        [Fact]
        public void TheDepartmentWindowAddsAndDeletesDepartmentsAndTheCardPageListsThem()
        {
            using (Sandbox sb = new Sandbox("INSERT INTO bolum(bolum) VALUES ('ESKİ')"))
            {
                sb.Start();
                sb.Call("button54_Click", null, EventArgs.Empty);
                Form window = Application.OpenForms["MDIParent3"];
                DataGridView grid = Grid(window);
                Assert.Equal("ESKİ", grid[0, 0].Value);

                // Removing the seeded row and adding a new one means the save must both delete and
                // insert.
                grid.Rows.RemoveAt(0);
                grid.Rows.Add("ÜRETİM");
                Save(window);
                window.Close();

                Assert.Equal(new object[] { "ÜRETİM" }, sb.Rows("SELECT bolum FROM bolum").Select(r => r[0]));
                // After the save and close, textBox151 on the started form reads "1".
                Assert.Equal("1", sb.Get<TextBox>("textBox151").Text);
                // A simulated left mouse-down on comboBox7 fills its items, which must then list
                // only the saved department.
                sb.Call("comboBox7_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(new object[] { "ÜRETİM" }, sb.Get<ComboBox>("comboBox7").Items.Cast<object>());
            }
        }

        [Fact]
        public void TheDefinitionsWindowSavesATableAndRefusesAKeyGivenTwice()
        {
            using (Sandbox sb = new Sandbox())
            {
                sb.Start();
                sb.Call("button53_Click_1", null, EventArgs.Empty);
                Form window = Application.OpenForms["MDIParent2"];
                DataGridView grid = Grid(window);
                grid.Rows.Add("1", "GİRİŞ KAPISI", "127.0.0.1", "5000", "GIRIS");
                Save(window);
                // The cells are entered as strings, but id_no and port come back from the table as
                // integers.
                Assert.Equal(new object[] { 1, "GİRİŞ KAPISI", "127.0.0.1", 5000, "GIRIS" }, sb.Rows("SELECT id_no,tanim,ip_no,port,fonk FROM ipler").Single());

                // The second row reuses id 1. The save is wrapped in sb.Answer because the refusal
                // raises a message, which lands in sb.Messages.
                grid.Rows.Add("1", "ÇIKIŞ", "127.0.0.1", "5001", "CIKIS");
                sb.Answer(() => Save(window));
                window.Close();
                Assert.Contains("İKİ KEZ", sb.Messages.Single());
                Assert.Single(sb.Rows("SELECT id_no FROM ipler"));
            }
        }

        [Fact]
        public void TheDefinitionsWindowRefusesARightsRowWithABlankPassCount()
        {
            using (Sandbox sb = new Sandbox("INSERT INTO kart_grubu(kart_grup,tanim) VALUES (1,'PERSONEL')"))
            {
                sb.Start();
                sb.Call("button53_Click_1", null, EventArgs.Empty);
                Form window = Application.OpenForms["MDIParent2"];
                sb.Answer(() =>
                {
                    // Nothing has changed yet, so the table is switched without a question.
                    ((ComboBox)window.Controls.Find("comboBox1", true).Single()).SelectedItem = "kart_grubu_detay";
                    // kontor1 is 5, kontor2 and kontor3 are left blank.
                    Grid(window).Rows.Add("1", "1", "127.0.0.1", "08:00", "17:00", "", "", "", "", "", "", "", "", "5", "", "", "", "", "1");
                    Save(window);
                });
                window.Close();
                // The message names row 1 and the blank column kontor2, and no row is written.
                Assert.Equal("1. SATIR, kontor2 : BOŞ OLAMAZ", sb.Messages.Single());
                Assert.Empty(sb.Rows("SELECT * FROM kart_grubu_detay"));
            }
        }
    }
}

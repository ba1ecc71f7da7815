/*
 * Runs Form1 against terminal processes built from stubs/terminal and checks the download, online
 * monitor, card send, card delete, anti-passback clear, reset and terminal-list jobs. StandIn
 * launches one process per terminal through mono on a free port, passing it its passage and card
 * files, and collects the lines it prints. TerminalSetup's extension methods write ipler.txt,
 * path.txt and the ipler and kart_grubu_detay rows before Sandbox.Start, and pump the message loop
 * while the form's timers work. Each test then inspects the form's lists, the log files, the
 * database and the terminal's printed lines and card file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    /// <summary>
    /// The terminal stand-in (stubs/terminal) as its own process on a free port of 127.0.0.n, the
    /// address that Terminals gives terminal n; its files in the working folder.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// The port actually bound on 127.0.0.n; it also names the passage and card files, so
        /// terminals on different ports never share files.
        /// </summary>
        public readonly int Port;
        public readonly string Cards;
        /// <summary>
        /// Filled by the output event on another thread and read by the test thread, so every
        /// access takes the lock.
        /// </summary>
        readonly List<string> lines = new List<string>();
        readonly Process process;

        /// <summary>
        /// Chains to the full constructor with ports from 20000 up, which stay below 32768.
        /// </summary>
        public StandIn(int n, string[] cards, params string[] passages) : this(n, 20000, cards, passages)
        {
        }

        /// <summary>On a port from low up; the tests give 40000 for a port above 32767.</summary>
        public StandIn(int n, int low, string[] cards, params string[] passages)
        {
            // The port is probed on the terminal's own address, so it is free where the process
            // will listen.
            Port = FreePort("127.0.0." + n, low);
            string file = Path.GetFullPath("passages-" + Port + ".txt");
            Cards = Path.GetFullPath("cards-" + Port + ".txt");
            File.WriteAllLines(file, passages);
            // A null cards array writes no card file.
            if (cards != null) File.WriteAllLines(Cards, cards);
            // Climbs from the test binary folder to the first ancestor holding db/schema.sql, as
            // Sandbox does. If none exists, GetDirectoryName eventually yields null and
            // Path.Combine throws.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "db", "schema.sql"))) root = Path.GetDirectoryName(root);
            string exe = Path.Combine(root, "stubs", "terminal", "bin", "Debug", "terminal.exe");
            // Argument order is executable, port, passage file, card file, listen address; the
            // quotes keep paths with spaces whole.
            process = new Process { StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" \"{3}\" 127.0.0.{4}", exe, Port, file, Cards, n)) { UseShellExecute = false, RedirectStandardOutput = true } };
            // A null Data marks the end of the stream and is dropped.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.Start();
            // Asynchronous reading can only begin after Start; from then on lines arrive through
            // the output event.
            process.BeginOutputReadLine();
            // Waits for the startup line so the terminal is listening before any test connects; a
            // process that never prints it fails the constructor.
            Assert.True(Said("terminal on"));
        }

        /// <summary>A free port from low up to low + 12767.</summary>
        public static int FreePort(string address = "127.0.0.1", int low = 20000)
        {
            // random.Next(low, low + 12768) picks from low to low + 12767 inclusive, so 40000
            // gives 40000-52767, all above 32767. A SocketException, for example a port in use,
            // just tries another number, so the loop runs until one binds.
            Random random = new Random();
            while (true)
            {
                TcpListener l = new TcpListener(IPAddress.Parse(address), random.Next(low, low + 12768));
                try
                {
                    l.Start();
                    // Read back from the bound endpoint; for the fixed nonzero port requested it
                    // equals the number tried.
                    int port = ((IPEndPoint)l.LocalEndpoint).Port;
                    l.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>Waits up to five seconds for a printed line holding the text.</summary>
        public bool Said(string text)
        {
            // 500 checks 10 ms apart give the five seconds; the Sleep in the iterator runs only
            // after a failed check.
            for (int i = 0; i < 500; i++, Thread.Sleep(10))
            {
                lock (lines) if (lines.Any(l => l.Contains(text))) return true;
            }
            return false;
        }

        public string[] Lines
        {
            // The copy is taken under the lock, so callers can enumerate it while output keeps
            // arriving.
            get { lock (lines) return lines.ToArray(); }
        }

        public string[] CardLines
        {
            // Reads the file at call time, so it shows what the terminal has written so far; lines
            // starting with # are skipped.
            get { return File.ReadAllLines(Cards).Where(l => !l.StartsWith("#")).ToArray(); }
        }

        public void Dispose()
        {
            // Killing and waiting for exit ends the process before Sandbox, disposed after it,
            // deletes the folder holding its files.
            process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }

    static class TerminalSetup
    {
        /// <summary>
        /// Card[0] alone supplies only the group, which leaves kartlar empty for tests that save
        /// the card through the form.
        /// </summary>
        public static readonly string[] Card =
        {
            "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (1,'PERSONEL')",
            "INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,saat_ucret,kart_grup,tarih1,tarih2,kapasite_kont) VALUES (1234567,'AHMET','YILMAZ','S1','ÜRETİM',0,1,'2026-01-01 00:00:00','2027-12-31 00:00:00','1')",
        };

        /// <summary>
        /// Before Start: terminal i+1 ("0{i+1}KAPI") on 127.0.0.{i+1} and the i-th port in ipler.txt and
        /// table ipler, with group 1's window 08:00-17:00 and 5 passes; the log folders and 13
        /// card digits in path.txt.
        /// </summary>
        public static void Terminals(this Sandbox sb, params int[] ports)
        {
            Directory.CreateDirectory(Path.Combine(sb.Folder, "logs"));
            Directory.CreateDirectory(Path.Combine(sb.Folder, "aylik"));
            File.WriteAllLines("path.txt", new[] { Path.Combine(sb.Folder, "logs"), Path.Combine(sb.Folder, "aylik"), "13", "1" });
            File.WriteAllLines("ipler.txt", ports.Select((p, i) => "127.0.0." + (i + 1) + ";" + p + "; ; ;0" + (i + 1) + "KAPI; ; ;STATİK IP;"));
            for (int i = 0; i < ports.Length; i++)
            {
                // Each terminal also gets an ipler row (id i+1, name 'KAPI i+1') and a group-1
                // rights row: 08:00 to 17:00, kontor1 5, anti_pb '1'.
                sb.Sql(string.Format("INSERT INTO ipler(id_no,tanim,ip_no,port,fonk) VALUES ({0},'KAPI {0}','127.0.0.{0}',{1},'GIRIS')", i + 1, ports[i]));
                sb.Sql(string.Format("INSERT INTO kart_grubu_detay(kart_grup,id_no,ip_no,saat11,saat12,kontor1,kontor2,kontor3,anti_pb) VALUES (1,{0},'127.0.0.{0}','2000-01-01 08:00:00','2000-01-01 17:00:00',5,0,0,'1')", i + 1));
            }
        }

        /// <summary>Runs the form's timers until done holds (at most five seconds).</summary>
        public static void Until(this Sandbox sb, Func<bool> done)
        {
            // DoEvents lets the form's WinForms timers tick on this thread. done is checked before
            // each round and once more afterwards, so a condition met in the last round still
            // passes.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>The card page filled by admin: the card number given, AHMET YILMAZ, group 1 ticked.</summary>
        public static void FillCard(this Sandbox sb, string card)
        {
            // The values go straight into the controls without key events; the save handler is
            // then called on its own.
            sb.Get<TextBox>("textBox1").Text = "admin";
            sb.Get<TextBox>("textBox103").Text = card;
            sb.Get<TextBox>("textBox104").Text = "AHMET";
            sb.Get<TextBox>("textBox105").Text = "YILMAZ";
            sb.Get<DataGridView>("dataGridView5")[0, 0].Value = true;
        }
    }

    public class TerminalTests
    {
        [Fact]
        public void ADownloadBringsEveryTerminalsPassagesIntoTheLogsAndTheDatabaseAndClearsThem()
        {
            // The Sandbox is declared first, so it is disposed last, after both terminal processes
            // have been killed.
            using (Sandbox sb = new Sandbox(TerminalSetup.Card))
            using (StandIn a = new StandIn(1, null, "2026-12-01 08:07:09 1234567 1 1"))
            using (StandIn b = new StandIn(2, 40000, null, "2026-11-30 17:00:01 1234567 2 2", "2026-12-01 17:30:00 7654321 2 2"))
            {
                sb.Terminals(a.Port, b.Port);
                // Two rows without an ID and name come first; terminal 2 is on a port above 32767.
                File.WriteAllLines("ipler.txt", new[] { "127.0.0.8;5000;;;;; ;STATİK IP;", "127.0.0.9;5000;;;;; ;STATİK IP;" }.Concat(File.ReadAllLines("ipler.txt")));
                sb.Start();
                // button47 starts the download. timer7 carries it on, and timer7 turning off marks
                // the end.
                sb.Call("button47_Click", null, EventArgs.Empty);
                sb.Until(() => !sb.Get<System.Windows.Forms.Timer>("timer7").Enabled);

                // Each line shows day-month-year, the card number padded to 13 digits, and
                // terminal and reader as two digits. Terminal 1's passages come before terminal
                // 2's, each in file order.
                Assert.Equal(new[] { "01-12-2026  08:07:09  0000001234567  01  01", "30-11-2026  17:00:01  0000001234567  02  02", "01-12-2026  17:30:00  0000007654321  02  02" },
                    sb.Items("listBox1"));
                Assert.Equal("İşlem tamamlandı ...", sb.Items("listBox3").Last());
                string[] log = File.ReadAllLines(Path.Combine(sb.Folder, "logs", "datalar.txt"));
                // datalar.txt numbers the passages with a ten-digit running count that continues
                // across both terminals.
                Assert.Equal(new[] { "0000000001", "0000000002", "0000000003" }, log.Select(l => l.Substring(0, 10)));
                // Passages are split by month and year: the two December ones go to 12-2026.txt,
                // the November one to 11-2026.txt.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(sb.Folder, "aylik", "12-2026.txt")).Length);
                Assert.EndsWith("17:00:01  0000001234567  02  02", File.ReadAllLines(Path.Combine(sb.Folder, "aylik", "11-2026.txt")).Single());
                Assert.False(File.Exists("gecici.txt"));
                // Card 7654321 is not in kartlar, so only the other card's passages are stored.
                Assert.Equal(new object[] { new DateTime(2026, 11, 30, 17, 0, 1), new DateTime(2026, 12, 1, 8, 7, 9) },
                    sb.Rows("SELECT tarih FROM kart_hareket WHERE kartno=1234567 AND ad='AHMET' ORDER BY tarih").Select(r => r[0]));
                Assert.Equal(2, sb.Rows("SELECT * FROM kart_hareket").Count);
                // Both terminals printed that their passages were forgotten, so a stored download
                // also clears the terminals.
                Assert.True(a.Said("8 forget: 1 passages forgotten, 0 held"));
                Assert.True(b.Said("8 forget: 2 passages forgotten, 0 held"));
            }
        }

        [Fact]
        public void ADownloadWhoseChecksumDoesNotMatchIsNotStoredAndNotCleared()
        {
            using (Sandbox sb = new Sandbox(TerminalSetup.Card))
            {
                // A terminal whose one block of one record carries a checksum one too high.
                TcpListener terminal = new TcpListener(IPAddress.Loopback, StandIn.FreePort());
                terminal.Start();
                List<byte> commands = new List<byte>();
                new Thread(() =>
                {
                    using (TcpClient c = terminal.AcceptTcpClient())
                    {
                        NetworkStream s = c.GetStream();
                        // Each command is read as 9 bytes; the loop ends when the client closes or
                        // a read returns fewer.
                        byte[] q = new byte[9];
                        while (s.Read(q, 0, 9) == 9)
                        {
                            // Only the first byte of each command is kept, so the test can check
                            // which commands arrived.
                            lock (commands) commands.Add(q[0]);
                            // Each answer is 516 space bytes with fields laid over them: r[0], the
                            // record at r[1] to r[16], r[17], r[18] set to the record's byte sum
                            // plus one (truncated to a byte), and r[19].
                            byte[] r = Enumerable.Repeat((byte)32, 516).ToArray();
                            byte[] record = { 1, 12, 26, 8, 7, 9, 0, 0, 0x12, 0xD6, 0x87, 1, 0, 1, 0, 0 };
                            r[0] = 50;
                            record.CopyTo(r, 1);
                            r[17] = 64;
                            r[18] = (byte)(record.Sum(x => x) + 1);
                            r[19] = 16;
                            s.Write(r, 0, 516);
                        }
                    }
                }) { IsBackground = true }.Start();
                sb.Terminals(((IPEndPoint)terminal.LocalEndpoint).Port);
                sb.Start();
                sb.Call("button47_Click", null, EventArgs.Empty);
                sb.Until(() => !sb.Get<System.Windows.Forms.Timer>("timer7").Enabled);
                terminal.Stop();

                Assert.Empty(sb.Items("listBox1"));
                Assert.Equal("KAYDEDİLECEK bilgi yok ...", sb.Items("listBox3").Last());
                Assert.False(File.Exists(Path.Combine(sb.Folder, "logs", "datalar.txt")));
                Assert.Empty(sb.Rows("SELECT * FROM kart_hareket"));
                // Only command 7 arrived: after the refused checksum, no clearing command was
                // sent.
                lock (commands) Assert.Equal(new byte[] { 7 }, commands);
            }
        }

        [Fact]
        public void TheOnlineMonitorShowsTheHolderTheTerminalTheTimeAndThePhotoUntilStopped()
        {
            using (Sandbox sb = new Sandbox(TerminalSetup.Card))
            using (StandIn a = new StandIn(1, 40000, null, "2026-12-01 08:07:09 1234567 1 1"))
            {
                sb.Terminals(a.Port);
                // Two rows without an ID and name come before the terminal, and the log folders
                // are left empty: online polling writes no log.
                File.WriteAllLines("ipler.txt", new[] { "127.0.0.8;5000;;;;; ;STATİK IP;", "127.0.0.9;5000;;;;; ;STATİK IP;" }.Concat(File.ReadAllLines("ipler.txt")));
                File.WriteAllLines("path.txt", new[] { "", "", "13", "1" });
                // The Width check below shows that this 7x5 JPEG, named after the card number, was
                // loaded into pictureBox5.
                using (Bitmap photo = new Bitmap(7, 5)) photo.Save("1234567.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                sb.Start();
                sb.Get<DataGridView>("dataGridView13")[0, 0].Value = true;
                // A one-second interval makes the timer tick inside Until's five-second wait.
                sb.Get<System.Windows.Forms.Timer>("timer11").Interval = 1000;
                sb.Call("button11_Click", null, EventArgs.Empty);
                sb.Until(() => sb.Get<TextBox>("textBox12").Text != "");

                Assert.Equal("AHMET YILMAZ          1234567", sb.Get<TextBox>("textBox12").Text);
                // The time appears in DateTime's default text under the culture current in the
                // test.
                Assert.Equal("KAPI 1          " + new DateTime(2026, 12, 1, 8, 7, 9), sb.Get<TextBox>("textBox13").Text);
                Assert.Equal(7, sb.Get<PictureBox>("pictureBox5").Image.Width);
                Assert.True(a.Said("41 online: card 1234567 at 2026-12-01 08:07:09"));
                Assert.Equal("", sb.Get<TextBox>("textBox85").Text);

                sb.Call("button56_Click", null, EventArgs.Empty);
                // button56 stops the monitor by disabling timer11.
                Assert.False(sb.Get<System.Windows.Forms.Timer>("timer11").Enabled);
            }
        }

        [Fact]
        public void ASavedCardIsSentToEveryTerminal()
        {
            // Only the group row is inserted, so the card reaches kartlar and the terminals
            // through the form's save.
            using (Sandbox sb = new Sandbox(TerminalSetup.Card[0]))
            using (StandIn a = new StandIn(1, null), b = new StandIn(2, 40000, null))
            {
                sb.Terminals(a.Port, b.Port);
                sb.Start();
                sb.FillCard("1234567");
                sb.Call("button49_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "127.0.0.1 TERMİNALİNE 1234567 KART YÜKLENDİ ...", "127.0.0.2 TERMİNALİNE 1234567 KART YÜKLENDİ ..." },
                    sb.Items("listBox5").Where(l => l.Contains("TERMİNALİNE")));
                foreach (StandIn t in new[] { a, b })
                {
                    // The card line shows the card allowed with its name and, from the group-1
                    // rights row, the window 08:00-17:00 with 5 passes.
                    Assert.StartsWith("1234567;34 allowed;AHMET;YILMAZ;", t.CardLines.Single());
                    Assert.Contains(";08:00-17:00/5 ", t.CardLines.Single());
                }
            }
        }

        [Fact]
        public void ACardTheTerminalRefusesIsLoggedAsRefused()
        {
            using (Sandbox sb = new Sandbox(TerminalSetup.Card[0]))
            using (StandIn a = new StandIn(1, null))
            {
                sb.Terminals(a.Port);
                sb.Start();
                // "00" passes the save's check for an empty or zero number.
                sb.FillCard("00");
                sb.Call("button49_Click", null, EventArgs.Empty);

                Assert.Contains("SIFIR No'lu KART  yüklenmedi ...", sb.Items("listBox5"));
                Assert.DoesNotContain(sb.Items("listBox5"), l => l.Contains("TERMİNALİNE"));
                // "00" reaches the terminal as card 0, which refuses it, so no success line is
                // logged.
                Assert.True(a.Said("24 card 0 refused"));
            }
        }

        [Fact]
        public void LoadingAllCardsErasesTheChosenTerminalAndLoadsEveryCardWithThatTerminalsRights()
        {
            // Card 7654321's group 2 has rights on terminal 1 only; terminal 2 is on a port above 32767.
            using (Sandbox sb = new Sandbox(TerminalSetup.Card.Concat(new[] {
                "INSERT INTO kart_grubu(kart_grup,tanim) VALUES (2,'ZIYARETCI')",
                "INSERT INTO kart_grubu_detay(kart_grup,id_no,ip_no,saat11,saat12,kontor1,kontor2,kontor3,anti_pb) VALUES (2,1,'127.0.0.1','2000-01-01 08:00:00','2000-01-01 17:00:00',5,0,0,'1')",
                "INSERT INTO kartlar(kartno,ad,soyad,kart_grup,kapasite_kont) VALUES (7654321,'AYŞE','KAYA',2,'0')" }).ToArray()))
            using (StandIn a = new StandIn(1, null), b = new StandIn(2, 40000, new[] { "555;34 allowed;ESKI;KART;-;;on;clear" }))
            {
                sb.Terminals(a.Port, b.Port);
                // Terminal 2's group-1 rights become 07:30-18:30, 3 passes and anti_pb '0'; the
                // card line checked below shows these values and ends in off.
                sb.Sql("UPDATE kart_grubu_detay SET saat11='2000-01-01 07:30:00',saat12='2000-01-01 18:30:00',kontor1=3,anti_pb='0' WHERE kart_grup=1 AND id_no=2");
                sb.Start();
                // Ticks column 2 of row 1, which chooses terminal 2, as the first listBox7 line
                // confirms.
                sb.Get<DataGridView>("dataGridView3")[2, 1].Value = true;
                // The job raises a modal box, which Answer reads and answers OK.
                sb.Answer(() => sb.Call("button10_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "SEÇİLEN TERMİNAL IP 127.0.0.2", "1234567 KART  yüklendi ...", "7654321 KART  yüklendi ..." }, sb.Items("listBox7"));
                Assert.Equal(2, b.CardLines.Length);
                Assert.StartsWith("1234567;34 allowed;AHMET;YILMAZ;01.01.26-31.12.27;07:30-18:30/3 ", b.CardLines[0]);
                Assert.EndsWith(";off;clear", b.CardLines[0]);
                // AYŞE is sent as AYSE. Card 7654321, whose group has rights on terminal 1 only,
                // is stored on terminal 2 as barred.
                Assert.StartsWith("7654321;33 barred;AYSE;KAYA;-;", b.CardLines[1]);
                Assert.True(b.Said("24 card 7654321 stored"));
                // The second printed line, past its first nine characters, reports erasing the one
                // card 555 held before the load.
                Assert.Equal("39 card memory erased (1 cards)", b.Lines[1].Substring(9));
                // Terminal 1 was not chosen, so its card file gets no lines.
                Assert.Empty(a.CardLines);
            }
        }

        [Fact]
        public void DeletingACardBarsItOnEveryTerminalAndRemovesItFromTheDatabase()
        {
            using (Sandbox sb = new Sandbox(TerminalSetup.Card))
            using (StandIn a = new StandIn(1, null), b = new StandIn(2, 40000, null))
            {
                sb.Terminals(a.Port, b.Port);
                sb.Start();
                // Selecting row 0 and calling its click handler makes that card current; the
                // right-click then deletes it.
                sb.Get<ListBox>("listBox4").SelectedIndex = 0;
                sb.Call("listBox4_Click", null, EventArgs.Empty);
                sb.Answer(() => sb.Call("listBox4_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));

                Assert.Equal(new[] { "127.0.0.1 TERMİNALİNDEN 1234567 SİLİNDİ ...", "127.0.0.2 TERMİNALİNDEN 1234567 SİLİNDİ ..." },
                    sb.Items("listBox5").Where(l => l.Contains("TERMİNALİNDEN")));
                // Each terminal receives the card as barred, with blank names.
                Assert.StartsWith("1234567;33 barred;;;", a.CardLines.Single());
                Assert.StartsWith("1234567;33 barred;;;", b.CardLines.Single());
                Assert.Empty(sb.Rows("SELECT * FROM kartlar"));
                // The number moves to silinen_kartlar and is read back as a 64-bit integer.
                Assert.Equal(1234567L, sb.Rows("SELECT kartno FROM silinen_kartlar").Single()[0]);
                Assert.Empty(sb.Items("listBox4"));
            }
        }

        [Fact]
        public void ClearingAntiPassbackClearsTheCardOnEveryTerminal()
        {
            // Both terminals start with the card ending in ";reader 1"; the clear must replace
            // that with ";clear".
            string[] held = { "1234567;34 allowed;AHMET;YILMAZ;-;;on;reader 1" };
            using (Sandbox sb = new Sandbox(TerminalSetup.Card))
            using (StandIn a = new StandIn(1, held), b = new StandIn(2, 40000, held))
            {
                sb.Terminals(a.Port, b.Port);
                sb.Start();
                // Only the card number box is filled before button8 is called.
                sb.Get<TextBox>("textBox103").Text = "1234567";
                sb.Call("button8_Click", null, EventArgs.Empty);

                Assert.Equal("1234567 No'lu KART'ın AntiPass durumu değiştirildi ...", sb.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                Assert.EndsWith(";clear", a.CardLines.Single());
                Assert.EndsWith(";clear", b.CardLines.Single());
            }
        }

        [Fact]
        public void ResetRestartsTheTerminalOfTheCurrentRowAndClosesTheProgram()
        {
            using (Sandbox sb = new Sandbox())
            using (StandIn a = new StandIn(1, null), b = new StandIn(2, 40000, null))
            {
                sb.Terminals(a.Port, b.Port);
                sb.Start();
                DataGridView list = sb.Get<DataGridView>("dataGridView1");
                // Row 1 is terminal 2, so only b receives the restart.
                list.CurrentCell = list[0, 1];
                sb.Answer(() => sb.Call("button55_Click", null, EventArgs.Empty));

                Assert.True(b.Said("4 restart"));
                // Terminal 1 printed only its startup line.
                Assert.Single(a.Lines);
                // The program closes after the reset, so the form is no longer visible.
                Assert.False(sb.Form.Visible);
            }
        }

        [Fact]
        public void TerminalsThatDoNotAnswerGiveTheProgramsOwnMessages()
        {
            using (Sandbox sb = new Sandbox(TerminalSetup.Card))
            {
                sb.Terminals(StandIn.FreePort());
                sb.Start();
                sb.FillCard("7654321");
                sb.Call("button49_Click", null, EventArgs.Empty);
                Assert.Equal("TERMİNAL IP 127.0.0.1 bağlantı kurulamıyor...", sb.Items("listBox5")[0]);

                // The save left a closed client that never sent: the next jobs make new ones.
                sb.Call("button47_Click", null, EventArgs.Empty);
                sb.Until(() => !sb.Get<System.Windows.Forms.Timer>("timer7").Enabled);
                // The download reports the terminal by its ID and, having read nothing, that there
                // is nothing to save.
                Assert.Equal(new[] { "terminal ID 1 bağlantı kurulamıyor...", "KAYDEDİLECEK bilgi yok ..." }, sb.Items("listBox3"));

                sb.Answer(() => sb.Call("button8_Click", null, EventArgs.Empty));
                // The anti-passback clear reports its failure in a modal box, which Answer records
                // in Messages.
                Assert.StartsWith("TERMİNAL IP 127.0.0.1 mesaj gönderilemiyor.", sb.Messages.Single());
            }
        }

        [Fact]
        public void TheTerminalADownloadReachedIsStoredWithItsNameAndItsReadersAreRead()
        {
            using (Sandbox sb = new Sandbox())
            {
                // No terminal listens; the stored row takes its ID 1 and name KAPI from the
                // "01KAPI" field that Terminals wrote.
                sb.Terminals(StandIn.FreePort());
                sb.Start();
                sb.Call("button47_Click", null, EventArgs.Empty);
                sb.Until(() => !sb.Get<System.Windows.Forms.Timer>("timer7").Enabled);

                // The first call adds terminal 1, the second updates it.
                for (int i = 0; i < 2; i++)
                {
                    sb.Answer(() => sb.Call("terminal_yaz"));
                    Assert.Equal("1 KAPI", sb.Rows("SELECT term_id,tanim FROM terminal").Select(r => r[0] + " " + r[1]).Single());
                }
                // READER_oku is only required not to throw.
                sb.Call("READER_oku");
            }
        }

        [Fact]
        public void TheTerminalListKeepsItsFileRefusesATwiceGivenAddressAndDeletesARow()
        {
            using (Sandbox sb = new Sandbox())
            {
                // Port 5000 is only written to the file; no terminal is contacted in this test.
                sb.Terminals(5000);
                sb.Start();
                DataGridView list = sb.Get<DataGridView>("dataGridView1");
                // Sets a cell, makes it current and fires CellEndEdit as the grid would after an
                // edit, answering any message box.
                Action<int, int, string> edit = (col, row, value) =>
                {
                    list[col, row].Value = value;
                    list.CurrentCell = list[col, row];
                    sb.Answer(() => sb.Call("dataGridView1_CellEndEdit", list, new DataGridViewCellEventArgs(col, row)));
                };
                // Rows.Add inserts before the new row, so the second terminal's row is row 1.
                list.Rows.Add();
                edit(0, 1, "127.0.0.1");
                Assert.Equal("IP daha önce girilmiş. ", sb.Messages.Single());
                // After focus moves away, timer3 puts the current cell back on the refused cell
                // (0, 1).
                list.CurrentCell = list[1, 0];
                sb.Until(() => !sb.Get<System.Windows.Forms.Timer>("timer3").Enabled);
                Assert.Equal(new Point(0, 1), list.CurrentCellAddress);

                edit(0, 1, "127.0.0.2");
                edit(1, 1, "5001");
                edit(4, 1, "02ÇIKIŞ");
                // Each edit rewrites ipler.txt. The new row has empty fields where row 0, loaded
                // from the file, has spaces.
                Assert.Equal(new[] { "127.0.0.1;5000; ; ;01KAPI; ; ;STATİK IP;", "127.0.0.2;5001;;;02ÇIKIŞ; ; ;STATİK IP;" }, File.ReadAllLines("ipler.txt"));
                Assert.Equal("ÇIKIŞ", sb.Get<DataGridView>("dataGridView7")[4, 1].Value);

                list.CurrentCell = list[0, 0];
                // A right-click deletes the current row 0 from the file and from dataGridView7,
                // whose first row then shows 127.0.0.2.
                sb.Answer(() => sb.Call("dataGridView1_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                Assert.Equal(new[] { "127.0.0.2;5001;;;02ÇIKIŞ; ; ;STATİK IP;" }, File.ReadAllLines("ipler.txt"));
                Assert.Equal("127.0.0.2", sb.Get<DataGridView>("dataGridView7")[1, 0].Value);
                Assert.Equal(2, sb.Get<DataGridView>("dataGridView7").RowCount);

                // Deleting on the empty new row deletes nothing.
                list.CurrentCell = list[0, 1];
                sb.Answer(() => sb.Call("dataGridView1_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                Assert.Equal(new[] { "127.0.0.2;5001;;;02ÇIKIŞ; ; ;STATİK IP;" }, File.ReadAllLines("ipler.txt"));
                Assert.Equal(2, list.RowCount);
            }
        }
    }
}

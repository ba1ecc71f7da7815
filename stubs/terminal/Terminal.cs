// Stand-in for a door terminal (the devices can't be had here): one terminal per process on
// <address>:<port> (127.0.0.1 unless an address is given; any 127.x.y.z is this machine), answering
// the frames that the program's no() sends and reads. Its passages come from a passages
// file, one a line "yyyy-MM-dd HH:mm:ss card terminal-id reader-id", read at start and again when
// the file grows; once downloaded and forgotten they leave the file. The cards loaded into it are
// kept in a text file a user can read; it prints a line for each request it serves.
//     mono terminal.exe <port> <passages file> <cards file> [address]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Terminal
{
    class Passage
    {
        public DateTime When;
        public long Card;
        public byte Term, Reader;
        public bool Reported;
    }

    const string Header = "# card;status;name;surname;valid;windows (start-end/passes);anti-passback;anti-passback state";
    static readonly List<Passage> Held = new List<Passage>();
    static readonly SortedDictionary<long, string[]> Cards = new SortedDictionary<long, string[]>();
    static string passagesFile, cardsFile;
    static int readTo;
    static Timer watch;
    // The passages sent in the current download, and the sum and count of their bytes.
    static int sent, sum, length;

    static void Main(string[] args)
    {
        if (args.Length != 3 && args.Length != 4)
        {
            Console.WriteLine("usage: mono terminal.exe <port> <passages file> <cards file> [address]");
            Environment.Exit(2);
        }
        passagesFile = args[1];
        cardsFile = args[2];
        if (File.Exists(cardsFile))
        {
            foreach (string line in File.ReadAllLines(cardsFile).Where(l => l != "" && !l.StartsWith("#")))
            {
                string[] f = line.Split(';');
                Cards[long.Parse(f[0])] = f;
            }
        }
        ReadPassages();
        WriteCards();
        // Lines added to the passages file are taken every second.
        watch = new Timer(x => { lock (Held) ReadPassages(); }, null, 1000, 1000);
        IPAddress address = args.Length == 4 ? IPAddress.Parse(args[3]) : IPAddress.Loopback;
        TcpListener listener = new TcpListener(address, int.Parse(args[0]));
        // A port still closing from an earlier run can be taken again at once.
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Start();
        Console.WriteLine("terminal on {0}:{1}: {2} passages held, {3} cards", address, args[0], Held.Count, Cards.Count);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Reads the lines added to the passages file since the last read.</summary>
    static void ReadPassages()
    {
        if (!File.Exists(passagesFile)) return;
        byte[] all = File.ReadAllBytes(passagesFile);
        int end = Array.LastIndexOf(all, (byte)'\n') + 1;
        if (end <= readTo) return;
        string text = Encoding.UTF8.GetString(all, readTo, end - readTo).Trim('\uFEFF');
        readTo = end;
        foreach (string line in text.Split('\n').Select(l => l.Trim()).Where(l => l != ""))
        {
            string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            DateTime when;
            long card;
            byte term, reader;
            if (f.Length != 5 || !DateTime.TryParseExact(f[0] + " " + f[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out when)
                || !long.TryParse(f[2], out card) || !byte.TryParse(f[3], out term) || !byte.TryParse(f[4], out reader))
            {
                Console.WriteLine("passages file: line skipped: " + line);
                continue;
            }
            Held.Add(new Passage { When = when, Card = card, Term = term, Reader = reader });
            // The card's last passage sets its anti-passback state.
            if (Cards.ContainsKey(card)) Cards[card][7] = "reader " + reader;
            Console.WriteLine("passages file: passage of card " + card + " taken, " + Held.Count + " held");
        }
        WriteCards();
    }

    static void WriteCards()
    {
        File.WriteAllLines(cardsFile, new[] { Header }.Concat(Cards.Values.Select(f => string.Join(";", f))));
    }

    static bool Read(NetworkStream s, byte[] buffer, int from, int count)
    {
        while (count > 0)
        {
            int k = s.Read(buffer, from, count);
            if (k == 0) return false;
            from += k;
            count -= k;
        }
        return true;
    }

    static void Serve(TcpClient client)
    {
        try
        {
            NetworkStream s = client.GetStream();
            byte[] request = new byte[511];
            while (Read(s, request, 0, 1) && Read(s, request, 1, request[0] == 24 ? 510 : 8))
            {
                byte[] reply;
                lock (Held)
                {
                    string said;
                    reply = Answer(request, out said);
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + said);
                }
                if (reply == null) break;
                s.Write(reply, 0, reply.Length);
            }
        }
        catch (IOException)
        {
        }
        client.Close();
    }

    /// <summary>The reply to a request (null: none), and a line telling what was done.</summary>
    static byte[] Answer(byte[] q, out string said)
    {
        byte[] r = Enumerable.Repeat((byte)32, 516).ToArray();
        r[0] = 49;
        int n = q[0] == 24 ? 511 : 9;
        byte check = 0;
        for (int i = 0; i < n - 2; i++) check += q[i];
        if (check != q[n - 2] || q[n - 1] != (n == 511 ? 255 : 9))
        {
            r[0] = 48;
            said = "command " + q[0] + " refused: bad checksum";
            return r;
        }
        ReadPassages();
        long card = ((long)q[1] << 32) | ((long)q[2] << 24) | ((long)q[3] << 16) | ((long)q[4] << 8) | q[5];
        switch (q[0])
        {
            case 7:
                if (q[1] == 0) sent = sum = length = 0;
                if (Held.Count == 0)
                {
                    r[0] = 50;
                    said = "7 download: no passages held";
                    return r;
                }
                int k = Math.Min(32, Held.Count - sent);
                for (int j = 0; j < k; j++)
                {
                    Passage p = Held[sent + j];
                    byte[] record = { (byte)p.When.Day, (byte)p.When.Month, (byte)(p.When.Year - 2000), (byte)p.When.Hour, (byte)p.When.Minute, (byte)p.When.Second,
                        (byte)(p.Card >> 32), (byte)(p.Card >> 24), (byte)(p.Card >> 16), (byte)(p.Card >> 8), (byte)p.Card, p.Term, 0, p.Reader, 0, 0 };
                    record.CopyTo(r, 1 + 16 * j);
                    foreach (byte b in record) sum += b;
                    length += 16;
                }
                sent += k;
                said = "7 download block " + q[1] + ": " + k + " passages sent";
                if (sent < Held.Count) return r;
                r[0] = 50;
                r[1 + 16 * k] = 64;
                r[2 + 16 * k] = (byte)sum;
                r[3 + 16 * k] = (byte)length;
                said += ", last block (" + sent + " in all)";
                return r;
            case 8:
                // The passages file keeps what the terminal still holds.
                Held.RemoveRange(0, sent);
                File.WriteAllLines(passagesFile, Held.Select(p => p.When.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + p.Card + " " + p.Term + " " + p.Reader));
                readTo = (int)new FileInfo(passagesFile).Length;
                said = "8 forget: " + sent + " passages forgotten, " + Held.Count + " held";
                sent = 0;
                return r;
            case 24:
                if (card == 0)
                {
                    r[0] = 48;
                    r[1] = 49;
                    said = "24 card 0 refused";
                    return r;
                }
                string[] f = {
                    card.ToString(), q[6] == 34 ? "34 allowed" : q[6] == 33 ? "33 barred" : q[6].ToString(),
                    Encoding.ASCII.GetString(q, 7, 16).Trim(), Encoding.ASCII.GetString(q, 23, 16).Trim(),
                    q[39] == 0 ? "-" : string.Format("{0:00}.{1:00}.{2:00}-{3:00}.{4:00}.{5:00}", q[39], q[40], q[41], q[42], q[43], q[44]),
                    string.Join(" ", Enumerable.Range(0, 5).Select(w => string.Format("{0:00}:{1:00}-{2:00}:{3:00}/{4}", q[47 + 5 * w], q[48 + 5 * w], q[49 + 5 * w], q[50 + 5 * w], q[51 + 5 * w]))),
                    q[75] == 0 ? "on" : "off", Cards.ContainsKey(card) ? Cards[card][7] : "clear" };
                Cards[card] = f;
                WriteCards();
                said = ("24 card " + card + " stored: " + f[1] + ", " + f[2] + " " + f[3]).TrimEnd(' ', ',');
                return r;
            case 39:
                said = "39 card memory erased (" + Cards.Count + " cards)";
                Cards.Clear();
                WriteCards();
                return r;
            case 14:
                if (Cards.ContainsKey(card)) Cards[card][7] = "clear";
                WriteCards();
                said = "14 card " + card + " anti-passback cleared" + (Cards.ContainsKey(card) ? "" : " (card not held)");
                return r;
            case 0x29:
                Passage next = Held.FirstOrDefault(p => !p.Reported);
                if (next == null)
                {
                    for (int i = 1; i < 6; i++) r[i] = 0;
                    said = "41 online: nothing new";
                    return r;
                }
                next.Reported = true;
                byte[] online = { (byte)(next.Card >> 32), (byte)(next.Card >> 24), (byte)(next.Card >> 16), (byte)(next.Card >> 8), (byte)next.Card,
                    (byte)next.When.Day, (byte)next.When.Month, (byte)(next.When.Year - 2000), (byte)next.When.Hour, (byte)next.When.Minute, (byte)next.When.Second, next.Reader, next.Term };
                online.CopyTo(r, 1);
                said = "41 online: card " + next.Card + " at " + next.When.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                return r;
            case 4:
                sent = 0;
                said = "4 restart";
                return null;
            default:
                r[0] = 48;
                said = "command " + q[0] + " unknown";
                return r;
        }
    }
}

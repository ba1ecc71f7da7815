/*
 * Moves access cards between the local SQL CE table kartlar, the form's controls and a network
 * terminal. kartyukletum connects to the first ticked terminal in dataGridView3, sends a short
 * command frame through no(1), then builds one 511-byte ethtx511 frame per card with a positive
 * group and passes it to no(7), judging each result by bytes[0] and bytes[1]. button49_Click saves
 * the card typed on the form: an insert for the admin user, an update otherwise or when the insert
 * hits native error 25016, and then reloads the card list. Both paths, and listBox4_Click, call
 * ipleri_oku, put the group into textBox8 and call kart_grubu_detay_oku, in that order, before
 * they read group settings from dataGridView2 or the form. The fields tcpClient[nbag], tps, port,
 * ethtx9, ethtx511 and bytes are shared with the rest of the class.
 */
using System;
using System.Net.Sockets;
using System.Data;
using System.Data.Common ;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Management;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each early exit jumps to cikary, which clears the progress bar and closes the socket, so
        /// the connection is closed on every path. A card that fails to load is logged in listBox7
        /// and the loop moves on to the next card.
        /// </summary>
        private void kartyukletum()
        {
            Int32 n   ;
            Int64 kart_grup;
            Int32 d = 0;
            
            
            toolStripProgressBar1.Value = 0 ;
            // The maximum comes from the number of lines in listBox4, while the value grows by one
            // for each database row read below.
            toolStripProgressBar1.Maximum = listBox4.Items.Count;




            // Any connection still open in the nbag slot is closed before the slot gets a new
            // TcpClient.
            if (tcpClient[nbag] != null) tcpClient[nbag].Close();

            // The loop below stops one row short of the end, so with fewer than two rows there is
            // no row left to check.
            if (dataGridView3.Rows.Count < 2)
            {
                listBox7.Items.Add("Terminal listesi boş kayıt yapılamadı ...");
                goto cikary;
            }

            // Only the first row with column 2 ticked is used, with column 3 as host and column 4
            // as port. If that connect fails, the method leaves without trying later ticked rows.
            for (n = 0; n < dataGridView3.Rows.Count - 1; n++)
            {
                if (Convert.ToBoolean(dataGridView3[2, n].Value))
                {
                    tps = Convert.ToString(dataGridView3[3, n].Value);
                    port = Convert.ToInt32(dataGridView3[4, n].Value);
                    tcpClient[nbag] = new TcpClient();

                    try
                    {
                        tcpClient[nbag].Connect(tps, port);

                        tcpClient[nbag].ReceiveBufferSize = 516;

                        
                        listBox7.Items.Add("SEÇİLEN TERMİNAL IP " + tps );

                    }
                    catch
                    {
                        listBox7.Items.Add("TERMİNAL IP " + tps +" bağlantı kurulamıyor...");
                        goto cikary;
                    }
                    // The break leaves n at the chosen row, which the check below relies on.
                    break; 
                }
            }
            // n reaches this value only when the loop ran to the end without a break, meaning no
            // row was ticked.
            if (n == dataGridView3.Rows.Count - 1)
            {
                listBox7.Items.Add("Seçilmiş terminal bulunamadı...");
                goto cikary;
            }

            //hafiza silinir

            try
            {
                // Byte 7 is the sum of bytes 0 to 6 modulo 256: 39+0+59+157+255+1+0 = 511, and 511
                // % 256 = 255. Byte 8 is 9.
                ethtx9[0] = 39;
                ethtx9[1] = 0;
                ethtx9[2] = 59;
                ethtx9[3] = 157;
                ethtx9[4] = 255;
                ethtx9[5] = 1;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);

                // Only a first reply byte of 49 counts as success. Any exception in this block is
                // swallowed, so loading goes on even when this step fails.
                if (bytes[0] != 49) listBox7.Items.Add("Hafıza silinemedi...");

            }
            catch
            {

            }
            long i, kartno;
            byte knohex0, knohex1, knohex2, knohex3, knohex4;
            byte cksum;


            toolStripProgressBar1.Value = 0;

            // The reader returns columns by index: 0 ad, 1 soyad, 2 tarih1, 3 tarih2, 4
            // kapasite_kont, 5 kart_grup, 6 kartno. Rows come in ascending kartno, and only those
            // with kart_grup above 0.
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {        //kart ekle
                cn.Open();
                SqlCeCommand cm = new SqlCeCommand("SELECT ad,soyad,tarih1,tarih2,kapasite_kont,kart_grup,kartno FROM kartlar where kart_grup>0 order by kartno", cn);
                using (SqlCeDataReader dr = cm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        try
                        {
                            // The dates go into the pickers because the frame is later filled from
                            // the pickers. If either conversion fails, the picker keeps its
                            // previous value, which can be the date of the card before.
                            this.dateTimePicker4.Value = Convert.ToDateTime(dr[2]);
                            this.dateTimePicker5.Value = Convert.ToDateTime(dr[3]);
                        }
                        catch
                        {

                        }

                        kartno = Convert.ToInt64(dr[6]);

                        // The card number is written as lowercase hex, left-padded to ten digits
                        // and cut into five bytes, most significant first. Example: 305419896 is
                        // 12345678 in hex, padded to 0012345678, which gives the bytes 0x00, 0x12,
                        // 0x34, 0x56, 0x78 (knohex0-4). A number needing more than ten hex digits
                        // is not padded, and the five pairs then come from its leading digits.
                        string hexValue = String.Format("{0:x}", kartno);
                        while (hexValue.Length < 10) hexValue = "0" + hexValue;

                        knohex0 = Convert.ToByte(Convert.ToInt16(hexValue.Substring(0, 2), 16));
                        knohex1 = Convert.ToByte(Convert.ToInt16(hexValue.Substring(2, 2), 16));
                        knohex2 = Convert.ToByte(Convert.ToInt16(hexValue.Substring(4, 2), 16));
                        knohex3 = Convert.ToByte(Convert.ToInt16(hexValue.Substring(6, 2), 16));
                        knohex4 = Convert.ToByte(Convert.ToInt16(hexValue.Substring(8, 2), 16));




                        //ad bilgisi
                        int w;
                        // The first name is padded to 17 characters, but the loop copies only 16
                        // of them into bytes 7 to 22. Longer names are cut to 16, and shorter ones
                        // end in spaces.
                        string thetext = dr[0].ToString();
                        while (thetext.Length < 17) thetext = thetext + " ";

                        w = 0;
                        for (i = 7; i < 23; i++)
                        {
                            char kchar;
                            kchar = Convert.ToChar(thetext.Substring(w, 1));
                            // Turkish letters, matched by Unicode code point, are folded to plain
                            // ASCII so each fits in one byte. Any other character above 255 makes
                            // Convert.ToByte throw, and that is not caught inside this loop.
                            if (kchar == 287) kchar = 'g'; if (kchar == 286) kchar = 'G';
                            if (kchar == 304) kchar = 'I'; if (kchar == 305) kchar = 'i';
                            if (kchar == 214) kchar = 'O'; if (kchar == 246) kchar = 'o';
                            if (kchar == 231) kchar = 'c'; if (kchar == 199) kchar = 'C';
                            if (kchar == 252) kchar = 'u'; if (kchar == 220) kchar = 'U';
                            if (kchar == 351) kchar = 's'; if (kchar == 350) kchar = 'S';

                            ethtx511[i] = Convert.ToByte(kchar);
                            w++;
                        }

                        //soyad dr[1]
                        thetext = dr[1].ToString();
                        while (thetext.Length < 17) thetext = thetext + " ";

                        w = 0;
                        // The surname fills bytes 23 to 38 by the same padding, 16-character cut
                        // and letter folding as the first name.
                        for (i = 23; i < 39; i++)
                        {
                            char kchar;
                            kchar = Convert.ToChar(thetext.Substring(w, 1));
                            if (kchar == 287) kchar = 'g'; if (kchar == 286) kchar = 'G';
                            if (kchar == 304) kchar = 'I'; if (kchar == 305) kchar = 'i';
                            if (kchar == 214) kchar = 'O'; if (kchar == 246) kchar = 'o';
                            if (kchar == 231) kchar = 'c'; if (kchar == 199) kchar = 'C';
                            if (kchar == 252) kchar = 'u'; if (kchar == 220) kchar = 'U';
                            if (kchar == 351) kchar = 's'; if (kchar == 350) kchar = 'S';


                            ethtx511[i] = Convert.ToByte(kchar);
                            w++;
                        }

                        // The group setup is reloaded for every card, because the settings for
                        // each card come from the group's rows in dataGridView2.
                        kart_grup = Convert.ToInt64(dr[5].ToString());

                        ipleri_oku();
                        textBox8.Text = kart_grup.ToString();
                        kart_grubu_detay_oku();
                        // d becomes the first dataGridView2 row whose column 5 equals the terminal
                        // host tps. With no match, d stays 0 and row 0 supplies the settings.
                        d = 0;
                        for (n = 0; n < dataGridView2.RowCount - 1; n = n + 1)
                        {
                            if (dataGridView2[5, n].Value.ToString() == tps)
                            {
                                d = n;
                                break;
                            }
                        }

                        // A stored kapasite_kont of "1" ticks checkBox27 on the form, and that
                        // checkbox then decides whether the card's date range is written.
                        if (Convert.ToString(dr[4]) == "1")
                        {
                            checkBox27.Checked = true;
                        }
                        else
                        {
                            checkBox27.Checked = false;
                        }




                        //DATALAR ASAĞIDAKİ GİBİ TERMİNALE YAZILIR ...
                        if (checkBox27.Checked)
                        {
                            // Dates are sent as day, month and year minus 2000. For example, 15
                            // March 2024 gives 15, 3, 24. A year outside 2000 to 2255 makes
                            // Convert.ToByte throw.
                            ethtx511[39] = Convert.ToByte(dateTimePicker4.Value.Day);  //BAŞLANGIÇ TARİHİ GÜN/AY/YIL
                            ethtx511[40] = Convert.ToByte(dateTimePicker4.Value.Month);
                            ethtx511[41] = Convert.ToByte(dateTimePicker4.Value.Year - 2000);
                            ethtx511[42] = Convert.ToByte(dateTimePicker5.Value.Day);  //BİTİŞ
                            ethtx511[43] = Convert.ToByte(dateTimePicker5.Value.Month);
                            ethtx511[44] = Convert.ToByte(dateTimePicker5.Value.Year - 2000);
                        }
                        else
                        {
                            ethtx511[39] = 0;  //BAŞLANGIÇ TARİHİ GÜN/AY/YIL
                            ethtx511[40] = 0;
                            ethtx511[41] = 0;
                            ethtx511[42] = 0;  //BİTİŞ
                            ethtx511[43] = 0;
                            ethtx511[44] = 0;
                        }

                        ethtx511[45] = 255 ; //ZAMAN LOCK PB BYTE 1  (BİR İÇİN 0,255)
                        ethtx511[46] = 255 ; //ZAMAN LOCK PB BYTE 2 (2 İÇİN 0,1 DE KALIYOR)

                        // A time cell is read as hour from characters 0-1 and minute from
                        // characters 3-4, so the separator at index 2 is skipped. For example,
                        // "08:30" gives 8 and 30. Empty, short or non-numeric text falls into the
                        // catch and sends 0, 0.
                        string str = Convert.ToString(dataGridView2[3, d].Value);
                        try
                        {
                            ethtx511[47] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[48] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[47] = 0;  //ZAMAN-1 başlangıc saati
                            ethtx511[48] = 0;
                        }

                        str = Convert.ToString(dataGridView2[4, d].Value);
                        try
                        {
                            ethtx511[49] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[50] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[49] = 0;  //ZAMAN-1 bitiş saati
                            ethtx511[50] = 0;
                        }

                        try
                        {
                            // The pass count is sent as one byte. A value that is not a number or
                            // is outside 0 to 255 becomes 0.
                            ethtx511[51] = Convert.ToByte(Convert.ToInt32(dataGridView2[6, d].Value));
                        }
                        catch
                        {
                            ethtx511[51] = 0; //ZAMAN-1 kart geçişi
                        }

                        // Each slot takes its start time, end time and pass count from grid
                        // columns: 3/4/6 for slot 1, 7/8/9 for slot 2, 10/11/12 for slot 3,
                        // 15/16/17 for slot 4 and 18/19/20 for slot 5.
                        str = Convert.ToString(dataGridView2[7, d].Value);
                        try
                        {
                            ethtx511[52] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[53] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[52] = 0;  //ZAMAN-2 başlangıc saati
                            ethtx511[53] = 0;
                        }

                        str = Convert.ToString(dataGridView2[8, d].Value);
                        try
                        {
                            ethtx511[54] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[55] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[54] = 0;  //ZAMAN-2 bitiş saati
                            ethtx511[55] = 0;
                        }

                        try
                        {
                            ethtx511[56] = Convert.ToByte(Convert.ToInt32(dataGridView2[9, d].Value));
                        }
                        catch
                        {
                            ethtx511[56] = 0; //ZAMAN-2 kart geçişi
                        }

                        str = Convert.ToString(dataGridView2[10, d].Value);
                        try
                        {
                            ethtx511[57] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[58] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[57] = 0;  //ZAMAN-3 başlangıc saati
                            ethtx511[58] = 0;
                        }

                        str = Convert.ToString(dataGridView2[11, d].Value);
                        try
                        {
                            ethtx511[59] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[60] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[59] = 0;  //ZAMAN-3 bitiş saati
                            ethtx511[60] = 0;
                        }


                        try
                        {
                            ethtx511[61] = Convert.ToByte(Convert.ToInt32(dataGridView2[12, d].Value));
                        }
                        catch
                        {
                            ethtx511[61] = 0; //ZAMAN-3 kart geçişi
                        }

                        str = Convert.ToString(dataGridView2[15, d].Value);
                        try
                        {
                            ethtx511[62] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[63] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[62] = 0;  //ZAMAN-4 başlangıc saati
                            ethtx511[63] = 0;
                        }


                        str = Convert.ToString(dataGridView2[16, d].Value);
                        try
                        {
                            ethtx511[64] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[65] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[64] = 0;  //ZAMAN-4 bitiş saati
                            ethtx511[65] = 0;
                        }

                        try
                        {
                            ethtx511[66] = Convert.ToByte(Convert.ToInt32(dataGridView2[17, d].Value));
                        }
                        catch
                        {
                            ethtx511[66] = 0; //ZAMAN-4 kart geçişi
                        }

                        str = Convert.ToString(dataGridView2[18, d].Value);
                        try
                        {
                            ethtx511[67] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[68] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[67] = 0;  //ZAMAN-5 başlangıc saati
                            ethtx511[68] = 0;
                        }

                        str = Convert.ToString(dataGridView2[19, d].Value);
                        try
                        {
                            ethtx511[69] = Convert.ToByte(str.Substring(0, 2));
                            ethtx511[70] = Convert.ToByte(str.Substring(3, 2));
                        }
                        catch
                        {
                            ethtx511[69] = 0;  //ZAMAN-5 bitiş saati
                            ethtx511[70] = 0;
                        }

                        try
                        {
                            ethtx511[71] = Convert.ToByte(Convert.ToInt32(dataGridView2[20, d].Value));
                        }
                        catch
                        {
                            ethtx511[71] = 0; //ZAMAN-5 kart geçişi
                        }

                        ethtx511[72] = 255; // ZAMAN-6 default a 255 (0 olunca işlemiyor ...wizard ı tetikliyor ..
                        ethtx511[73] = 255; // ZAMAN-7 default a 255
                        ethtx511[74] = 255; // ZAMAN-8 default a 255

                        // Column 13 ticked sends 0 in byte 75, and unticked sends 255.
                        if (Convert.ToBoolean(dataGridView2[13, d].Value))
                        {
                            ethtx511[75] = 0;   // CIFT BAND DEĞERİ
                        }
                        else
                        {
                            ethtx511[75] = 255;// CIFT BAND DEĞERİ
                        }



                        // The frame starts with 24 and the five card-number bytes. Byte 6 is 34,
                        // or 33 when column 2 of the group row is not ticked.
                        ethtx511[0] = 24; //adet
                        ethtx511[1] = knohex0;
                        ethtx511[2] = knohex1;
                        ethtx511[3] = knohex2;
                        ethtx511[4] = knohex3;
                        ethtx511[5] = knohex4;
                        ethtx511[6] = 34;   // ACİL GEÇİŞ

                        if (!Convert.ToBoolean(dataGridView2[2, d].Value) || dataGridView2[2, d].Value == null)
                        {
                            ethtx511[6] = 33;
                        }

                        // Bytes 76 to 508 are cleared for every card, so nothing from an earlier
                        // frame goes into this frame or its checksum.
                        for (i = 76; i < 509; i++) ethtx511[i] = 0;

                        // The byte cast makes the sum wrap at 256. For example, if bytes 0 to 508
                        // add up to 1000, the stored checksum is 1000 - 3*256 = 232. Byte 509
                        // holds the checksum, and byte 510 is always 255.
                        cksum = 0;
                        for (i = 0; i < 509; i++)
                        {
                            cksum = (byte)(cksum + ethtx511[i]);
                        }
                        ethtx511[509] = cksum;
                        ethtx511[510] = 255;

                        no(7);

                        // A first reply byte of 49 means the card loaded. Otherwise the second
                        // byte picks the message: 49 for the zero-number case, 50 for a repeated
                        // card, and anything else for a general failure naming the host and column
                        // 1 of the group row.
                        if (bytes[0] != 49)
                        {
                            if (bytes[1] == 49)
                            {
                                listBox7.Items.Add("SIFIR No'lu KART  yüklenmedi ...");
                            }
                            else if (bytes[1] == 50)
                            {
                                listBox7.Items.Add(dr[6].ToString() + "  TEKRARLANAN KART kullanılamaz ...");
                            }
                            else
                            {
                                string str1 = Convert.ToString(dataGridView2[1, d].Value);

                                listBox7.Items.Add(tps + " " + str1 + " TERMİNALİNE KART YÜKLENEMEDİ ...");
                            }
                        }
                        else
                        {
                            listBox7.Items.Add(dr[6].ToString() + " KART  yüklendi ...");
                        }

                        // The bar moves once for each card read, whether it loaded or not.
                        toolStripProgressBar1.Value++;
                    }
                }
                cn.Close();
                // olumlu4 runs only when the whole card loop finishes; the early exits skip it.
                olumlu4();
            }

        // Every exit ends here. The close is wrapped in a try because the slot may hold a client
        // that never connected or was already closed.
        cikary:
            toolStripProgressBar1.Value = 0;

            try
            {
                tcpClient[nbag].Close();
            }
            catch
            {
            }

        }


        /// <summary>
        /// Checks the card number, finds the ticked group, then writes the form's card fields to
        /// kartlar. For the admin user it tries an insert first; if that fails with native error
        /// 25016, it jumps straight to the update. Any other user goes through an existence check
        /// before the update. Every path that gets past the group check ends at cikys, which
        /// reloads the list.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {

            if (textBox103.Text == "" || textBox103.Text == "0")
            {
                MessageBox.Show("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ...");
                olumsuz1();
                return;
            }

            // Empty numeric boxes are set to "0" here, and the box then shows 0, so the Convert
            // calls below do not fail on empty text.
            if (textBox107.Text == "") textBox107.Text = "0";
            if (textBox109.Text == "") textBox109.Text = "0";
            if (textBox111.Text == "") textBox111.Text = "0";
            if (textBox110.Text == "") textBox110.Text = "0";

            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                //kart ekle
                Int64 kartno = Convert.ToInt64(textBox103.Text);
                string ad = textBox104.Text;
                string soyad = textBox105.Text;
                string sicil = textBox106.Text;

                Int64 g_gecis = Convert.ToInt32(textBox111.Text);
                Int64 g_sure = Convert.ToInt32(textBox110.Text);

                Int64 kart_grup = 0;

                Int32 d; 

                // If more than one row is ticked, the last ticked row with a group number wins.
                // kart_grup stays 0 when nothing usable is ticked.
                for (d = 0; d < dataGridView5.RowCount; d++)
                {
                    if (Convert.ToBoolean(dataGridView5[0, d].Value ) && dataGridView5[1, d].Value != null)
                    {
                        kart_grup = Convert.ToInt64(dataGridView5[1, d].Value);
                    }

                }

                if (kart_grup == 0)
                {
                    MessageBox.Show("KART GRUBU SEÇİNİZ...");
                    olumsuz1();
                    return;
                }

                // The group setup is loaded in the same order used before sending cards to a
                // terminal, with the ticked group placed in textBox8.
                ipleri_oku();
                textBox8.Text = kart_grup.ToString();
                kart_grubu_detay_oku();

                DateTime tarih1 = dateTimePicker4.Value;
                DateTime tarih2 = dateTimePicker5.Value;   
                double genel_kontor = Convert.ToDouble(textBox107.Text);
                double saat_ucret = Convert.ToDouble(textBox109.Text);
                int bolum_sira = comboBox7.SelectedIndex;

                // An insert is tried only when textBox1 holds exactly "admin". Any other value
                // skips straight to the existence check.
                if (textBox1.Text == "admin")
                {

                    // Flags are stored as the strings "1" or "0". kapasite_kont, taken from
                    // checkBox27, is the flag kartyukletum reads to decide whether a card's date
                    // range goes to the terminal.
                    using (SqlCeCommand cm = new SqlCeCommand("INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup) VALUES (@kartno,@ad,@soyad,@sicil,@bolum,@saat_ucret,@tarih1,@tarih2,@g_gecis,@g_sure,@genel_kontor,@anti_pb,@gg_kont,@gs_kont,@kapasite_kont,@kontor_kont,@skontor_kont,@s_disi_kont,@gg_gec_kont,@kart_grup )", cn))
                    {

                        cm.Parameters.AddWithValue("@kartno", kartno);
                        cm.Parameters.AddWithValue("@ad", ad);
                        cm.Parameters.AddWithValue("@soyad", soyad);
                        cm.Parameters.AddWithValue("@sicil", sicil);
                        cm.Parameters.AddWithValue("@saat_ucret", saat_ucret);
                        cm.Parameters.AddWithValue("@g_gecis", g_gecis);
                        cm.Parameters.AddWithValue("@g_sure", g_sure);
                        cm.Parameters.AddWithValue("@tarih1", tarih1);
                        cm.Parameters.AddWithValue("@tarih2", tarih2);
                        cm.Parameters.AddWithValue("@genel_kontor", genel_kontor);
                        cm.Parameters.AddWithValue("@kart_grup", kart_grup);
                        // bolum is the selected combo item, or an empty string when nothing is
                        // selected.
                        if (bolum_sira >= 0)
                        {
                            cm.Parameters.AddWithValue("@bolum", comboBox7.SelectedItem);
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@bolum", "");
                        }
                        if (checkBox26.Checked)
                        {
                            cm.Parameters.AddWithValue("@anti_pb", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@anti_pb", "0");
                        }
                        if (checkBox23.Checked)
                        {
                            cm.Parameters.AddWithValue("@gg_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@gg_kont", "0");
                        }
                        if (checkBox25.Checked)
                        {
                            cm.Parameters.AddWithValue("@gg_gec_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@gg_gec_kont", "0");
                        }
                        if (checkBox24.Checked)
                        {
                            cm.Parameters.AddWithValue("@gs_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@gs_kont", "0");
                        }

                        if (checkBox30.Checked)
                        {
                            cm.Parameters.AddWithValue("@kontor_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@kontor_kont", "0");
                        }

                        if (checkBox27.Checked)
                        {
                            cm.Parameters.AddWithValue("@kapasite_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@kapasite_kont", "0");
                        }

                        if (checkBox29.Checked)
                        {
                            cm.Parameters.AddWithValue("@skontor_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@skontor_kont", "0");
                        }

                        if (checkBox28.Checked)
                        {
                            cm.Parameters.AddWithValue("@s_disi_kont", "1");
                        }
                        else
                        {
                            cm.Parameters.AddWithValue("@s_disi_kont", "0");
                        }

                        try
                        {
                            // On success the card list is reloaded, and the goto skips the
                            // existence check and the update.
                            cm.ExecuteNonQuery();
                            kartyukle();
                            olumlu1();
                            goto cikys;
                        }
                        catch (SqlCeException ex)
                        {
                            // Native error 25016 skips the existence check and goes straight to
                            // the update. Any other SqlCeException leaves this block and falls
                            // through to the check below, the same path a non-admin takes.
                            if (ex.NativeError == 25016)
                            {

                                goto knikyere;
                            }
                        }
                    }
                }

                // dsayim becomes 1 if any row has this card number. A read error leaves it at its
                // current value.
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno FROM kartlar where kartno=@kartno", cn))
                {
                    cmd.Parameters.AddWithValue("@kartno", kartno);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    int dsayim = 0;
                    try
                    {
                        while (dr.Read())
                        {
                            dsayim = 1;
                        }
                    }
                    catch
                    {

                    }

                    // With no such card, nothing is updated, and control jumps to the list reload.
                    if (dsayim == 0)
                    {
                        MessageBox.Show("TANIMSIZ KART NUMARASI !!!!! ");
                        olumsuz1();
                        goto cikys;
                    }

                }

            //kart update
            knikyere:
                using (SqlCeCommand cm = new SqlCeCommand("UPDATE kartlar SET  ad = @ad , soyad = @soyad , sicil = @sicil , bolum=@bolum ,saat_ucret=@saat_ucret ,tarih1=@tarih1 ,tarih2=@tarih2 ,g_gecis=@g_gecis ,g_sure=@g_sure ,genel_kontor=@g_kontor ,anti_pb=@anti_pb ,gg_kont=@gg_kont ,gs_kont=@gs_kont ,kapasite_kont=@kapasite_kont,kontor_kont=@kontor_kont,skontor_kont=@skontor_kont,s_disi_kont=@s_disi_kont,gg_gec_kont=@gg_gec_kont ,kart_grup=@kart_grup WHERE KARTNO = @kartno", cn))
                {
                    // Uses the same values and checkbox-to-column mapping as the insert, but
                    // genel_kontor is bound through the name @g_kontor. The number of rows changed
                    // is not checked.
                    cm.Parameters.AddWithValue("@kartno", kartno);
                    cm.Parameters.AddWithValue("@ad", ad);
                    cm.Parameters.AddWithValue("@soyad", soyad);
                    cm.Parameters.AddWithValue("@sicil", sicil);
                    cm.Parameters.AddWithValue("@saat_ucret", saat_ucret);
                    cm.Parameters.AddWithValue("@g_gecis", g_gecis);
                    cm.Parameters.AddWithValue("@g_sure", g_sure);
                    cm.Parameters.AddWithValue("@tarih1", tarih1);
                    cm.Parameters.AddWithValue("@tarih2", tarih2);
                    cm.Parameters.AddWithValue("@g_kontor", genel_kontor);
                    cm.Parameters.AddWithValue("@kart_grup", kart_grup);
                    if (bolum_sira >= 0)
                    {
                        cm.Parameters.AddWithValue("@bolum", comboBox7.SelectedItem);
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@bolum", "");
                    }
                    if (checkBox26.Checked)
                    {
                        cm.Parameters.AddWithValue("@anti_pb", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@anti_pb", "0");
                    }
                    if (checkBox23.Checked)
                    {
                        cm.Parameters.AddWithValue("@gg_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@gg_kont", "0");
                    }
                    if (checkBox25.Checked)
                    {
                        cm.Parameters.AddWithValue("@gg_gec_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@gg_gec_kont", "0");
                    }
                    if (checkBox24.Checked)
                    {
                        cm.Parameters.AddWithValue("@gs_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@gs_kont", "0");
                    }

                    if (checkBox30.Checked)
                    {
                        cm.Parameters.AddWithValue("@kontor_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@kontor_kont", "0");
                    }

                    if (checkBox27.Checked)
                    {
                        cm.Parameters.AddWithValue("@kapasite_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@kapasite_kont", "0");
                    }

                    if (checkBox29.Checked)
                    {
                        cm.Parameters.AddWithValue("@skontor_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@skontor_kont", "0");
                    }

                    if (checkBox28.Checked)
                    {
                        cm.Parameters.AddWithValue("@s_disi_kont", "1");
                    }
                    else
                    {
                        cm.Parameters.AddWithValue("@s_disi_kont", "0");
                    }


                    try
                    {
                        cm.ExecuteNonQuery();
                        kartyukle();
                        olumlu1();
                    }
                    catch (SqlCeException ex)
                    {
                        // Any SqlCeException from the update is shown with its native error
                        // number. Control then goes on to the reload.
                        olumsuz1(); 
                        MessageBox.Show("HATA " + ex.NativeError); 
                    }
                }

            // NERE keeps the selected position from before the reload. If textBox92 holds "1",
            // tanimsiz_kartlar fills the list; otherwise kartlar_oku fills it when comboBox32 is
            // empty, or kart_sirala2 with 0 to 3 for the four sort keys. Any other combo text
            // reloads nothing.
            cikys:
                Int32 NERE = listBox4.SelectedIndex;

                if (textBox92.Text == "1")
                {
                    tanimsiz_kartlar();
                }
                else
                {
                    if (comboBox32.Text == "") kartlar_oku();
                    else
                    {
                        switch (comboBox32.Text)
                        {
                            case "KARTNO":
                                kart_sirala2(0);
                                break;
                            case "AD":
                                kart_sirala2(1);
                                break;
                            case "SOYAD":
                                kart_sirala2(2);
                                break;
                            case "SİCİL":
                                kart_sirala2(3);
                                break;
                        }
                    }
                }

                // The selection is restored by position (the last card when the list has lost
                // cards), not by card number, so after a reorder it may land on another card.
                if (NERE != -1) listBox4.SelectedIndex = Math.Min(NERE, listBox4.Items.Count - 1);

                cn.Close();
            }

        }


        /// <summary>
        /// Opens MDIParent2 only when no form by that name is open, and hands it the connection
        /// string. When it closes, button53_Click reads the groups, departments and doors again.
        /// </summary>
        private void button53_Click_1(object sender, EventArgs e)
        {
            if (Application.OpenForms["MDIParent2"] == null)
            {
                MDIParent2 nesne = new MDIParent2();
                nesne.ReceiveValue(conString);
                nesne.FormClosed += delegate { button53_Click(nesne, EventArgs.Empty); };
                nesne.Show();
            }
            
        }

      
        private void Form1_MdiChildActivate(object sender, System.EventArgs e)
        {
      
        }





        /// <summary>
        /// If the database cannot be opened, a message is shown and Application.Exit is called. The
        /// return is needed because Exit does not stop this method by itself. Any error in the
        /// query step is swallowed.
        /// </summary>
        private void kart_grup_tanim_oku()
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                try
                {
                    cn.Open();
                }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }

                try
                {
                    using (SqlCeCommand cm = new SqlCeCommand("SELECT kart_grup,tanim FROM kart_grup where kart_grup=@kart_grup", cn))
                    {

                        SqlCeDataReader dr = cm.ExecuteReader();

                        Int32 i = 0;

                        while (dr.Read())
                        {
                            i++;
                        }

                    }
                }

                catch
                {
                }

                cn.Close();

            }
        }




 

        /// <summary>
        /// On each key release, the end date becomes the start date plus the typed number of days.
        /// For example, 1 January plus 30 gives 31 January. Empty text leaves the end date
        /// unchanged.
        /// </summary>
        private void textBox150_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox150.Text != "")
            {
                dateTimePicker5.Value = dateTimePicker4.Value.AddDays(Convert.ToInt64(textBox150.Text));
            }
        }



        /// <summary>
        /// When the current cell is in the tick column, every other row is unticked, and so is the
        /// current row if it has no group number in column 1. This keeps at most one row ticked,
        /// which the group scans in button49_Click and listBox4_Click read back.
        /// </summary>
        private void dataGridView5_CurrentCellChanged(object sender, EventArgs e)
        {

            if (dataGridView5.CurrentCell != null)
            {
                Int32 d;
                Int32 currRow = dataGridView5.CurrentRow.Index;
                if (dataGridView5.CurrentCell.ColumnIndex == 0)
                {
                    for (d = 0; d < dataGridView5.RowCount; d++)
                    {
                        if (d != currRow || dataGridView5[1, d].Value == null)
                        {
                            dataGridView5[0, d].Value = 0;
                        }
                    }
                }
            }
        }

        private void dataGridView5_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }



        /// <summary>
        /// Each listBox4 line is split on ';' into card number, first name, surname and registry
        /// number, which fill textBox103 to textBox106.
        /// </summary>
        private void listBox4_Click(object sender, EventArgs e)
        {

            Int32 x = listBox4.SelectedIndex;

            if (x == -1) goto ciksigit;

            string sat = Convert.ToString(listBox4.Items[x]);

            string[] pthsave = sat.Split(';');

            textBox103.Text = pthsave[0].Trim();
            textBox104.Text = pthsave[1].Trim();
            textBox105.Text = pthsave[2].Trim();
            textBox106.Text = pthsave[3].Trim();

            // Repaints the form now, so the filled boxes show before the search and the database
            // reads below.
            this.Update();

            Int32 xc;
            xc = 0;

            // The search starts at index 0, so when the same card number appears more than once,
            // the first line is selected. That is not always the line that was clicked.
            for (xc = 0; xc < listBox4.Items.Count; xc++)
            {
                pthsave = Convert.ToString(listBox4.Items[xc]).Split(';');
                if (textBox103.Text == pthsave[0].Trim())
                {
                    listBox4.SelectedIndex = xc;
                    listBox4.Select();
                    textBox104.Text = pthsave[1].Trim();
                    textBox105.Text = pthsave[2].Trim();


                    // After kart_oku, the ticked row of dataGridView5 supplies the group, which is
                    // 0 if none is ticked. The group setup is then loaded in the usual order.
                    kart_oku();

                    Int32 d;
                    Int64 kart_grup = 0;
                    for (d = 0; d < dataGridView5.RowCount; d++)
                    {
                        if (Convert.ToBoolean(dataGridView5[0, d].Value) && dataGridView5[1, d].Value != null)
                        {
                            kart_grup = Convert.ToInt64(dataGridView5[1, d].Value);
                        }
                    }
                    ipleri_oku();
                    textBox8.Text = kart_grup.ToString();
                    kart_grubu_detay_oku();

                    goto ciksigit;
                }
            }

            // Reached only when no line's card number matches textBox103, and then the whole list
            // is cleared.
            listBox4.Items.Clear();

            goto ciksigit;

        ciksigit:
            ;

        }
    }
        }

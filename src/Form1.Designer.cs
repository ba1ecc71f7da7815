using System.Net.Sockets;
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        private void asim_hesap_oku()
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                DateTime txtntarih = dateTimePicker6.Value;
                DateTime txtntarih2 = dateTimePicker7.Value;
                int hareket_say = 0, toplam_say = 0;
                double pay_check_tutar, pay_check_ustu_tutar = 0, tot_pay_check_tutar = 0;
                string Sagrd = "";
                SqlCeDataReader dr;
                string prs = "00000";
                System.TimeSpan diffResult;
                System.TimeSpan diffResultt, tot_line_time, tot_mol_say;
                hareket_say = 0;
                pay_check_tutar = 0;
                int say2 = 1;
                int tespit3 = 0;
                double alnan_ucret = 0;
                double t1 = 0;
                double t2 = 0;
                double t3 = 0;
                double t4 = 0;
                double toplamsureonrs = 0;
                double toplamsure = 0;

                switch (textBox152.Text)
                {
                    case "1":
                        prs = "0";
                        break;
                    case "2":
                        prs = "00";
                        break;
                    case "3":
                        prs = "000";
                        break;
                    case "4":
                        prs = "0000";
                        break;
                    case "5":
                        prs = "00000";
                        break;
                    case "6":
                        prs = "000000";
                        break;
                    case "7":
                        prs = "0000000";
                        break;
                    case "8":
                        prs = "00000000";
                        break;
                    case "9":
                        prs = "000000000";
                        break;
                    case "10":
                        prs = "0000000000";
                        break;
                    case "11":
                        prs = "00000000000";
                        break;
                    case "12":
                        prs = "000000000000";
                        break;
                    case "13":
                        prs = "0000000000000";
                        break;
                }

                tespit3 = 0;
                pay_check_tutar = 0;
                long ktno0 = 0;
                long oldktno0 = 0;
                long ktno = 0;
                long ktno2 = 0;
                string bol = "";
                int k_id = 0;
                int k_kapi = 0;
                int k_girisid = 0;
                int k_girisrd = 0;
                int k_cikisid = 0;
                int k_cikisrd = 0;
                for (int i = 0; i < dataGridView9.RowCount; i++) { if (System.Convert.ToBoolean(dataGridView9[0, i].Value) == true) { if ((dataGridView9[1, i].Value) != null) { k_id = System.Convert.ToInt16(dataGridView9[1, i].Value); } } }
                for (int i = 0; i < dataGridView10.RowCount; i++) { if (System.Convert.ToBoolean(dataGridView10[0, i].Value) == true) { if ((dataGridView10[1, i].Value) != null) { ktno = System.Convert.ToInt64(dataGridView10[1, i].Value); } } }
                for (int i = 0; i < dataGridView11.RowCount; i++) { if (System.Convert.ToBoolean(dataGridView11[0, i].Value) == true) { if ((dataGridView11[1, i].Value) != null) { ktno2 = System.Convert.ToInt64(dataGridView11[1, i].Value); } } }
                for (int i = 0; i < dataGridView12.RowCount; i++) { if (System.Convert.ToBoolean(dataGridView12[0, i].Value) == true) { if ((dataGridView12[1, i].Value) != null) { bol = System.Convert.ToString(dataGridView12[1, i].Value); } } }
                for (int i = 0; i < dataGridView8.RowCount; i++)
                {
                    if (System.Convert.ToBoolean(dataGridView8[0, i].Value) == true)
                    {
                        if ((dataGridView8[1, i].Value) != null)
                        {
                            k_kapi = System.Convert.ToInt16(dataGridView8[1, i].Value);
                            //oku
                            using (SqlCeCommand komut3 = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", cn))
                            {
                                komut3.Parameters.AddWithValue("@kapi", k_kapi);
                                dr = komut3.ExecuteReader();
                                while (dr.Read())
                                {
                                    k_girisid = System.Convert.ToInt16(dr[0].ToString());
                                    k_girisrd = System.Convert.ToInt16(dr[1].ToString());
                                    k_cikisid = System.Convert.ToInt16(dr[2].ToString());
                                    k_cikisrd = System.Convert.ToInt16(dr[3].ToString());
                                }
                            }
                        }
                    }
                }

                using (SqlCeCommand komut1 = new SqlCeCommand("SELECT sirket,sure,sayi,katsayi FROM bilgi", cn))
                {
                    SqlCeDataReader dr1 = komut1.ExecuteReader();
                    while (dr1.Read())
                    {
                        try
                        {
                            t1 = (System.Convert.ToInt32(dr1[1]));
                            t2 = (System.Convert.ToInt32(dr1[2]));
                            t3 = System.Convert.ToDouble(dr1[3]);
                        }
                        catch (SqlCeException) { }
                    }
                }
                hareket_say = 0;
                pay_check_tutar = 0;
                say2 = 1;
                System.DateTime tespit0 = System.Convert.ToDateTime("00:00", enGB);
                System.DateTime tespit2 = System.Convert.ToDateTime("00:00", enGB);
                System.DateTime tespit6 = System.Convert.ToDateTime("00:00", enGB);
                diffResultt = System.Convert.ToDateTime("00:00", enGB) - System.Convert.ToDateTime("00:00", enGB);
                tot_mol_say = System.Convert.ToDateTime("00:00", enGB) - System.Convert.ToDateTime("00:00", enGB);
                tot_line_time = System.Convert.ToDateTime("00:00", enGB) - System.Convert.ToDateTime("00:00", enGB);

                SqlCeCommand komut = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,r.kapi_no,r.gir_cik FROM kart_hareket ,reader r where kartno > 0 and (@kartno=0 or kartno=@kartno) and tarih >= @tarih1 and tarih <= @tarih2 and(@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 and  (r_termid=term_id and r_id=reader_id)  and r.gir_cik in (1,2) order by ad,soyad,kartno,tarih", cn);
                try
                {
                    komut.Parameters.AddWithValue("@kartno", ktno);
                    komut.Parameters.AddWithValue("@tarih1", txtntarih);
                    komut.Parameters.AddWithValue("@tarih2", txtntarih2);
                    komut.Parameters.AddWithValue("@k_id", k_id);
                    komut.Parameters.AddWithValue("@k_bolum", bol);
                    komut.Parameters.AddWithValue("@kart_grup", ktno2);
                    komut.Parameters.AddWithValue("@k_kapi", k_kapi);
                    komut.Parameters.AddWithValue("@k_girisid", k_girisid);
                    komut.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                    komut.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                    komut.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                    dr = komut.ExecuteReader();
                    while (dr.Read())
                    {
                        ktno0 = System.Convert.ToInt64(dr[0].ToString());

                        if (tespit3 == 0)
                        {
                            tespit3 = 1;
                            oldktno0 = ktno0;
                            tespit6 = System.Convert.ToDateTime(dr[3]);
                        }
                        if (oldktno0 != ktno0)
                        {
                            if (diffResultt.TotalMinutes > t1)
                            {
                                t4 = (int)diffResultt.TotalMinutes - t1;
                                pay_check_tutar = (alnan_ucret / 60) * t4 * t3;
                                pay_check_tutar = System.Convert.ToInt32(pay_check_tutar);
                                pay_check_ustu_tutar = pay_check_ustu_tutar + pay_check_tutar;
                                tot_line_time = tot_line_time + diffResultt;
                                toplamsureonrs = toplamsureonrs + t4;
                            }

                            if (toplamsureonrs > 0)
                            {
                                listBox6.Items.Add(((Sagrd + "                     ").Substring(0, 20) + " " + oldktno0.ToString(prs) + "     " + tot_line_time.ToString().Substring(0, 5) + "  " + toplamsureonrs.ToString().PadLeft(8) + pay_check_ustu_tutar.ToString().PadLeft(12)));
                                listBox8.Items.Add(((Sagrd + "                     ").Substring(0, 20) + ";" + oldktno0.ToString(prs) + ";" + tot_line_time.ToString().Substring(0, 5) + ";" + toplamsureonrs.ToString().PadLeft(8) + ";" + pay_check_ustu_tutar.ToString().PadLeft(12) + ";"));
                                tot_pay_check_tutar = pay_check_ustu_tutar + tot_pay_check_tutar;
                                tot_mol_say = tot_line_time + tot_mol_say;
                                toplamsure = toplamsureonrs + toplamsure;
                            }
                            pay_check_ustu_tutar = 0;
                            tot_line_time = System.Convert.ToDateTime("00:00", enGB) - System.Convert.ToDateTime("00:00", enGB);
                            toplamsureonrs = 0;
                            say2 = 1;
                            diffResultt = System.Convert.ToDateTime("00:00", enGB) - System.Convert.ToDateTime("00:00", enGB);
                            oldktno0 = ktno0;
                            tespit6 = System.Convert.ToDateTime(dr[3]);
                        }
                        if (tespit6.ToString().Substring(0, 10) != System.Convert.ToDateTime(dr[3]).ToString().Substring(0, 10))
                        {
                            if (diffResultt.TotalMinutes > t1)
                            {
                                t4 = (int)diffResultt.TotalMinutes - t1;
                                pay_check_tutar = (alnan_ucret / 60) * t4 * t3;
                                pay_check_tutar = System.Convert.ToInt32(pay_check_tutar);
                                pay_check_ustu_tutar = pay_check_ustu_tutar + pay_check_tutar;
                                tot_line_time = tot_line_time + diffResultt;
                                toplamsureonrs = toplamsureonrs + t4;
                            }

                            say2 = 1;
                            diffResultt = System.Convert.ToDateTime("00:00", enGB) - System.Convert.ToDateTime("00:00", enGB);
                            oldktno0 = ktno0;
                            tespit6 = System.Convert.ToDateTime(dr[3]);
                        }

                        if (say2 == System.Convert.ToInt32(dr[8]))
                        {
                            if (say2 == 1)
                            {
                                tespit0 = System.Convert.ToDateTime(dr[3]);
                                say2 = 2;
                            }
                            else if (say2 == 2)
                            {
                                tespit2 = System.Convert.ToDateTime(dr[3]);
                                say2 = 1;
                                diffResult = tespit2 - tespit0;
                                hareket_say = hareket_say + 1;
                                Sagrd = (System.Convert.ToString(dr[1]) + " " + System.Convert.ToString(dr[2]));
                                if (System.Convert.ToString(dr[6]) == "")
                                {
                                    alnan_ucret = 0;
                                }
                                else
                                {
                                    alnan_ucret = System.Convert.ToDouble(dr[6]);
                                }

                                diffResultt = diffResultt + diffResult;
                            }
                        }
                        toplam_say = toplam_say + hareket_say;
                    }

                    //son
                    if (diffResultt.TotalMinutes > t1)
                    {
                        t4 = (int)diffResultt.TotalMinutes - t1;
                        pay_check_tutar = (alnan_ucret / 60) * t4 * t3;
                        pay_check_tutar = System.Convert.ToInt32(pay_check_tutar);
                        pay_check_ustu_tutar = pay_check_ustu_tutar + pay_check_tutar;
                        tot_line_time = tot_line_time + diffResultt;
                        toplamsureonrs = toplamsureonrs + t4;
                    }

                    if (toplamsureonrs > 0)
                    {
                        listBox6.Items.Add(((Sagrd + "                     ").Substring(0, 20) + " " + oldktno0.ToString(prs) + "     " + tot_line_time.ToString().Substring(0, 5) + "  " + toplamsureonrs.ToString().PadLeft(8) + pay_check_ustu_tutar.ToString().PadLeft(12)));
                        listBox8.Items.Add(((Sagrd + "                     ").Substring(0, 20) + ";" + oldktno0.ToString(prs) + ";" + tot_line_time.ToString().Substring(0, 5) + ";" + toplamsureonrs.ToString().PadLeft(8) + ";" + pay_check_ustu_tutar.ToString().PadLeft(12) + ";"));

                        tot_pay_check_tutar = pay_check_ustu_tutar + tot_pay_check_tutar;
                        tot_mol_say = tot_line_time + tot_mol_say;
                        toplamsure = toplamsureonrs + toplamsure;
                    }
                    if (toplamsure > 0)
                    {
                        listBox6.Items.Add("                     ");
                        listBox6.Items.Add("========================================================================================================================");
                        listBox6.Items.Add("        TOPLAM ...........      " + tot_mol_say.ToString().Substring(0, 5) + "  " + toplamsure.ToString().PadLeft(8) + tot_pay_check_tutar.ToString().PadLeft(12));
                    }
                }
                finally
                {
                    if (komut != null)
                        ((IDisposable)komut).Dispose();
                }

                cn.Close();

                if (toplam_say == 0)
                {
                    listBox6.Items.Clear();
                    listBox8.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }
        private void button7_Click(object sender, EventArgs e)
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from reader"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from terminal_grup"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from kart_grup_detay"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from kart_grup"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from terminal"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from planla"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from bilgi"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from islem"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from kart_index"), cn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();

                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                MessageBox.Show("delete tamam ");
                cn.Close();
            }
        }
        private void dataGridView3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if ((textBox99.Text == "admin") && (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK))
                {
                    int rowindex = dataGridView3.CurrentRow.Index;
                    using (SqlCeConnection cn2 = new SqlCeConnection(conString))
                    {
                        cn2.Open();
                        using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from terminal where term_id=@term_id"), cn2))
                        {
                            cmd.Parameters.AddWithValue("@term_id", dataGridView3[0, rowindex].Value);
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (SqlCeException ex)
                            {
                                cn2.Close();

                                MessageBox.Show("delete kullanici " + ex.NativeError.ToString());
                            }
                        }
                        using (SqlCeCommand cmd = new SqlCeCommand(("DELETE from reader where r_termid=@term_id"), cn2))
                        {
                            cmd.Parameters.AddWithValue("@term_id", dataGridView3[0, rowindex].Value);
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (SqlCeException ex)
                            {
                                cn2.Close();

                                MessageBox.Show("delete kullanici " + ex.NativeError.ToString());
                            }
                        }
                        cn2.Close();
                    }

                    dataGridView3.Rows.RemoveAt(rowindex);
                }
            }
        }
        void kartoku()
        {
            if (tcpClient[nbag] != null)
            {
                tcpClient[nbag].Close();
            }
            bool yuklendi = true;
            nbag = 0;
            while (nbag < 1)
            {
                if ((tcpClient[nbag] != null) && (tcpClient[nbag].Connected == true))
                {
                    tcpClient[nbag].Close();
                }
                tcpClient[nbag] = new TcpClient();
                tps = System.Convert.ToString(dataGridView7[1, nbag].Value);
                port = System.Convert.ToInt16(dataGridView7[2, nbag].Value);
                try
                {
                    tcpClient[nbag].Connect(tps, port);
                    tcpClient[nbag].ReceiveBufferSize = 516;
                }
                catch
                {
                    MessageBox.Show("TERMİNAL IP " + tps + " mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                    return;
                }
                toolStripProgressBar1.Value = 0;

                String yeni;
                long normalkart;
                normalkart = System.Convert.ToInt64(textBox103.Text);
                yeni = String.Format("{0:x}", normalkart);
                while (yeni.Length < 10) yeni = "0" + yeni;
                byte ddb, eer, ebr, dcr, del;
                ddb = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(0, 2), 16));
                eer = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(2, 2), 16));
                ebr = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(4, 2), 16));
                dcr = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(6, 2), 16));
                del = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(8, 2), 16));

                ethtx9[0] = 25;  /* Command */
                ethtx9[1] = ddb;
                ethtx9[2] = eer;
                ethtx9[3] = ebr;
                ethtx9[4] = dcr;
                ethtx9[5] = del;
                ethtx9[6] = 0;
                ethtx9[7] = System.Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    tcpClient[nbag].Close();
                    nbag++;
                }
                else
                {
                    toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    yuklendi = false;
                    break;
                }

            }
            if (yuklendi)
            {
                toolStripStatusLabel1.Text = "" + textBox103.Text + " No'lu KART  yüklendi ...";
                timer1.Enabled = true;
                toolStripStatusLabel1.Visible = true;
                tools = 0;
            }
            {
                try { tcpClient[nbag].Close(); }
                catch {
                }

            }
            tpse = "1.1.1.1";
        }
        void kartsil()
        {
            if (tcpClient[nbag] != null)
            {
                tcpClient[nbag].Close();
            }
            if (dataGridView2.Rows.Count < 2)
            {
                listBox5.Items.Add("Terminal listesi boş kayıt yapılamadı ...");
            }
            else
            {
                nbag = 0;
                while (nbag < dataGridView2.Rows.Count - 1)
                {
                    int b = 0;
                    int ind1 = 0;
                    for (ind1 = 0; ind1 < dataGridView7.RowCount; ind1++)
                    {
                        if (System.Convert.ToString(dataGridView2[5, nbag].Value) == System.Convert.ToString(dataGridView7[1, ind1].Value))
                        {
                            b=1;
                        }
                    }
                    if (b==0)
                    {
                        listBox5.Items.Add("TERMİNAL IP " + System.Convert.ToString(dataGridView2[5, nbag].Value) + " bağlantı kurulamıyor...");
                        olumsuz1();
                        kartsils = 0;

                    }
                    else
                    {
                        if (tcpClient[nbag] != null)
                        {
                            try { tcpClient[nbag].Close(); }
                            catch
                            { //Do nothing
                            }
                        }
                        tcpClient[nbag] = new TcpClient();
                        tps = System.Convert.ToString(dataGridView2[5, nbag].Value);
                        port = System.Convert.ToInt16(dataGridView2[14, nbag].Value);

                        try
                        {
                            tcpClient[nbag].Connect(tps, port);
                            tcpClient[nbag].ReceiveBufferSize = 516;
                        }
                        catch
                        {
                            listBox5.Items.Add("TERMİNAL IP " + tps + " bağlantı kurulamıyor...");
                            olumsuz1();
                            kartsils = 0;

                            tcpClient[nbag].Close();
                            nbag++;
                            continue;
                        }
                        toolStripProgressBar1.Value = 0;
                        long j;
                        long normalkart;
                        String yeni;
                        normalkart = System.Convert.ToInt64(textBox103.Text);
                        yeni = String.Format("{0:x}", normalkart);
                        while (yeni.Length < 10) yeni = "0" + yeni;
                        byte ddb, eer, ebr, dcr, del,m;
                        ddb = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(0, 2), 16));
                        eer = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(2, 2), 16));
                        ebr = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(4, 2), 16));
                        dcr = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(6, 2), 16));
                        del = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(8, 2), 16));
                        int h;
                        string text = "";
                        while (text.Length < 17) text = text + " ";
                        h = 0;
                        for (j = 7; j < 23; j++)
                        {

                            char[] characters = { Convert.ToChar(text.Substring(h, 1)) };
                            foreach (char current in characters)
                            {
                                if (current == 'ğ')
                                {
                                    characters[0] = 'g';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ğ')
                                {
                                    characters[0] = 'G';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'İ')
                                {
                                    characters[0] = 'I';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ı')
                                {
                                    characters[0] = 'i';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ö')
                                {
                                    characters[0] = 'O';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ö')
                                {
                                    characters[0] = 'o';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ç')
                                {
                                    characters[0] = 'c';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ç')
                                {
                                    characters[0] = 'C';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ü')
                                {
                                    characters[0] = 'u';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ü')
                                {
                                    characters[0] = 'U';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ş')
                                {
                                    characters[0] = 's';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ş')
                                {
                                    characters[0] = 'S';
                                }

                            }

                            m = Convert.ToByte(characters[0]);
                            ethtx511[j] = m;
                            h++;
                        }
                        text = "";
                        while (text.Length < 17) text = text + " ";
                        h = 0;
                        for (j = 23; j < 39; j++)
                        {

                            char[] characters = { Convert.ToChar(text.Substring(h, 1)) };
                            foreach (char current in characters)
                            {
                                if (current == 'ğ')
                                {
                                    characters[0] = 'g';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ğ')
                                {
                                    characters[0] = 'G';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'İ')
                                {
                                    characters[0] = 'I';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ı')
                                {
                                    characters[0] = 'i';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ö')
                                {
                                    characters[0] = 'O';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ö')
                                {
                                    characters[0] = 'o';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ç')
                                {
                                    characters[0] = 'c';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ç')
                                {
                                    characters[0] = 'C';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ü')
                                {
                                    characters[0] = 'u';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ü')
                                {
                                    characters[0] = 'U';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'ş')
                                {
                                    characters[0] = 's';
                                }

                            }
                            foreach (char current in characters)
                            {
                                if (current == 'Ş')
                                {
                                    characters[0] = 'S';
                                }

                            }


                            ethtx511[j] = Convert.ToByte(characters[0]);
                            h++;
                        }


                        ethtx511[39] = 0;
                        ethtx511[40] = 0;
                        ethtx511[41] = 0;
                        ethtx511[42] = 0;
                        ethtx511[43] = 0;
                        ethtx511[44] = 0;
                        ethtx511[45] = 0;
                        ethtx511[46] = 0;
                        ethtx511[47] = 0;
                        ethtx511[48] = 0;
                        ethtx511[49] = 0;
                        ethtx511[50] = 0;
                        ethtx511[51] = 0;
                        ethtx511[52] = 0;
                        ethtx511[53] = 0;
                        ethtx511[54] = 0;
                        ethtx511[55] = 0;
                        ethtx511[56] = 0;
                        ethtx511[57] = 0;
                        ethtx511[58] = 0;
                        ethtx511[59] = 0;
                        ethtx511[60] = 0;
                        ethtx511[61] = 0;
                        ethtx511[62] = 0;
                        ethtx511[63] = 0;
                        ethtx511[64] = 0;
                        ethtx511[65] = 0;
                        ethtx511[66] = 0;
                        ethtx511[67] = 0;
                        ethtx511[68] = 0;
                        ethtx511[69] = 0;
                        ethtx511[70] = 0;
                        ethtx511[71] = 0;
                        ethtx511[72] = 0;
                        ethtx511[73] = 0;
                        ethtx511[74] = 0;
                        if (System.Convert.ToBoolean(dataGridView2[13, nbag].Value))
                        {
                            ethtx511[75] = Convert.ToByte(0);
                        }
                        else
                        {
                            ethtx511[75] = Convert.ToByte(0);
                        }


                        ethtx511[0] = 24;  /* Command */
                        ethtx511[1] = ddb;
                        ethtx511[2] = eer;
                        ethtx511[3] = ebr;
                        ethtx511[4] = dcr;
                        ethtx511[5] = del;
                        ethtx511[6] = 33;
                        for (j = 76; j < 509; j++)
                        {
                            ethtx511[j] = 0;
                        }
                        byte bb;
                        bb = 0;
                        for (j = 0; j < 509; j++)
                        {
                            bb += ethtx511[j];
                        }
                        ethtx511[509] = Convert.ToByte(bb);
                        ethtx511[510] = 255;

                        no(7);
                        if (bytes[0] == '1')
                        {
                            olumlu1();
                            listBox5.Items.Add("" + tps + " TERMİNALİNDEN " + textBox103.Text + " SİLİNDİ ...");
                        }
                        else
                        {
                            kartsils = 0;
                            olumsuz1();
                            listBox5.Items.Add("" + tps + " TERMİNALİNDEN " + textBox103.Text + " SİLİNEMEDİ ...");

                        }
                        tcpClient[nbag].Close();


                    }
                    nbag++;
                }
            }
            {
                try { tcpClient[nbag].Close(); }
                catch { }
            }


            tpse = "1.1.1.1";
        }
    }
}

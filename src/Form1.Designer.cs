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
                string ad_soyad = "";
                SqlCeDataReader dr;
                string prs = "00000";
                System.TimeSpan diffResult;
                System.TimeSpan diffResultt, tot_line_time, tot_mol_say;
                hareket_say = 0;
                pay_check_tutar = 0;
                int say2 = 1;
                int tespit3 = 0;
                double alnan_ucret = 0;
                double ilksure = 0;
                double uzunluk = 0;
                double katsayi = 0;
                double asim = 0;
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
                // Every checked terminal goes into the query's IN list, one parameter each.
                System.Collections.Generic.List<int> k_idler = new System.Collections.Generic.List<int>();
                string k_in = "-1";
                for (int i = 0; i < dataGridView9.RowCount; i++) { if (System.Convert.ToBoolean(dataGridView9[0, i].Value) == true) { if ((dataGridView9[1, i].Value) != null) { k_id = System.Convert.ToInt16(dataGridView9[1, i].Value); k_in += ",@t" + k_idler.Count; k_idler.Add(k_id); } } }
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
                                using (dr = komut3.ExecuteReader())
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
                    using (SqlCeDataReader dr1 = komut1.ExecuteReader())
                    while (dr1.Read())
                    {
                        try
                        {
                            ilksure = (System.Convert.ToInt32(dr1[1]));
                            uzunluk = (System.Convert.ToInt32(dr1[2]));
                            katsayi = System.Convert.ToDouble(dr1[3]);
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

                SqlCeCommand komut = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,r.kapi_no,r.gir_cik FROM kart_hareket ,reader r where kartno > 0 and (@kartno=0 or kartno=@kartno) and tarih >= @tarih1 and tarih <= @tarih2 and(@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 and (@k_say=0 or term_id in (" + k_in + ")) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and  (r_termid=term_id and r_id=reader_id)  and r.gir_cik in (1,2) order by ad,soyad,kartno,tarih", cn);
                try
                {
                    komut.Parameters.AddWithValue("@kartno", ktno);
                    komut.Parameters.AddWithValue("@tarih1", txtntarih);
                    komut.Parameters.AddWithValue("@tarih2", txtntarih2);
                    komut.Parameters.AddWithValue("@k_id", k_id);
                    komut.Parameters.AddWithValue("@k_say", k_idler.Count);
                    for (int t = 0; t < k_idler.Count; t++) komut.Parameters.AddWithValue("@t" + t, k_idler[t]);
                    komut.Parameters.AddWithValue("@k_bolum", bol);
                    komut.Parameters.AddWithValue("@kart_grup", ktno2);
                    komut.Parameters.AddWithValue("@k_kapi", k_kapi);
                    komut.Parameters.AddWithValue("@k_girisid", k_girisid);
                    komut.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                    komut.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                    komut.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                    using (dr = komut.ExecuteReader())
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
                            if (diffResultt.TotalMinutes > ilksure)
                            {
                                asim = (int)diffResultt.TotalMinutes - ilksure;
                                pay_check_tutar = (alnan_ucret / 60) * asim * katsayi;
                                pay_check_tutar = System.Convert.ToInt32(pay_check_tutar);
                                pay_check_ustu_tutar = pay_check_ustu_tutar + pay_check_tutar;
                                tot_line_time = tot_line_time + diffResultt;
                                toplamsureonrs = toplamsureonrs + asim;
                            }

                            if (toplamsureonrs > 0)
                            {
                                listBox6.Items.Add(((ad_soyad + "                     ").Substring(0, 20) + " " + oldktno0.ToString(prs) + "     " + ((int)tot_line_time.TotalHours).ToString("00") + ":" + tot_line_time.Minutes.ToString("00") + "  " + toplamsureonrs.ToString().PadLeft(8) + pay_check_ustu_tutar.ToString().PadLeft(12)));
                                listBox8.Items.Add(((ad_soyad + "                     ").Substring(0, 20) + ";" + oldktno0.ToString(prs) + ";" + ((int)tot_line_time.TotalHours).ToString("00") + ":" + tot_line_time.Minutes.ToString("00") + ";" + toplamsureonrs.ToString().PadLeft(8) + ";" + pay_check_ustu_tutar.ToString().PadLeft(12) + ";"));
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
                            if (diffResultt.TotalMinutes > ilksure)
                            {
                                asim = (int)diffResultt.TotalMinutes - ilksure;
                                pay_check_tutar = (alnan_ucret / 60) * asim * katsayi;
                                pay_check_tutar = System.Convert.ToInt32(pay_check_tutar);
                                pay_check_ustu_tutar = pay_check_ustu_tutar + pay_check_tutar;
                                tot_line_time = tot_line_time + diffResultt;
                                toplamsureonrs = toplamsureonrs + asim;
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
                                ad_soyad = (System.Convert.ToString(dr[1]) + " " + System.Convert.ToString(dr[2]));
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
                    if (diffResultt.TotalMinutes > ilksure)
                    {
                        asim = (int)diffResultt.TotalMinutes - ilksure;
                        pay_check_tutar = (alnan_ucret / 60) * asim * katsayi;
                        pay_check_tutar = System.Convert.ToInt32(pay_check_tutar);
                        pay_check_ustu_tutar = pay_check_ustu_tutar + pay_check_tutar;
                        tot_line_time = tot_line_time + diffResultt;
                        toplamsureonrs = toplamsureonrs + asim;
                    }

                    if (toplamsureonrs > 0)
                    {
                        listBox6.Items.Add(((ad_soyad + "                     ").Substring(0, 20) + " " + oldktno0.ToString(prs) + "     " + ((int)tot_line_time.TotalHours).ToString("00") + ":" + tot_line_time.Minutes.ToString("00") + "  " + toplamsureonrs.ToString().PadLeft(8) + pay_check_ustu_tutar.ToString().PadLeft(12)));
                        listBox8.Items.Add(((ad_soyad + "                     ").Substring(0, 20) + ";" + oldktno0.ToString(prs) + ";" + ((int)tot_line_time.TotalHours).ToString("00") + ":" + tot_line_time.Minutes.ToString("00") + ";" + toplamsureonrs.ToString().PadLeft(8) + ";" + pay_check_ustu_tutar.ToString().PadLeft(12) + ";"));

                        tot_pay_check_tutar = pay_check_ustu_tutar + tot_pay_check_tutar;
                        tot_mol_say = tot_line_time + tot_mol_say;
                        toplamsure = toplamsureonrs + toplamsure;
                    }
                    if (toplamsure > 0)
                    {
                        listBox6.Items.Add("                     ");
                        listBox6.Items.Add("========================================================================================================================");
                        listBox6.Items.Add("        TOPLAM ...........      " + ((int)tot_mol_say.TotalHours).ToString("00") + ":" + tot_mol_say.Minutes.ToString("00") + "  " + toplamsure.ToString().PadLeft(8) + tot_pay_check_tutar.ToString().PadLeft(12));
                    }
                }
                finally
                {
                    if (komut != null)
                        komut.Dispose();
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
                        return;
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
                        return;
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
                        return;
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
                        return;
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
                        return;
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
                        return;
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
                        return;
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
                        return;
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
                        return;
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
                if ((textBox1.Text == "admin") && (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK))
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
                                return;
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
                                return;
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
                port = System.Convert.ToInt32(dataGridView7[2, nbag].Value);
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
                byte knohex0, knohex1, knohex2, knohex3, knohex4;
                knohex0 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(0, 2), 16));
                knohex1 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(2, 2), 16));
                knohex2 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(4, 2), 16));
                knohex3 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(6, 2), 16));
                knohex4 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(8, 2), 16));

                ethtx9[0] = 25;  /* Command */
                ethtx9[1] = knohex0;
                ethtx9[2] = knohex1;
                ethtx9[3] = knohex2;
                ethtx9[4] = knohex3;
                ethtx9[5] = knohex4;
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
                        port = System.Convert.ToInt32(dataGridView2[14, nbag].Value);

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
                        byte knohex0, knohex1, knohex2, knohex3, knohex4;
                        knohex0 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(0, 2), 16));
                        knohex1 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(2, 2), 16));
                        knohex2 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(4, 2), 16));
                        knohex3 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(6, 2), 16));
                        knohex4 = Convert.ToByte(System.Convert.ToInt16(yeni.Substring(8, 2), 16));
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

                            ethtx511[j] = Convert.ToByte(characters[0]);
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
                            ethtx511[75] = 0;
                        }
                        else
                        {
                            ethtx511[75] = 0;
                        }


                        ethtx511[0] = 24;  /* Command */
                        ethtx511[1] = knohex0;
                        ethtx511[2] = knohex1;
                        ethtx511[3] = knohex2;
                        ethtx511[4] = knohex3;
                        ethtx511[5] = knohex4;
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
                        ethtx511[509] = bb;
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

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox92 = new System.Windows.Forms.TextBox();
            this.textBox151 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView13 = new System.Windows.Forms.DataGridView();
            this.button11 = new System.Windows.Forms.Button();
            this.button56 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.button55 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridView16 = new System.Windows.Forms.DataGridView();
            this.button53 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.button47 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox87 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox152 = new System.Windows.Forms.TextBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label21 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox106 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.button54 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox109 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox108 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox150 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.button49 = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.button71 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label37 = new System.Windows.Forms.Label();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox112 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.button10 = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.listBox7 = new System.Windows.Forms.ListBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox203 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox204 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox205 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox210 = new System.Windows.Forms.TextBox();
            this.button60 = new System.Windows.Forms.Button();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label47 = new System.Windows.Forms.Label();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.label48 = new System.Windows.Forms.Label();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.label49 = new System.Windows.Forms.Label();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.label50 = new System.Windows.Forms.Label();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.label51 = new System.Windows.Forms.Label();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox98 = new System.Windows.Forms.TextBox();
            this.button72 = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label56 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button73 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label133 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.listBox8 = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.dataGridView13Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView13Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView13Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView13Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView13Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView16Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView16Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView16Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView16Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView16Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView7Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView5Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView5Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView5Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView2Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView2Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView3Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView9Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView9Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView9Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView8Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView8Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView11Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView11Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView11Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView12Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView12Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView10Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.önToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aYARLARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kartListesiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.hareketRaporuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saatAralığıHareketleriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontrolRaporuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.süreAşımRaporuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutarListesiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.içerdekilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.timer8 = new System.Windows.Forms.Timer(this.components);
            this.timer9 = new System.Windows.Forms.Timer(this.components);
            this.timer10 = new System.Windows.Forms.Timer(this.components);
            this.timer11 = new System.Windows.Forms.Timer(this.components);
            this.timer12 = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 11);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "KULLANICI :";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(80, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(110, 20);
            this.textBox1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 11);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "ÜRÜN KODU :";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(290, 8);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(160, 20);
            this.textBox9.TabIndex = 3;
            this.textBox9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox9_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(460, 11);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(1000, 8);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(20, 20);
            this.textBox11.TabIndex = 5;
            this.textBox11.Visible = false;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(1024, 8);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(20, 20);
            this.textBox14.TabIndex = 6;
            this.textBox14.Visible = false;
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(1048, 8);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(20, 20);
            this.textBox15.TabIndex = 7;
            this.textBox15.Visible = false;
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(1072, 8);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(20, 20);
            this.textBox18.TabIndex = 8;
            this.textBox18.Visible = false;
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(1096, 8);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(20, 20);
            this.textBox19.TabIndex = 9;
            this.textBox19.Visible = false;
            // 
            // textBox92
            // 
            this.textBox92.Location = new System.Drawing.Point(1120, 8);
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new System.Drawing.Size(20, 20);
            this.textBox92.TabIndex = 10;
            this.textBox92.Visible = false;
            // 
            // textBox151
            // 
            this.textBox151.Location = new System.Drawing.Point(1144, 8);
            this.textBox151.Name = "textBox151";
            this.textBox151.Size = new System.Drawing.Size(20, 20);
            this.textBox151.TabIndex = 11;
            this.textBox151.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.TabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(4, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1176, 660);
            this.tabControl1.TabIndex = 12;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            this.tabControl1.EnabledChanged += new System.EventHandler(this.tabControl1_EnabledChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pictureBox5);
            this.tabPage2.Controls.Add(this.textBox13);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.textBox12);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.button56);
            this.tabPage2.Controls.Add(this.button11);
            this.tabPage2.Controls.Add(this.dataGridView13);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1168, 634);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "ONLINE";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "TERMİNALLER";
            // 
            // dataGridView13
            // 
            this.dataGridView13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView13.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView13Column0,
            this.dataGridView13Column1,
            this.dataGridView13Column2,
            this.dataGridView13Column3,
            this.dataGridView13Column4});
            this.dataGridView13.Location = new System.Drawing.Point(8, 26);
            this.dataGridView13.Name = "dataGridView13";
            this.dataGridView13.RowHeadersWidth = 24;
            this.dataGridView13.Size = new System.Drawing.Size(520, 520);
            this.dataGridView13.TabIndex = 1;
            // 
            // dataGridView13Column0
            // 
            this.dataGridView13Column0.HeaderText = "";
            this.dataGridView13Column0.Name = "dataGridView13Column0";
            this.dataGridView13Column0.Width = 30;
            // 
            // dataGridView13Column1
            // 
            this.dataGridView13Column1.HeaderText = "IP";
            this.dataGridView13Column1.Name = "dataGridView13Column1";
            this.dataGridView13Column1.Width = 130;
            // 
            // dataGridView13Column2
            // 
            this.dataGridView13Column2.HeaderText = "PORT";
            this.dataGridView13Column2.Name = "dataGridView13Column2";
            this.dataGridView13Column2.Width = 60;
            // 
            // dataGridView13Column3
            // 
            this.dataGridView13Column3.HeaderText = "ID";
            this.dataGridView13Column3.Name = "dataGridView13Column3";
            this.dataGridView13Column3.Width = 50;
            // 
            // dataGridView13Column4
            // 
            this.dataGridView13Column4.HeaderText = "TANIM";
            this.dataGridView13Column4.Name = "dataGridView13Column4";
            this.dataGridView13Column4.Width = 200;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(8, 556);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(160, 36);
            this.button11.TabIndex = 2;
            this.button11.Text = "ONLINE BAŞLAT";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button56
            // 
            this.button56.Location = new System.Drawing.Point(176, 556);
            this.button56.Name = "button56";
            this.button56.Size = new System.Drawing.Size(160, 36);
            this.button56.TabIndex = 3;
            this.button56.Text = "ONLINE DURDUR";
            this.button56.UseVisualStyleBackColor = true;
            this.button56.Click += new System.EventHandler(this.button56_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(548, 8);
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "SON GEÇEN KART";
            // 
            // textBox12
            // 
            this.textBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBox12.Location = new System.Drawing.Point(548, 26);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(390, 26);
            this.textBox12.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(548, 66);
            this.label6.Name = "label6";
            this.label6.TabIndex = 6;
            this.label6.Text = "TERMİNAL / TARİH";
            // 
            // textBox13
            // 
            this.textBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBox13.Location = new System.Drawing.Point(548, 84);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(390, 26);
            this.textBox13.TabIndex = 7;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(956, 26);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(200, 240);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabStop = false;
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.button53);
            this.TabPage3.Controls.Add(this.groupBox2);
            this.TabPage3.Controls.Add(this.groupBox1);
            this.TabPage3.Controls.Add(this.listView1);
            this.TabPage3.Controls.Add(this.label9);
            this.TabPage3.Controls.Add(this.dataGridView1);
            this.TabPage3.Controls.Add(this.label7);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage3.Size = new System.Drawing.Size(1168, 634);
            this.TabPage3.TabIndex = 1;
            this.TabPage3.Text = "TERMİNALLER";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 8);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "TERMİNAL LİSTESİ (sağ tuş: seçili satırı sil)";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView1Column0,
            this.dataGridView1Column1,
            this.dataGridView1Column2,
            this.dataGridView1Column3,
            this.dataGridView1Column4,
            this.dataGridView1Column5,
            this.dataGridView1Column6,
            this.dataGridView1Column7});
            this.dataGridView1.Location = new System.Drawing.Point(8, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.Size = new System.Drawing.Size(700, 360);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // dataGridView1Column0
            // 
            this.dataGridView1Column0.HeaderText = "IP";
            this.dataGridView1Column0.Name = "dataGridView1Column0";
            this.dataGridView1Column0.Width = 110;
            // 
            // dataGridView1Column1
            // 
            this.dataGridView1Column1.HeaderText = "PORT";
            this.dataGridView1Column1.Name = "dataGridView1Column1";
            this.dataGridView1Column1.Width = 60;
            // 
            // dataGridView1Column2
            // 
            this.dataGridView1Column2.HeaderText = "2";
            this.dataGridView1Column2.Name = "dataGridView1Column2";
            this.dataGridView1Column2.Width = 60;
            // 
            // dataGridView1Column3
            // 
            this.dataGridView1Column3.HeaderText = "3";
            this.dataGridView1Column3.Name = "dataGridView1Column3";
            this.dataGridView1Column3.Width = 60;
            // 
            // dataGridView1Column4
            // 
            this.dataGridView1Column4.HeaderText = "ID+TANIM";
            this.dataGridView1Column4.Name = "dataGridView1Column4";
            this.dataGridView1Column4.Width = 130;
            // 
            // dataGridView1Column5
            // 
            this.dataGridView1Column5.HeaderText = "5";
            this.dataGridView1Column5.Name = "dataGridView1Column5";
            this.dataGridView1Column5.Width = 60;
            // 
            // dataGridView1Column6
            // 
            this.dataGridView1Column6.HeaderText = "BAĞLANTI";
            this.dataGridView1Column6.Name = "dataGridView1Column6";
            this.dataGridView1Column6.Width = 80;
            // 
            // dataGridView1Column7
            // 
            this.dataGridView1Column7.HeaderText = "IP TİPİ";
            this.dataGridView1Column7.Name = "dataGridView1Column7";
            this.dataGridView1Column7.Width = 90;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 396);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "AĞDA BULUNAN TERMİNALLER";
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 414);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(700, 210);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button55);
            this.groupBox1.Controls.Add(this.textBox82);
            this.groupBox1.Controls.Add(this.textBox81);
            this.groupBox1.Controls.Add(this.textBox80);
            this.groupBox1.Controls.Add(this.textBox79);
            this.groupBox1.Controls.Add(this.textBox78);
            this.groupBox1.Controls.Add(this.textBox77);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.textBox76);
            this.groupBox1.Controls.Add(this.textBox75);
            this.groupBox1.Controls.Add(this.textBox74);
            this.groupBox1.Controls.Add(this.textBox73);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.textBox72);
            this.groupBox1.Controls.Add(this.textBox71);
            this.groupBox1.Controls.Add(this.textBox70);
            this.groupBox1.Controls.Add(this.textBox69);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.textBox68);
            this.groupBox1.Controls.Add(this.textBox67);
            this.groupBox1.Controls.Add(this.textBox66);
            this.groupBox1.Controls.Add(this.textBox65);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox64);
            this.groupBox1.Controls.Add(this.textBox63);
            this.groupBox1.Controls.Add(this.textBox62);
            this.groupBox1.Controls.Add(this.textBox61);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(720, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 220);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TERMİNAL IP AYARLARI";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 29);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "IP ADRESİ";
            // 
            // textBox61
            // 
            this.textBox61.Location = new System.Drawing.Point(130, 26);
            this.textBox61.MaxLength = 3;
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(40, 20);
            this.textBox61.TabIndex = 1;
            this.textBox61.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox61_KeyPress);
            // 
            // textBox62
            // 
            this.textBox62.Location = new System.Drawing.Point(178, 26);
            this.textBox62.MaxLength = 3;
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new System.Drawing.Size(40, 20);
            this.textBox62.TabIndex = 2;
            this.textBox62.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox62_KeyPress);
            // 
            // textBox63
            // 
            this.textBox63.Location = new System.Drawing.Point(226, 26);
            this.textBox63.MaxLength = 3;
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(40, 20);
            this.textBox63.TabIndex = 3;
            this.textBox63.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox63_KeyPress);
            // 
            // textBox64
            // 
            this.textBox64.Location = new System.Drawing.Point(274, 26);
            this.textBox64.MaxLength = 3;
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(40, 20);
            this.textBox64.TabIndex = 4;
            this.textBox64.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox64_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 59);
            this.label11.Name = "label11";
            this.label11.TabIndex = 5;
            this.label11.Text = "ALT AĞ MASKESİ";
            // 
            // textBox65
            // 
            this.textBox65.Location = new System.Drawing.Point(130, 56);
            this.textBox65.MaxLength = 3;
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new System.Drawing.Size(40, 20);
            this.textBox65.TabIndex = 6;
            this.textBox65.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox65_KeyPress);
            // 
            // textBox66
            // 
            this.textBox66.Location = new System.Drawing.Point(178, 56);
            this.textBox66.MaxLength = 3;
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new System.Drawing.Size(40, 20);
            this.textBox66.TabIndex = 7;
            this.textBox66.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox66_KeyPress);
            // 
            // textBox67
            // 
            this.textBox67.Location = new System.Drawing.Point(226, 56);
            this.textBox67.MaxLength = 3;
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(40, 20);
            this.textBox67.TabIndex = 8;
            this.textBox67.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox67_KeyPress);
            // 
            // textBox68
            // 
            this.textBox68.Location = new System.Drawing.Point(274, 56);
            this.textBox68.MaxLength = 3;
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new System.Drawing.Size(40, 20);
            this.textBox68.TabIndex = 9;
            this.textBox68.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox68_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 89);
            this.label12.Name = "label12";
            this.label12.TabIndex = 10;
            this.label12.Text = "AĞ GEÇİDİ";
            // 
            // textBox69
            // 
            this.textBox69.Location = new System.Drawing.Point(130, 86);
            this.textBox69.MaxLength = 3;
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(40, 20);
            this.textBox69.TabIndex = 11;
            this.textBox69.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox69_KeyPress);
            // 
            // textBox70
            // 
            this.textBox70.Location = new System.Drawing.Point(178, 86);
            this.textBox70.MaxLength = 3;
            this.textBox70.Name = "textBox70";
            this.textBox70.Size = new System.Drawing.Size(40, 20);
            this.textBox70.TabIndex = 12;
            this.textBox70.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox70_KeyPress);
            // 
            // textBox71
            // 
            this.textBox71.Location = new System.Drawing.Point(226, 86);
            this.textBox71.MaxLength = 3;
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new System.Drawing.Size(40, 20);
            this.textBox71.TabIndex = 13;
            this.textBox71.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox71_KeyPress);
            // 
            // textBox72
            // 
            this.textBox72.Location = new System.Drawing.Point(274, 86);
            this.textBox72.MaxLength = 3;
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new System.Drawing.Size(40, 20);
            this.textBox72.TabIndex = 14;
            this.textBox72.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox72_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 119);
            this.label13.Name = "label13";
            this.label13.TabIndex = 15;
            this.label13.Text = "DNS";
            // 
            // textBox73
            // 
            this.textBox73.Location = new System.Drawing.Point(130, 116);
            this.textBox73.MaxLength = 3;
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new System.Drawing.Size(40, 20);
            this.textBox73.TabIndex = 16;
            this.textBox73.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox73_KeyPress);
            // 
            // textBox74
            // 
            this.textBox74.Location = new System.Drawing.Point(178, 116);
            this.textBox74.MaxLength = 3;
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(40, 20);
            this.textBox74.TabIndex = 17;
            this.textBox74.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox74_KeyPress);
            // 
            // textBox75
            // 
            this.textBox75.Location = new System.Drawing.Point(226, 116);
            this.textBox75.MaxLength = 3;
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new System.Drawing.Size(40, 20);
            this.textBox75.TabIndex = 18;
            this.textBox75.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox75_KeyPress);
            // 
            // textBox76
            // 
            this.textBox76.Location = new System.Drawing.Point(274, 116);
            this.textBox76.MaxLength = 3;
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new System.Drawing.Size(40, 20);
            this.textBox76.TabIndex = 19;
            this.textBox76.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox76_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 149);
            this.label14.Name = "label14";
            this.label14.TabIndex = 20;
            this.label14.Text = "MAC ADRESİ";
            // 
            // textBox77
            // 
            this.textBox77.Location = new System.Drawing.Point(130, 146);
            this.textBox77.MaxLength = 2;
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new System.Drawing.Size(40, 20);
            this.textBox77.TabIndex = 21;
            this.textBox77.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox77_KeyPress);
            // 
            // textBox78
            // 
            this.textBox78.Location = new System.Drawing.Point(178, 146);
            this.textBox78.MaxLength = 2;
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(40, 20);
            this.textBox78.TabIndex = 22;
            this.textBox78.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox78_KeyPress);
            // 
            // textBox79
            // 
            this.textBox79.Location = new System.Drawing.Point(226, 146);
            this.textBox79.MaxLength = 2;
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(40, 20);
            this.textBox79.TabIndex = 23;
            this.textBox79.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox79_KeyPress);
            // 
            // textBox80
            // 
            this.textBox80.Location = new System.Drawing.Point(274, 146);
            this.textBox80.MaxLength = 2;
            this.textBox80.Name = "textBox80";
            this.textBox80.Size = new System.Drawing.Size(40, 20);
            this.textBox80.TabIndex = 24;
            this.textBox80.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox80_KeyPress);
            // 
            // textBox81
            // 
            this.textBox81.Location = new System.Drawing.Point(322, 146);
            this.textBox81.MaxLength = 2;
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new System.Drawing.Size(40, 20);
            this.textBox81.TabIndex = 25;
            this.textBox81.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox81_KeyPress);
            // 
            // textBox82
            // 
            this.textBox82.Location = new System.Drawing.Point(370, 146);
            this.textBox82.MaxLength = 2;
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(40, 20);
            this.textBox82.TabIndex = 26;
            this.textBox82.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox82_KeyPress);
            // 
            // button55
            // 
            this.button55.Location = new System.Drawing.Point(130, 176);
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(180, 32);
            this.button55.TabIndex = 27;
            this.button55.Text = "TERMİNALİ RESETLE";
            this.button55.UseVisualStyleBackColor = true;
            this.button55.Click += new System.EventHandler(this.button55_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView16);
            this.groupBox2.Location = new System.Drawing.Point(720, 250);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(440, 280);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "KAPILAR (sağ tuş: seçili kapıyı sil)";
            // 
            // dataGridView16
            // 
            this.dataGridView16.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView16.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView16Column0,
            this.dataGridView16Column1,
            this.dataGridView16Column2,
            this.dataGridView16Column3,
            this.dataGridView16Column4});
            this.dataGridView16.Location = new System.Drawing.Point(10, 20);
            this.dataGridView16.Name = "dataGridView16";
            this.dataGridView16.RowHeadersWidth = 24;
            this.dataGridView16.Size = new System.Drawing.Size(420, 250);
            this.dataGridView16.TabIndex = 0;
            this.dataGridView16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView16_MouseDown);
            // 
            // dataGridView16Column0
            // 
            this.dataGridView16Column0.HeaderText = "KAPI";
            this.dataGridView16Column0.Name = "dataGridView16Column0";
            this.dataGridView16Column0.Width = 60;
            // 
            // dataGridView16Column1
            // 
            this.dataGridView16Column1.HeaderText = "GİRİŞ ID";
            this.dataGridView16Column1.Name = "dataGridView16Column1";
            this.dataGridView16Column1.Width = 80;
            // 
            // dataGridView16Column2
            // 
            this.dataGridView16Column2.HeaderText = "GİRİŞ READER";
            this.dataGridView16Column2.Name = "dataGridView16Column2";
            this.dataGridView16Column2.Width = 85;
            // 
            // dataGridView16Column3
            // 
            this.dataGridView16Column3.HeaderText = "ÇIKIŞ ID";
            this.dataGridView16Column3.Name = "dataGridView16Column3";
            this.dataGridView16Column3.Width = 80;
            // 
            // dataGridView16Column4
            // 
            this.dataGridView16Column4.HeaderText = "ÇIKIŞ READER";
            this.dataGridView16Column4.Name = "dataGridView16Column4";
            this.dataGridView16Column4.Width = 85;
            // 
            // button53
            // 
            this.button53.Location = new System.Drawing.Point(720, 542);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(200, 36);
            this.button53.TabIndex = 6;
            this.button53.Text = "TANIMLAR";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Click += new System.EventHandler(this.button53_Click_1);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.listBox3);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.listBox2);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.listBox1);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.textBox87);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.button47);
            this.tabPage4.Controls.Add(this.dataGridView7);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1168, 634);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "VERİ AKTARMA";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 8);
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "TERMİNALLER";
            // 
            // dataGridView7
            // 
            this.dataGridView7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView7Column0,
            this.dataGridView7Column1,
            this.dataGridView7Column2,
            this.dataGridView7Column3,
            this.dataGridView7Column4});
            this.dataGridView7.Location = new System.Drawing.Point(8, 26);
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.RowHeadersWidth = 24;
            this.dataGridView7.Size = new System.Drawing.Size(480, 260);
            this.dataGridView7.TabIndex = 1;
            // 
            // dataGridView7Column0
            // 
            this.dataGridView7Column0.HeaderText = "";
            this.dataGridView7Column0.Name = "dataGridView7Column0";
            this.dataGridView7Column0.Width = 30;
            // 
            // dataGridView7Column1
            // 
            this.dataGridView7Column1.HeaderText = "IP";
            this.dataGridView7Column1.Name = "dataGridView7Column1";
            this.dataGridView7Column1.Width = 130;
            // 
            // dataGridView7Column2
            // 
            this.dataGridView7Column2.HeaderText = "PORT";
            this.dataGridView7Column2.Name = "dataGridView7Column2";
            this.dataGridView7Column2.Width = 60;
            // 
            // dataGridView7Column3
            // 
            this.dataGridView7Column3.HeaderText = "ID";
            this.dataGridView7Column3.Name = "dataGridView7Column3";
            this.dataGridView7Column3.Width = 50;
            // 
            // dataGridView7Column4
            // 
            this.dataGridView7Column4.HeaderText = "TANIM";
            this.dataGridView7Column4.Name = "dataGridView7Column4";
            this.dataGridView7Column4.Width = 170;
            // 
            // button47
            // 
            this.button47.Location = new System.Drawing.Point(8, 296);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(160, 36);
            this.button47.TabIndex = 2;
            this.button47.Text = "VERİLERİ AL";
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            this.button47.VisibleChanged += new System.EventHandler(this.button47_VisibleChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(190, 307);
            this.label16.Name = "label16";
            this.label16.TabIndex = 3;
            this.label16.Text = "KAYIT SAYISI";
            // 
            // textBox87
            // 
            this.textBox87.Location = new System.Drawing.Point(270, 304);
            this.textBox87.Name = "textBox87";
            this.textBox87.ReadOnly = true;
            this.textBox87.Size = new System.Drawing.Size(80, 20);
            this.textBox87.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox34);
            this.groupBox3.Controls.Add(this.checkBox33);
            this.groupBox3.Controls.Add(this.textBox152);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.textBox86);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.textBox85);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Location = new System.Drawing.Point(8, 346);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(480, 200);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "AYARLAR";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 22);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "KAYIT KLASÖRÜ";
            // 
            // textBox85
            // 
            this.textBox85.Location = new System.Drawing.Point(10, 40);
            this.textBox85.Name = "textBox85";
            this.textBox85.Size = new System.Drawing.Size(460, 20);
            this.textBox85.TabIndex = 1;
            this.textBox85.TextChanged += new System.EventHandler(this.textBox85_TextChanged);
            this.textBox85.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox85_MouseClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 68);
            this.label18.Name = "label18";
            this.label18.TabIndex = 2;
            this.label18.Text = "AYLIK KAYIT KLASÖRÜ";
            // 
            // textBox86
            // 
            this.textBox86.Location = new System.Drawing.Point(10, 86);
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new System.Drawing.Size(460, 20);
            this.textBox86.TabIndex = 3;
            this.textBox86.TextChanged += new System.EventHandler(this.textBox86_TextChanged);
            this.textBox86.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox86_MouseClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 123);
            this.label19.Name = "label19";
            this.label19.TabIndex = 4;
            this.label19.Text = "KART HANE SAYISI";
            // 
            // textBox152
            // 
            this.textBox152.Location = new System.Drawing.Point(130, 120);
            this.textBox152.Name = "textBox152";
            this.textBox152.ReadOnly = true;
            this.textBox152.Size = new System.Drawing.Size(40, 20);
            this.textBox152.TabIndex = 5;
            this.textBox152.Text = "13";
            this.textBox152.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox152_KeyPress);
            this.textBox152.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox152_MouseClick);
            this.textBox152.TextChanged += new System.EventHandler(this.textBox152_TextChanged);
            // 
            // checkBox33
            // 
            this.checkBox33.AutoSize = true;
            this.checkBox33.Enabled = false;
            this.checkBox33.Location = new System.Drawing.Point(190, 122);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.TabIndex = 6;
            this.checkBox33.Text = "SANİYELİ";
            this.checkBox33.UseVisualStyleBackColor = true;
            this.checkBox33.Click += new System.EventHandler(this.checkBox33_Click);
            // 
            // checkBox34
            // 
            this.checkBox34.AutoSize = true;
            this.checkBox34.Location = new System.Drawing.Point(10, 160);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.TabIndex = 7;
            this.checkBox34.Text = "AYARLARI KAYDET";
            this.checkBox34.UseVisualStyleBackColor = true;
            this.checkBox34.Click += new System.EventHandler(this.checkBox34_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(500, 8);
            this.label20.Name = "label20";
            this.label20.TabIndex = 6;
            this.label20.Text = "ALINAN KAYITLAR";
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(500, 26);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(660, 264);
            this.listBox1.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(500, 298);
            this.label21.Name = "label21";
            this.label21.TabIndex = 8;
            this.label21.Text = "KAYDEDİLECEK SATIRLAR";
            // 
            // listBox2
            // 
            this.listBox2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(500, 316);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(660, 173);
            this.listBox2.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(500, 496);
            this.label22.Name = "label22";
            this.label22.TabIndex = 10;
            this.label22.Text = "İŞLEM DURUMU";
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(500, 514);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(660, 108);
            this.listBox3.TabIndex = 11;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listBox4);
            this.tabPage5.Controls.Add(this.label40);
            this.tabPage5.Controls.Add(this.textBox112);
            this.tabPage5.Controls.Add(this.label39);
            this.tabPage5.Controls.Add(this.comboBox32);
            this.tabPage5.Controls.Add(this.label38);
            this.tabPage5.Controls.Add(this.listBox5);
            this.tabPage5.Controls.Add(this.label37);
            this.tabPage5.Controls.Add(this.pictureBox3);
            this.tabPage5.Controls.Add(this.pictureBox2);
            this.tabPage5.Controls.Add(this.button71);
            this.tabPage5.Controls.Add(this.dataGridView5);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.button51);
            this.tabPage5.Controls.Add(this.button52);
            this.tabPage5.Controls.Add(this.button8);
            this.tabPage5.Controls.Add(this.pictureBox7);
            this.tabPage5.Controls.Add(this.button49);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.dateTimePicker5);
            this.tabPage5.Controls.Add(this.label35);
            this.tabPage5.Controls.Add(this.textBox150);
            this.tabPage5.Controls.Add(this.label34);
            this.tabPage5.Controls.Add(this.dateTimePicker4);
            this.tabPage5.Controls.Add(this.label33);
            this.tabPage5.Controls.Add(this.textBox108);
            this.tabPage5.Controls.Add(this.label32);
            this.tabPage5.Controls.Add(this.textBox110);
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.textBox111);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.textBox109);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.textBox107);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.button54);
            this.tabPage5.Controls.Add(this.comboBox7);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.textBox106);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.textBox105);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.textBox104);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.textBox103);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1168, 634);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "KARTLAR";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 13);
            this.label23.Name = "label23";
            this.label23.TabIndex = 0;
            this.label23.Text = "KART NO";
            // 
            // textBox103
            // 
            this.textBox103.Location = new System.Drawing.Point(120, 10);
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new System.Drawing.Size(200, 20);
            this.textBox103.TabIndex = 1;
            this.textBox103.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox103_KeyUp);
            this.textBox103.Validated += new System.EventHandler(this.textBox103_Validated);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 41);
            this.label24.Name = "label24";
            this.label24.TabIndex = 2;
            this.label24.Text = "AD";
            // 
            // textBox104
            // 
            this.textBox104.Location = new System.Drawing.Point(120, 38);
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new System.Drawing.Size(200, 20);
            this.textBox104.TabIndex = 3;
            this.textBox104.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox104_KeyUp);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 69);
            this.label25.Name = "label25";
            this.label25.TabIndex = 4;
            this.label25.Text = "SOYAD";
            // 
            // textBox105
            // 
            this.textBox105.Location = new System.Drawing.Point(120, 66);
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new System.Drawing.Size(200, 20);
            this.textBox105.TabIndex = 5;
            this.textBox105.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox105_KeyUp);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 97);
            this.label26.Name = "label26";
            this.label26.TabIndex = 6;
            this.label26.Text = "SİCİL";
            // 
            // textBox106
            // 
            this.textBox106.Location = new System.Drawing.Point(120, 94);
            this.textBox106.Name = "textBox106";
            this.textBox106.Size = new System.Drawing.Size(200, 20);
            this.textBox106.TabIndex = 7;
            this.textBox106.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox106_KeyUp);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 125);
            this.label27.Name = "label27";
            this.label27.TabIndex = 8;
            this.label27.Text = "BÖLÜM";
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new System.Drawing.Point(120, 122);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(120, 21);
            this.comboBox7.TabIndex = 9;
            this.comboBox7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBox7_MouseDown);
            // 
            // button54
            // 
            this.button54.Location = new System.Drawing.Point(244, 121);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(76, 23);
            this.button54.TabIndex = 10;
            this.button54.Text = "BÖLÜMLER";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 153);
            this.label28.Name = "label28";
            this.label28.TabIndex = 11;
            this.label28.Text = "GENEL KONTÖR";
            // 
            // textBox107
            // 
            this.textBox107.Location = new System.Drawing.Point(120, 150);
            this.textBox107.Name = "textBox107";
            this.textBox107.Size = new System.Drawing.Size(200, 20);
            this.textBox107.TabIndex = 12;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 181);
            this.label29.Name = "label29";
            this.label29.TabIndex = 13;
            this.label29.Text = "SAAT ÜCRETİ";
            // 
            // textBox109
            // 
            this.textBox109.Location = new System.Drawing.Point(120, 178);
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new System.Drawing.Size(200, 20);
            this.textBox109.TabIndex = 14;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 209);
            this.label30.Name = "label30";
            this.label30.TabIndex = 15;
            this.label30.Text = "GEÇİŞ SAYISI";
            // 
            // textBox111
            // 
            this.textBox111.Location = new System.Drawing.Point(120, 206);
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new System.Drawing.Size(200, 20);
            this.textBox111.TabIndex = 16;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 237);
            this.label31.Name = "label31";
            this.label31.TabIndex = 17;
            this.label31.Text = "GEÇİŞ SÜRESİ";
            // 
            // textBox110
            // 
            this.textBox110.Location = new System.Drawing.Point(120, 234);
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new System.Drawing.Size(200, 20);
            this.textBox110.TabIndex = 18;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 265);
            this.label32.Name = "label32";
            this.label32.TabIndex = 19;
            this.label32.Text = "NOT";
            // 
            // textBox108
            // 
            this.textBox108.Location = new System.Drawing.Point(120, 262);
            this.textBox108.Name = "textBox108";
            this.textBox108.Size = new System.Drawing.Size(200, 20);
            this.textBox108.TabIndex = 20;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 293);
            this.label33.Name = "label33";
            this.label33.TabIndex = 21;
            this.label33.Text = "BAŞLANGIÇ";
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker4.Location = new System.Drawing.Point(120, 290);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker4.TabIndex = 22;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 321);
            this.label34.Name = "label34";
            this.label34.TabIndex = 23;
            this.label34.Text = "GÜN";
            // 
            // textBox150
            // 
            this.textBox150.Location = new System.Drawing.Point(120, 318);
            this.textBox150.Name = "textBox150";
            this.textBox150.Size = new System.Drawing.Size(60, 20);
            this.textBox150.TabIndex = 24;
            this.textBox150.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox150_KeyUp);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 349);
            this.label35.Name = "label35";
            this.label35.TabIndex = 25;
            this.label35.Text = "BİTİŞ";
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker5.Location = new System.Drawing.Point(120, 346);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker5.TabIndex = 26;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox28);
            this.groupBox4.Controls.Add(this.checkBox29);
            this.groupBox4.Controls.Add(this.checkBox30);
            this.groupBox4.Controls.Add(this.checkBox27);
            this.groupBox4.Controls.Add(this.checkBox25);
            this.groupBox4.Controls.Add(this.checkBox24);
            this.groupBox4.Controls.Add(this.checkBox23);
            this.groupBox4.Controls.Add(this.checkBox26);
            this.groupBox4.Location = new System.Drawing.Point(8, 376);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(312, 122);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "KART SEÇENEKLERİ";
            // 
            // checkBox26
            // 
            this.checkBox26.AutoSize = true;
            this.checkBox26.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox26.Checked = true;
            this.checkBox26.Location = new System.Drawing.Point(10, 20);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.TabIndex = 0;
            this.checkBox26.Text = "ANTİ PASSBACK";
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // checkBox23
            // 
            this.checkBox23.AutoSize = true;
            this.checkBox23.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23.Checked = true;
            this.checkBox23.Location = new System.Drawing.Point(10, 44);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.TabIndex = 1;
            this.checkBox23.Text = "GÜNLÜK GİRİŞ";
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // checkBox24
            // 
            this.checkBox24.AutoSize = true;
            this.checkBox24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox24.Checked = true;
            this.checkBox24.Location = new System.Drawing.Point(10, 68);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.TabIndex = 2;
            this.checkBox24.Text = "GEÇİŞ SÜRESİ";
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // checkBox25
            // 
            this.checkBox25.AutoSize = true;
            this.checkBox25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox25.Checked = true;
            this.checkBox25.Location = new System.Drawing.Point(10, 92);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.TabIndex = 3;
            this.checkBox25.Text = "GÜNLÜK GEÇİŞ";
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // checkBox27
            // 
            this.checkBox27.AutoSize = true;
            this.checkBox27.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox27.Checked = true;
            this.checkBox27.Location = new System.Drawing.Point(160, 20);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.TabIndex = 4;
            this.checkBox27.Text = "KAPASİTE";
            this.checkBox27.UseVisualStyleBackColor = true;
            // 
            // checkBox30
            // 
            this.checkBox30.AutoSize = true;
            this.checkBox30.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox30.Checked = true;
            this.checkBox30.Location = new System.Drawing.Point(160, 44);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.TabIndex = 5;
            this.checkBox30.Text = "KONTÖR";
            this.checkBox30.UseVisualStyleBackColor = true;
            // 
            // checkBox29
            // 
            this.checkBox29.AutoSize = true;
            this.checkBox29.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox29.Checked = true;
            this.checkBox29.Location = new System.Drawing.Point(160, 68);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.TabIndex = 6;
            this.checkBox29.Text = "S.KONTÖR";
            this.checkBox29.UseVisualStyleBackColor = true;
            // 
            // checkBox28
            // 
            this.checkBox28.AutoSize = true;
            this.checkBox28.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox28.Checked = true;
            this.checkBox28.Location = new System.Drawing.Point(160, 92);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.TabIndex = 7;
            this.checkBox28.Text = "SAAT DIŞI";
            this.checkBox28.UseVisualStyleBackColor = true;
            // 
            // button49
            // 
            this.button49.Location = new System.Drawing.Point(8, 506);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(150, 36);
            this.button49.TabIndex = 28;
            this.button49.Text = "KARTI KAYDET";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(164, 510);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(28, 28);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(198, 506);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(122, 36);
            this.button8.TabIndex = 29;
            this.button8.Text = "ANTİ PASSBACK SİL";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button52
            // 
            this.button52.Location = new System.Drawing.Point(8, 548);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(150, 28);
            this.button52.TabIndex = 30;
            this.button52.Text = "SEÇENEKLERİ SAKLA";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // button51
            // 
            this.button51.Location = new System.Drawing.Point(170, 548);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(150, 28);
            this.button51.TabIndex = 31;
            this.button51.Text = "SAKLANANLARI GERİ AL";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(332, 8);
            this.label36.Name = "label36";
            this.label36.TabIndex = 32;
            this.label36.Text = "KART GRUBU";
            // 
            // dataGridView5
            // 
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView5Column0,
            this.dataGridView5Column1,
            this.dataGridView5Column2});
            this.dataGridView5.Location = new System.Drawing.Point(332, 26);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.RowHeadersWidth = 24;
            this.dataGridView5.Size = new System.Drawing.Size(310, 230);
            this.dataGridView5.TabIndex = 33;
            this.dataGridView5.CurrentCellChanged += new System.EventHandler(this.dataGridView5_CurrentCellChanged);
            // 
            // dataGridView5Column0
            // 
            this.dataGridView5Column0.HeaderText = "";
            this.dataGridView5Column0.Name = "dataGridView5Column0";
            this.dataGridView5Column0.Width = 30;
            // 
            // dataGridView5Column1
            // 
            this.dataGridView5Column1.HeaderText = "GRUP";
            this.dataGridView5Column1.Name = "dataGridView5Column1";
            this.dataGridView5Column1.Width = 60;
            // 
            // dataGridView5Column2
            // 
            this.dataGridView5Column2.HeaderText = "TANIM";
            this.dataGridView5Column2.Name = "dataGridView5Column2";
            this.dataGridView5Column2.Width = 190;
            // 
            // button71
            // 
            this.button71.Location = new System.Drawing.Point(332, 264);
            this.button71.Name = "button71";
            this.button71.Size = new System.Drawing.Size(160, 30);
            this.button71.TabIndex = 34;
            this.button71.Text = "GRUPSUZ KARTLAR";
            this.button71.UseVisualStyleBackColor = true;
            this.button71.Click += new System.EventHandler(this.button71_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(500, 266);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(534, 266);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(332, 304);
            this.label37.Name = "label37";
            this.label37.TabIndex = 35;
            this.label37.Text = "KART İŞLEMLERİ";
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.HorizontalScrollbar = true;
            this.listBox5.Location = new System.Drawing.Point(332, 322);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(310, 303);
            this.listBox5.TabIndex = 36;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(654, 11);
            this.label38.Name = "label38";
            this.label38.TabIndex = 37;
            this.label38.Text = "SIRALA";
            // 
            // comboBox32
            // 
            this.comboBox32.FormattingEnabled = true;
            this.comboBox32.Items.AddRange(new object[] {
            "KARTNO",
            "AD",
            "SOYAD",
            "SİCİL"});
            this.comboBox32.Location = new System.Drawing.Point(704, 8);
            this.comboBox32.Name = "comboBox32";
            this.comboBox32.Size = new System.Drawing.Size(120, 21);
            this.comboBox32.TabIndex = 38;
            this.comboBox32.SelectedIndexChanged += new System.EventHandler(this.comboBox32_SelectedIndexChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(850, 11);
            this.label39.Name = "label39";
            this.label39.TabIndex = 39;
            this.label39.Text = "KART SAYISI";
            // 
            // textBox112
            // 
            this.textBox112.Location = new System.Drawing.Point(930, 8);
            this.textBox112.Name = "textBox112";
            this.textBox112.ReadOnly = true;
            this.textBox112.Size = new System.Drawing.Size(70, 20);
            this.textBox112.TabIndex = 40;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(1010, 11);
            this.label40.Name = "label40";
            this.label40.TabIndex = 41;
            this.label40.Text = "(sağ tuş: kartı sil)";
            // 
            // listBox4
            // 
            this.listBox4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBox4.FormattingEnabled = true;
            this.listBox4.Location = new System.Drawing.Point(654, 36);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(506, 589);
            this.listBox4.TabIndex = 42;
            this.listBox4.Click += new System.EventHandler(this.listBox4_Click);
            this.listBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox4_MouseDown);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dataGridView2);
            this.tabPage6.Controls.Add(this.label42);
            this.tabPage6.Controls.Add(this.textBox8);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1168, 634);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "KART YETKİLERİ";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 11);
            this.label41.Name = "label41";
            this.label41.TabIndex = 0;
            this.label41.Text = "KART GRUBU";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(90, 8);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(80, 20);
            this.textBox8.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(190, 11);
            this.label42.Name = "label42";
            this.label42.TabIndex = 2;
            this.label42.Text = "Saatler SSDD biçiminde; GEÇİŞ: pencere içindeki geçiş sayısı";
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView2Column0,
            this.dataGridView2Column1,
            this.dataGridView2Column2,
            this.dataGridView2Column3,
            this.dataGridView2Column4,
            this.dataGridView2Column5,
            this.dataGridView2Column6,
            this.dataGridView2Column7,
            this.dataGridView2Column8,
            this.dataGridView2Column9,
            this.dataGridView2Column10,
            this.dataGridView2Column11,
            this.dataGridView2Column12,
            this.dataGridView2Column13,
            this.dataGridView2Column14,
            this.dataGridView2Column15,
            this.dataGridView2Column16,
            this.dataGridView2Column17,
            this.dataGridView2Column18,
            this.dataGridView2Column19,
            this.dataGridView2Column20});
            this.dataGridView2.Location = new System.Drawing.Point(8, 36);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 24;
            this.dataGridView2.Size = new System.Drawing.Size(1152, 590);
            this.dataGridView2.TabIndex = 3;
            // 
            // dataGridView2Column0
            // 
            this.dataGridView2Column0.HeaderText = "ID";
            this.dataGridView2Column0.Name = "dataGridView2Column0";
            this.dataGridView2Column0.Width = 40;
            // 
            // dataGridView2Column1
            // 
            this.dataGridView2Column1.HeaderText = "TERMİNAL";
            this.dataGridView2Column1.Name = "dataGridView2Column1";
            this.dataGridView2Column1.Width = 110;
            // 
            // dataGridView2Column2
            // 
            this.dataGridView2Column2.HeaderText = "İZİN";
            this.dataGridView2Column2.Name = "dataGridView2Column2";
            this.dataGridView2Column2.Width = 40;
            // 
            // dataGridView2Column3
            // 
            this.dataGridView2Column3.HeaderText = "B1 BAŞ";
            this.dataGridView2Column3.Name = "dataGridView2Column3";
            this.dataGridView2Column3.Width = 52;
            // 
            // dataGridView2Column4
            // 
            this.dataGridView2Column4.HeaderText = "B1 BİT";
            this.dataGridView2Column4.Name = "dataGridView2Column4";
            this.dataGridView2Column4.Width = 52;
            // 
            // dataGridView2Column5
            // 
            this.dataGridView2Column5.HeaderText = "IP";
            this.dataGridView2Column5.Name = "dataGridView2Column5";
            this.dataGridView2Column5.Width = 100;
            // 
            // dataGridView2Column6
            // 
            this.dataGridView2Column6.HeaderText = "GEÇİŞ1";
            this.dataGridView2Column6.Name = "dataGridView2Column6";
            this.dataGridView2Column6.Width = 50;
            // 
            // dataGridView2Column7
            // 
            this.dataGridView2Column7.HeaderText = "B2 BAŞ";
            this.dataGridView2Column7.Name = "dataGridView2Column7";
            this.dataGridView2Column7.Width = 52;
            // 
            // dataGridView2Column8
            // 
            this.dataGridView2Column8.HeaderText = "B2 BİT";
            this.dataGridView2Column8.Name = "dataGridView2Column8";
            this.dataGridView2Column8.Width = 52;
            // 
            // dataGridView2Column9
            // 
            this.dataGridView2Column9.HeaderText = "GEÇİŞ2";
            this.dataGridView2Column9.Name = "dataGridView2Column9";
            this.dataGridView2Column9.Width = 50;
            // 
            // dataGridView2Column10
            // 
            this.dataGridView2Column10.HeaderText = "B3 BAŞ";
            this.dataGridView2Column10.Name = "dataGridView2Column10";
            this.dataGridView2Column10.Width = 52;
            // 
            // dataGridView2Column11
            // 
            this.dataGridView2Column11.HeaderText = "B3 BİT";
            this.dataGridView2Column11.Name = "dataGridView2Column11";
            this.dataGridView2Column11.Width = 52;
            // 
            // dataGridView2Column12
            // 
            this.dataGridView2Column12.HeaderText = "GEÇİŞ3";
            this.dataGridView2Column12.Name = "dataGridView2Column12";
            this.dataGridView2Column12.Width = 50;
            // 
            // dataGridView2Column13
            // 
            this.dataGridView2Column13.HeaderText = "ANTİ PB";
            this.dataGridView2Column13.Name = "dataGridView2Column13";
            this.dataGridView2Column13.Width = 50;
            // 
            // dataGridView2Column14
            // 
            this.dataGridView2Column14.HeaderText = "PORT";
            this.dataGridView2Column14.Name = "dataGridView2Column14";
            this.dataGridView2Column14.Width = 45;
            // 
            // dataGridView2Column15
            // 
            this.dataGridView2Column15.HeaderText = "B4 BAŞ";
            this.dataGridView2Column15.Name = "dataGridView2Column15";
            this.dataGridView2Column15.Width = 52;
            // 
            // dataGridView2Column16
            // 
            this.dataGridView2Column16.HeaderText = "B4 BİT";
            this.dataGridView2Column16.Name = "dataGridView2Column16";
            this.dataGridView2Column16.Width = 52;
            // 
            // dataGridView2Column17
            // 
            this.dataGridView2Column17.HeaderText = "GEÇİŞ4";
            this.dataGridView2Column17.Name = "dataGridView2Column17";
            this.dataGridView2Column17.Width = 50;
            // 
            // dataGridView2Column18
            // 
            this.dataGridView2Column18.HeaderText = "B5 BAŞ";
            this.dataGridView2Column18.Name = "dataGridView2Column18";
            this.dataGridView2Column18.Width = 52;
            // 
            // dataGridView2Column19
            // 
            this.dataGridView2Column19.HeaderText = "B5 BİT";
            this.dataGridView2Column19.Name = "dataGridView2Column19";
            this.dataGridView2Column19.Width = 52;
            // 
            // dataGridView2Column20
            // 
            this.dataGridView2Column20.HeaderText = "GEÇİŞ5";
            this.dataGridView2Column20.Name = "dataGridView2Column20";
            this.dataGridView2Column20.Width = 50;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox7);
            this.tabPage8.Controls.Add(this.groupBox6);
            this.tabPage8.Controls.Add(this.groupBox5);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1168, 634);
            this.tabPage8.TabIndex = 5;
            this.tabPage8.Text = "TOPLU İŞLEMLER";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listBox7);
            this.groupBox5.Controls.Add(this.pictureBox4);
            this.groupBox5.Controls.Add(this.button10);
            this.groupBox5.Controls.Add(this.dataGridView3);
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(560, 618);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "TÜM KARTLARI TERMİNALE YÜKLE";
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView3Column0,
            this.dataGridView3Column1,
            this.dataGridView3Column2,
            this.dataGridView3Column3,
            this.dataGridView3Column4});
            this.dataGridView3.Location = new System.Drawing.Point(10, 20);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersWidth = 24;
            this.dataGridView3.Size = new System.Drawing.Size(540, 270);
            this.dataGridView3.TabIndex = 0;
            this.dataGridView3.CurrentCellChanged += new System.EventHandler(this.dataGridView3_CurrentCellChanged);
            this.dataGridView3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView3_MouseDown);
            // 
            // dataGridView3Column0
            // 
            this.dataGridView3Column0.HeaderText = "ID";
            this.dataGridView3Column0.Name = "dataGridView3Column0";
            this.dataGridView3Column0.Width = 50;
            // 
            // dataGridView3Column1
            // 
            this.dataGridView3Column1.HeaderText = "TANIM";
            this.dataGridView3Column1.Name = "dataGridView3Column1";
            this.dataGridView3Column1.Width = 170;
            // 
            // dataGridView3Column2
            // 
            this.dataGridView3Column2.HeaderText = "";
            this.dataGridView3Column2.Name = "dataGridView3Column2";
            this.dataGridView3Column2.Width = 30;
            // 
            // dataGridView3Column3
            // 
            this.dataGridView3Column3.HeaderText = "IP";
            this.dataGridView3Column3.Name = "dataGridView3Column3";
            this.dataGridView3Column3.Width = 130;
            // 
            // dataGridView3Column4
            // 
            this.dataGridView3Column4.HeaderText = "PORT";
            this.dataGridView3Column4.Name = "dataGridView3Column4";
            this.dataGridView3Column4.Width = 60;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(10, 298);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(180, 36);
            this.button10.TabIndex = 1;
            this.button10.Text = "KARTLARI YÜKLE";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(198, 302);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(28, 28);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // listBox7
            // 
            this.listBox7.FormattingEnabled = true;
            this.listBox7.Location = new System.Drawing.Point(10, 342);
            this.listBox7.Name = "listBox7";
            this.listBox7.Size = new System.Drawing.Size(540, 264);
            this.listBox7.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pictureBox16);
            this.groupBox6.Controls.Add(this.button60);
            this.groupBox6.Controls.Add(this.textBox210);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.textBox205);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.textBox204);
            this.groupBox6.Controls.Add(this.label44);
            this.groupBox6.Controls.Add(this.textBox203);
            this.groupBox6.Controls.Add(this.label43);
            this.groupBox6.Location = new System.Drawing.Point(580, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(580, 190);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "KART DEĞİŞTİR";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 27);
            this.label43.Name = "label43";
            this.label43.TabIndex = 0;
            this.label43.Text = "ESKİ KART";
            // 
            // textBox203
            // 
            this.textBox203.Location = new System.Drawing.Point(110, 24);
            this.textBox203.Name = "textBox203";
            this.textBox203.Size = new System.Drawing.Size(160, 20);
            this.textBox203.TabIndex = 1;
            this.textBox203.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox203_KeyUp);
            this.textBox203.Leave += new System.EventHandler(this.textBox203_Leave);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 55);
            this.label44.Name = "label44";
            this.label44.TabIndex = 2;
            this.label44.Text = "AD";
            // 
            // textBox204
            // 
            this.textBox204.Location = new System.Drawing.Point(110, 52);
            this.textBox204.Name = "textBox204";
            this.textBox204.ReadOnly = true;
            this.textBox204.Size = new System.Drawing.Size(200, 20);
            this.textBox204.TabIndex = 3;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 83);
            this.label45.Name = "label45";
            this.label45.TabIndex = 4;
            this.label45.Text = "SOYAD";
            // 
            // textBox205
            // 
            this.textBox205.Location = new System.Drawing.Point(110, 80);
            this.textBox205.Name = "textBox205";
            this.textBox205.ReadOnly = true;
            this.textBox205.Size = new System.Drawing.Size(200, 20);
            this.textBox205.TabIndex = 5;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 111);
            this.label46.Name = "label46";
            this.label46.TabIndex = 6;
            this.label46.Text = "YENİ KART";
            // 
            // textBox210
            // 
            this.textBox210.Location = new System.Drawing.Point(110, 108);
            this.textBox210.Name = "textBox210";
            this.textBox210.Size = new System.Drawing.Size(160, 20);
            this.textBox210.TabIndex = 7;
            // 
            // button60
            // 
            this.button60.Location = new System.Drawing.Point(110, 140);
            this.button60.Name = "button60";
            this.button60.Size = new System.Drawing.Size(160, 34);
            this.button60.TabIndex = 8;
            this.button60.Text = "KARTI DEĞİŞTİR";
            this.button60.UseVisualStyleBackColor = true;
            this.button60.Click += new System.EventHandler(this.button60_Click);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(278, 143);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(28, 28);
            this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox16.TabStop = false;
            this.pictureBox16.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button7);
            this.groupBox7.Controls.Add(this.button12);
            this.groupBox7.Controls.Add(this.button9);
            this.groupBox7.Location = new System.Drawing.Point(580, 210);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(580, 110);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "VERİTABANI";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(10, 24);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(180, 34);
            this.button9.TabIndex = 0;
            this.button9.Text = "KART.TXT AKTAR";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(200, 24);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(180, 34);
            this.button12.TabIndex = 1;
            this.button12.Text = "BÖLÜMLERİ GÜNCELLE";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(390, 24);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(180, 34);
            this.button7.TabIndex = 2;
            this.button7.Text = "TANIM TABLOLARINI SİL";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.listBox8);
            this.tabPage7.Controls.Add(this.listBox6);
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.label133);
            this.tabPage7.Controls.Add(this.button5);
            this.tabPage7.Controls.Add(this.button4);
            this.tabPage7.Controls.Add(this.button73);
            this.tabPage7.Controls.Add(this.button6);
            this.tabPage7.Controls.Add(this.comboBox1);
            this.tabPage7.Controls.Add(this.label58);
            this.tabPage7.Controls.Add(this.textBox17);
            this.tabPage7.Controls.Add(this.textBox16);
            this.tabPage7.Controls.Add(this.label57);
            this.tabPage7.Controls.Add(this.dateTimePicker7);
            this.tabPage7.Controls.Add(this.label56);
            this.tabPage7.Controls.Add(this.dateTimePicker6);
            this.tabPage7.Controls.Add(this.label55);
            this.tabPage7.Controls.Add(this.button72);
            this.tabPage7.Controls.Add(this.textBox98);
            this.tabPage7.Controls.Add(this.label54);
            this.tabPage7.Controls.Add(this.textBox99);
            this.tabPage7.Controls.Add(this.label53);
            this.tabPage7.Controls.Add(this.textBox100);
            this.tabPage7.Controls.Add(this.label52);
            this.tabPage7.Controls.Add(this.dataGridView10);
            this.tabPage7.Controls.Add(this.label51);
            this.tabPage7.Controls.Add(this.dataGridView12);
            this.tabPage7.Controls.Add(this.label50);
            this.tabPage7.Controls.Add(this.dataGridView11);
            this.tabPage7.Controls.Add(this.label49);
            this.tabPage7.Controls.Add(this.dataGridView8);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.dataGridView9);
            this.tabPage7.Controls.Add(this.label47);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1168, 634);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "RAPORLAR";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 6);
            this.label47.Name = "label47";
            this.label47.TabIndex = 0;
            this.label47.Text = "TERMİNAL";
            // 
            // dataGridView9
            // 
            this.dataGridView9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView9Column0,
            this.dataGridView9Column1,
            this.dataGridView9Column2});
            this.dataGridView9.Location = new System.Drawing.Point(8, 22);
            this.dataGridView9.Name = "dataGridView9";
            this.dataGridView9.RowHeadersWidth = 24;
            this.dataGridView9.Size = new System.Drawing.Size(196, 170);
            this.dataGridView9.TabIndex = 1;
            // 
            // dataGridView9Column0
            // 
            this.dataGridView9Column0.HeaderText = "";
            this.dataGridView9Column0.Name = "dataGridView9Column0";
            this.dataGridView9Column0.Width = 30;
            // 
            // dataGridView9Column1
            // 
            this.dataGridView9Column1.HeaderText = "ID";
            this.dataGridView9Column1.Name = "dataGridView9Column1";
            this.dataGridView9Column1.Width = 40;
            // 
            // dataGridView9Column2
            // 
            this.dataGridView9Column2.HeaderText = "TANIM";
            this.dataGridView9Column2.Name = "dataGridView9Column2";
            this.dataGridView9Column2.Width = 100;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(210, 6);
            this.label48.Name = "label48";
            this.label48.TabIndex = 2;
            this.label48.Text = "KAPI";
            // 
            // dataGridView8
            // 
            this.dataGridView8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView8Column0,
            this.dataGridView8Column1});
            this.dataGridView8.Location = new System.Drawing.Point(210, 22);
            this.dataGridView8.Name = "dataGridView8";
            this.dataGridView8.RowHeadersWidth = 24;
            this.dataGridView8.Size = new System.Drawing.Size(120, 170);
            this.dataGridView8.TabIndex = 3;
            this.dataGridView8.CurrentCellChanged += new System.EventHandler(this.dataGridView8_CurrentCellChanged);
            // 
            // dataGridView8Column0
            // 
            this.dataGridView8Column0.HeaderText = "";
            this.dataGridView8Column0.Name = "dataGridView8Column0";
            this.dataGridView8Column0.Width = 30;
            // 
            // dataGridView8Column1
            // 
            this.dataGridView8Column1.HeaderText = "KAPI";
            this.dataGridView8Column1.Name = "dataGridView8Column1";
            this.dataGridView8Column1.Width = 50;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(336, 6);
            this.label49.Name = "label49";
            this.label49.TabIndex = 4;
            this.label49.Text = "KART GRUBU";
            // 
            // dataGridView11
            // 
            this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView11Column0,
            this.dataGridView11Column1,
            this.dataGridView11Column2});
            this.dataGridView11.Location = new System.Drawing.Point(336, 22);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.RowHeadersWidth = 24;
            this.dataGridView11.Size = new System.Drawing.Size(220, 170);
            this.dataGridView11.TabIndex = 5;
            this.dataGridView11.CurrentCellChanged += new System.EventHandler(this.dataGridView11_CurrentCellChanged);
            // 
            // dataGridView11Column0
            // 
            this.dataGridView11Column0.HeaderText = "";
            this.dataGridView11Column0.Name = "dataGridView11Column0";
            this.dataGridView11Column0.Width = 30;
            // 
            // dataGridView11Column1
            // 
            this.dataGridView11Column1.HeaderText = "GRUP";
            this.dataGridView11Column1.Name = "dataGridView11Column1";
            this.dataGridView11Column1.Width = 50;
            // 
            // dataGridView11Column2
            // 
            this.dataGridView11Column2.HeaderText = "TANIM";
            this.dataGridView11Column2.Name = "dataGridView11Column2";
            this.dataGridView11Column2.Width = 110;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(562, 6);
            this.label50.Name = "label50";
            this.label50.TabIndex = 6;
            this.label50.Text = "BÖLÜM";
            // 
            // dataGridView12
            // 
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView12Column0,
            this.dataGridView12Column1});
            this.dataGridView12.Location = new System.Drawing.Point(562, 22);
            this.dataGridView12.Name = "dataGridView12";
            this.dataGridView12.RowHeadersWidth = 24;
            this.dataGridView12.Size = new System.Drawing.Size(180, 170);
            this.dataGridView12.TabIndex = 7;
            this.dataGridView12.CurrentCellChanged += new System.EventHandler(this.dataGridView12_CurrentCellChanged);
            // 
            // dataGridView12Column0
            // 
            this.dataGridView12Column0.HeaderText = "";
            this.dataGridView12Column0.Name = "dataGridView12Column0";
            this.dataGridView12Column0.Width = 30;
            // 
            // dataGridView12Column1
            // 
            this.dataGridView12Column1.HeaderText = "BÖLÜM";
            this.dataGridView12Column1.Name = "dataGridView12Column1";
            this.dataGridView12Column1.Width = 120;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(748, 6);
            this.label51.Name = "label51";
            this.label51.TabIndex = 8;
            this.label51.Text = "KARTLAR";
            // 
            // dataGridView10
            // 
            this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView10Column0,
            this.dataGridView10Column1,
            this.dataGridView10Column2,
            this.dataGridView10Column3});
            this.dataGridView10.Location = new System.Drawing.Point(748, 22);
            this.dataGridView10.Name = "dataGridView10";
            this.dataGridView10.RowHeadersWidth = 24;
            this.dataGridView10.Size = new System.Drawing.Size(270, 170);
            this.dataGridView10.TabIndex = 9;
            this.dataGridView10.CurrentCellChanged += new System.EventHandler(this.dataGridView10_CurrentCellChanged);
            // 
            // dataGridView10Column0
            // 
            this.dataGridView10Column0.HeaderText = "";
            this.dataGridView10Column0.Name = "dataGridView10Column0";
            this.dataGridView10Column0.Width = 30;
            // 
            // dataGridView10Column1
            // 
            this.dataGridView10Column1.HeaderText = "KART";
            this.dataGridView10Column1.Name = "dataGridView10Column1";
            this.dataGridView10Column1.Width = 80;
            // 
            // dataGridView10Column2
            // 
            this.dataGridView10Column2.HeaderText = "AD";
            this.dataGridView10Column2.Name = "dataGridView10Column2";
            this.dataGridView10Column2.Width = 60;
            // 
            // dataGridView10Column3
            // 
            this.dataGridView10Column3.HeaderText = "SOYAD";
            this.dataGridView10Column3.Name = "dataGridView10Column3";
            this.dataGridView10Column3.Width = 60;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(1024, 6);
            this.label52.Name = "label52";
            this.label52.TabIndex = 10;
            this.label52.Text = "KART NO";
            // 
            // textBox100
            // 
            this.textBox100.Location = new System.Drawing.Point(1024, 22);
            this.textBox100.Name = "textBox100";
            this.textBox100.Size = new System.Drawing.Size(136, 20);
            this.textBox100.TabIndex = 11;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(1024, 46);
            this.label53.Name = "label53";
            this.label53.TabIndex = 12;
            this.label53.Text = "AD";
            // 
            // textBox99
            // 
            this.textBox99.Location = new System.Drawing.Point(1024, 62);
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new System.Drawing.Size(136, 20);
            this.textBox99.TabIndex = 13;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(1024, 86);
            this.label54.Name = "label54";
            this.label54.TabIndex = 14;
            this.label54.Text = "SİCİL";
            // 
            // textBox98
            // 
            this.textBox98.Location = new System.Drawing.Point(1024, 102);
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new System.Drawing.Size(136, 20);
            this.textBox98.TabIndex = 15;
            // 
            // button72
            // 
            this.button72.Location = new System.Drawing.Point(1024, 132);
            this.button72.Name = "button72";
            this.button72.Size = new System.Drawing.Size(136, 30);
            this.button72.TabIndex = 16;
            this.button72.Text = "KART BUL";
            this.button72.UseVisualStyleBackColor = true;
            this.button72.Click += new System.EventHandler(this.button72_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 207);
            this.label55.Name = "label55";
            this.label55.TabIndex = 17;
            this.label55.Text = "BAŞLANGIÇ";
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker6.Location = new System.Drawing.Point(76, 204);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(130, 20);
            this.dateTimePicker6.TabIndex = 18;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(214, 207);
            this.label56.Name = "label56";
            this.label56.TabIndex = 19;
            this.label56.Text = "BİTİŞ";
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker7.Location = new System.Drawing.Point(252, 204);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(130, 20);
            this.dateTimePicker7.TabIndex = 20;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(392, 207);
            this.label57.Name = "label57";
            this.label57.TabIndex = 21;
            this.label57.Text = "SAAT";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(428, 204);
            this.textBox16.MaxLength = 5;
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(46, 20);
            this.textBox16.TabIndex = 22;
            this.textBox16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox16_KeyUp);
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(480, 204);
            this.textBox17.MaxLength = 5;
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(46, 20);
            this.textBox17.TabIndex = 23;
            this.textBox17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox17_KeyUp);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(536, 207);
            this.label58.Name = "label58";
            this.label58.TabIndex = 24;
            this.label58.Text = "SIRALA";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "KARTNO",
            "TARİH",
            "AD",
            "SOYAD",
            "SİCİL",
            "K.GRUP"});
            this.comboBox1.Location = new System.Drawing.Point(582, 204);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 21);
            this.comboBox1.TabIndex = 25;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(694, 200);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(112, 28);
            this.button6.TabIndex = 26;
            this.button6.Text = "RAPORLAR";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button6_MouseDown);
            // 
            // button73
            // 
            this.button73.Location = new System.Drawing.Point(812, 200);
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(112, 28);
            this.button73.TabIndex = 27;
            this.button73.Text = "HAREKET RAPORU";
            this.button73.UseVisualStyleBackColor = true;
            this.button73.Click += new System.EventHandler(this.button73_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(930, 200);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(112, 28);
            this.button4.TabIndex = 28;
            this.button4.Text = "KONTROL RAPORU";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(1048, 200);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(112, 28);
            this.button5.TabIndex = 29;
            this.button5.Text = "YAZDIR / EXCEL";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button5_MouseDown);
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label133.Location = new System.Drawing.Point(8, 236);
            this.label133.Name = "label133";
            this.label133.TabIndex = 30;
            this.label133.Text = "";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label8.Location = new System.Drawing.Point(8, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1152, 16);
            this.label8.TabIndex = 31;
            this.label8.Text = "";
            // 
            // listBox6
            // 
            this.listBox6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBox6.FormattingEnabled = true;
            this.listBox6.HorizontalScrollbar = true;
            this.listBox6.Location = new System.Drawing.Point(8, 276);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(1152, 350);
            this.listBox6.TabIndex = 32;
            // 
            // listBox8
            // 
            this.listBox8.FormattingEnabled = true;
            this.listBox8.Location = new System.Drawing.Point(1100, 600);
            this.listBox8.Name = "listBox8";
            this.listBox8.Size = new System.Drawing.Size(40, 20);
            this.listBox8.TabIndex = 33;
            this.listBox8.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 699);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1184, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.önToolStripMenuItem,
            this.yazdırToolStripMenuItem,
            this.aYARLARToolStripMenuItem,
            this.excelToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(221, 92);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kartListesiToolStripMenuItem,
            this.ttToolStripMenuItem,
            this.toolStripMenuItem2,
            this.hareketRaporuToolStripMenuItem,
            this.saatAralığıHareketleriToolStripMenuItem,
            this.kontrolRaporuToolStripMenuItem,
            this.süreAşımRaporuToolStripMenuItem,
            this.tutarListesiToolStripMenuItem,
            this.içerdekilerToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(221, 202);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 128;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // önToolStripMenuItem
            // 
            this.önToolStripMenuItem.Name = "önToolStripMenuItem";
            this.önToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.önToolStripMenuItem.Text = "ÖNİZLEME";
            this.önToolStripMenuItem.Click += new System.EventHandler(this.önToolStripMenuItem_Click);
            // 
            // yazdırToolStripMenuItem
            // 
            this.yazdırToolStripMenuItem.Name = "yazdırToolStripMenuItem";
            this.yazdırToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.yazdırToolStripMenuItem.Text = "YAZDIR";
            this.yazdırToolStripMenuItem.Click += new System.EventHandler(this.yazdırToolStripMenuItem_Click);
            // 
            // aYARLARToolStripMenuItem
            // 
            this.aYARLARToolStripMenuItem.Name = "aYARLARToolStripMenuItem";
            this.aYARLARToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.aYARLARToolStripMenuItem.Text = "SAYFA AYARLARI";
            this.aYARLARToolStripMenuItem.Click += new System.EventHandler(this.aYARLARToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.excelToolStripMenuItem.Text = "EXCEL'E AKTAR";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // kartListesiToolStripMenuItem
            // 
            this.kartListesiToolStripMenuItem.Name = "kartListesiToolStripMenuItem";
            this.kartListesiToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.kartListesiToolStripMenuItem.Text = "KART LİSTESİ";
            this.kartListesiToolStripMenuItem.Click += new System.EventHandler(this.kartListesiToolStripMenuItem_Click);
            // 
            // ttToolStripMenuItem
            // 
            this.ttToolStripMenuItem.Name = "ttToolStripMenuItem";
            this.ttToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.ttToolStripMenuItem.Text = "TÜM KART LİSTESİ";
            this.ttToolStripMenuItem.Click += new System.EventHandler(this.ttToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem2.Text = "BİTEN ÜYELİK KARTLARI";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // hareketRaporuToolStripMenuItem
            // 
            this.hareketRaporuToolStripMenuItem.Name = "hareketRaporuToolStripMenuItem";
            this.hareketRaporuToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.hareketRaporuToolStripMenuItem.Text = "HAREKET RAPORU";
            this.hareketRaporuToolStripMenuItem.Click += new System.EventHandler(this.hareketRaporuToolStripMenuItem_Click);
            // 
            // saatAralığıHareketleriToolStripMenuItem
            // 
            this.saatAralığıHareketleriToolStripMenuItem.Name = "saatAralığıHareketleriToolStripMenuItem";
            this.saatAralığıHareketleriToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saatAralığıHareketleriToolStripMenuItem.Text = "SAAT ARALIĞI HAREKETLERİ";
            this.saatAralığıHareketleriToolStripMenuItem.Click += new System.EventHandler(this.saatAralığıHareketleriToolStripMenuItem_Click);
            // 
            // kontrolRaporuToolStripMenuItem
            // 
            this.kontrolRaporuToolStripMenuItem.Name = "kontrolRaporuToolStripMenuItem";
            this.kontrolRaporuToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.kontrolRaporuToolStripMenuItem.Text = "KONTROL RAPORU";
            this.kontrolRaporuToolStripMenuItem.Click += new System.EventHandler(this.kontrolRaporuToolStripMenuItem_Click);
            // 
            // süreAşımRaporuToolStripMenuItem
            // 
            this.süreAşımRaporuToolStripMenuItem.Name = "süreAşımRaporuToolStripMenuItem";
            this.süreAşımRaporuToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.süreAşımRaporuToolStripMenuItem.Text = "SÜRE AŞIM RAPORU";
            this.süreAşımRaporuToolStripMenuItem.Click += new System.EventHandler(this.süreAşımRaporuToolStripMenuItem_Click);
            // 
            // tutarListesiToolStripMenuItem
            // 
            this.tutarListesiToolStripMenuItem.Name = "tutarListesiToolStripMenuItem";
            this.tutarListesiToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.tutarListesiToolStripMenuItem.Text = "SÜRE AŞIM TUTAR LİSTESİ";
            this.tutarListesiToolStripMenuItem.Click += new System.EventHandler(this.tutarListesiToolStripMenuItem_Click);
            // 
            // içerdekilerToolStripMenuItem
            // 
            this.içerdekilerToolStripMenuItem.Name = "içerdekilerToolStripMenuItem";
            this.içerdekilerToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.içerdekilerToolStripMenuItem.Text = "İÇERDEKİLER";
            this.içerdekilerToolStripMenuItem.Click += new System.EventHandler(this.içerdekilerToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            // 
            // timer3
            // 
            this.timer3.Interval = 100;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 1000;
            // 
            // timer7
            // 
            this.timer7.Interval = 100;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            // 
            // timer8
            // 
            this.timer8.Interval = 100;
            this.timer8.Tick += new System.EventHandler(this.timer8_Tick);
            // 
            // timer9
            // 
            this.timer9.Interval = 100;
            this.timer9.Tick += new System.EventHandler(this.timer9_Tick_2);
            // 
            // timer10
            // 
            this.timer10.Interval = 2000;
            this.timer10.Tick += new System.EventHandler(this.timer10_Tick);
            // 
            // timer11
            // 
            this.timer11.Interval = 5000;
            this.timer11.Tick += new System.EventHandler(this.timer11_Tick);
            // 
            // timer12
            // 
            this.timer12.Interval = 100;
            this.timer12.Tick += new System.EventHandler(this.timer12_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintDocument);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "Tüm dosyalar (*.*)|*.*|SQL CE veritabanı (*.sdf)|*.sdf";
            this.openFileDialog2.Title = "VERİTABANI DOSYASINI SEÇİNİZ";
            this.openFileDialog2.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog2_FileOk);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 721);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBox151);
            this.Controls.Add(this.textBox92);
            this.Controls.Add(this.textBox19);
            this.Controls.Add(this.textBox18);
            this.Controls.Add(this.textBox15);
            this.Controls.Add(this.textBox14);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EVVOLIN - Kartlı Geçiş ve Personel Devam Kontrol";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.TabPage3.ResumeLayout(false);
            this.TabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox92;
        private System.Windows.Forms.TextBox textBox151;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridView13;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button56;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.TabPage TabPage3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.TextBox textBox81;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.Button button55;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridView16;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridView dataGridView7;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox87;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox152;
        private System.Windows.Forms.CheckBox checkBox33;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox105;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox106;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox107;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox109;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox111;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox110;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox108;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox150;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.Button button71;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ListBox listBox5;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox112;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ListBox listBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox203;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox204;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox205;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox210;
        private System.Windows.Forms.Button button60;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.DataGridView dataGridView11;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.DataGridView dataGridView12;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.DataGridView dataGridView10;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox100;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox99;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox98;
        private System.Windows.Forms.Button button72;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.DateTimePicker dateTimePicker6;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.DateTimePicker dateTimePicker7;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox listBox6;
        private System.Windows.Forms.ListBox listBox8;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView13Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView13Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView13Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView13Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView13Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView16Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView16Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView16Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView16Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView16Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView7Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView7Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView7Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView7Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView7Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView5Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView5Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView5Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView2Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView2Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView3Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView9Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView9Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView9Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView8Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView8Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView11Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView11Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView11Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView12Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView12Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView10Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView10Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView10Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView10Column3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem önToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yazdırToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aYARLARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kartListesiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ttToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem hareketRaporuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saatAralığıHareketleriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontrolRaporuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem süreAşımRaporuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutarListesiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem içerdekilerToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.Timer timer8;
        private System.Windows.Forms.Timer timer9;
        private System.Windows.Forms.Timer timer10;
        private System.Windows.Forms.Timer timer11;
        private System.Windows.Forms.Timer timer12;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
    }
}

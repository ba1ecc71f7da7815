/*
 * Lists cards whose tarih2 falls within a date range, filtered by the checked rows of several
 * grids, and keeps those grids' checkbox columns down to one checked row. kartbiten_oku gathers
 * its filters from dataGridView9–12, the date pickers, textBox152 and comboBox1. It then runs one
 * of six queries over kartlar joined to kart_grubu, and for each match adds an aligned line to
 * listBox6 and a semicolon-separated line to listBox8. Whenever the current cell moves into column
 * 0 of grid 8, 10, 11 or 12, its CurrentCellChanged handler clears the check on every other row.
 * button4_Click_1 clears both lists, titles the report from dateTimePicker5 and 6, and calls
 * kontrol_oku.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Data.SqlServerCe;
using System.Management;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;


namespace EVVOLIN
{
	public partial class Form1 : System.Windows.Forms.Form
	{

/// <summary>
/// Rows are appended to whatever listBox6 and listBox8 already hold. The lists are cleared here
/// only when no row matches.
/// </summary>
void kartbiten_oku()
	{

    // One connection serves the whole method and is closed once, after the chosen branch has
    // closed its reader.
    SqlCeConnection conn = new SqlCeConnection(conString);
    conn.Open();

	// The lower bound is cut to midnight and the upper bound keeps the picker's time. With 01/03
	// 14:00 and 31/03 09:30, the range runs from 01/03 00:00 to 31/03 09:30, both ends included.
	DateTime d_tarih1 = dateTimePicker6.Value.Date;
	DateTime d_tarih2 = dateTimePicker7.Value;
	
	// sayici counts rows in the branch that runs, and bulundu holds the total that decides whether
	// the "no result" message appears.
	int sayici=0;
	int bulundu=0;
 
	string formatstr = "00000";
	
	double tutar=0;
	double toplamtutar=0;


																	//tamsayı formatlar ve int64
	
	long _kartno=0;
	// A value of 0 for _kartno or _grup_p switches off that filter, through the "(@x=0 or ...)"
	// form in the SQL.
	long _grup_p=0;
    // The department filter is a prefix. If no row is checked it stays empty and becomes just "%".
    string bolmesi = "";
	
	int terminal_p=0;
	


    // Every checked row with a value overwrites the filter, so the last such row in grid order
    // wins. A null or 0 check cell converts to false. A value that is not numeric or does not fit
    // in Int16 throws.
    for (int i = 0; i < dataGridView9.RowCount; i++)    
 	if (Convert.ToBoolean(this.dataGridView9[0, i].Value)  & this.dataGridView9[1, i].Value!=null)    
	{		 
		 terminal_p = Convert.ToInt16(this.dataGridView9[1, i].Value);
	}

    // If no card row is checked, _kartno stays 0 and every card qualifies.
    for (int i = 0; i < dataGridView10.RowCount; i++)    
 	if (Convert.ToBoolean(this.dataGridView10[0, i].Value)  & this.dataGridView10[1, i].Value!=null)    
	{		 
		 _kartno = Convert.ToInt64(this.dataGridView10[1, i].Value);
	}

    for (int i = 0; i < dataGridView11.RowCount; i++)    
 	if (Convert.ToBoolean(this.dataGridView11[0, i].Value)  & this.dataGridView11[1, i].Value!=null)    
	{		 
		 _grup_p = Convert.ToInt64(this.dataGridView11[1, i].Value);
	}

    // The text is taken as is; only a trailing "%" is added below.
    for (int i = 0; i < dataGridView12.RowCount; i++)    
 	if (Convert.ToBoolean(this.dataGridView12[0, i].Value)  & this.dataGridView12[1, i].Value!=null)    
	{		 
		 bolmesi = Convert.ToString(this.dataGridView12[1, i].Value);
	}

    // "MUH" becomes "MUH%" and matches "MUHASEBE". An empty value becomes "%", which matches any
    // non-null bolum.
    bolmesi = bolmesi + "%" ;

	// Text "1" to "13" sets the minimum digit count of the card number; any other text keeps five.
	// For 42, "7" gives "0000042" and "1" gives "42". Longer numbers are never cut.
	formatstr = "00000";
	switch (textBox152.Text)
    {
     case "1":
      formatstr = "0";
      break;

     case "2":
      formatstr = "00";
      break;

     case "3":
      formatstr = "000";
      break;

     case "4":
      formatstr = "0000";
      break;

     case "5":
      formatstr = "00000";
      break;

     case "6":
      formatstr = "000000";
      break;

     case "7":
      formatstr = "0000000";
      break;

	 case "8":
      formatstr = "00000000";
      break;

	 case "9":
      formatstr = "000000000";
      break;

	 case "10":
      formatstr = "0000000000";
      break;

	 case "11":
      formatstr = "00000000000";
      break;

	 case "12":
      formatstr = "000000000000";
      break;

	 case "13":
      formatstr = "0000000000000";
      break;

   }
		sayici=0;
		tutar=0;

 // comboBox1 chooses only the ORDER BY and, for KARTNO, the shown columns. The WHERE clause is the
 // same in every branch.
 if (comboBox1.Text.ToString() == "KARTNO")
 {


  // kartno > 0 and k.kart_grup > 0 drop zero-keyed rows. The join to kart_grubu also drops cards
  // whose group has no row there. Only the KARTNO query also returns tarih2, as dr[6].
  SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim,tarih2 FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and ( bolum like @k_bolum)  and k.kart_grup>0 and k.kart_grup=g.kart_grup and tarih2 >= @tarih1 and tarih2 <= @tarih2 order by kartno,ad,soyad", conn);
    cmd.Parameters.AddWithValue("@kartno",  _kartno);
    cmd.Parameters.AddWithValue("@tarih1",  d_tarih1);
    cmd.Parameters.AddWithValue("@tarih2",  d_tarih2);
    cmd.Parameters.AddWithValue("@k_id", terminal_p );
    cmd.Parameters.AddWithValue("@k_bolum",bolmesi );
    cmd.Parameters.AddWithValue("@kart_grup",  _grup_p);


             SqlCeDataReader dr = cmd.ExecuteReader();
       while (dr.Read())
       {

	    // Reusing _kartno for each row's number leaves the query unchanged, because the parameter
	    // already holds the boxed filter value.
	    _kartno = Convert.ToInt64(dr[0].ToString());

		String kk_kartno = _kartno.ToString(formatstr);

           // PadRight before Substring keeps Substring from throwing on short values, so each
           // field has a fixed width. The columns are name 20, card number, bolum padded to 25
           // then cut to 20, group name 20, and the first 10 characters of tarih2's string form.
           this.listBox6.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +"  "+   kk_kartno   + "  " + dr[4].ToString().PadRight(25).Substring(0,20) + " "  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + " " + Convert.ToString(dr[6]).PadRight(10).Substring(0,10) );
           // Holds the same fields and widths as the listBox6 line, with a semicolon after every
           // field, including the last.
           this.listBox8.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +";"+   kk_kartno   + ";" + dr[4].ToString().PadRight(25).Substring(0,20) + ";"  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + ";" + Convert.ToString(dr[6]).PadRight(10).Substring(0,10) + ";"  );

        sayici++;
        }
       // Only one branch runs, so bulundu ends up equal to that branch's row count.
       bulundu=bulundu+sayici;
       toplamtutar=toplamtutar+tutar;

       dr.Close();
   }


 else if (comboBox1.Text.ToString() == "AD")
 {


  // Orders by first name, then surname, then card number. No date column is selected, so these
  // lines show sicil instead.
  SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup and tarih2 >= @tarih1 and tarih2 <= @tarih2  order by ad,soyad,kartno", conn);
    cmd.Parameters.AddWithValue("@kartno",  _kartno);
    cmd.Parameters.AddWithValue("@tarih1",  d_tarih1);
    cmd.Parameters.AddWithValue("@tarih2",  d_tarih2);
    cmd.Parameters.AddWithValue("@k_id", terminal_p );
    cmd.Parameters.AddWithValue("@k_bolum",bolmesi );
    cmd.Parameters.AddWithValue("@kart_grup",  _grup_p);


             SqlCeDataReader dr = cmd.ExecuteReader();
       while (dr.Read())
       {

	    _kartno = Convert.ToInt64(dr[0].ToString());

		String kk_kartno = _kartno.ToString(formatstr);

           // sicil is padded to 10 but not cut, so a longer sicil shifts the later columns right.
           // bolum keeps its full 25 characters here.
           this.listBox6.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +"  "+    kk_kartno   +  "  " +   dr[3].ToString().PadRight(10) + " " + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + " "  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20)  );
           this.listBox8.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +";"+   kk_kartno   + ";" + dr[3].ToString().PadRight(10) + ";" + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + ";"  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + ";"  );

        sayici++;
        }
       bulundu=bulundu+sayici;
       toplamtutar=toplamtutar+tutar;

       dr.Close();
   }

   else if (comboBox1.Text.ToString() == "SOYAD")
 {


  // Orders by surname first; otherwise identical to the AD branch.
  SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup and tarih2 >= @tarih1 and tarih2 <= @tarih2 order by soyad,ad,kartno", conn);
    cmd.Parameters.AddWithValue("@kartno",  _kartno);
    cmd.Parameters.AddWithValue("@tarih1",  d_tarih1);
    cmd.Parameters.AddWithValue("@tarih2",  d_tarih2);
    cmd.Parameters.AddWithValue("@k_id", terminal_p );
    cmd.Parameters.AddWithValue("@k_bolum",bolmesi );
    cmd.Parameters.AddWithValue("@kart_grup",  _grup_p);


             SqlCeDataReader dr = cmd.ExecuteReader();
       while (dr.Read())
       {

	    _kartno = Convert.ToInt64(dr[0].ToString());

		String kk_kartno = _kartno.ToString(formatstr);

           this.listBox6.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +"  "+    kk_kartno  +  "  " +   dr[3].ToString().PadRight(10) + " " + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + " "  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20)  );
           this.listBox8.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +";"+   kk_kartno  + ";" + dr[3].ToString().PadRight(10) + ";" + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + ";"  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + ";"  );

        sayici++;
        }
       bulundu=bulundu+sayici;
       toplamtutar=toplamtutar+tutar;

       dr.Close();
   }


   else if (comboBox1.Text.ToString() == "SİCİL")
 {


  // The match needs the dotted capital "İ". Other spellings fall to the final branch, which uses
  // the same order.
  SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup and tarih2 >= @tarih1 and tarih2 <= @tarih2 order by sicil,ad,soyad,kartno", conn);
    cmd.Parameters.AddWithValue("@kartno",  _kartno);
    cmd.Parameters.AddWithValue("@tarih1",  d_tarih1);
    cmd.Parameters.AddWithValue("@tarih2",  d_tarih2);
    cmd.Parameters.AddWithValue("@k_id", terminal_p );
    cmd.Parameters.AddWithValue("@k_bolum",bolmesi );
    cmd.Parameters.AddWithValue("@kart_grup",  _grup_p);


             SqlCeDataReader dr = cmd.ExecuteReader();
       while (dr.Read())
       {

	    _kartno = Convert.ToInt64(dr[0].ToString());

		String kk_kartno = _kartno.ToString(formatstr);

           this.listBox6.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +"  "+    kk_kartno  +  "  " +   dr[3].ToString().PadRight(10) + " " + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + " "  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) );
           this.listBox8.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +";"+   kk_kartno  + ";" + dr[3].ToString().PadRight(10) + ";" + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + ";"  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + ";"  );

        sayici++;
        }
       bulundu=bulundu+sayici;
       toplamtutar=toplamtutar+tutar;

       dr.Close();
   }




  else if (comboBox1.Text.ToString() == "K.GRUP")
 {


  // Sorts by the numeric group key, not by the group name shown in the last column.
  SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup and tarih2 >= @tarih1 and tarih2 <= @tarih2 order by k.kart_grup,ad,soyad,kartno", conn);
    cmd.Parameters.AddWithValue("@kartno",  _kartno);
    cmd.Parameters.AddWithValue("@tarih1",  d_tarih1);
    cmd.Parameters.AddWithValue("@tarih2",  d_tarih2);
    cmd.Parameters.AddWithValue("@k_id", terminal_p );
    cmd.Parameters.AddWithValue("@k_bolum",bolmesi );
    cmd.Parameters.AddWithValue("@kart_grup",  _grup_p);


             SqlCeDataReader dr = cmd.ExecuteReader();
       while (dr.Read())
       {

	    _kartno = Convert.ToInt64(dr[0].ToString());

		String kk_kartno = _kartno.ToString(formatstr);

           this.listBox6.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +"  "+    kk_kartno  +  "  " +   dr[3].ToString().PadRight(10) + " " + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + " "  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) );
           this.listBox8.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +";"+   kk_kartno   + ";" + dr[3].ToString().PadRight(10) + ";" + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + ";"  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + ";"  );

        sayici++;
        }
       bulundu=bulundu+sayici;
       toplamtutar=toplamtutar+tutar;

       dr.Close();
   }

   else

 {


  // Any other comboBox1 text, including empty, gets the same sicil ordering as the SİCİL branch.
  SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (bolum like @k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup and tarih2 >= @tarih1 and tarih2 <= @tarih2 order by sicil,ad,soyad,kartno", conn);
    cmd.Parameters.AddWithValue("@kartno",  _kartno);
    cmd.Parameters.AddWithValue("@tarih1",  d_tarih1);
    cmd.Parameters.AddWithValue("@tarih2",  d_tarih2);
    cmd.Parameters.AddWithValue("@k_id", terminal_p );
    cmd.Parameters.AddWithValue("@k_bolum",bolmesi );
    cmd.Parameters.AddWithValue("@kart_grup",  _grup_p);


             SqlCeDataReader dr = cmd.ExecuteReader();
       while (dr.Read())
       {

	    _kartno = Convert.ToInt64(dr[0].ToString());

		String kk_kartno = _kartno.ToString(formatstr);

           this.listBox6.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +"  "+    kk_kartno  +  "  " +   dr[3].ToString().PadRight(10) + " " + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + " "  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20)  );
           this.listBox8.Items.Add(Convert.ToString(dr[1]+" " +   dr[2]).PadRight(20).Substring(0,20) +";"+   kk_kartno  + ";" + dr[3].ToString().PadRight(10) + ";" + Convert.ToString(dr[4]).PadRight(25).Substring(0,25) + ";"  + Convert.ToString(dr[5]).PadRight(20).Substring(0,20) + ";"  );

        sayici++;
        }
       bulundu=bulundu+sayici;
       toplamtutar=toplamtutar+tutar;

       dr.Close();
   }






        conn.Close();



	    // If nothing matched, earlier content is removed too, and listBox6 shows a blank line and
	    // then the prompt to check the filters.
	    if (bulundu==0)
	   {
		this.listBox6.Items.Clear();
		this.listBox8.Items.Clear();
		this.listBox6.Items.Add("");
		this.listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
		
	  }	   

}








		/// <summary>
		/// Makes column 0 of dataGridView10 act as a single choice, so kartbiten_oku reads at most
		/// one card number from it.
		/// </summary>
		private void dataGridView10_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridView10.CurrentCell != null)
			{
				int r;
				int current_i = dataGridView10.CurrentRow.Index;      
				int columns = dataGridView10.CurrentCell.ColumnIndex;      

				if (columns == 0)
				{
					for (r = 0; r < this.dataGridView10.RowCount; r++)
					{
						// With rows 0–3 and row 2 current, rows 0, 1 and 3 are set to 0. Row 2 is
						// also cleared if its column 1 is empty, so an empty row cannot stay
						// checked.
						if (r != current_i || dataGridView10[1,r].Value==null)
						{
							this.dataGridView10[0,r].Value = 0;    
						}   
					}   
				}   
			}
		}

		/// <summary>
		/// Same single-choice rule for the card group grid.
		/// </summary>
		private void dataGridView11_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridView11.CurrentCell != null)
			{
				int r;
				int current_i = dataGridView11.CurrentRow.Index;      
				int columns = dataGridView11.CurrentCell.ColumnIndex;      

				if (columns == 0)
				{
					for (r = 0; r < this.dataGridView11.RowCount; r++)
					{
						if (r != current_i || dataGridView11[1,r].Value==null)
						{
							this.dataGridView11[0,r].Value = 0;    
						}   
					}   
				}   
			}
		}

		/// <summary>
		/// Grid 9 has no such rule, so several rows can stay checked; kartbiten_oku uses the last
		/// checked one with a value.
		/// </summary>
		private void dataGridView9_CurrentCellChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Same single-choice rule for dataGridView8.
		/// </summary>
		private void dataGridView8_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridView8.CurrentCell != null)
			{
				int r;
				int current_i = dataGridView8.CurrentRow.Index;      
				int columns = dataGridView8.CurrentCell.ColumnIndex;      

				if (columns == 0)
				{
					for (r = 0; r < this.dataGridView8.RowCount; r++)
					{
						if (r != current_i || dataGridView8[1,r].Value==null)
						{
							this.dataGridView8[0,r].Value = 0;    
						}   
					}   
				}   
			}
		}

		/// <summary>
		/// Same single-choice rule for the department grid read by kartbiten_oku.
		/// </summary>
		private void dataGridView12_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridView12.CurrentCell != null)
			{
				int r;
				int current_i = dataGridView12.CurrentRow.Index;      
				int columns = dataGridView12.CurrentCell.ColumnIndex;      

				if (columns == 0)
				{
					for (r = 0; r < this.dataGridView12.RowCount; r++)
					{
						if (r != current_i || dataGridView12[1,r].Value==null)
						{
							this.dataGridView12[0,r].Value = 0;    
						}   
					}   
				}   
			}
		}

		/// <summary>
		/// Clearing both lists first means kontrol_oku starts from empty lists.
		/// </summary>
		private void button4_Click_1(object sender, System.EventArgs e)
		{
			this.listBox6.Items.Clear();
			this.listBox8.Items.Clear();


		// These two pickers bound this report. kartbiten_oku reads dateTimePicker6 and 7 instead.
		DateTime d_tarih1 = dateTimePicker5.Value;
		DateTime d_tarih2 = dateTimePicker6.Value;
			
		// Day and month are padded to two digits. Year.ToString("00") only sets a minimum, so the
		// full year prints: 5 March 2024 shows as "05/03/2024".
		label133.Text=(" KONTROL RAPORU(" + d_tarih1.Day.ToString("00") + "/" + d_tarih1.Month.ToString("00")  + "/" + d_tarih1.Year.ToString("00")+ " - " + d_tarih2.Day.ToString("00") + "/" + d_tarih2.Month.ToString("00")  + "/" + d_tarih2.Year.ToString("00")+ ")");


			// Fixed caption text; its spacing is set by hand, so renaming a column means
			// re-spacing this string.
			label8.Text=("     AD-SOYAD                            KART   BÖLÜM                                      TARİH              GİRİS       ÇIKIŞ         SÜRE       ");
			kontrol_oku();	  


		}


}
}

using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace EVVOLIN
{
    /// <summary>
    /// The department window: lists table bolum; EKLE adds the department written in the box, SİL
    /// deletes the one chosen in the list. Each change goes to the database at once.
    /// </summary>
    public class MDIParent3 : Form
    {
        string conString;

        public MDIParent3()
        {
            InitializeComponent();
        }

        /// <summary>Takes the connection string and lists the departments.</summary>
        public void ReceiveValue(string deger)
        {
            conString = deger;
            bolum_oku();
        }

        SqlCeConnection baglan()
        {
            SqlCeConnection cn = new SqlCeConnection(conString);
            try
            {
                cn.Open();
                return cn;
            }
            catch
            {
                cn.Close();
                MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                return null;
            }
        }

        void bolum_oku()
        {
            listBox1.Items.Clear();
            using (SqlCeConnection cn = baglan())
            {
                if (cn == null) return;
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT bolum FROM bolum order by bolum", cn))
                using (SqlCeDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read()) listBox1.Items.Add(dr[0].ToString());
                }
                cn.Close();
            }
            label2.Text = listBox1.Items.Count + " BÖLÜM";
        }

        /// <summary>EKLE</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string bolum = textBox1.Text.Trim();
            if (bolum == "")
            {
                MessageBox.Show("BÖLÜM ADINI YAZINIZ...");
                textBox1.Focus();
                return;
            }
            using (SqlCeConnection cn = baglan())
            {
                if (cn == null) return;
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO bolum(bolum) VALUES (@bolum)", cn))
                {
                    cmd.Parameters.AddWithValue("@bolum", bolum);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        cn.Close();
                        if (ex.NativeError == 25016) MessageBox.Show("BU BÖLÜM ZATEN KAYITLI...");
                        else MessageBox.Show("insert bolum " + ex.NativeError);
                        textBox1.Focus();
                        return;
                    }
                }
                cn.Close();
            }
            textBox1.Text = "";
            bolum_oku();
            listBox1.SelectedItem = bolum;
            textBox1.Focus();
        }

        /// <summary>SİL</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
            {
                MessageBox.Show("SİLİNECEK BÖLÜMÜ SEÇİNİZ...");
                return;
            }
            string bolum = listBox1.SelectedItem.ToString();
            if (MessageBox.Show(bolum + " BÖLÜMÜ SİLİNECEKTİR", "BÖLÜM SİL", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            using (SqlCeConnection cn = baglan())
            {
                if (cn == null) return;
                using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM bolum WHERE bolum = @bolum", cn))
                {
                    cmd.Parameters.AddWithValue("@bolum", bolum);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        MessageBox.Show("delete bolum " + ex.NativeError);
                    }
                }
                cn.Close();
            }
            bolum_oku();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "BÖLÜM :";
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(70, 12);
            this.textBox1.MaxLength = 50;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(190, 20);
            this.textBox1.TabIndex = 1;
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(270, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 24);
            this.button1.TabIndex = 2;
            this.button1.Text = "EKLE";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // listBox1
            //
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.Location = new System.Drawing.Point(12, 44);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(248, 280);
            this.listBox1.TabIndex = 3;
            //
            // button2
            //
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(270, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 24);
            this.button2.TabIndex = 4;
            this.button2.Text = "SİL";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // label2
            //
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 332);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 5;
            //
            // MDIParent3
            //
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 354);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.MinimumSize = new System.Drawing.Size(300, 250);
            this.Name = "MDIParent3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BÖLÜMLER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;

        #endregion
    }
}

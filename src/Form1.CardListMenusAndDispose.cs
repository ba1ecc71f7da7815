/*
 * Two menu handlers switch the form between two card reports: each empties listBox6 and listBox8,
 * sets a title, a value in textBox11 and column headers, then calls its loader. Dispose releases
 * the designer components.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows;

using System.Data.SqlServerCe;

using System.Data.OleDb;
using System.Management;
using System.Net.Sockets;
using System.Resources;
using System.Media;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.DirectoryServices;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            
            // Both lists are emptied before loading so rows from the previous report don't remain.
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            label133.Text= " BİTEN ÜYELİK KART LİSTESİ ";
            // Set before the loader runs; this report writes 1, the other 11.
            textBox11.Text = "1";
            label8.Text = "     AD-SOYAD                             KART                 BÖLÜM                                          KART GRUP          SON TARİH            ";
            kartbiten_oku();
        }
        private void ttToolStripMenuItem_Click(object sender, EventArgs e)
        {

            listBox6.Items.Clear();
            listBox8.Items.Clear();
            label133.Text = " KART LİSTESİ ";
            textBox11.Text = "11";
            // Unlike the other header, this adds SİCİL and drops SON TARİH.
            label8.Text = "     AD-SOYAD                             KART                 SİCİL                       BÖLÜM                                          KART GRUP   ";
            kartrapor2_oku();
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base call always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace EVVOLIN
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Kultur();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        /// <summary>
        /// The program's culture: Turkish with the short date dd.MM.yyyy as Windows has it (Mono's
        /// tr-TR writes d.MM.yyyy), since the reports cut dates at fixed places.
        /// </summary>
        public static void Kultur()
        {
            CultureInfo tr = new CultureInfo("tr-TR");
            tr.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";
            Thread.CurrentThread.CurrentCulture = tr;
            CultureInfo.DefaultThreadCurrentCulture = tr;
        }
    }
}

// Stand-in for Microsoft.Office.Interop.Excel: the Excel program can't be had here. It keeps the cells
// the program writes and, when the program ends, saves each filled workbook as excel-N.csv (';' between
// cells) in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass
    {
        static readonly List<Worksheet> Sheets = new List<Worksheet>();

        static ApplicationClass()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
        }

        public ApplicationClass()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public object ActiveSheet { get; internal set; }

        /// <summary>
        /// Setting this shows no window here, unlike Excel, where true makes the application
        /// visible.
        /// </summary>
        public bool Visible { get; set; }

        internal static void Opened(Worksheet sheet)
        {
            lock (Sheets)
            {
                Sheets.Add(sheet);
            }
        }

        static void Save()
        {
            int n = 1;
            lock (Sheets)
            {
                foreach (Worksheet sheet in Sheets.Where(s => s.Cells.Values.Count > 0))
                {
                    while (File.Exists("excel-" + n + ".csv"))
                    {
                        n++;
                    }
                    File.WriteAllText("excel-" + n + ".csv", sheet.Cells.ToCsv(), Encoding.UTF8);
                }
            }
        }
    }

    public class Workbooks
    {
        readonly ApplicationClass application;

        internal Workbooks(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>A new workbook of one sheet, which becomes the active sheet.</summary>
        public object Add(object template)
        {
            Worksheet sheet = new Worksheet();
            ApplicationClass.Opened(sheet);
            application.ActiveSheet = sheet;
            return sheet;
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        /// <summary>
        /// Gives the stored value directly, while Excel's Cells[row, column] gives a Range whose
        /// Value holds it.
        /// </summary>
        public object this[object row, object column]
        {
            get
            {
                object value;
                Values.TryGetValue(Tuple.Create(Convert.ToInt32(row), Convert.ToInt32(column)), out value);
                return value;
            }
            set { Values[Tuple.Create(Convert.ToInt32(row), Convert.ToInt32(column))] = value; }
        }

        internal string ToCsv()
        {
            int rows = Values.Keys.Max(k => k.Item1);
            int columns = Values.Keys.Max(k => k.Item2);
            StringBuilder csv = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                csv.AppendLine(string.Join(";", Enumerable.Range(1, columns).Select(c => Convert.ToString(this[r, c]))));
            }
            return csv.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVVOLIN.Tests
{
    /// <summary>
    /// A fresh working folder with a database made from db/schema.sql and a Pth.ini naming it, in
    /// which Form1 is started as the program starts it. Private members are reached by reflection;
    /// modal message boxes are read into Messages and answered.
    /// </summary>
    public sealed class Sandbox : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "evvolin-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public Form1 Form;

        public Sandbox(params string[] sql)
        {
            Program.Kultur();
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "db", "schema.sql"))) root = Path.GetDirectoryName(root);
            SqliteConnection.CreateFile(Database);
            Sql(File.ReadAllText(Path.Combine(root, "db", "schema.sql")));
            foreach (string s in sql) Sql(s);
            File.WriteAllText("Pth.ini", Database + "\n");
        }

        public string Database
        {
            get { return Path.Combine(Folder, "evvolin.sdf"); }
        }

        public void Sql(string sql)
        {
            using (SqliteConnection cn = new SqliteConnection("Data Source=" + Database))
            {
                cn.Open();
                new SqliteCommand(sql, cn).ExecuteNonQuery();
            }
        }

        public List<object[]> Rows(string sql)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteConnection cn = new SqliteConnection("Data Source=" + Database))
            {
                cn.Open();
                SqliteDataReader r = new SqliteCommand(sql, cn).ExecuteReader();
                while (r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        public Form1 Start()
        {
            Form = new Form1();
            Answer(() => Form.Show());
            return Form;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public string[] Items(string listBox)
        {
            return Get<ListBox>(listBox).Items.Cast<object>().Select(Convert.ToString).ToArray();
        }

        /// <summary>Calls a private method of Form1; a handler gets (sender, args).</summary>
        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Runs act; every other form it opens modally is read into Messages and answered with reply.</summary>
        public void Answer(Action act, DialogResult reply = DialogResult.OK)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(f => !(f is Form1) && f.Modal))
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == reply);
                    // Mono's OK/Cancel message box gives its buttons no DialogResult.
                    if (button != null) button.PerformClick();
                    else f.DialogResult = reply;
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            if (Form != null) Form.Dispose();
            // Application.Exit leaves a quit message that would end the next test's first modal
            // loop at once: a short loop of its own takes it.
            Form drain = new Form { ShowInTaskbar = false };
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => drain.Close();
            timer.Start();
            Application.Run(drain);
            timer.Dispose();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Folder, true);
        }
    }
}

// Stand-in for System.Data.SqlServerCe: SQL Server Compact can't be had here, so these classes keep
// the members the program calls and hand the work on to Mono.Data.Sqlite over the same database file.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : Exception
    {
        public SqlCeException(string message, int nativeError, Exception inner = null) : base(message, inner)
        {
            NativeError = nativeError;
        }

        public int NativeError { get; }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly List<SqlCeDataReader> Readers = new List<SqlCeDataReader>();
        internal SqliteConnection Inner;
        readonly string dataSource;

        public SqlCeConnection(string connectionString)
        {
            // Only the Data Source is used; the password of the SQL CE string means nothing to SQLite.
            Match m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            dataSource = m.Success ? m.Groups[1].Value.Trim() : "";
        }

        public void Open()
        {
            if (!File.Exists(dataSource))
            {
                throw new SqlCeException("The database file cannot be found. [ Data Source = " + dataSource + " ]", 25046);
            }
            Inner = new SqliteConnection("Data Source=" + dataSource);
            Inner.Open();
        }

        public void Close()
        {
            foreach (SqlCeDataReader r in Readers.ToArray())
            {
                r.Close();
            }
            if (Inner != null)
            {
                Inner.Close();
                Inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            // This has no open-connection check: before Open, Inner is null and a
            // NullReferenceException is thrown, where SQL CE throws InvalidOperationException.
            return new SqlCeTransaction(Inner.BeginTransaction());
        }
    }

    /// <summary>A transaction of the connection; closing the connection before Commit rolls it back.</summary>
    public class SqlCeTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    public class SqlCeParameterCollection
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        /// <summary>
        /// This returns nothing here, unlike SQL CE, where AddWithValue gives the added
        /// SqlCeParameter.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values[parameterName.TrimStart('@')] = value ?? DBNull.Value;
        }
    }

    public class SqlCeCommand : IDisposable
    {
        readonly string text;
        readonly SqlCeConnection connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            text = commandText;
            this.connection = connection;
        }

        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public SqlCeTransaction Transaction { get; set; }

        SqliteCommand Prepare()
        {
            if (connection == null || connection.Inner == null)
            {
                throw new InvalidOperationException("The command requires an open and available Connection.");
            }
            SqliteCommand cmd = connection.Inner.CreateCommand();
            cmd.CommandText = text;
            if (Transaction != null)
            {
                cmd.Transaction = Transaction.Inner;
            }
            // SQL CE accepts parameters that the statement does not name; only the named ones are bound.
            foreach (Match m in Regex.Matches(text, @"@(\w+)"))
            {
                object value;
                if (!cmd.Parameters.Contains("@" + m.Groups[1].Value) && Parameters.Values.TryGetValue(m.Groups[1].Value, out value))
                {
                    cmd.Parameters.AddWithValue("@" + m.Groups[1].Value, value);
                }
            }
            return cmd;
        }

        static SqlCeException Translate(SqliteException e)
        {
            // A unique or primary key violation is native error 25016 in SQL CE.
            int native = e.ErrorCode == SQLiteErrorCode.Constraint && e.Message.IndexOf("UNIQUE", StringComparison.OrdinalIgnoreCase) >= 0 ? 25016 : 25000 + (int)e.ErrorCode;
            return new SqlCeException(e.Message, native, e);
        }

        public SqlCeDataReader ExecuteReader()
        {
            try
            {
                SqlCeDataReader r = new SqlCeDataReader(Prepare().ExecuteReader(), connection);
                connection.Readers.Add(r);
                return r;
            }
            catch (SqliteException e)
            {
                throw Translate(e);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand cmd = Prepare())
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                throw Translate(e);
            }
        }

        /// <summary>
        /// Does nothing here, unlike SQL CE, where disposing releases the command; each execution
        /// here makes its own SQLite command.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class SqlCeDataReader : IDisposable
    {
        readonly SqliteDataReader inner;
        readonly SqlCeConnection connection;

        internal SqlCeDataReader(SqliteDataReader inner, SqlCeConnection connection)
        {
            this.inner = inner;
            this.connection = connection;
        }

        public bool Read()
        {
            return inner.Read();
        }

        public object this[int i]
        {
            get { return inner.GetValue(i); }
        }

        public void Close()
        {
            inner.Close();
            connection.Readers.Remove(this);
        }

        public void Dispose()
        {
            Close();
        }
    }
}

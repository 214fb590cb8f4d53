// Stand-in for the Jet OLE DB provider (System.Data.OleDb): a connection to the database file
// named by the connection string's Data Source, handed on to SQLite through Mono.Data.Sqlite.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private SqliteConnection vConnection;

        public OleDbConnection()
        {
            ConnectionString = "";
        }

        public OleDbConnection(string _ConnectionString)
        {
            ConnectionString = _ConnectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return vConnection == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        /// <summary>
        /// The database file of Data Source, with the "\" that the code joins paths with turned
        /// into this platform's separator.
        /// </summary>
        internal string DataSource
        {
            get
            {
                Match match = Regex.Match(ConnectionString ?? "", "Data Source\\s*=\\s*\"?([^\";]*)\"?", RegexOptions.IgnoreCase);
                return match.Success ? match.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar) : "";
            }
        }

        public void Open()
        {
            if (vConnection != null)
                throw new InvalidOperationException("La connexion est déjà ouverte.");
            string file = DataSource;
            if (file == "" || !File.Exists(file))
                throw new OleDbException("Fichier '" + file + "' introuvable.", null);
            try
            {
                SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";Version=3;");
                connection.Open();
                // Like Jet, a reader or writer waits for another connection's lock instead of
                // failing at once.
                using (SqliteCommand wait = connection.CreateCommand())
                {
                    wait.CommandText = "PRAGMA busy_timeout = 10000";
                    wait.ExecuteNonQuery();
                }
                vConnection = connection;
            }
            catch (Exception e) when (!OleDbCommand.Aborted(e))
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Close()
        {
            if (vConnection != null)
            {
                vConnection.Close();
                vConnection.Dispose();
                vConnection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        internal SqliteConnection Inner
        {
            get
            {
                if (vConnection == null)
                    throw new InvalidOperationException("La connexion n'est pas ouverte.");
                return vConnection;
            }
        }
    }
}

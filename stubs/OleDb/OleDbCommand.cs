// Stand-in for the Jet OLE DB provider (System.Data.OleDb): runs a command on SQLite as Jet
// runs it for Phoenix. A stored procedure is the saved query of that name, kept in the
// database's SavedQueries table as Access keeps its queries in the .mdb; parameters bind by
// position (?, or ?N for the N-th one); Jet's "DELETE * FROM", "SELECT @@IDENTITY" and
// double-quoted string literals are accepted; whole numbers come back as Int32.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection vParameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string _CommandText) : this()
        {
            CommandText = _CommandText;
        }

        public OleDbCommand(string _CommandText, OleDbConnection _Connection) : this(_CommandText)
        {
            Connection = _Connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return vParameters; }
        }

        public int ExecuteNonQuery()
        {
            return (int)Run(delegate(SqliteCommand _Command) { return _Command.ExecuteNonQuery(); });
        }

        public object ExecuteScalar()
        {
            object result = Run(delegate(SqliteCommand _Command) { return _Command.ExecuteScalar(); });
            return result == null ? null : ToJet(result);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Whole numbers come back as Int32, as Jet's Long Integer does.
        /// </summary>
        internal static object ToJet(object _Value)
        {
            if (_Value is long && (long)_Value >= int.MinValue && (long)_Value <= int.MaxValue)
                return (int)(long)_Value;
            return _Value;
        }

        internal object Run(Func<SqliteCommand, object> _Action)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("La connexion doit être ouverte.");
            try
            {
                // Jet works in native code, where an abort of the calling thread waits for the call
                // to return; a finally block defers it the same way, so SQLite is never left half-way.
                object result = null;
                try { }
                finally
                {
                    using (SqliteCommand command = Connection.Inner.CreateCommand())
                    {
                        string sql = CommandType == CommandType.StoredProcedure ? SavedQuery(Connection.Inner, CommandText) : TranslateJetText(CommandText);
                        command.CommandText = BindPlaceholders(sql, command);
                        result = _Action(command);
                    }
                }
                return result;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (Exception e) when ((e is SqliteException || e is FormatException || e is InvalidCastException || e is IndexOutOfRangeException) && !Aborted(e))
            {
                throw new OleDbException(e.Message, e);
            }
        }

        /// <summary>
        /// An abort of the calling thread stays a ThreadAbortException, as under Jet, even where
        /// SQLite reports it as its own error.
        /// </summary>
        internal static bool Aborted(Exception _Error)
        {
            return _Error.InnerException is System.Threading.ThreadAbortException
                || (System.Threading.Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) != 0;
        }

        private static string SavedQuery(SqliteConnection _Connection, string _Name)
        {
            using (SqliteCommand command = _Connection.CreateCommand())
            {
                command.CommandText = "SELECT Sql FROM SavedQueries WHERE Name = @name COLLATE NOCASE";
                command.Parameters.Add(new SqliteParameter("@name", _Name));
                object sql = command.ExecuteScalar();
                if (sql == null || sql is DBNull)
                    throw new OleDbException("La requête enregistrée '" + _Name + "' est introuvable.", null);
                return (string)sql;
            }
        }

        /// <summary>
        /// Jet's own forms in the given SQL: "DELETE * FROM", "@@IDENTITY" and "..." strings.
        /// </summary>
        private static string TranslateJetText(string _Sql)
        {
            string sql = Regex.Replace(_Sql, @"^\s*DELETE\s+\*\s+FROM", "DELETE FROM", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '[')
                {
                    int end = Skip(sql, i);
                    result.Append(sql, i, end - i);
                    i = end - 1;
                }
                else if (c == '"')
                {
                    StringBuilder literal = new StringBuilder();
                    int j = i + 1;
                    for (; j < sql.Length; j++)
                    {
                        if (sql[j] == '"' && j + 1 < sql.Length && sql[j + 1] == '"') { literal.Append('"'); j++; }
                        else if (sql[j] == '"') break;
                        else literal.Append(sql[j]);
                    }
                    result.Append('\'').Append(literal.ToString().Replace("'", "''")).Append('\'');
                    i = j;
                }
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// End (exclusive) of the '...' literal or [...] name that starts at _Start.
        /// </summary>
        private static int Skip(string _Sql, int _Start)
        {
            char close = _Sql[_Start] == '[' ? ']' : '\'';
            int j = _Start + 1;
            while (j < _Sql.Length)
            {
                if (_Sql[j] == close)
                {
                    if (close == '\'' && j + 1 < _Sql.Length && _Sql[j + 1] == '\'') { j += 2; continue; }
                    return j + 1;
                }
                j++;
            }
            return j;
        }

        /// <summary>
        /// Turns each ? (the next parameter) and ?N (the N-th) into a named SQLite parameter
        /// bound to that parameter's value.
        /// </summary>
        private string BindPlaceholders(string _Sql, SqliteCommand _Command)
        {
            StringBuilder result = new StringBuilder();
            HashSet<int> bound = new HashSet<int>();
            int next = 0;
            for (int i = 0; i < _Sql.Length; i++)
            {
                char c = _Sql[i];
                if (c == '\'' || c == '[')
                {
                    int end = Skip(_Sql, i);
                    result.Append(_Sql, i, end - i);
                    i = end - 1;
                    continue;
                }
                if (c != '?')
                {
                    result.Append(c);
                    continue;
                }
                int j = i + 1;
                while (j < _Sql.Length && char.IsDigit(_Sql[j])) j++;
                int position = j > i + 1 ? int.Parse(_Sql.Substring(i + 1, j - i - 1)) : ++next;
                if (position < 1 || position > vParameters.Count)
                    throw new OleDbException("Aucune valeur donnée pour un ou plusieurs des paramètres requis.", null);
                result.Append("@p").Append(position);
                if (bound.Add(position))
                    _Command.Parameters.Add(new SqliteParameter("@p" + position, vParameters[position - 1].BoundValue()));
                i = j - 1;
            }
            return result.ToString();
        }
    }
}

// Stand-in for the Jet OLE DB provider (System.Data.OleDb): fills a DataSet or DataTable from
// a command, opening and closing its connection when it is closed, as the real adapter does.
// Whole numbers are loaded as Int32, as from Jet's Long Integer columns.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand _SelectCommand)
        {
            SelectCommand = _SelectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet _DataSet)
        {
            DataTable table = _DataSet.Tables.Count > 0 ? _DataSet.Tables[0] : _DataSet.Tables.Add("Table");
            return Fill(table);
        }

        public int Fill(DataTable _Table)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection != null && connection.State == ConnectionState.Closed;
            if (opened)
                connection.Open();
            try
            {
                return (int)SelectCommand.Run(delegate(SqliteCommand _Command) { return Load(_Command, _Table); });
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        private static object Load(SqliteCommand _Command, DataTable _Table)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteDataReader reader = _Command.ExecuteReader())
            {
                int count = reader.FieldCount;
                Type[] types = new Type[count];
                for (int i = 0; i < count; i++)
                {
                    types[i] = reader.GetFieldType(i);
                    if (types[i] == typeof(long)) types[i] = typeof(int);
                }
                while (reader.Read())
                {
                    object[] values = new object[count];
                    for (int i = 0; i < count; i++)
                    {
                        object value = reader.IsDBNull(i) ? DBNull.Value : OleDbCommand.ToJet(reader.GetValue(i));
                        // A column without a declared type takes the type of its first row's value;
                        // values of different types make it an object column.
                        if (!(value is DBNull) && value.GetType() != types[i])
                            types[i] = rows.Count == 0 ? value.GetType() : typeof(object);
                        values[i] = value;
                    }
                    rows.Add(values);
                }
                for (int i = 0; i < count; i++)
                {
                    string name = reader.GetName(i);
                    if (!_Table.Columns.Contains(name))
                        _Table.Columns.Add(name, types[i]);
                }
                foreach (object[] values in rows)
                {
                    DataRow row = _Table.NewRow();
                    for (int i = 0; i < count; i++)
                        row[reader.GetName(i)] = values[i];
                    _Table.Rows.Add(row);
                }
            }
            return rows.Count;
        }

        public void Dispose()
        {
        }
    }
}

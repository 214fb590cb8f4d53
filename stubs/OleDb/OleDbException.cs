// Stand-in for the Jet OLE DB provider (System.Data.OleDb): every database error surfaces as
// an OleDbException, as it does under Jet.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string _Message, Exception _Inner) : base(_Message, _Inner)
        {
        }
    }
}

// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement:
// the OleDb parameter types that Phoenix names.
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer,
        VarChar,
        Variant,
        Date,
        Boolean,
        Binary
    }
}

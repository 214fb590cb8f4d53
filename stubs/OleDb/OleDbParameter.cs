// Stand-in for the Jet OLE DB provider (System.Data.OleDb): parameters bind by position, as
// under Jet; their names are kept but never used to bind.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public OleDbParameter(string _Name, OleDbType _Type, int _Size)
        {
            ParameterName = _Name;
            OleDbType = _Type;
            Size = _Size;
        }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// The value as the provider converts it for its type.
        /// </summary>
        internal object BoundValue()
        {
            // A null Value binds as DBNull in this stub, while the real OleDb provider sends no
            // value for a parameter left at null, so Jet fails the command.
            if (Value == null || Value is DBNull)
                return DBNull.Value;
            switch (OleDbType)
            {
                case OleDbType.Integer: return Convert.ToInt32(Value);
                case OleDbType.VarChar: return Convert.ToString(Value);
                case OleDbType.Date: return Convert.ToDateTime(Value);
                case OleDbType.Boolean: return Convert.ToBoolean(Value);
                default: return Value;
            }
        }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> vList = new List<OleDbParameter>();

        public OleDbParameter Add(string _Name, OleDbType _Type)
        {
            return Add(_Name, _Type, 0);
        }

        public OleDbParameter Add(string _Name, OleDbType _Type, int _Size)
        {
            OleDbParameter parameter = new OleDbParameter(_Name, _Type, _Size);
            vList.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            vList.Clear();
        }

        public int Count
        {
            get { return vList.Count; }
        }

        public OleDbParameter this[int _Index]
        {
            get { return vList[_Index]; }
        }
    }
}

/*
 * Wraps an OLE DB connection to one database file and runs SQL text or stored procedures against
 * it, returning filled DataSets, scalar values or affected row counts. All methods share one
 * connection, oConn, and one command, oCom, and each call that uses them reassigns them. Text
 * queries build their command on the spot. Procedures take three steps: PrepareProcedure, then
 * adding parameters through Parameters, then one of the procedure execute methods, which clears
 * the parameters once it succeeds. In managed mode each call builds or opens and closes the
 * connection itself; otherwise the caller opens it with Open and ends with Close.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Utils.DataBase {
    public class OleDbSql {

        
        /// <summary>
        /// Base connection string ending in an opening quote; DbPath appends the path and the
        /// closing quote, so a path containing spaces stays one value.
        /// </summary>
        protected static String vConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
        
        protected String vDBPath = "";
        /// <summary>
        /// Full connection string, rebuilt whenever DbPath is set; Open and every managed call
        /// build their connection from it.
        /// </summary>
        protected String vFullString = "";

        protected String SqlQuery = "";

        /// <summary>
        /// Starts with no connection string; managed calls and Open replace it, and unmanaged calls
        /// use whatever connection Open last created.
        /// </summary>
        OleDbConnection oConn = new OleDbConnection();
        OleDbCommand oCom;
        OleDbDataAdapter oDa;
        
          #region Procedure
        /// <summary>
        /// Set by PrepareProcedure and never reset in this class, so later execute calls run the
        /// same prepared procedure again, with whatever parameters were added since.
        /// </summary>
        Boolean vIsPreparedProcedure = false;
        /// <summary>
        /// Remembers the mode given to PrepareProcedure, because the procedure execute methods take
        /// no mode argument of their own.
        /// </summary>
        Boolean vIsManagedPrepared = true;
         #endregion
        
          #region Open/Close
        /// <summary>
        /// Holds the exception caught by Open until OpenError reads and clears it.
        /// </summary>
        Exception vOpenError;
         #endregion

        #region Constructors
        /// <summary>
        /// Going through the DbPath setter also builds vFullString, so the object can connect right
        /// after construction.
        /// </summary>
        public OleDbSql(String _Path) {
            this.DbPath = _Path;
        }
        #endregion
        #region PrivateMethodes

        private Object LastID()
        {
            try
            {
                SqlQuery = "SELECT @@IDENTITY";

                // A command of its own: the prepared procedure stays in oCom.
                OleDbCommand _Com = new OleDbCommand(SqlQuery, oConn);
                _Com.CommandType = CommandType.Text;

                return _Com.ExecuteScalar();
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            
        }
        #endregion
        #region Query
        /// <summary>
        /// Fills _ds through a data adapter; the adapter opens and closes the connection itself
        /// when it finds it closed, which is why no Open or Close appears here even in managed
        /// mode. Returns the row count that Fill reports.
        /// </summary>
        public int ExecuteSql(String _SqlQuery, ref DataSet _ds, Boolean _IsManagedConnection) {
            try
            {

                SqlQuery = _SqlQuery;

                if (_IsManagedConnection)
                    oConn = new OleDbConnection(vFullString);

                oCom = new OleDbCommand(SqlQuery, oConn);
                oCom.CommandType = CommandType.Text;

                oDa = new OleDbDataAdapter(oCom);

                return oDa.Fill(_ds);
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        /// <summary>
        /// Managed mode: a fresh connection for each call.
        /// </summary>
        public int ExecuteSql(String _SqlQuery, ref DataSet _ds) {
            return ExecuteSql(_SqlQuery, ref _ds, true);
        }
        #endregion
        #region Scalar
        /// <summary>
        /// In managed mode builds, opens and closes its own connection around the call; with false
        /// it uses oConn as it stands, which must already be open. Returns the first column of the
        /// first row, or null when there are no rows.
        /// </summary>
        public Object ExecuteScalar(String _SqlQuery, Boolean _IsManagedConnection) {
            try
            {

                SqlQuery = _SqlQuery;

                if (_IsManagedConnection)
                    oConn = new OleDbConnection(vFullString);

                oCom = new OleDbCommand(SqlQuery, oConn);
                oCom.CommandType = CommandType.Text;

                if (_IsManagedConnection)
                    oConn.Open();

                Object i = oCom.ExecuteScalar();

                if (_IsManagedConnection)
                    oConn.Close();

                return i;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        public Object ExecuteScalar(String _SqlQuery) {
            return this.ExecuteScalar(_SqlQuery, true);
        }
        #endregion
        #region NonQuery
        /// <summary>
        /// Returns the affected row count from the provider; the connection rules are the same as
        /// for ExecuteScalar.
        /// </summary>
        public int ExecuteNonQuery(String _SqlQuery, Boolean _IsManagedConnection) {
            try
            {

                SqlQuery = _SqlQuery;

                if (_IsManagedConnection)
                    oConn = new OleDbConnection(vFullString);

                oCom = new OleDbCommand(SqlQuery, oConn);
                oCom.CommandType = CommandType.Text;

                if (_IsManagedConnection)
                    oConn.Open();

                int i = oCom.ExecuteNonQuery();

                if (_IsManagedConnection)
                    oConn.Close();

                return i;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        public int ExecuteNonQuery(String _SqlQuery) {
            return this.ExecuteNonQuery(_SqlQuery, true);
        }
        #endregion
        //Procedures

        #region Preparation
        public void PrepareProcedure(String _ProcedureName, Boolean _IsManagedConnection)
        {
            vIsManagedPrepared = _IsManagedConnection;
            try
            {
                SqlQuery = _ProcedureName;

                if (_IsManagedConnection)
                    oConn = new OleDbConnection(vFullString);

                // The command text is the procedure name and the provider calls it by that name;
                // nothing is opened or executed here, and parameters are attached afterwards
                // through Parameters.
                oCom = new OleDbCommand(SqlQuery, oConn);

                oCom.CommandType = CommandType.StoredProcedure;

                vIsPreparedProcedure = true;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            
        }
        public void PrepareProcedure(String _ProcedureName) {
            this.PrepareProcedure(_ProcedureName, true);
        }

        #endregion
        #region Query
        /// <summary>
        /// Needs a prior PrepareProcedure, else ProcedureNonPreparedException. Like ExecuteSql it
        /// relies on Fill to open and close the connection as needed.
        /// </summary>
        public int ExecuteSqlProcedure(ref DataSet _ds)
        {
            if (!vIsPreparedProcedure)
                throw new ProcedureNonPreparedException();

            try
            {
                oDa = new OleDbDataAdapter(oCom);

                int i = oDa.Fill(_ds);
                oCom.Parameters.Clear();
                return i;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        #endregion
        #region Scalar
        public Object ExecuteScalarProcedure()
        {
            if (!vIsPreparedProcedure)
                throw new ProcedureNonPreparedException();

            try
            {
                // In unmanaged mode the connection from Open must already be open here.
                if (vIsManagedPrepared)
                    oConn.Open();

                Object i = oCom.ExecuteScalar();

                if (vIsManagedPrepared)
                    oConn.Close();

                // Clearing after the call means each execution needs its parameters added again;
                // when the call throws, the parameters stay in place.
                oCom.Parameters.Clear();
                return i;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        #endregion
        #region NonQuery
        public int ExecuteNonQueryProcedure()
        {
            if (!vIsPreparedProcedure)
                throw new ProcedureNonPreparedException();

            try
            {
                if (vIsManagedPrepared)
                    oConn.Open();

                int i = oCom.ExecuteNonQuery();

                if (vIsManagedPrepared)
                    oConn.Close();

                oCom.Parameters.Clear();
                return i;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        /// <summary>
        /// Also hands back through _LastID the identity value read right after the execute; for
        /// example, an insert procedure affecting one row returns 1 and leaves the new key in
        /// _LastID.
        /// </summary>
        public int ExecuteNonQueryProcedure(ref Object _LastID)
        {
            if (!vIsPreparedProcedure)
                throw new ProcedureNonPreparedException();

            try
            {
                if (vIsManagedPrepared)
                    oConn.Open();

                int i = oCom.ExecuteNonQuery();

                // Must come before the close, because @@IDENTITY is tied to the connection.
                _LastID = LastID();

                if (vIsManagedPrepared)
                    oConn.Close();

                oCom.Parameters.Clear();
                return i;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
        #endregion
        

        #region Open/Close
        /// <summary>
        /// Replaces oConn with a new connection built from vFullString and opens it; it returns
        /// false instead of throwing, keeping the exception for OpenError, and also returns false
        /// without trying when vFullString is empty.
        /// </summary>
        public Boolean Open()
        {
            if (vFullString != "")
            {
                try
                {
                    oConn = new OleDbConnection(vFullString);
                    oConn.Open();
                    return true;
                }
                catch (Exception e)
                {
                    vOpenError = e;
                    return false;
                }
            }
            return false;
        }
        public void Close()
        {
            // Closes only a connection that is not already closed.
            if (oConn.State != ConnectionState.Closed)
            {
                oConn.Close();
            }
        }
        #endregion
        #region Properties


        public static String ConnectionString
        {
            get { return vConnectionString; }
        }
        /// <summary>
        /// Setting a path such as C:\Data\db.mdb gives the base string, then C:\Data\db.mdb, then a
        /// closing quote. An existing connection keeps its old string until the next managed call
        /// or Open.
        /// </summary>
        public String DbPath
        {
            get { return vDBPath; }
            set
            {
                vDBPath = value;
                vFullString = vConnectionString + vDBPath + "\"";
            }
        }
        /// <summary>
        /// Parameters of the current command; oCom is null until a prepare or execute call creates
        /// it, so read this after PrepareProcedure.
        /// </summary>
        public OleDbParameterCollection Parameters
        {
            get
            {
                return this.oCom.Parameters;
            }
        }
        public ConnectionState ConnectionState
        {
            get { return oConn.State; }
        }
        /// <summary>
        /// Read once: returns the last open error and clears it, so a second read gives null until
        /// Open fails again.
        /// </summary>
        public Exception OpenError
        {
            get 
            {
                    Exception _Return = vOpenError;
                    vOpenError = null;
                    return _Return;
            }
        }
        #endregion
    }

    /// <summary>
    /// Thrown by the procedure execute methods when PrepareProcedure was never called.
    /// </summary>
    public class ProcedureNonPreparedException : Exception
        {
            public ProcedureNonPreparedException() : base("La procédure stockée n'est pas préparée et ne peut être executée") { }
            public ProcedureNonPreparedException(String Message) : base(Message) { }
        }
}

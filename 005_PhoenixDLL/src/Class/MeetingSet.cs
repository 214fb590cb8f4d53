/*
 * Backs the agenda's meeting list with the database. Each override runs the matching stored
 * procedure first and then calls the base method, so the in-memory list changes only once the
 * database call has succeeded. Add and Remove also change the patient's debt through
 * PatientManager after the meeting is written or deleted. The two Fill methods clear the list and
 * reload it, either with every meeting or with one patient's meetings. Path switches the database
 * for both Options and this set's own helper.
 */
using System;
using System.Data.OleDb;

using Components.Agenda.Management;

using Utils.DataBase;
using Utils.Log;
using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.Class
{
	public class MeetingSet : RootMeetingSet
	{
		protected string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
		protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

		public override void Add(MeetingRow _Value)
		{
			try
			{
				SqlManager.PrepareProcedure("INSERT_Rendezvous");

				// Parameter order has to match the INSERT_Rendezvous procedure, because OLE DB
				// binds by position and not by these names.
				SqlManager.Parameters.Add("_IDPatient", OleDbType.Integer).Value = _Value.IDPatient;
				SqlManager.Parameters.Add("_Debut",     OleDbType.Date).Value = _Value.StartDate;
				SqlManager.Parameters.Add("_Fin",       OleDbType.Date).Value = _Value.EndDate;
				SqlManager.Parameters.Add("_Titre",     OleDbType.Variant).Value = _Value.Title;
				SqlManager.Parameters.Add("_Msg",       OleDbType.Variant).Value = _Value.Message;
				SqlManager.Parameters.Add("_ID",        OleDbType.Integer).Value = _Value.IDMeeting;

				// Starts as a boxed 0, and the helper replaces it with the new key. The cast after
				// the call needs an int.
				object myID = 0;
				SqlManager.ExecuteNonQueryProcedure(ref myID);
				_Value.IDMeeting = (int)myID;

				// This runs after the insert has been committed. If it fails, the meeting is in
				// the database but base.Add is never reached, so the list does not show it.
				PatientManager manager = PatientManager.Create(_Value.IDPatient);
				manager.UpdateDebt(_Value.Honoraire);

				base.Add(_Value);
			}
			catch(Exception e)
			{
				Log log = Log.Instance;
				log.Write(e.Message, "MeetingSet.Add()", LogType.Critique);
				throw;
			}
		}

		public override void Remove(MeetingRow _Value)
		{
			try
			{
				SqlManager.PrepareProcedure("DELETE_RendezVous");
				SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = _Value.IDMeeting;
				SqlManager.ExecuteNonQueryProcedure();

				base.MeetingList = base.MeetingList;

				base.Remove(_Value);

				System.Data.DataSet dataSet = new System.Data.DataSet();
				// The fee that is taken off comes from the patient's Honoraire column, not from
				// the meeting row.
				if (SqlManager.ExecuteSql("SELECT * FROM Patient WHERE id_patient = " + _Value.IDPatient, ref dataSet) > 0)
				{
					int Honoraire = (int)dataSet.Tables[0].Rows[0]["Honoraire"];
					PatientManager manager = PatientManager.Create(_Value.IDPatient);
					// The debt is clamped at zero. For example, a debt of 30 minus a fee of 50
					// gives -20, which is then stored as 0.
					manager.Debt -= Honoraire;
					if (manager.Debt < 0f)
						manager.Debt = 0f;
					manager.Update();
				}
			}
			catch (Exception ex)
			{
				Log log = Log.Instance;

				log.Write(ex.Message, "MeetingSet.Remove()", LogType.Critique);
				// Unlike the other methods, this one does not rethrow the original. The caller
				// gets a plain Exception whose message ends with the original text, and the
				// original type is lost.
				throw new Exception("Impossible to remove the meeting from the data base:\n" + ex.Message);
			}
		}

		public override void Fill()
		{
			try
			{
				// The list is cleared before the query runs, so if the query fails the list is
				// left empty.
				vMeetingList.Clear();
		
				System.Data.DataSet _dataSet = new System.Data.DataSet();
				SqlManager.PrepareProcedure("SELECT_RendezVous");
				SqlManager.ExecuteSqlProcedure(ref _dataSet);

				MeetingRow Meeting = new MeetingRow();
			foreach (System.Data.DataRow Row in _dataSet.Tables[0].Rows)
			{
				Meeting.StartDate = (DateTime)Row["Debut"];
				Meeting.EndDate   = (DateTime)Row["Fin"];
				
				// Null titles and messages become "" so that the string casts do not throw.
				if (Row["Titre"].Equals(DBNull.Value))
					Meeting.Title = "";
				else
					Meeting.Title = (string)Row["Titre"];

				if (Row["Message"].Equals(DBNull.Value))
					Meeting.Message = "";
				else
					Meeting.Message = (string)Row["Message"];

				Meeting.IDMeeting = (int)Row["ID_Rdv"];
				// This procedure returns the patient key under the name "p.ID_Patient", while the
				// per-patient procedure below returns it as "ID_Patient".
				Meeting.IDPatient = (int)Row["p.ID_Patient"];

				vMeetingList.Add(Meeting);
			}// End_FOR
			}
			catch (ArgumentException ae)
			{
				Log log = Log.Instance;
				log.Write("ArgumentException: " + ae.Message, "MeetingSet.Fill()", LogType.Critique);
				throw;
			}
			catch (InvalidOperationException ioe)
			{
				Log log = Log.Instance;
				log.Write("InvalidOperationException: " + ioe.Message, "MeetingSet.Fill()", LogType.Critique);
				throw;
			}
			catch (OleDbException odbe)
			{
				Log log = Log.Instance;
				log.Write("OleDbException: " + odbe.Message, "MeetingSet.Fill()", LogType.Critique);
				throw;
			}
			catch (Exception e)
			{
				Log log = Log.Instance;
				log.Write("Exception: " + e.Message, "MeetingSet.Fill()", LogType.Critique);
				throw;
			}
		}

		public override void Modify(MeetingRow _Value)
		{
			try
			{
				SqlManager.PrepareProcedure("UPDATE_RendezVous");

				SqlManager.Parameters.Add("_Debut", OleDbType.Date).Value = _Value.StartDate;
				SqlManager.Parameters.Add("_Fin", OleDbType.Date).Value = _Value.EndDate;
				SqlManager.Parameters.Add("_Message", OleDbType.Variant).Value = _Value.Message;
				SqlManager.Parameters.Add("_Titre", OleDbType.Variant).Value = _Value.Title;
				SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = _Value.IDMeeting;

				SqlManager.ExecuteNonQueryProcedure();

				base.Modify(_Value);
			}
			catch (Exception e)
			{
				Log.Instance.Write(e.Message, "MeetingSet.Modify()", LogType.Critique);
				throw;
			}
		}

		/// <summary>
		/// An overload that is not part of the base contract. It loads only the meetings whose
		/// patient key is _ID.
		/// </summary>
		public void Fill(int _ID)
		{
			try
			{
				vMeetingList.Clear();
				SqlManager.PrepareProcedure("SELECT_RendezVousOnPatient");
				SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;

				System.Data.DataSet dataSet = new System.Data.DataSet();
				SqlManager.ExecuteSqlProcedure(ref dataSet);

				MeetingRow Meeting = new MeetingRow();
				foreach (System.Data.DataRow Row in dataSet.Tables[0].Rows)
				{
					Meeting.StartDate = (DateTime)Row["Debut"];
					Meeting.EndDate   = (DateTime)Row["Fin"];
					
					if (Row["Titre"].Equals(DBNull.Value))
						Meeting.Title = "";
					else
						Meeting.Title = (string)Row["Titre"];

					if (Row["Message"].Equals(DBNull.Value))
						Meeting.Message = "";
					else
						Meeting.Message = (string)Row["Message"];

					Meeting.IDMeeting = (int)Row["ID_Rdv"];
					Meeting.IDPatient = (int)Row["ID_Patient"];

					vMeetingList.Add(Meeting);
				}// End_FOR
			}
			catch (Exception e)
			{
				Log.Instance.Write(e.Message, "MeetingSet.Fill(int _ID)", LogType.Critique);
				throw;
			}
		}

		/// <summary>
		/// The getter reads the global Options value each time. Managers created after a change
		/// pick up the new path, while helpers that already exist keep the path they were built
		/// with.
		/// </summary>
		public string Path
		{
			get
			{
				return Options.GetInstance().Path;
			}
			set
			{
				// A path to a missing file throws FileNotFoundException and leaves both Options
				// and the helper unchanged.
				if (System.IO.File.Exists(value))
				{
					Options.GetInstance().Path = value;
					SqlManager.DbPath = value;
				}
				else
					throw new System.IO.FileNotFoundException("La base de données n'a pas été trouvée", value);
			}
		}
	}
}

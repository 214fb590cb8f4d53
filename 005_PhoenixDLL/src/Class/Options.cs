/*
 * Holds the program-wide settings: calendar colours and fonts, the database path, SMTP settings,
 * and the titles and visibility of four additional cards. All callers share one instance.
 * GetInstance builds it on first use, either by deserializing the file whose path the registry
 * gives or by creating a new object with that path when the file is missing. Dispose and the
 * finalizer write it back through Serialize. Setting a card title or visibility raises
 * OptionChanged. Setting a visibility first counts that card's records in the database at Path,
 * and when some exist it may ask the user to delete them.
 */
namespace PhoenixDLL.Class
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Data.OleDb;
	using System.Data;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using Components.TypeEditors;
	using PhoenixDLL.RegistryConfiguration;
	using Utils.Misc;
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	[Serializable()]
	public class Options: Serializer, IDisposable
	{
		/// <summary>
		/// Fixed strings exposed read-only through VersionCala and VersionPata. Being const, they
		/// belong to the type and are not stored with the instance's fields.
		/// </summary>
		private const string vCala	= "BETA 0.9.1";
		private const string vPata	= "BETA 0.9.1";
		/// <summary>
		/// Marked NonSerialized so subscribers are left out of the saved state. OnOptionChanged
		/// tests it for null because it stays null until a handler subscribes.
		/// </summary>
		[NonSerialized()] private OnOptionChangedHandler DelegateOptionChangedHandler;
		/// <summary>
		/// Exposed as IsFirstInstance and set to true for a newly constructed instance. It is a
		/// plain field, so it is saved with the others.
		/// </summary>
		private bool   vFirstInstance	= true;

		/// <summary>
		/// These initial values apply only to an instance made with new, as when the serialized
		/// file is missing. A deserialized instance carries its saved values instead.
		/// </summary>
		protected Color vHeaderBackColor = Color.White;
		protected Color vHeaderTextColor = Color.Black;
		protected Font vHeaderTextFont = new Font("Times New Roman", 12f);
		protected Color vHeaderDayBackColor = Color.White;
		protected Color vHeaderDayTextColor = Color.Black;
		protected Font vHeaderDayFont = new Font("Times New Roman", 12f);
		protected Color vDaysBackColor = Color.White;
		protected Color vDaysTextColor = Color.Black;
		protected Color vDaysBorderColor = Color.Silver;
		protected Color vDaysNonInMonthColor = Color.Silver;
		protected Font vDaysFont = new Font("Times New Roman", 12f);
		/// <summary>
		/// Backs TodayBackColor.
		/// </summary>
		protected Color vToday = Color.Tomato;
		/// <summary>
		/// Backs FirstMeetingFadeColor, while vMeetingBackColor below backs SecondMeetingFadeColor,
		/// so the field names do not match the property names.
		/// </summary>
		protected Color vFadeColor = Color.Silver;
		protected Color vMeetingBackColor = Color.PeachPuff;
		protected Color vMeetingTextColor = Color.Black;
		protected Font vMeetingTextFont = new Font("Times New Roman", 12f);
		protected Color vNonMeetingBackColor = Color.White;
		/// <summary>
		/// The default database sits next to the program in ApplicationPath.CommandPath. Unlike a
		/// value given to the Path setter, this default is not checked for existence.
		/// </summary>
		protected string vBDPath = ApplicationPath.CommandPath + "\\GestionPatient.mdb";
		protected string vSMTPPassword = "";
		protected string vSMTPServer = "";
		/// <summary>
		/// Matches the DefaultValue(25) on SMTPPort, so the property grid treats 25 as the
		/// unchanged value.
		/// </summary>
		protected int vSMTPPort = 25;
		protected string vAdditionnalTitle1 = "Fiche 1";
		/// <summary>
		/// Backs AdditionnalTitle2 even though its spelling differs from the other title fields.
		/// </summary>
		protected string vAdictionnalTitle2 = "Fiche 2";
		protected string vAdditionnalTitle3 = "Fiche 3";
		protected string vAdditionnalTitle4 = "Fiche 4";
		/// <summary>
		/// The setters of these flags query the database and may show a dialog before storing the
		/// new value.
		/// </summary>
		protected bool vIsVisible1 = false;
		protected bool vIsVisible2 = false;
		protected bool vIsVisible3 = false;
		protected bool vIsVisible4 = false;

		/// <summary>
		/// The shared instance that GetInstance fills lazily. Being static, it is not part of the
		/// serialized state.
		/// </summary>
		private static Options refOptions = null;

		/// <summary>
		/// Initializes the instance with the single-file accessing operation mode.
		/// </summary>
		protected Options(): base(ApplicationPath.CommandPath + "\\Options.srz")
		{
		}

		/// <summary>
		/// Initializes the instance with the client-server accessing mode
		/// </summary>
		protected Options(string _Path): base(_Path)
		{
		}

		/// <summary>
		/// Dispose performs the same save, and neither one suppresses finalization, so an instance
		/// that was already disposed is serialized once more when it is finalized.
		/// </summary>
		~Options()
		{
			// A failure is already in the log, and an exception thrown here would end the process.
			try { Serialize(this); }
			catch (Exception) { }
		}

		/// <summary>
		/// Returns the single instance of the <see cref="Options"/> serialized file
		/// </summary>
		/// <returns>the Options single instance</returns>
		public static Options GetInstance()
		{
			// The path is read from the registry on every call, but only the first call uses it,
			// because later calls return the cached object.
			string _Path = RegistryManager.GetOptionsPath();
			// The file is read only on the first call, and every later call returns that same
			// object.
			if (refOptions == null) 
			{
				try
				{
					// The file must hold a serialized Options. Otherwise the cast throws
					// InvalidCastException, which the general catch below wraps.
					refOptions =(Options) Serializer.Deserialize(_Path);
				}
				catch(FileNotFoundException) 
				{
					// The serialized file does not exist, so a new instance is created
					refOptions = new Options(_Path);
				}
				catch(Exception e)
				{
					// The original exception is not attached as InnerException, so only its
					// message survives, behind the "GetInstance() " prefix.
					throw new Exception("GetInstance() " + e.Message);
				}
			}

			return refOptions;
		}

		[Category("Affichage du mois - Header")]
		[DisplayName("Couleur de fond du header")]
		[Description("nitialise la couleur de font du header")]
		public Color HeaderBackColor
		{
			get{ return vHeaderBackColor;}
			set{ vHeaderBackColor = value;}
		}

		[Category("Affichage du mois - Header")]
		[DisplayName("Couleur du texte du header")]
		[Description("Initialise la couleur du texte du header")]
		public Color HeaderTextColor
		{
			get{ return vHeaderTextColor;}
			set{ vHeaderTextColor = value;}
		}

		[Category("Affichage du mois - Header")]
		[DisplayName("Police du header")]
		[Description("Initialise la police du texte du header")]
		public Font HeaderTextFont
		{
			get{ return vHeaderTextFont;}
			set{ vHeaderTextFont = value;}
		}

		[Category("Affichage du mois - Header Jours")]
		[DisplayName("Couleur de fond du header de jour")]
		[Description("Initialise la couleur de fond du header des jours")]
		public Color HeaderDayBackColor
		{
			get{ return vHeaderDayBackColor;}
			set{ vHeaderDayBackColor = value;}
		}

		[Category("Affichage du mois - Header Jours")]
		[DisplayName("Couleur du texte du header de jour")]
		[Description("Initialise la couleur du texte du header des jours")]
		public Color HeaderDayTextColor
		{
			get{ return vHeaderDayTextColor;}
			set{ vHeaderDayTextColor = value;}
		}

		[Category("Affichage du mois - Header Jours")]
		[DisplayName("Police du header de jour")]
		[Description("Initialise la police d'écriture du header des jours")]
		public Font HeaderDayTextFont
		{
			get{ return vHeaderDayFont;}
			set{ vHeaderDayFont = value;}
		}

		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleur de fond des jours")]
		[Description("Initialise la couleur de fond des jours")]
		public Color DaysBackColor
		{
			get{ return vDaysBackColor;}
			set{ vDaysBackColor = value;}
		}

		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleur du texte de jours")]
		[Description("Initialise la couleur de fond des jours")]
		public Color DaysTextColor
		{
			get{ return vDaysTextColor;}
			set{ vDaysTextColor = value;}
		}

		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleur de la bordure des jours")]
		[Description("Initialise la couleur de la bordure des jours")]
		public Color DaysBorderColor
		{
			get{ return vDaysBorderColor;}
			set{ vDaysBorderColor = value;}
		}

		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleurs des jours hors mois")]
		[Description("Initialise le couleur de fond des jours hors du mois")]
		public Color DaysNonInMonthColor
		{
			get{ return vDaysNonInMonthColor;}
			set{ vDaysNonInMonthColor = value;}
		}

		[Category("Affichage du mois - Jours")]
		[DisplayName("Police des jours")]
		[Description("Initialise la police d'affichage des jours")]
		public Font DaysTextFont
		{
			get{ return vDaysFont;}
			set{ vDaysFont = value;}
		}

		[Category("Affichage du mois - Aujourd'hui")]
		[DisplayName("Couleur d'aujourd'hui")]
		[Description("Initialise la couleur du jour d'aujourd'hui")]
		public Color TodayBackColor
		{
			get{ return vToday;}
			set{ vToday = value;}
		}

		/// <summary>
		/// Reads and writes vFadeColor.
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Couleur 1 de fondu d'un rendez-vous")]
		[Description("Initialise le couleur de fondu pour le rendez-vous")]
		public Color FirstMeetingFadeColor
		{
			get{ return vFadeColor;}
			set{ vFadeColor = value;}
		}

		/// <summary>
		/// Reads and writes vMeetingBackColor, not a field named after the property.
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Couleur 2 de fondu d'un rendez-vous")]
		[Description("Initialise la deuxième couleur de fond d'un rendez-vous")]
		public Color SecondMeetingFadeColor
		{
			get{ return vMeetingBackColor;}
			set{ vMeetingBackColor = value;}
		}

		[Category("Affichage du jour")]
		[DisplayName("Couleur d'écriture dans un rendez-vous")]
		[Description("Initialise la couleur d'écriture dans un rendez-vous")]
		public Color MeetingTextColor
		{
			get{ return vMeetingTextColor;}
			set{ vMeetingTextColor = value;}
		}

		[Category("Affichage du jour")]
		[DisplayName("Police d'écriture dans un rendez-vous")]
		[Description("Initialise la police d'écriture d'un rendez-vous")]
		public Font MeetingTextFont
		{
			get{ return vMeetingTextFont;}
			set{ vMeetingTextFont = value;}
		}

		[Category("Affichage du jour")]
		[DisplayName("Couleur de fond d'une heure sans rendez-vous")]
		[Description("Initialise la couleur d'affichage d'une heure hors rendez-vous")]
		public Color NonMeetingBackColor
		{
			get{ return vNonMeetingBackColor;}
			set{ vNonMeetingBackColor = value;}
		}

		[Editor(typeof(UIPathEditor), typeof(UITypeEditor))]
		[Category("Base de données")]
		[DisplayName("[Expert] Chemin de la base de données")]
		[Description("[Expert] Initialise le path de la base de données")]
		public string Path
		{
			get{ return vBDPath;}
			set
			{
				// A path to a missing file throws FileNotFoundException and leaves vBDPath
				// unchanged. Managers read Path when they build their OleDbSql, so a new path
				// reaches only managers created after the change.
				if (File.Exists(value)) vBDPath = value;
				else throw new FileNotFoundException("Le fichier indiqué n'existe pas!", value);
			}
		}

		[Category("SMTP")]
		[DisplayName("[Expert] Mot de passe du serveur SMTP")]
		[Description("[Expert] Indique le mot de passe du serveur SMTP pour l'envois de mails en cas d'erreur")]
		[PasswordPropertyText(true)]
		public string SMTPPassword
		{
			get{ return vSMTPPassword;}
			set{ vSMTPPassword = value;}
		}

		[Category("SMTP")]
		[DisplayName("[Expert] Serveur SMTP")]
		[Description("[Expert] Indique le serveur SMTP pour l'envois de mails en cas d'erreur")]
		public string SMTPServer
		{
			get{ return vSMTPServer;}
			set{ vSMTPServer = value;}
		}

		/// <summary>
		/// Same value as the vSMTPPort initializer, so the grid's reset and bold display agree with
		/// the real default.
		/// </summary>
		[Category("SMTP")]
		[DisplayName("[Expert] Port de communication du serveur SMTP")]
		[Description("Initialise le port de communicaiton du serveur SMTP")]
		[DefaultValue(25)]
		public int SMTPPort
		{
			get{ return vSMTPPort;}
			set{ vSMTPPort = value;}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 1")]
		[Description("Initialise le titre de la fiche optionnelle 1")]
		public string AdditionnalTitle1
		{
			get{ return vAdditionnalTitle1;}
			set
			{
				vAdditionnalTitle1 = value;
				// The event is raised after the field is stored, so handlers read the new title.
				// It fires even when the value is unchanged.
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 2")]
		[Description("Initialise le titre de la fiche optionnelle 2")]
		public string AdditionnalTitle2
		{
			get{ return vAdictionnalTitle2;}
			set
			{
				vAdictionnalTitle2 = value;
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 3")]
		[Description("Initialise le titre de la fiche optionnelle 3")]
		public string AdditionnalTitle3
		{
			get{ return vAdditionnalTitle3;}
			set
			{
				vAdditionnalTitle3 = value;
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 4")]
		[Description("Initialise le titre de la fiche optionnelle 4")]
		public string AdditionnalTitle4
		{
			get{ return vAdditionnalTitle4;}
			set
			{
				vAdditionnalTitle4 = value;
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 1")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible1
		{
			get{ return vIsVisible1;}
			set
			{
				// The count runs against the database at Path. If that fails, the exception leaves
				// the setter before the flag changes and before any event. Example: card 1 holds 3
				// records and is set to true. The count is 3, so ClearCardNumber(1, true) asks the
				// user, and vIsVisible1 becomes true whatever the answer. Set to false,
				// ClearCardNumber(1, false) does nothing and the flag turns false.
				if (CountCardNumber(1) == 0) vIsVisible1 = value;
				else
				{
					ClearCardNumber(1, value);
					vIsVisible1 = value;
				}
				// Raised on every successful set, including when the visibility does not change.
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 2")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible2
		{
			get{ return vIsVisible2;}
			set
			{
				// Same sequence as IsVisible1, applied to card 2.
				if (CountCardNumber(2) == 0) vIsVisible2 = value;
				else
				{
					ClearCardNumber(2, value);
					vIsVisible2 = value;
				}
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 3")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible3
		{
			get{ return vIsVisible3;}
			set
			{
				// Same sequence as IsVisible1, applied to card 3.
				if (CountCardNumber(3) == 0) vIsVisible3 = value;
				else
				{
					ClearCardNumber(3, value);
					vIsVisible3 = value;
				}
				OnOptionChanged(new EventArgs());
			}
		}

		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 4")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible4
		{
			get{ return vIsVisible4;}
			set
			{
				// Same sequence as IsVisible1, applied to card 4.
				if (CountCardNumber(4) == 0) vIsVisible4 = value;
				else
				{
					ClearCardNumber(4, value);
					vIsVisible4 = value;
				}
				OnOptionChanged(new EventArgs());
			}
		}

		/// <summary>
		/// A plain flag with no event and no database access.
		/// </summary>
		public bool IsFirstInstance
		{
			get{ return vFirstInstance;}
			set{ vFirstInstance = value;}
		}

		[Browsable(false)]
		public string VersionCala
		{
			get{ return vCala;}
		}

		[Browsable(false)]
		public string VersionPata
		{
			get{ return vPata;}
		}

		/// <summary>
		/// A static shortcut for GetInstance, so each access also reads the registry path.
		/// </summary>
		[Browsable(false)]
		public static Options Instance
		{
			get{ return GetInstance();}
		}

		/// <summary>
		/// Saves the current state only. Fonts are not released and refOptions still points here,
		/// so GetInstance keeps returning this object after Dispose.
		/// </summary>
		public void Dispose()
		{
			Serialize(this);
		}

		[Browsable(false)]
		public event OnOptionChangedHandler OptionChanged
		{
			// The custom accessors route subscriptions to the non-serialized delegate field rather
			// than to a compiler-generated one.
			add{ DelegateOptionChangedHandler += value;}
			remove{ DelegateOptionChangedHandler -= value;}
		}

		protected virtual void OnOptionChanged(EventArgs args)
		{
			// Handlers run synchronously with this as sender. An exception thrown by a handler
			// leaves the property setter after the new value has already been stored.
			if (DelegateOptionChangedHandler != null) DelegateOptionChangedHandler(this, args);
		}

		/// <summary>
		/// Counts the records of an additional card
		/// </summary>
		protected int CountCardNumber(int _CardNumber)
		{
			// The connection uses the Jet 4.0 OLE DB provider, and the path is quoted so that
			// paths with spaces work. It is taken from the shared instance through GetInstance,
			// not from this object's own field.
			string _Connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + GetInstance().Path + "\"";
			OleDbConnection connection = new OleDbConnection(_Connection);
			OleDbCommand command;
			// The card number selects one of the stored procedures COUNT_FicheSupp1 to
			// COUNT_FicheSupp4. Any other number throws ArgumentException before a connection is
			// opened.
			switch (_CardNumber)
			{
				case 1:
					command = new OleDbCommand("COUNT_FicheSupp1", connection);
					break;
				case 2:
					command = new OleDbCommand("COUNT_FicheSupp2", connection);
					break;
				case 3:
					command = new OleDbCommand("COUNT_FicheSupp3", connection);
					break;
				case 4:
					command = new OleDbCommand("COUNT_FicheSupp4", connection);
					break;
				default:
					throw new ArgumentException("Veuillez choisir un nombre entre 1 et 4 inclus", "_CardNumber");
			}
			// With StoredProcedure, the command text is taken as the name of a procedure in the
			// database.
			command.CommandType = CommandType.StoredProcedure;
			connection.Open();
			// The cast assumes the procedure returns an Int32 scalar; a null or another numeric
			// type throws InvalidCastException, and the connection is closed all the same.
			try { return (int)command.ExecuteScalar(); }
			finally { connection.Close(); }
		}

		/// <summary>
		/// Clears the records of an additional card once the user has confirmed it
		/// </summary>
		protected void ClearCardNumber(int _CardNumber, bool _IsSkipped)
		{
			// _IsSkipped receives the visibility being set, so the prompt appears only when a card
			// is made visible. Setting IsVisible2 to false with records present deletes nothing.
			if (_IsSkipped)
			{
				// The modal box blocks the property setter until the user answers. A No answer
				// leaves the records in place.
				DialogResult answer = MessageBox.Show("Cette fiche contient déjà des informations.Faut-il toutes les effacer?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (answer == DialogResult.Yes)
				{
					// The connection string is built the same way as in CountCardNumber.
					string _Connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + GetInstance().Path + "\"";
					OleDbConnection connection = new OleDbConnection(_Connection);
					OleDbCommand command;
					// The card number selects one of the stored procedures CLEAR_FicheSupp1 to
					// CLEAR_FicheSupp4. Any other number throws ArgumentException before a
					// connection is opened.
					switch (_CardNumber)
					{
						case 1:
							command = new OleDbCommand("CLEAR_FicheSupp1", connection);
							break;
						case 2:
							command = new OleDbCommand("CLEAR_FicheSupp2", connection);
							break;
						case 3:
							command = new OleDbCommand("CLEAR_FicheSupp3", connection);
							break;
						case 4:
							command = new OleDbCommand("CLEAR_FicheSupp4", connection);
							break;
						default:
							throw new ArgumentException("Veuillez choisir un nombre entre 1 et 4 inclus", "_CardNumber");
					}
					command.CommandType = CommandType.StoredProcedure;
					connection.Open();
					// The procedure runs with no parameters. The caller sets the visibility flag
					// whatever this call does.
					command.ExecuteNonQuery();
					connection.Close();
				}
			}
		}
	}
}

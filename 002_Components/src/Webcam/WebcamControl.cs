using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utils.Logs;

namespace Components.Webcam
{
	/// <summary>
	/// Controle utilisateur permettant la capture de vidéo
	/// </summary>
	[Designer(
		 "Sytem.Windows.Forms.Design.ParentControlDesigner,System.Design")]
	
	public class WebcamControl : System.Windows.Forms.UserControl
	{
		//Constantes des messages de capture vidéo
		public const int WM_USER = 1024;
		public const int WM_CAP_CONNECT = ( WM_USER + 10 );
		public const int WM_CAP_DISCONNECT = ( WM_USER + 11 );
		public const int WM_CAP_GET_FRAME = ( WM_USER + 60 );
		public const int WM_CAP_COPY = ( WM_USER + 30 );
		/// <summary>
		/// WM_CAP_START is WM_USER itself (1024); the other messages are offsets from it, for
		/// example WM_CAP_CONNECT is 1034.
		/// </summary>
		public const int WM_CAP_START = WM_USER;
		public const int WM_CAP_DLG_VIDEOFORMAT = WM_USER + 41;
		public const int WM_CAP_DLG_VIDEOSOURCE = WM_USER + 42;
		public const int WM_CAP_DLG_VIDEODISPLAY = WM_USER + 43;
		public const int WM_CAP_GET_VIDEOFORMAT = WM_USER + 44;
		public const int WM_CAP_SET_VIDEOFORMAT = WM_USER + 45;
		public const int WM_CAP_DLG_VIDEOCOMPRESSION = WM_USER + 46;
		public const int WM_CAP_SET_PREVIEW = WM_USER + 50;

		// Evenement appelé lorsqu'une capture a été effectué
		public delegate void WebCamEventHandler(object source, WebcamEventArgs e);
		private System.ComponentModel.IContainer components=null;

		[DllImport("user32",EntryPoint = "SendMessage")] 
		public static extern int SendMessage(int hWnd,				// handle to destination window
														uint Msg,	// message                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                            
														int wParam,	// first message parameter
														int lParam	// second message parameter
														); 

		//Importation de la fonction de création de la fenêtre de capture
		[DllImport("avicap32.dll")]
		public static extern int capCreateCaptureWindowA(string lpszWindowName,int dwStyle,int X,int Y,int nWidth,int nHeight,int hwndParent,int nID);

		//Importation des fonctions de gestion du presse-papier
		[DllImport("user32")] 	
		public static extern int OpenClipboard(int hWnd); 
		[DllImport("user32")] 
		public static extern int EmptyClipboard();
		[DllImport("user32")] 
		public static extern int CloseClipboard();

		// Libération des ressources
		protected override void Dispose(bool disposing)
		{
			// components owns timer1, so disposing the container also disposes the timer.
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants 

		//Méthode requise par le support du concepteur - ne modifiez pas 
		//le contenu de cette méthode avec l'éditeur de code.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Event_Tick);
			// 
			// WebcamControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "WebcamControl";
			this.Size = new System.Drawing.Size(361, 300);
			this.ResumeLayout(false);

		}
		#endregion

		//Variables de controle
		private bool vCatchException = true;
		private int vTimeToCapture=100;
		private int vWidth=320;
		private int vHeight=240;

		private bool vIsStopped=true;

		//Variable pour l'appel des fonctions de capture
		private System.Windows.Forms.Timer timer1;
		private int vcapHwnd;
		private ulong vFrameNumber=0;
		private System.Windows.Forms.IDataObject vIDataObject;
		private System.Drawing.Image vTempImg;


		//--------------------------------Déclaration des événements--------------------------
		[Category("Events"),Description("Lancé lorsqu'une image a été capturé")]
		public event WebCamEventHandler ImageCaptured = null;
		//------------------------------------------------------------------------------------


		public WebcamControl()
		{
			InitializeComponent();
		}

		//------------------------Implémentation du destructeur--------------------
		~WebcamControl()
		{
			Stop();
		}
		//-------------------------------------------------------------------------


		//------------------------Fonctions publique--------------------------------

		//Fonction Start permettant de lancer la capture
		public void Start(ulong _FrameNum)
		{
			try
			{
				//Si la capture n'était pas arrêtée, on l'arrête avant de la relancer
				if(!vIsStopped)
					Stop();

				// The capture window is a child of this control and is sized from CaptureWidth and
				// CaptureHeight as they are at Start; changing them later only changes the
				// thumbnail size until the next Start.
				vcapHwnd = capCreateCaptureWindowA("Webcap", 0, 0, 0, vWidth, vHeight, this.Handle.ToInt32(), 0);
				// Pumps pending window messages so the new capture window is set up before the
				// driver is connected.
				System.Windows.Forms.Application.DoEvents();

				// wParam 0 selects capture driver index 0.
				SendMessage(vcapHwnd,WM_CAP_CONNECT,0,0);
				// Preview stays off; frames are fetched explicitly on each timer tick instead.
				SendMessage(vcapHwnd,WM_CAP_SET_PREVIEW,0,0);

				vFrameNumber = _FrameNum;	
				// TimeToCapture is read only here, so a new value takes effect on the next Start.
				// A value below 1 makes the Windows Forms timer throw, which lands in the catch
				// below.
				timer1.Interval = vTimeToCapture;
				// Cleared before the timer starts so the first tick is not skipped.
				vIsStopped = false;
				timer1.Start();
			}
			catch(Exception e)
			{
				Log.Instance.Write(e.Message,this,LogType.Error);
				// vCatchException is always true in this class, so errors are logged, shown and
				// swallowed. The rethrow path keeps the original stack trace.
				if(vCatchException)
				{
					MessageBox.Show("Une erreur est survenue lors de la capture vidéo!\n\r"+e.Message,"Erreur",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}

				throw;
			}
		}

		//Fonction Stop qui arrête la capture
		public void Stop()
		{
			try
			{
				// Stop does nothing when capture is already stopped, so calling it twice is
				// harmless.
				if(!vIsStopped)
				{
					// The timer is stopped before disconnecting so no tick grabs a frame from a
					// disconnected window.
					timer1.Stop();	
					System.Windows.Forms.Application.DoEvents();		
					SendMessage(vcapHwnd,WM_CAP_DISCONNECT,0,0); // Arrêt de la capture
					vIsStopped = true;
				}

			}
			catch(Exception e)
			{
				Log.Instance.Write(e.Message,this,LogType.Error);
				if(vCatchException)
				{
					MessageBox.Show("Erreur lors de l'arrêt de la capture vidéo\r\n"+e.Message,"Erreur",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}

				throw;
			}
		}
		//---------------------------------------------------------------------------

		//--------------------------Implémentation du Getter/Setter------------------
		//Getter/Setter pour TimeToCapture
		[Category("Options"),Description("Initialise le temps (en milliseconde) entre deux capture d'image")]
		public int TimeToCapture
		{
			get
			{
				return vTimeToCapture;
			}

			set
			{
				vTimeToCapture=value;
			}
		}

		//Getter/Setter pour CaptureHeight
		[Category("Options"),Description("Initialise la hauteur de capture de l'image")]
		public int CaptureHeight
		{
			get
			{
				return vHeight;
			}

			set
			{
				vHeight=value;
			}
		}

		//Getter/Setter pour CaptureWidth
		[Category("Options"),Description("Initialise la largeur de la capture de l'image")]
		public int CaptureWidth
		{
			get
			{
				return vWidth;
			}

			set
			{
				vWidth=value;
			}
		}

		//Getter/Setter pour FrameNumber
		[Category("Options"),Description("Initialise le numéro de la frame de capture")]
		public ulong FrameNumber
		{
			get
			{
				return vFrameNumber;
			}

			set
			{
				vFrameNumber=value;
			}
		}
		//---------------------------------------------------------------------------


		//------------------------Implémentation des Events--------------------------
		private void Event_Tick(object sender, EventArgs e)
		{
			WebcamEventArgs l_EventArg= new WebcamEventArgs();

			try
			{
				if(!vIsStopped)
				{
					// The timer is paused while a frame is handled because DoEvents and the
					// handlers below can take longer than the interval.
					timer1.Stop();

					// The frame must be grabbed before the copy, since the copy places the last
					// grabbed frame on the clipboard.
					SendMessage(vcapHwnd,WM_CAP_GET_FRAME,0,0);
					SendMessage(vcapHwnd,WM_CAP_COPY,0,0);

					// With no subscriber, the frame is still grabbed and copied but never read
					// back.
					if(ImageCaptured != null)			
					{
						vIDataObject = Clipboard.GetDataObject();
						// If the clipboard holds no bitmap, this is null and the thumbnail call
						// throws, which is handled by the catch below.
						vTempImg = (Bitmap) vIDataObject.GetData(DataFormats.Bitmap);

						// Scaled to the capture size, 320 by 240 by default.
						l_EventArg.WebCamImage = vTempImg.GetThumbnailImage(vWidth, vHeight, null, System.IntPtr.Zero);
						// The handlers get the thumbnail, a copy: the clipboard's bitmap is freed.
						vTempImg.Dispose();
						ImageCaptured(this, l_EventArg);
					}

					// Stop can run during DoEvents, from a handler or the UI, so the flag is
					// checked again before restarting.
					System.Windows.Forms.Application.DoEvents();

					if(!vIsStopped)
					{
						timer1.Start();
						vIsStopped = false;
					}
				}
			}
			catch(Exception _e)
			{
				Utils.Logs.Log.GetInstance().Write(_e.Message,"WebcamControl.Event_Tick()",Utils.Logs.LogType.Error);
				if(vCatchException)
				{
					MessageBox.Show("Une erreur est survenue pendant la capture de la vidéo!\r\n"+_e.Message,"Erreur",MessageBoxButtons.OK,MessageBoxIcon.Error);
					// The capture goes on at the next tick, unless Stop ran meanwhile.
					if(!vIsStopped)
						timer1.Start();
					return;
				}

				throw;
			}
		}
		//---------------------------------------------------------------------------
	}
}

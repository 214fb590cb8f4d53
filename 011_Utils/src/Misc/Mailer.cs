using System.Net.Mail;
using System.Net;
using System;

namespace Utils.Misc 
{
    /// <summary>
    /// Mailer classe permettant d'envoyer des mails via un serveur SMTP
    /// </summary>
    public class Mailer
        {
          #region Propriétés
        /// <summary>
        /// Le mot de passe du compte utilisateur
        /// </summary>
        protected String vPassword;
          /// <summary>
          /// L'adresse du compte utilisateur
          /// </summary>
        protected String vAddress;
            /// <summary>
            /// Le serveur SMTP à utiliser
            /// </summary>
        protected String vSMTPServer;
            /// <summary>
            /// Le port par défaut : 25
            /// </summary>
        protected int vPort = 25;
          #endregion
        #region Propriétés à usage interne
        /// <summary>
        /// Le message d'erreur de l'objet : non vide lorsqu'un erreur est survenue
        /// </summary>
        protected String vSendingErrorMessage = "";
        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe Mailer
        /// </summary>
        /// <param name="_Address">L'adresse e-mail du compte</param>
        /// <param name="_Password">Le mot de passe du compte</param>
        /// <param name="_Port">Le port du serveur SMTP à utiliser</param>
        /// <param name="_SMTPServer">Le serveur SMTP à utiliser</param>
        public Mailer(String _Address, String _Password, int _Port,String _SMTPServer)
        {
            this.vPassword = _Password;
            this.vAddress = _Address;
            this.vPort = _Port;
            this.vSMTPServer = _SMTPServer;
        }
        #endregion
        #region Methodes Public
        /// <summary>
        /// Méthode effectuant la requête permettant d'envoyer les mails
        /// </summary>
        /// <param name="to">L'adresse du destinataire</param>
        /// <param name="subject">L'objet de l'email</param>
        /// <param name="message">Le corps de l'email</param>
        /// <returns>Vrai si le message à bien été envoyé et que le client n'a récupérer de code d'erreur, sinon, renvoi false</returns>
        public bool SendMail(String to, String subject, String message)
        {
            try
            {
                // A new client is made for each send, so nothing carries over between calls.
                SmtpClient smtp = new SmtpClient();

                // The account address serves both as the login and as the sender.
                smtp.Credentials = new NetworkCredential(this.vAddress, this.vPassword);
                smtp.Port = this.vPort;
                smtp.Host = this.vSMTPServer;
                // SSL is always on, whatever the port. The server on vPort must accept a secure
                // connection for any send to succeed.
                smtp.EnableSsl = true;

                MailMessage mail = new MailMessage();
                mail.From = new MailAddress(vAddress);
                // An invalid address throws here, and the catch below turns that into false.
                mail.To.Add(to);
                mail.Subject = subject;
                mail.Body = message;
                // Only asks for a notice on failure, and only servers that support delivery
                // notices act on it.
                mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;                
                mail.ReplyTo = new MailAddress(vAddress);
                smtp.Send(mail);

            }
            catch (Exception Exp)
            {
                // Every failure comes back as false. The message stays until the next failure,
                // even across later successful sends.
                this.vSendingErrorMessage = Exp.Message;
                return false;
            }
            return true;
        }
        #endregion
        #region Accesseurs 

        public String Address 
        {
            get
            {
                return this.vAddress;
            }
            set
            {
                this.vAddress = value;
            }
        }
        public String Password
        {
            get
            {
                return this.vPassword;
            }
            set
            {
                this.vPassword = value;
            }
        }
        /// <summary>
        /// Empty until the first failed send.
        /// </summary>
        public String SendingError
        {
            get 
            {
                return this.vSendingErrorMessage;
            }
        }
        public int Port
        {
            get
            {
                return this.vPort;
            }
            set
            {
                this.vPort = value;
            }
        }
        public String SMTPServer
        {
            get
            {
                return this.vSMTPServer;
            }
            set
            {
                this.vSMTPServer = value;
            }
        }

        #endregion
    }
}

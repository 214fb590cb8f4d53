namespace Components.ErrorCatching
{
    #region Using...
    using System;
    using System.Net.Mail;
    using System.Windows.Forms;
    using Utils;
    using Utils.Misc;
    #endregion

    /// <summary>
    /// Arguments d'évènement contenant l'exception concernée.
    /// </summary>
    public class ExceptionAskEventArgs : EventArgs
    {
        #region Variables...
        // Exception concernée.
        protected Exception vException;
        #endregion

        #region Constructeur...
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="e">Exception concernée.</param>
        public ExceptionAskEventArgs(Exception e)
        {
            // Stored as given. Null is not checked here.
            vException = e;
        }
        #endregion

        #region Propriétés...
        /// <summary>
        /// Exception concernée.
        /// </summary>
        public Exception ExceptionToDisplay
        {
            get { return this.vException; }
            // Unlike the calendar event arguments, the exception can be replaced after
            // construction.
            set { vException = value; }
        }
        #endregion
    }
}

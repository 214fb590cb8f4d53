using System.Drawing.Printing;
using System.Windows.Forms;

namespace PhoenixDLL.Print.Root
{
    /// <summary>
    /// Descibes the beahviour of a print
    /// </summary>
    public class RootPrint
    {
        # region "Fonctions"

        /// <summary>
        /// Constructor of the <see cref="RootPrint.RootPrint"/> class.
        /// </summary>
        public RootPrint()
        {
            // The handler is wired to the document made at construction; Document wires it to a
            // document set later.
            vDocument.PrintPage += new PrintPageEventHandler(Event_PrintPage);
        }
        /// <summary>
        /// To print a <see cref="RootPrint.RootPrint"/>
        /// </summary>
        public void Print()
        {
            Document.Print();
        }
        /// <summary>
        /// To preview a <see cref="RootPrint.RootPrint"/>
        /// </summary>
        public void Preview()
        {
            // A new preview dialog on every call, bound to the current Document.
            PrintPreviewDialog PreviewDialog = new PrintPreviewDialog();
            PreviewDialog.ShowIcon = false;
            PreviewDialog.Document = this.Document;
            PreviewDialog.Text = "Visualisation";
            PreviewDialog.ShowDialog();
        }

        /// <summary>
        /// To add something to print
        /// </summary>
        /// <param name="e"></param>
        protected virtual void ProcessPrint(PrintPageEventArgs e)
        {

        }
        #endregion

        # region "Handles"

        private void Event_PrintPage(object sender, PrintPageEventArgs e)
        {
            ProcessPrint(e);
        }

        #endregion

        # region "Properties"

        /// <summary>
        /// Documentof the <see cref="RootPrint.RootPrint"/>.
        /// </summary>
        public PrintDocument Document
        {
            get { return vDocument; }
            set
            {
                vDocument.PrintPage -= new PrintPageEventHandler(Event_PrintPage);
                vDocument = value;
                vDocument.PrintPage += new PrintPageEventHandler(Event_PrintPage);
            }
        }

        /// <summary>
        /// Page Settings for the <see cref="RootPrint.RootPrint"/>
        /// </summary> 
        public PageSettings PageSettings
        {
            // Reads and writes the document's defaults, so it follows whichever document is set.
            get { return vDocument.DefaultPageSettings; }
            set { vDocument.DefaultPageSettings = value; }
        }
        #endregion

        #region "Attributes"

        private PrintDocument vDocument = new PrintDocument();

        #endregion
    }
}

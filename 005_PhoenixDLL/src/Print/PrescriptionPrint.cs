using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Print.Root;

namespace PhoenixDLL.Print
{
    /// <summary>
    /// S'occupe d'imprimer une liste de médicaments.
    /// </summary>
    public class PrescriptionPrint : RootPrint
    {
        /// <summary>
        /// Mémorise les différentes prescription à imprimer.
        /// </summary>
        private string[,] Buffer;
        /// <summary>
        /// Taille max des inscriptions de gauche.
        /// </summary>
        private SizeF MaxWidth;

        /// <summary>
        /// Liste de prescriptions à imprimer.
        /// </summary>
        private List<PrescriptionManager> vList = new List<PrescriptionManager>();
        /// <summary>
        /// Inscription d'en-tête.
        /// </summary>
        private string vHeader = "Jean DUPONT D.O. \r\nOstéopathe M.S.B.O., REO\r\nRue de l'Exemple, 1\r\n0000 VILLE - Tél. 00/000.00.00";
        /// <summary>
        /// Nom de la ville.
        /// </summary>
        private string vVille = "Liège ";
        /// <summary>
        /// Vrai si l'header a été imprimer, faux sinon.
        /// </summary>
        private bool vHeaderDone = false;

        /// <summary>
        /// Structure par défaut.
        /// </summary>
        public PrescriptionPrint() : base() { }
        /// <summary>
        /// Ecrase le constructeur par défaut
        /// <param name="_Prescriptions">La liste de prescriptions</param>
        /// </summary>
        public PrescriptionPrint(List<PrescriptionManager> _Prescriptions)
        {
            // The list is kept by reference, so later changes to the caller's list show up in the
            // printout.
            vList = _Prescriptions;
        }

        /// <summary>
        /// Ecrasement de la méthode virtuelle pour imprimer la prescription.
        /// </summary>
        /// <param name="e">Evènnement de printing.</param>
        protected override void ProcessPrint(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Only OutOfPageException is caught here; any other exception leaves this method.
            try
            {
                Font drawFont = new Font("Times New Roman", 12);
                // Drawing starts at the top-left margin corner, in hundredths of an inch as
                // PageSettings reports margins.
                PointF currentPos = new PointF(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top);

                //-------------------- PREMIERE PAGE ---------------------//

                if (!vHeaderDone)
                {
                    #region Variables locales
                    // Two columns per prescription: column 0 is the drug name with its type,
                    // column 1 the remark.
                    Buffer = new string[vList.Count, 2];
                    // MaxWidth starts at the left margin so that column 1 is drawn to the right of
                    // the margin plus the widest name.
                    MaxWidth = new SizeF(e.PageSettings.Margins.Left, 0);

                    // With no prescriptions nothing is printed, and HasMorePages keeps its
                    // default, so the job ends on this page.
                    if (vList.Count < 1) return;

                    drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Bold);
                    // The date comes from the first prescription only; the whole list is printed
                    // as one dated sheet.
                    string Day = vVille + ", " + vList[0].Date.ToLongDateString();
                    SizeF DaySize = e.Graphics.MeasureString(Day, drawFont);
                    #endregion

                    #region En-Tête
                    // The date is right-aligned: its X is the page width minus the right margin
                    // and the measured text width.
                    e.Graphics.DrawString(Day, drawFont, new SolidBrush(Color.Black), new PointF((e.PageBounds.Width - (e.PageSettings.Margins.Right + DaySize.Width)), currentPos.Y));

                    // The header shares the date's Y, so the two sit on the same top band.
                    e.Graphics.DrawString(vHeader, drawFont, new SolidBrush(Color.Black), currentPos);
                    #endregion
                    #region Information

                    drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Regular);
                    // Skips four font lines for the header block plus a 20-unit gap before the
                    // separator.
                    currentPos = new PointF(e.PageSettings.Margins.Left, currentPos.Y + drawFont.Height * 4 + 20);

                    // The separator length equals the right margin value, not the printable width.
                    e.Graphics.DrawLine(new Pen(Color.Gray), currentPos, new PointF(currentPos.X + e.PageSettings.Margins.Right, currentPos.Y));

                    drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Italic);
                    currentPos = new PointF(currentPos.X, currentPos.Y + drawFont.Height);


                    // Patient
                    string Title = "madame ";
                    // Any value other than Sex.Homme prints as "madame".
                    if (vList[0].PatientManager.Sex == Sex.Homme) Title = "monsieur ";
                    e.Graphics.DrawString("Pour " + Title + " " + vList[0].PatientManager.ToString(), drawFont, new SolidBrush(Color.Black), currentPos);

                    #endregion

                    drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Regular);
                    currentPos = new PointF(currentPos.X, currentPos.Y + drawFont.Height * 2);

                    e.Graphics.DrawLine(new Pen(Color.Gray), currentPos, new PointF(currentPos.X + e.PageSettings.Margins.Right, currentPos.Y));

                    currentPos = new PointF(currentPos.X, currentPos.Y + drawFont.Height * 2);

                    #region Prescriptions

                    // This pass only fills the buffer and measures names; drawing happens in the
                    // loop below, which also serves the following pages.
                    for (int i = 0; i < vList.Count; i++)
                    {
                        #region Stockage dans le buffer

                        // 1ère colonne :
                        Buffer[i, 0] = vList[i].DrugsManager.Name + " (" + vList[i].DrugsManager.DrugsType.Type + ")";
                        // 2ème colonne :
                        Buffer[i, 1] = vList[i].Remark.Replace("\r\n", " ");

                        // Measured in the regular font, while names are drawn underlined, so
                        // widths may differ slightly.
                        SizeF size = e.Graphics.MeasureString(Buffer[i, 0], drawFont);
                        // The remark column starts at the left margin plus the widest name, e.g.
                        // margin 100 and names of 150 and 80 give 250.
                        if (size.Width + e.PageSettings.Margins.Left > MaxWidth.Width)
                            MaxWidth = new SizeF(size.Width + e.PageSettings.Margins.Left, 0);
                        #endregion

                    }
                    #endregion
                }
                //-------------------- PAGES SUIVANTES ---------------------//
                for (int i = 0; i < Buffer.Length / 2; i++)
                {
                    // Width of the remark on one line; it decides between the single-line layout
                    // and the wrapped one.
                    SizeF size = e.Graphics.MeasureString(Buffer[i, 1], drawFont);

                    // Vérification du débordement de page ou non ...
                    Rectangle rect = new Rectangle(e.MarginBounds.Location, e.MarginBounds.Size);
                    // The test point is shifted by the left margin twice (currentPos.X already
                    // includes it), so a remark counts as fitting only if it fits with that extra
                    // offset.
                    if (rect.Contains(new Point((int)(currentPos.X + size.Width + e.MarginBounds.Left), (int)currentPos.Y)))
                    {
                        // Each entry advances two font lines before being drawn.
                        currentPos = new PointF(currentPos.X, currentPos.Y + drawFont.Height * 2);
                        // Le 60 correspond à la taille devant être laissée sur la page pour prévoir la signature du médecin.
                        if ((currentPos.Y + drawFont.Height + 60) > e.MarginBounds.Height)
                        {
                            // On recalcul l'array Buffer
                            string[,] TempBuffer = new string[(Buffer.Length / 2) - i, 2];
                            // Copies the entries not yet printed, from index i on, to the front of
                            // a shorter buffer that the next page starts from.
                            for (int j = i, k = 0; j < Buffer.Length / 2; j++, k++)
                            {
                                TempBuffer[k, 0] = Buffer[j, 0];
                                TempBuffer[k, 1] = Buffer[j, 1];
                            }
                            // The next page call skips the first-page block because vHeaderDone is
                            // set, so it only prints the remaining buffer.
                            Buffer = TempBuffer;

                            // Has no effect since the method returns just after.
                            i = 0;
                            e.HasMorePages = true;
                            vHeaderDone = true;
                            return;
                        }

                        // The name is underlined and the remark drawn in regular style at the
                        // MaxWidth column on the same line.
                        drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Underline);
                        e.Graphics.DrawString(Buffer[i, 0], drawFont, new SolidBrush(Color.Black), currentPos);
                        drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Regular);
                        e.Graphics.DrawString(Buffer[i, 1], drawFont, new SolidBrush(Color.Black), new PointF(MaxWidth.Width, currentPos.Y));
                    }
                    else /* L'indication doit être écrit sur plusieurs lignes */
                    {
                        currentPos = new PointF(currentPos.X, currentPos.Y + drawFont.Height * 2);
                        // Rounded up, e.g. a 1500-wide remark in a 650-wide area gives 3 lines.
                        int NbLignes = (int)Math.Ceiling(size.Width / e.MarginBounds.Width);

                        // Thrown when even an empty page cannot hold this remark together with the
                        // margins and the 60-unit signature space.
                        if (e.MarginBounds.Height < ((e.PageBounds.Height - e.MarginBounds.Height) * 2) + ((drawFont.Height * NbLignes) + 1) + 60)
                            throw new OutOfPageException();

                        // Le 60 correspond à la taille devant être laissée sur la page pour prévoir la signature du médecin.
                        if ((currentPos.Y + (drawFont.Height * NbLignes) + 60) > e.MarginBounds.Height)
                        {
                            // On recalcul l'array Buffer
                            string[,] TempBuffer = new string[(Buffer.Length / 2) - i, 2];
                            // Same carry-over to the next page as in the single-line case.
                            for (int j = i, k = 0; j < Buffer.Length / 2; j++, k++)
                            {
                                TempBuffer[k, 0] = Buffer[j, 0];
                                TempBuffer[k, 1] = Buffer[j, 1];
                            }
                            Buffer = TempBuffer;

                            i = 0;
                            e.HasMorePages = true;
                            vHeaderDone = true;
                            return;
                        }

                        // On imprime la 1ère page avec le premier indicateur nécessaire à l'action du médicament. 

                        drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Underline);
                        // In the wrapped layout the name takes its own line and the remark goes
                        // two lines below it.
                        e.Graphics.DrawString(Buffer[i, 0], drawFont, new SolidBrush(Color.Black), currentPos);

                        drawFont = new Font(drawFont.Name, drawFont.SizeInPoints, FontStyle.Regular);
                        // The wrapped remark is laid out in a box of the full margin width and
                        // NbLignes font lines high.
                        currentPos = new PointF(currentPos.X, currentPos.Y + drawFont.Height * 2);
                        e.Graphics.DrawString(Buffer[i, 1], drawFont, new SolidBrush(Color.Black), new RectangleF(currentPos, new SizeF(e.MarginBounds.Width, NbLignes * drawFont.Height)));
                        currentPos = new PointF(currentPos.X, currentPos.Y + NbLignes * drawFont.Height);
                    }
                }
                // Reached only once every buffered entry has been drawn, so the signature appears
                // on the last page alone.
                e.HasMorePages = false;

                // Réinitialisation de toutes les variables nécessaires à l'impresion des pages suivantes ...
                vHeaderDone = false;

                // Zone de signature au bas de la dernière page.

                e.Graphics.DrawString("Signature:", drawFont, new SolidBrush(Color.Black), new PointF(currentPos.X, currentPos.Y + (drawFont.Height + 30) * 2));
            }
            catch (OutOfPageException ope)
            {
                // The partly drawn page is blanked before the warning is shown; vHeaderDone keeps
                // its value.
                e.Graphics.Clear(Color.White);
                MessageBox.Show(ope.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Replaces the list to print; it is read again when the next print job starts.
        /// </summary>
        public List<PrescriptionManager> PrescriptionList
        {
            get { return vList; }
            set { vList = value; }
        }
    }
}

/*
 * Lets the user pick a patient, browse that patient's stored photos, and add, annotate or delete
 * them. Choosing a patient starts a ThreadPicture on a worker thread, which runs the photo query
 * there and then goes back through Invoke to fill the form's ImageList and ListBox. These two
 * collections stay parallel: item i of lb_Thumb holds the id_Photo as a string and image i of
 * ThumbList holds its thumbnail, so every add or remove must touch both at the same index.
 * Selecting an item reloads the full picture and its remarks from the database by that id.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Utils.Log;
using Utils.DataBase;
using System.Data;
using System.Data.OleDb;
using PhoenixDLL.Class;
using PhoenixDLL.GUI;
using PhoenixDLL.GUI.Seekers;
using PhoenixDLL.Class.Managers;

namespace PhoenixPics.GUI
{
    /// <summary>
    /// Fenêtre principale de l'application
    /// </summary>
    public partial class fr_Main : Form
    {
        #region Attributs
        /// <summary>
        /// Built from the configured database path when the form is created; MenuClick_Options
        /// reassigns DbPath so later queries follow a changed setting.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        /// <summary>
        /// Current patient. It is replaced only when the seeker dialog returns OK, and its
        /// IDPatient gates MenuClick_AddPic.
        /// </summary>
        private PatientManager pat = new PatientManager();
        /// <summary>
        /// Holds the last loader thread started. It is not joined, so the menu handler returns
        /// while thumbnails are still being fetched.
        /// </summary>
        private Thread vThread;
        #endregion

        #region Constructeurs
        public fr_Main()
        {
            InitializeComponent();
        }
        #endregion

        #region Evenements
        #region Event MenuClick
        /// <summary>
        /// Evéenement déclenché lors de la selection d'un patient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClick_SelectionPatient(object sender, System.EventArgs e)
        {
            // The thumbnails and their ids are cleared before the dialog, so cancelling the
            // selection also leaves an empty view.
            ThumbList.Images.Clear();
            lb_Thumb.Items.Clear();
            try
            {
                pb_Picture.Image = null;
                stl_NomPatient.Text = "Aucun patient";

                fr_PatientSeeker FormSelectionPatient = new fr_PatientSeeker();
                DialogResult dr = FormSelectionPatient.ShowDialog();

                // On OK the chosen patient becomes current and is handed to a ThreadPicture. The
                // database query then runs on vThread, and the control updates come back through
                // Invoke in GUIUpdateThumb.
                if (dr == DialogResult.OK)
                {
                    pat = FormSelectionPatient.SelectedItem;
                    ThumbList.Images.Clear();
                    stl_NomPatient.Text = pat.ToString();
                    lb_Thumb.Items.Clear();
                    ThreadPicture ps = new ThreadPicture(this);
                    ps.PatientManager = pat;
                    vThread = new Thread(new ThreadStart(ps.ProcessPicsSelection));
                    vThread.Start();
                }
            }
            catch (Exception Ex)
            {
                // Errors raised by the dialog or by starting the thread are logged and shown here;
                // failures inside the worker are logged by ThreadPicture instead.
                Log.GetInstance().Write(Ex.Message, "Picture.fr_Main.MenuClick_SelectionPatient()", Utils.Log.LogType.Erreur);
                MessageBox.Show(Ex.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Evenement dééclenché lors de l'affichage des options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClick_Options(object sender, EventArgs e)
        {
            fr_Options frm = new fr_Options();
            frm.ShowDialog();
            // Read again after the dialog closes, whatever its result, so this form's connection
            // uses the path currently saved in Options.
            SqlManager.DbPath = Options.GetInstance().Path;
        }

        /// <summary>
        /// Evenement déclenché lors de l'ajout d'une photo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClick_AddPic(object sender, EventArgs e)
        {
            // Photos are added only when the current patient's id is not -1; the menu item itself
            // stays disabled until GUIUpdateThumb enables it.
            if (pat.IDPatient != -1)
            {
                DialogResult EndDialog = ofd_PicturesSelection.ShowDialog();
                if (EndDialog == DialogResult.OK)
                {
                    // The connection is opened once for the whole batch and closed after the loop,
                    // even when a file fails, because the catch does not rethrow.
                    SqlManager.Open();
                    // Each file advances the bar five times: after the id, the picture, the
                    // thumbnail, the remark and the insert. For example, 3 files give Maximum 15.
                    tspb_ProgressBar.Maximum = ofd_PicturesSelection.FileNames.Length * 5;
                    tspb_ProgressBar.Minimum = 0;
                    tspb_ProgressBar.Step = 1;
                    try
                    {
                        foreach (string FileName in ofd_PicturesSelection.FileNames)
                        {
                            MemoryStream ms = new MemoryStream();
                            // Parameters are added in the order _ID, _Pic, _Thumb, _Rmq. OleDb
                            // binds parameters by position, so this order has to match
                            // INSERT_Photo.
                            SqlManager.PrepareProcedure("INSERT_Photo",false);
                            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = pat.IDPatient;
                            tspb_ProgressBar.PerformStep();
                            Image Pic = new Bitmap(FileName);
                            // The stored picture is the original shrunk to a third on each side,
                            // encoded as JPEG. For example, 3000x2400 becomes 1000x800.
                            Pic = new Bitmap(Pic, new Size(Pic.Width / 3, Pic.Height / 3));
                            Pic.Save(ms, ImageFormat.Jpeg);
                            SqlManager.Parameters.Add("[_Pic]", System.Data.OleDb.OleDbType.Binary).Value = ms.ToArray();
                            tspb_ProgressBar.PerformStep();
                            // The thumbnail is rescaled from the reduced picture to exactly
                            // 100x100, the size of ThumbList's images; the aspect ratio is not
                            // kept.
                            Pic = new Bitmap(Pic, new Size(100, 100));
                            // The stream is truncated so the thumbnail bytes are not appended
                            // after the picture bytes.
                            ms.SetLength(0);
                            Pic.Save(ms, ImageFormat.Jpeg);
                            SqlManager.Parameters.Add("[_Thumb]", System.Data.OleDb.OleDbType.Binary).Value = ms.ToArray();
                            tspb_ProgressBar.PerformStep();
                            // The remark dialog shows the thumbnail and blocks once per file
                            // before that file's insert runs.
                            fr_Remarks fr = new fr_Remarks();
                            fr.Image = Pic;
                            fr.ShowDialog();
                            SqlManager.Parameters.Add("[_Rmq]", System.Data.OleDb.OleDbType.Variant).Value = fr.Remark;
                            tspb_ProgressBar.PerformStep();
                            Object IDPic = 0;
                            // IDPic receives the new row id from the procedure. It becomes the
                            // ListBox text so that selection and deletion can address the row.
                            SqlManager.ExecuteNonQueryProcedure(ref IDPic);
                            SqlManager.Parameters.Clear();
                            // The thumbnail and its id are appended together, keeping both
                            // collections aligned.
                            ThumbList.Images.Add(Pic);
                            lb_Thumb.Items.Add(IDPic.ToString());
                            tspb_ProgressBar.PerformStep();
                        }
                    }
                    catch (Exception Ex)
                    {
                        Log.Instance.Write(Ex.Message, "PhoenixPics.fr_Main.MenuClick_AddPic()", Utils.Log.LogType.Erreur);
                        MessageBox.Show("Une erreur est survenue lors de l'ajout d'une photo.\r\n" + Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    SqlManager.Close();
                    // The bar is reset after both success and error.
                    tspb_ProgressBar.Value = 0;
                }
            }
        }
        #endregion

        #region Event ListBox
        /// <summary>
        /// Evenement déclenché lors de l'affichage des thumbs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_ListBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws the thumbnail at the item's top-left corner. The index check skips any item
            // that has no image at that position in ThumbList.
            if ((e.Index >= 0) && (ThumbList.Images.Count > e.Index))
            {
                ThumbList.Draw(e.Graphics, e.Bounds.Location, e.Index);
            }
        }

        /// <summary>
        /// Evenement déclenché lors de la séléction d'un index dans la ListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_ListBoxIndexChanged(object sender, EventArgs e)
        {
            if (lb_Thumb.SelectedIndex != -1)
            {
                // The ListBox text is the id_Photo, so it parses back to the key for the lookup.
                // The full picture comes from BinPic and the remarks from Remarques.
                int Index = int.Parse(lb_Thumb.Items[lb_Thumb.SelectedIndex].ToString());
                DataSet ds = new DataSet();
                SqlManager.ExecuteSql("SELECT * FROM PHOTO WHERE id_Photo = " + Index, ref ds);
                Bitmap Pic = new Bitmap(new MemoryStream((byte[])ds.Tables[0].Rows[0]["BinPic"]));
                pb_Picture.Image = Pic;
                tb_Remarks.Text = (string)ds.Tables[0].Rows[0]["Remarques"];
                // Both buttons become usable only once a photo is displayed.
                btn_Del.Enabled = btn_Modify.Enabled = true;
            }
        }
        #endregion

        #region Event PictureBox

        private void DoubleClick_PictureBox(object sender, EventArgs e)
        {
            if (pb_Picture.Image != null)
            {
                fr_FullScreenPicture frm = new fr_FullScreenPicture();
                frm.Image = pb_Picture.Image;
                frm.ShowDialog();
            }
        }
        #endregion

        #region Event Button

        /// <summary>
        /// Evenement déclenché lors du click sur Modifier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Modify_Click(object sender, EventArgs e)
        {
            // The button caption doubles as its state, compared without regard to case. The first
            // click unlocks the remarks box and relabels the button "Modifier"; the next click
            // saves.
            if (btn_Modify.Text.ToLower() == "Activer Modifier".ToLower())
            {
                tb_Remarks.ReadOnly = false;
                btn_Modify.Text = "Modifier";
            }
            else
                if (lb_Thumb.SelectedItem != null)
                {
                    // The remarks are written inside a double-quoted SQL literal, with each
                    // embedded double quote doubled, so a"b is sent as "a""b". After saving, the
                    // box locks again and the button stays disabled until a new selection
                    // re-enables it.
                    SqlManager.ExecuteNonQuery("UPDATE Photo SET Remarques = \"" + tb_Remarks.Text.Replace("\"", "\"\"") + "\" WHERE id_Photo = " + (string)lb_Thumb.SelectedItem);
                    tb_Remarks.ReadOnly = true;
                    btn_Modify.Enabled = false;
                    btn_Modify.Text = "Activer Modifier";
                }

        }

        /// <summary>
        /// Evenement déclenché lors du click sur Supprimer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (lb_Thumb.SelectedItem != null)
            {
                DialogResult EndDialog = MessageBox.Show("Voulez-vous supprimer cette photo?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (EndDialog == DialogResult.Yes)
                {
                    // The row is deleted first, then the view is cleared.
                    SqlManager.ExecuteNonQuery("DELETE * FROM Photo WHERE id_Photo = " + (string)lb_Thumb.SelectedItem);
                    pb_Picture.Image = null;
                    // The index is read once and used for both removals, so the id list and
                    // ThumbList lose the same position.
                    int del = lb_Thumb.SelectedIndex;
                    lb_Thumb.Items.RemoveAt(del);
                    ThumbList.Images.RemoveAt(del);
                    btn_Modify.Enabled = false;
                    btn_Del.Enabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Evenement déclenché lors de l'affchage de la fenetre A Propos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenu_APropos_Click(object sender, EventArgs e)
        {
            fr_About frm = new fr_About();
            frm.ShowDialog();
        }
        #endregion
    }

    /// <summary>
    /// Classe Externe
    /// </summary>
    class ThreadPicture
    {
        #region Attributs
        /// <summary>
        /// Patient whose photos are loaded. It is replaced through the PatientManager property
        /// before the thread starts.
        /// </summary>
        private PatientManager vPatientManager = new PatientManager();
        /// <summary>
        /// This class keeps its own connection, built from the options path at construction and
        /// separate from the form's SqlManager.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        private DataSet vDataSet = new DataSet();
        /// <summary>
        /// Row count returned by the query, used for the status text.
        /// </summary>
        private int vRowsInDataSet;
        private fr_Main vFrame;
        /// <summary>
        /// Delegate used to run GUIUpdateThumb on the form's UI thread.
        /// </summary>
        private delegate void UpdateThumbHandler();
        private UpdateThumbHandler UpdateThumb;
        #endregion

        #region Constructeurs
        public ThreadPicture(fr_Main _fr)
        {
            vFrame = _fr;
        }
        #endregion

        #region Fonctions Processus
        /// <summary>
        /// Methode de récupération des miniatures des photos du patient
        /// </summary>
        public void ProcessPicsSelection()
        {
            // Runs on the worker thread. The query fills vDataSet here, and only the control
            // updates are marshalled to the UI thread.
            SqlManager.PrepareProcedure("SELECT_PhotoOnPatient");
            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = vPatientManager.IDPatient;
            vDataSet = new DataSet();
            vRowsInDataSet = SqlManager.ExecuteSqlProcedure(ref vDataSet);
            UpdateThumb = new UpdateThumbHandler(GUIUpdateThumb);
            try
            {
                // Invoke blocks until GUIUpdateThumb finishes on the UI thread. An exception
                // thrown there is rethrown here and only logged.
                vFrame.Invoke(UpdateThumb);
            }
            catch (Exception Ex)
            {
                Log.GetInstance().Write(Ex.Message, "ThreadPicture.ProcessPicsSelection()", Utils.Log.LogType.Erreur);
            }
        }

        /// <summary>
        /// Methode de mise à jour du contrôle
        /// </summary>
        private void GUIUpdateThumb()
        {
            Bitmap Thumb;
            int indiceThumb = -1;

            // The bar's maximum is the number of rows, one step per thumbnail.
            vFrame.tspb_ProgressBar.Maximum = vDataSet.Tables[0].Rows.Count;
            vFrame.tspb_ProgressBar.Minimum = 0;
            vFrame.tspb_ProgressBar.Step = 1;

            foreach (DataRow Row in vDataSet.Tables[0].Rows)
            {
                // Each row's Thumb bytes are decoded and appended to ThumbList at the same index
                // as its id in lb_Thumb.
                Thumb = new Bitmap(new MemoryStream((byte[])Row["Thumb"]));
                vFrame.ThumbList.Images.Add(Thumb);
                indiceThumb = (int)Row["id_Photo"];
                vFrame.lb_Thumb.Items.Add(indiceThumb.ToString());
                vFrame.tspb_ProgressBar.PerformStep();
            }
            vFrame.tspb_ProgressBar.Value = 0;
            // Shows the patient name again. Because a patient is now loaded, the following line
            // enables the add-photo menu.
            vFrame.stl_NomPatient.Text = vPatientManager.ToString();
            // Modification de la status bar
            vFrame.tsMenu_AjoutPhoto.Enabled = true;
            // The plural is used only above one: 0 gives "0 photo", 1 gives "1 photo" and 3 gives
            // "3 photos".
            if (vRowsInDataSet > 1)
                vFrame.stl_Photos.Text = vRowsInDataSet + " photos";
            else
                vFrame.stl_Photos.Text = vRowsInDataSet + " photo";

        }
        #endregion

        #region Proprietés
        /// <summary>
        /// Set by MenuClick_SelectionPatient before the thread starts; ProcessPicsSelection reads
        /// its IDPatient.
        /// </summary>
        public PatientManager PatientManager
        {
            get
            {
                return vPatientManager;
            }
            set
            {
                vPatientManager = value;
            }
        }
        #endregion
    }
}

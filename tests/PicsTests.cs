// PhoenixPics (007): the photos window, through its own handlers, with image files made here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using Xunit;

namespace Phoenix.Tests
{
    public class PicsTests
    {
        readonly PatientManager vPatient;

        public PicsTests()
        {
            // xUnit builds a new instance for each test, so every test starts on an emptied
            // database holding this one patient, and the "dup" search in the helpers can only find
            // her.
            TestSupport.FreshDatabase();
            vPatient = DataTests.NewPatient("Dupont", "Marie", Sex.Femme, new DateTime(1980, 3, 4));
        }

        static string Image(Color color)
        {
            // A GUID name in the temp folder keeps the two files made per test apart. Nothing here
            // deletes them afterwards.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // The picture is 300 by 150, a 2:1 ratio. The tests later expect it shown at 100 by 50
            // and as a 100 by 100 thumbnail, so changing this size changes those expectations.
            using (Bitmap picture = new Bitmap(300, 150))
            {
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(color);
                picture.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// Builds the answer for one remark dialog. It fills that dialog's tb_Remark and sets
        /// DialogResult to OK, which ends the modal dialog so the add handler can go on to the next
        /// file.
        /// </summary>
        static Action<Form> Remark(string text)
        {
            return delegate(Form form)
            {
                TestSupport.Field<TextBox>(form, "tb_Remark").Text = text;
                form.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Opens the photos window with the patient picked and two photos added. The answers are
        /// handed over in the order the dialogs are expected to appear: the file dialog, then one
        /// remark dialog per file. So the red file gets "Face" and the blue one "Profil", and
        /// thumbnail 1 is the "Profil" photo.
        /// </summary>
        PhoenixPics.GUI.fr_Main WithPhotos()
        {
            PhoenixPics.GUI.fr_Main pics = new PhoenixPics.GUI.fr_Main();
            pics.Show();
            TestSupport.Answer(TestSupport.PickPatient("dup"));
            TestSupport.Call(pics, "MenuClick_SelectionPatient", null, EventArgs.Empty);
            // The add handler runs only once the add-photo menu item is enabled, which is taken as
            // the sign that the patient pick has taken effect.
            TestSupport.Pump(() => pics.tsMenu_AjoutPhoto.Enabled);

            // The window's own OpenFileDialog is fetched first so the answering delegate can fill
            // that same instance when it opens.
            OpenFileDialog files = TestSupport.Field<OpenFileDialog>(pics, "ofd_PicturesSelection");
            TestSupport.Answer(
                delegate(Form dialog)
                {
                    // The two files typed into the dialog's name box, then its Open button.
                    ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files);
                    // Each path is quoted and the two are separated by a space, the way a
                    // multi-selection is typed. The dialog then returns two files, hence two
                    // thumbnails.
                    name.Text = "\"" + Image(Color.Red) + "\" \"" + Image(Color.Blue) + "\"";
                    // Invoking the dialog's private Open handler makes it accept the typed names
                    // as if its button had been pressed.
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new object[] { null, EventArgs.Empty });
                },
                Remark("Face"), Remark("Profil"));
            // This call opens the modal dialogs answered above, so it comes only after all three
            // answers are queued.
            TestSupport.Call(pics, "MenuClick_AddPic", null, EventArgs.Empty);
            return pics;
        }

        [Fact]
        public void PhotosAreAddedWithTheirRemarksAndListedForThePatient()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixPics.GUI.fr_Main pics = WithPhotos();
                Assert.Equal(2, pics.lb_Thumb.Items.Count);
                Assert.Equal(2, pics.ThumbList.Images.Count);
                // The count is filtered on this test's patient id, so it checks that the photos
                // were stored against her.
                Assert.Equal(2, DataTests.Read("SELECT COUNT(*) FROM Photo WHERE id_Patient = " + vPatient.IDPatient));

                // Picking the patient again reloads the list from the database rather than from
                // the additions just made, so the two items and the "2 photos" label show what was
                // actually stored.
                TestSupport.Answer(TestSupport.PickPatient("dup"));
                TestSupport.Call(pics, "MenuClick_SelectionPatient", null, EventArgs.Empty);
                TestSupport.Pump(() => pics.lb_Thumb.Items.Count == 2);
                Assert.Equal("2 photos", pics.stl_Photos.Text);
                // Thumbnails are square at 100 by 100, even though the source image is 300 by 150.
                Assert.Equal(new Size(100, 100), pics.ThumbList.Images[0].Size);
                pics.Dispose();
            });
        }

        [Fact]
        public void APickedPhotoShowsItsRemarkWhichCanBeChanged()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixPics.GUI.fr_Main pics = WithPhotos();
                pics.lb_Thumb.SelectedIndex = 1;
                PictureBox picture = TestSupport.Field<PictureBox>(pics, "pb_Picture");
                TextBox remark = TestSupport.Field<TextBox>(pics, "tb_Remarks");
                Assert.Equal("Profil", remark.Text);
                // The 300 by 150 picture is shown at 100 by 50, scaled down with its ratio kept.
                Assert.Equal(new Size(100, 50), picture.Image.Size);

                // Modify is clicked twice, and the text is changed between the two clicks. The
                // database is checked only after the second click.
                TestSupport.Call(pics, "btn_Modify_Click", null, EventArgs.Empty);
                remark.Text = "Profil \"gauche\"";
                TestSupport.Call(pics, "btn_Modify_Click", null, EventArgs.Empty);
                // Items of lb_Thumb hold photo ids that go straight into the SQL. The double
                // quotes in the remark check that they survive the save.
                Assert.Equal("Profil \"gauche\"", DataTests.Read("SELECT Remarques FROM Photo WHERE id_Photo = " + pics.lb_Thumb.Items[1]));

                // Answer returns the forms it met; each entry starts with the form's type name and
                // a "|".
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK));
                TestSupport.Call(pics, "DoubleClick_PictureBox", null, EventArgs.Empty);
                Assert.StartsWith("fr_FullScreenPicture|", seen[0]);
                pics.Dispose();
            });
        }

        [Fact]
        public void APhotoIsDeletedAfterTheQuestion()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixPics.GUI.fr_Main pics = WithPhotos();
                pics.lb_Thumb.SelectedIndex = 0;
                // Yes answers the delete question; without it the handler would wait on its modal
                // box.
                TestSupport.Answer(TestSupport.Close(DialogResult.Yes));
                TestSupport.Call(pics, "btn_Del_Click", null, EventArgs.Empty);
                Assert.Single(pics.lb_Thumb.Items);
                Assert.Single(pics.ThumbList.Images);
                // The query has no patient filter, so exactly one photo row is left in the whole
                // table.
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Photo"));
                pics.Dispose();
            });
        }

        [Fact]
        public void CancellingThePatientSearchLeavesNoPatientShown()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixPics.GUI.fr_Main pics = WithPhotos();
                // Cancelling the search clears the shown patient and photos instead of keeping the
                // previous ones.
                TestSupport.Answer(TestSupport.Close(DialogResult.Cancel));
                TestSupport.Call(pics, "MenuClick_SelectionPatient", null, EventArgs.Empty);
                Assert.Equal("Aucun patient", pics.stl_NomPatient.Text);
                Assert.Empty(pics.lb_Thumb.Items);
                Assert.Empty(pics.ThumbList.Images);
                pics.Dispose();
            });
        }
    }
}

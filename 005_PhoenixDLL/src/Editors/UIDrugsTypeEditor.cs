using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de l'UI pour type de médicament.
    /// </summary>
    class UIDrugsTypeEditor : UISeekerEditor<fr_DrugsTypeSeeker>
    {
        protected override object SelectedItem(fr_DrugsTypeSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}

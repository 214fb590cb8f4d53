using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de l'UI pour médicament.
    /// </summary>
    class UIDrugsEditor : UISeekerEditor<fr_DrugsSeeker>
    {
        protected override object SelectedItem(fr_DrugsSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}

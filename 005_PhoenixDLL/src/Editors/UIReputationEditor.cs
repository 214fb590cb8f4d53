using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de l'UI pour réputation.
    /// </summary>
    class UIReputationEditor : UISeekerEditor<fr_ReputationSeeker>
    {
        protected override object SelectedItem(fr_ReputationSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}

using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using Utils.DataBase;

namespace PhoenixDLL.GUI.Seekers
{
    public partial class fr_MutuelleSeeker : PhoenixDLL.GUI.Seekers.Root.fr_RootComboBoxSeeker
    {

                
    }
}

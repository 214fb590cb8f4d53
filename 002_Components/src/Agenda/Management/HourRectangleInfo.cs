/*
 * Extends RectangleInfo with a second back colour, which a new instance sets to silver.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Components.Agenda.Management
{
    public class HourRectangleInfo : RectangleInfo
    {
        public Color BackColor2;

        public HourRectangleInfo()
        {
            BackColor2 = Color.Silver;
        }
    }
}

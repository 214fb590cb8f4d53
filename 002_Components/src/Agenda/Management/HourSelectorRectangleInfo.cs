/*
 * Extends RectangleInfo with a second background colour, silver until changed.
 */
using System.Drawing;

namespace Components.Agenda.Management
{
    public class HourSelectorRectangleInfo: RectangleInfo
    {
        public Color BackColor2;

        public HourSelectorRectangleInfo()
        {
            BackColor2 = Color.Silver;
        }
    }
}

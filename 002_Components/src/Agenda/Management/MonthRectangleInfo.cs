/*
 * Month-view cell that adds its position in the month and its day-number text, which starts empty.
 */
namespace Components.Agenda.Management
{
    public class MonthRectangleInfo : RectangleInfo
    {
        public CasePositionInMonth Position;
        public string DayNumber;
        public MonthRectangleInfo()
        {
            DayNumber = "";
        }
    }
}

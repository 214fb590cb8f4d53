/*
 * Renders the half-hour layout from Hours into a bitmap. Draw takes the rectangle list from
 * Recalculate, fills each rectangle with a horizontal gradient from BackColor to BackColor2, then
 * adds lines and text according to its Position. SizeOfComponent and MeetingList here hide the
 * base properties and redraw after each set; a set made through an Hours reference runs only the
 * base setter and leaves Image as it was. Image stays null until Draw first runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Components.Agenda.Management.StructsEnums;

namespace Components.Agenda.Management
{
    public class ImgHours: Hours
    {
        protected Bitmap vImage;

        public ImgHours()
            : base()
        {
        }

        public ImgHours (List<MeetingRow> _List)
            : base(_List)
        {
        }

        public void Draw()
        {
            // The bitmap is as wide as the component and as tall as the 48 rows: 48 × 25 = 1200
            // pixels.
            vImage = new Bitmap(SizeOfComponent.Width, Height);
            Graphics g = Graphics.FromImage(vImage);

            List<DayRectangleInfo> Result = Recalculate();
            foreach (DayRectangleInfo info in Result)
            {
                LinearGradientBrush lgb = new LinearGradientBrush(info.Rectangle, info.BackColor, info.BackColor2, LinearGradientMode.Horizontal);
                SolidBrush textBrush = new SolidBrush(info.TextColor);
                g.FillRectangle(lgb, info.Rectangle);
                // A Meeting row, between start and end, matches no case and keeps only its
                // gradient.
                switch (info.Position)
                {
                    case MeetingPosition.StartingMeeting:
                        g.DrawLine(Pens.Black, info.Rectangle.Location, new Point(info.Rectangle.Location.X + SizeOfComponent.Width, info.Rectangle.Location.Y));
                        g.DrawString(info.Text, info.TextFont, textBrush, info.Rectangle.Location);
                        break;
                    case MeetingPosition.EndingMeeting:
                        // Y + HeaderHeight is the bottom edge of the 25-pixel row, so this line
                        // closes the meeting's last slot.
                        g.DrawLine(Pens.Black, new Point(info.Rectangle.X, info.Rectangle.Y + HeaderHeight), new Point(info.Rectangle.X - 1 + info.Rectangle.Width, info.Rectangle.Y + HeaderHeight));
                        break;
                    case MeetingPosition.OutOfMeeting:
                        // Free slots cover the gradient with a plain fill before their top and
                        // bottom borders are drawn.
                        using (SolidBrush backBrush = new SolidBrush(info.BackColor))
                            g.FillRectangle(backBrush, info.Rectangle);
                        g.DrawLine(info.BorderPen, info.Rectangle.Location, new Point(info.Rectangle.Location.X + info.Rectangle.Width, info.Rectangle.Location.Y));
                        g.DrawLine(info.BorderPen, new Point(info.Rectangle.X, info.Rectangle.Y + HeaderHeight), new Point(info.Rectangle.X - 1 + info.Rectangle.Width, info.Rectangle.Y + HeaderHeight));
                        g.DrawString(info.Text, info.TextFont, textBrush, info.Rectangle.Location);
                        break;
                }
                lgb.Dispose();
                textBrush.Dispose();
            }
            g.Dispose();
        }

        public Bitmap Image
        {
            get
            {
                return vImage;
            }
            protected set
            {
                vImage = value;
            }
        }

        public new Size SizeOfComponent
        {
            get { return base.SizeOfComponent; }
            set 
            {
                base.SizeOfComponent = value;
                Draw();
            }
        }

        public new List<MeetingRow> MeetingList
        {
            get
            {
                return vList;
            }
            set
            {
                // The base setter keeps only meetings on DateToDisplay's day, sorts them and
                // recalculates; Draw then recalculates again. A null value is ignored by the base
                // but still redraws.
                base.MeetingList = value;
                Draw();
            }
        }
    }
}

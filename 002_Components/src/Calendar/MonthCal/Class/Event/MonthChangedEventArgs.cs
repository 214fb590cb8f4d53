using System;

namespace Components.Calendar.MonthCal.Class.Event
{
    /// <summary>
    /// Carries the dates before and after a calendar move, and which way the move went.
    /// </summary>
    public partial class MonthChangedEventArgs: EventArgs
    {
        private DateTime vCurrentDate;
        private DateTime vNewDate;
        private ClickOnMenu vClickOnMenu = ClickOnMenu.Nothing;

        public MonthChangedEventArgs(DateTime _DateBeforeClick, DateTime _DateAfterClick)
        {
            vCurrentDate = _DateBeforeClick;
            vNewDate = _DateAfterClick;
            
            // Direction compares the full dates, not the months. 3 March to 10 March gives
            // NextMonth, and only identical dates give Nothing.
            if (_DateBeforeClick > _DateAfterClick)
            {
                vClickOnMenu = ClickOnMenu.PreviousMonth;
            }
            else if (_DateBeforeClick < _DateAfterClick)
            {
                vClickOnMenu = ClickOnMenu.NextMonth;
            }
            else
            {
                vClickOnMenu = ClickOnMenu.Nothing;
            }            
        }

        /// <summary>
        /// Récupère le mois de date avant le clic
        /// </summary>
        public int MonthBeforeClick
        {
            get
            {
                // MonthBeforeClick and MonthAfterClick can be equal when both dates fall in the
                // same month.
                return vCurrentDate.Month;
            }
        }

        /// <summary>
        /// Récupère l'année de date avant le clic
        /// </summary>
        public int YearBeforeClick
        {
            get
            {
                return vCurrentDate.Year;
            }
        }

        /// <summary>
        /// Récupère la date d'avant clic
        /// </summary>
        public DateTime DateBeforeClick
        {
            get
            {
                return vCurrentDate;
            }
        }

        /// <summary>
        /// Récupère le mois de date après le clic
        /// </summary>
        public int MonthAfterClick
        {
            get
            {
                return vNewDate.Month;
            }
        }

        /// <summary>
        /// Récupère l'année de date après le clic
        /// </summary>
        public int YearAfterClick
        {
            get
            {
                return vNewDate.Year;
            }
        }

        /// <summary>
        /// Récupère la date d'après clic
        /// </summary>
        public DateTime DateAfterClick
        {
            get
            {
                return vNewDate;
            }
        }

        /// <summary>
        /// Permet de définir quel menu a été activé
        /// </summary>
        public ClickOnMenu MenuClicked
        {
            get
            {
                return vClickOnMenu;
            }
        }
    }
}

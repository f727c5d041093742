/*
 * Holds a day, month and year as three plain ints, with no range checks or calendar logic.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    public class GameDate
    {
        #region private attributes
        private int day;
        private int month;
        private int year;
        #endregion
        #region public attributes
        public int Day
        {
            get
            {
                return day;
            }
            set
            {
                day = value;
            }
        }
        public int Month
        {
            get
            {
                return month;
            }
            set
            {
                month = value;
            }
        }
        public int Year
        {
            get
            {
                return year;
            }
            set
            {
                year = value;
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// Stores the values exactly as given; Mission receives -1 for all three from
        /// MissionHander.
        /// </summary>
        public GameDate(int d, int m, int y)
        {
            day = d;
            month = m;
            year = y;
        }
        #endregion
    }
}

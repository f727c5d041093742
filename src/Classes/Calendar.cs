/*
 * Keeps a year's calendar as a flat list of dated entries, each holding a day type, a description,
 * a mission id, a match id and a completion flag. Schedule appends entries and answers every date
 * query through one linear scan that returns the position of the first entry whose day and month
 * both match. The mission, match and type getters return -1 when no entry matches, and the
 * completion setter then does nothing. Both classes are serializable, with parameterless
 * constructors and public setters.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable]
    public class CalendarDay
    {
        private int dayType;
        private int day;
        private int month;
        private string description;
        private int missionID;
        private int matchID;
        private bool completed;
        public int DayType
        {
            get { return dayType; }
            set { dayType = value; }
        }
        public int Day
        {
            get { return day; }
            set { day = value; }
        }
        public int Month
        {
            get { return month; }
            set { month = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public int MissionID
        {
            get { return missionID; }
            set { missionID = value; }
        }
        public int MatchID
        {
            get { return matchID; }
            set { matchID = value; }
        }
        public bool Completed
        {
            get { return completed; }
            set { completed = value; }
        }

        public CalendarDay()
        {
        }

        /// <summary>
        /// The argument order here is type, day, month, which differs from AddEvent's day, month,
        /// type. A new entry always starts with completed set to false.
        /// </summary>
        public CalendarDay(int t, int d, int m, string desc, int maID, int miID)
        {
            this.month = m;
            this.day = d;
            this.dayType = t;
            this.description = desc;
            this.matchID = maID;
            this.missionID = miID;

            completed = false;
        }
    }


    [Serializable]
    public class Schedule
    {
        private List<CalendarDay> calendar;
        public List<CalendarDay> Calendar
        {
            get { return calendar; }
            set { calendar = value; }
        }

        public Schedule()
        {
            calendar = new List<CalendarDay>();
        }

        /// <summary>
        /// Reorders its arguments into the constructor's order. A second entry for a date that
        /// already has one is still appended, but lookups by date only ever reach the first.
        /// </summary>
        public void AddEvent(int day, int month, int dayType, string d, int maID, int miID)
        {
            CalendarDay e = new CalendarDay(dayType, day, month, d, maID, miID);
            calendar.Add(e);
        }


        /// <summary>
        /// Returns the first index whose month and day both match, or -1. For example, with entries
        /// for 5 March and 7 March, asking for day 7, month 3 gives 1, and day 8, month 3 gives -1.
        /// An empty list also gives -1.
        /// </summary>
        public int GetTodaysEventIndex(int day, int month)
        {
            int i = 0;
            foreach (CalendarDay e in calendar)
            {
                if (e.Month == month && e.Day == day)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// A result of -1 means either that no entry exists or that the entry itself stores -1, and
        /// callers cannot tell these apart.
        /// </summary>
        public int GetTodaysMissionId(int day, int month)
        {
            int i = GetTodaysEventIndex(day, month);
            if (i >= 0)
                return calendar[i].MissionID;
            return -1;
        }

        public int GetTodaysMatchId(int day, int month)
        {
            int i = GetTodaysEventIndex(day, month);
            if (i >= 0)
                return calendar[i].MatchID;
            return -1;
        }

        public int GetTodaysEventType(int day, int month)
        {
            int i = GetTodaysEventIndex(day, month);
            if (i >= 0)
                return calendar[i].DayType;
            return -1;
        }

        /// <summary>
        /// Marks only the first matching entry as completed. Any later entries on the same date
        /// keep their flag.
        /// </summary>
        public void CompleteTodaysEvents(int day, int month)
        {
            int i = GetTodaysEventIndex(day, month);
            if (i >= 0)
                calendar[i].Completed = true;
        }
    }
}

/*
 * Tracks one research job as a countdown. StartResearching records the category, item id and
 * number of days; each advance subtracts days and never lets the count go below zero. Done reports
 * true once the count is zero while a job is active. StopResearching returns to the idle state,
 * with -1 for both the category and the item id.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable]
    public class Research
    {
        private bool isResearching;
        private int isResearchingItem;
        private int type;
        private int daysLeft;

        public bool IsResearching
        {
            get { return isResearching; }
            set { isResearching = value; }
        }
        public int IsResearchingItem
        {
            get { return isResearchingItem; }
            set { isResearchingItem = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public int DaysLeft
        {
            get { return daysLeft; }
            set { daysLeft = value; }
        }
        public Research()
        {
            daysLeft = 0;
            isResearching = false;
            type = -1;
            isResearchingItem = -1;
        }
        /// <summary>
        /// For example, with 2 days left, AdvanceResearchWith(5) gives -3, which is then clamped to
        /// 0. A negative argument adds days instead of subtracting them.
        /// </summary>
        public void AdvanceResearchWith(int days)
        {
            daysLeft -= days;
            if (daysLeft < 0)
            {
                daysLeft = 0;
            }
        }
        public void AdvanceResearch()
        {
            AdvanceResearchWith(1);
        }

        public void StartResearching(int typ, int id, int day)
        {
            type = typ;
            daysLeft = day;
            isResearchingItem = id;
            isResearching = true;
        }

        public void StopResearching()
        {
            daysLeft = 0;
            isResearching = false;
            type = -1;
            isResearchingItem = -1;
        }

        /// <summary>
        /// Starting a job with 0 days makes Done true at once. Done stays true until
        /// StopResearching is called, because further advances keep the count at 0.
        /// </summary>
        public bool Done()
        {
            if (daysLeft <= 0 && isResearching)
                return true;
            else
                return false;
        }
    }
}

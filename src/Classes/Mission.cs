/*
 * Describes one job offer: an id, a money and an item reward, an accepted flag, the list of foods
 * to make, two GameDate values, and a title with four description lines. The constructor builds
 * both dates and an empty WhatToMake list, and leaves the mission unaccepted. MissionHander then
 * fills the title, descriptions and prizes through the properties. The two dates are set only by
 * the constructor, and no property exposes them.
 */
using System;
using System.Collections.Generic;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    public class Mission
    {
        #region private attributes
        private int id;
        private int moneyPrize;
        private int itemPrize;
        private Boolean accepted;
        /// <summary>
        /// Starts empty; each MakeInMission entry names one food id and how many of it to make.
        /// </summary>
        private List<MakeInMission> whatToMake;
        /// <summary>
        /// Built from the constructor's first three date arguments (day, month, year); askingDate
        /// is built from the last three.
        /// </summary>
        private GameDate missionDate;
        private GameDate askingDate;
        private string missionTitle;
        /// <summary>
        /// Four separate text lines; MissionHander fills each with one sentence fragment and uses
        /// an empty string when fewer lines are needed.
        /// </summary>
        private string description1;
        private string description2;
        private string description3;
        private string description4;
        #endregion
        #region public attributes
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public int MoneyPrize
        {
            get
            {
                return moneyPrize;
            }
            set
            {
                moneyPrize = value;
            }
        }
        public int ItemPrize
        {
            get
            {
                return itemPrize;
            }
            set
            {
                itemPrize = value;
            }
        }
        public Boolean Accepted
        {
            get
            {
                return accepted;
            }
            set
            {
                accepted = value;
            }
        }
        public List<MakeInMission> WhatToMake
        {
            get
            {
                return whatToMake;
            }
            set
            {
                whatToMake = value;
            }
        }
        public string MissionTitle
        {
            get
            {
                return missionTitle;
            }
            set
            {
                missionTitle = value;
            }
        }
        public string Description1
        {
            get
            {
                return description1;
            }
            set
            {
                description1 = value;
            }
        }
        public string Description2
        {
            get
            {
                return description2;
            }
            set
            {
                description2 = value;
            }
        }
        public string Description3
        {
            get
            {
                return description3;
            }
            set
            {
                description3 = value;
            }
        }
        public string Description4
        {
            get
            {
                return description4;
            }
            set
            {
                description4 = value;
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// Argument order is the id, then the mission date's day, month and year, then the asking
        /// date's day, month and year.
        /// </summary>
        public Mission(int id, int d, int m, int y, int askingD, int askingM, int askingY)
        {
            this.id = id;
            this.missionDate = new GameDate(d, m, y);
            askingDate = new GameDate(askingD,askingM,askingY);
            whatToMake = new List<MakeInMission>();
            accepted = false;
        }
        #endregion
    }
}

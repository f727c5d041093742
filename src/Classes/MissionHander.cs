/*
 * Owns the list of missions offered in the game and fills it with two fixed missions as soon as it
 * is constructed. Each mission gets its id from a local counter, -1 for every date field and for
 * the item prize, a money prize of 1000, and its text.
 */
using System;
using System.Collections.Generic;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable()]
    public class MissionHander
    {
        #region private attributes
        private List<Mission> gameMissions;
        #endregion
        #region public attributes
        public List<Mission> GameMissions
        {
            get
            {
                return gameMissions;
            }
            set
            {
                gameMissions = value;
            }
        }
        #endregion
        #region public methods
        public void GenerateMissions()
        {
            // Post-increment hands out 0 to the first mission and 1 to the second.
            int id = 0;
            Mission newMission = new Mission(id++, -1, -1, -1, -1, -1, -1);
                        newMission.MissionTitle = "My son's birthday";
            newMission.Description1 = "My son is turning 8years old, and is celebrating";
            newMission.Description2 = "his birthday. He wishes that it will be served";
            newMission.Description3 = "food during this event, and I wonder if you can";
            newMission.Description4 = "make this food before the birthday starts?";
            newMission.MoneyPrize = 1000;
            newMission.ItemPrize = -1;
            // The list keeps this reference, so newMission can then be pointed at a fresh Mission
            // for the next entry.
            gameMissions.Add(newMission);
            newMission = new Mission(id++, -1, -1, -1, -1, -1, -1);
            newMission.MissionTitle = "BBQ. Party!";
            newMission.Description1 = "Hello, my name is Pete, and I'm planning a BBQ. party.";
            newMission.Description2 = "In this event I need to have a professional grill master,";
            newMission.Description3 = "and I was hoping this could be you?";
            newMission.Description4 = "";
            newMission.MoneyPrize = 1000;
            newMission.ItemPrize = -1;
            gameMissions.Add(newMission);
        }
        /// <summary>
        /// The list is created before GenerateMissions because that method adds to it. Calling
        /// GenerateMissions again later appends two more missions that reuse ids 0 and 1.
        /// </summary>
        public MissionHander()
        {
            gameMissions = new List<Mission>();
            GenerateMissions();
        }
        #endregion
    }
}

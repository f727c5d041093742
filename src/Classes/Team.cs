using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// A team of the league. PlayerTeam marks the one the player grills for.
    /// </summary>
    [Serializable]
    public class Team
    {
        #region private attributes
        private string teamName;
        private bool playerTeam;
        #endregion
        #region public attributes
        public string TeamName
        {
            get { return teamName; }
            set { teamName = value; }
        }
        public bool PlayerTeam
        {
            get { return playerTeam; }
            set { playerTeam = value; }
        }
        #endregion
        #region public constructors
        public Team(string name)
        {
            teamName = name;
            playerTeam = false;
        }
        #endregion
    }
}

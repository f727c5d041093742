using System;
using System.Collections.Generic;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The grill league: its teams, one for each team jumper in the shop, and the matches of the
    /// season, which start empty.
    /// </summary>
    [Serializable]
    public class League
    {
        #region private attributes
        private List<Team> teams;
        private List<Match> matches;
        #endregion
        #region public attributes
        public List<Team> Teams
        {
            get { return teams; }
            set { teams = value; }
        }
        public List<Match> Matches
        {
            get { return matches; }
            set { matches = value; }
        }
        #endregion
        #region public constructors
        public League()
        {
            teams = new List<Team>();
            teams.Add(new Team("Beefboyz"));
            teams.Add(new Team("Flame angels"));
            teams.Add(new Team("Gasleak"));
            matches = new List<Match>();
        }
        #endregion
    }
}

/*
 * Pairs two league teams as home and away for one match. The teams are held by reference, so a
 * change to a Team, such as its name, shows in every match that names it.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// One league match between two teams.
    /// </summary>
    [Serializable]
    public class Match
    {
        #region private attributes
        private Team home;
        private Team away;
        #endregion
        #region public attributes
        public Team Home
        {
            get { return home; }
            set { home = value; }
        }
        public Team Away
        {
            get { return away; }
            set { away = value; }
        }
        #endregion
        #region public constructors
        /// <summary>
        /// Leaves Home and Away null until they are set.
        /// </summary>
        public Match()
        {
        }
        public Match(Team home, Team away)
        {
            this.home = home;
            this.away = away;
        }
        #endregion
    }
}

/*
 * Holds the player's three grilling skill values as floats, starting at 0, in Player.Skills.
 * System.SaveGame copies each value into its own field of the save record, so a new skill is saved
 * only if SaveGame copies it too.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The player's grilling skills. All start at 0 and grow as the player works the grill.
    /// </summary>
    [Serializable]
    public class Skills
    {
        #region private attributes
        private float flipping;
        private float tricking;
        private float marinading;
        #endregion
        #region public attributes
        public float Flipping
        {
            get { return flipping; }
            set { flipping = value; }
        }
        public float Tricking
        {
            get { return tricking; }
            set { tricking = value; }
        }
        public float Marinading
        {
            get { return marinading; }
            set { marinading = value; }
        }
        #endregion
        #region public constructors
        /// <summary>
        /// Sets all three to 0, so a new player and a fresh Skills start alike.
        /// </summary>
        public Skills()
        {
            flipping = 0;
            tricking = 0;
            marinading = 0;
        }
        #endregion
    }
}

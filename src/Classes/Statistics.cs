/*
 * Keeps five running counts of food grilled and sold, held in Player.PlayerStatistics.
 * System.SaveGame copies each count into its own Stats field of the save record.
 */
using System;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// Counts of the food the player has grilled and sold. All start at 0.
    /// </summary>
    [Serializable]
    public class Statistics
    {
        #region private attributes
        private int foodSold;
        private int badFoodSold;
        private int badFoodGrilled;
        private int perfectFoodGrilled;
        private int goodFoodGrilled;
        #endregion
        #region public attributes
        /// <summary>
        /// Public setters let any caller change a count, and this class adds no rules of its own.
        /// </summary>
        public int FoodSold
        {
            get { return foodSold; }
            set { foodSold = value; }
        }
        public int BadFoodSold
        {
            get { return badFoodSold; }
            set { badFoodSold = value; }
        }
        public int BadFoodGrilled
        {
            get { return badFoodGrilled; }
            set { badFoodGrilled = value; }
        }
        public int PerfectFoodGrilled
        {
            get { return perfectFoodGrilled; }
            set { perfectFoodGrilled = value; }
        }
        public int GoodFoodGrilled
        {
            get { return goodFoodGrilled; }
            set { goodFoodGrilled = value; }
        }
        #endregion
        #region public constructors
        /// <summary>
        /// Sets every count to 0. A new Player builds a fresh Statistics, so each new game starts
        /// from zero.
        /// </summary>
        public Statistics()
        {
            foodSold = 0;
            badFoodSold = 0;
            badFoodGrilled = 0;
            perfectFoodGrilled = 0;
            goodFoodGrilled = 0;
        }
        #endregion
    }
}

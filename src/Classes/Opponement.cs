using System;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The other team's griller on a match day. The match lasts five minutes of grilling, and the
    /// opponent's score grows steadily by the player's level in points per second: 300 points at
    /// level 1, about what four to six well-grilled level 1 sausages give the player.
    /// </summary>
    [Serializable]
    public class Opponement
    {
        #region private attributes
        private float timeLeft;
        private float score;
        private int headItem;
        private int topItem;
        private int midItem;
        private int legItem;
        private int shoeItem;
        #endregion
        #region public attributes
        /// <summary>
        /// Milliseconds left of the match.
        /// </summary>
        public float TimeLeft
        {
            get { return timeLeft; }
            set { timeLeft = value; }
        }
        public float Score
        {
            get { return score; }
            set { score = value; }
        }
        /// <summary>
        /// The item ids the opponent wears, -1 for none.
        /// </summary>
        public int HeadItem
        {
            get { return headItem; }
            set { headItem = value; }
        }
        public int TopItem
        {
            get { return topItem; }
            set { topItem = value; }
        }
        public int MidItem
        {
            get { return midItem; }
            set { midItem = value; }
        }
        public int LegItem
        {
            get { return legItem; }
            set { legItem = value; }
        }
        public int ShoeItem
        {
            get { return shoeItem; }
            set { shoeItem = value; }
        }
        #endregion
        #region public methods
        /// <summary>
        /// Runs the clock down by the elapsed time and adds playerLevel points per second.
        /// </summary>
        public void UpdateAI(GameTime gameTime, int playerLevel)
        {
            float elapsed = gameTime.ElapsedGameTime.Milliseconds;
            timeLeft -= elapsed;
            score += elapsed / 1000f * playerLevel;
        }
        #endregion
        #region public constructors
        /// <summary>
        /// A fresh opponent with the whole match ahead, wearing Hair I, T-Shirt I, Panties I,
        /// Jeans Normal and Sandals.
        /// </summary>
        public Opponement()
        {
            timeLeft = 300000;
            score = 0;
            headItem = 51;
            topItem = 10;
            midItem = 3;
            legItem = 26;
            shoeItem = 49;
        }
        #endregion
    }
}

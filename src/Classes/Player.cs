using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The player: progress, money, looks, skills, what is worn and what is owned.
    /// </summary>
    [Serializable]
    public class Player
    {
        #region private attributes
        private string name;
        private int level;
        private int ap;
        private int xp;
        private float money;
        private int popularity;
        private Vector3 hairAmbientColor;
        private Vector3 hairDiffuesColor;
        private Vector3 hairSpecularColor;
        private Skills skills;
        private Statistics playerStatistics;
        private Equipted equiptment;
        private Inventory playerInventory;
        private float queTime;
        private int capacity;
        private float scoreInMatch;
        private Queue<string> latestActions;
        private int scenery;
        #endregion
        #region public attributes
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        /// <summary>
        /// Ability points, one for each level gained.
        /// </summary>
        public int Ap
        {
            get { return ap; }
            set { ap = value; }
        }
        /// <summary>
        /// Experience gathered over the whole game. It is never reset on a level up.
        /// </summary>
        public int Xp
        {
            get { return xp; }
            set { xp = value; }
        }
        /// <summary>
        /// The Xp at which the next level is reached: 1000 times the level squared, so 1000 at
        /// level 1, 4000 at level 2 and 9000 at level 3. It follows Level, so it rises with each
        /// level up and is right again after a load, which restores Level and Xp but not this.
        /// </summary>
        public int XpToLevelUp
        {
            get { return 1000 * level * level; }
        }
        public float Money
        {
            get { return money; }
            set { money = value; }
        }
        public int Popularity
        {
            get { return popularity; }
            set { popularity = value; }
        }
        public Vector3 HairAmbientColor
        {
            get { return hairAmbientColor; }
            set { hairAmbientColor = value; }
        }
        public Vector3 HairDiffuesColor
        {
            get { return hairDiffuesColor; }
            set { hairDiffuesColor = value; }
        }
        public Vector3 HairSpecularColor
        {
            get { return hairSpecularColor; }
            set { hairSpecularColor = value; }
        }
        public Skills Skills
        {
            get { return skills; }
            set { skills = value; }
        }
        public Statistics PlayerStatistics
        {
            get { return playerStatistics; }
            set { playerStatistics = value; }
        }
        /// <summary>
        /// The item ids worn and used in each slot, -1 for an empty slot.
        /// </summary>
        public Equipted Equiptment
        {
            get { return equiptment; }
            set { equiptment = value; }
        }
        public Inventory PlayerInventory
        {
            get { return playerInventory; }
            set { playerInventory = value; }
        }
        /// <summary>
        /// Rate at which the serving countdown of the queue runs; 1 is normal speed.
        /// </summary>
        public float QueTime
        {
            get { return queTime; }
            set { queTime = value; }
        }
        /// <summary>
        /// How many customers can stand in the queue.
        /// </summary>
        public int Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }
        public float ScoreInMatch
        {
            get { return scoreInMatch; }
            set { scoreInMatch = value; }
        }
        /// <summary>
        /// The latest things that happened at the stand, oldest first. Update keeps the last
        /// three, the rows the grill and business panels have room for.
        /// </summary>
        public Queue<string> LatestActions
        {
            get { return latestActions; }
            set { latestActions = value; }
        }
        /// <summary>
        /// The place the stand is drawn at, 0 the island.
        /// </summary>
        public int Scenery
        {
            get { return scenery; }
            set { scenery = value; }
        }
        #endregion
        #region public methods
        /// <summary>
        /// Trims the action log and gives a level, and an ability point, each time Xp reaches
        /// XpToLevelUp. Enough Xp for two levels gives both in one call.
        /// </summary>
        public void Update()
        {
            while (latestActions.Count > 3)
            {
                latestActions.Dequeue();
            }
            while (xp >= XpToLevelUp)
            {
                level++;
                ap++;
            }
        }
        /// <summary>
        /// The Tool in the inventory whose id is the equipped grill, or null if there is none.
        /// </summary>
        public Tool EquiptedGrillData()
        {
            foreach (Item item in playerInventory.Items)
            {
                Tool tool = item as Tool;
                if (tool != null && tool.Id == equiptment.Grill)
                {
                    return tool;
                }
            }
            return null;
        }
        #endregion
        #region public constructors
        /// <summary>
        /// A new player as the new-game screen shows her: bikini bra, bikini string, bikini sash
        /// and Hair II, black hair, with the basic coal grill and Spatula I. Those six items are
        /// taken from gameItems into the inventory, the rest of the slots are empty.
        /// </summary>
        public Player(ItemDatabase gameItems)
        {
            name = "Player";
            level = 1;
            ap = 0;
            xp = 0;
            // Enough for a good stock of sausages (2 each) and some coal on the first day.
            money = 100;
            popularity = 0;
            // Black, the first colour of the new-game screen.
            hairAmbientColor = new Vector3(0.2784314f, 0.1686275f, 0.05490196f);
            hairDiffuesColor = new Vector3(0.2784314f, 0.1686275f, 0.05490196f);
            hairSpecularColor = new Vector3(0, 0, 0);
            skills = new Skills();
            playerStatistics = new Statistics();
            queTime = 1;
            capacity = 3;
            scoreInMatch = 0;
            latestActions = new Queue<string>();
            scenery = 0;

            // Clothes come first in the database, so a cloth's index is its id.
            playerInventory = new Inventory();
            playerInventory.Items.Add(gameItems.ClothItems[0]);
            playerInventory.Items.Add(gameItems.ClothItems[5]);
            playerInventory.Items.Add(gameItems.ClothItems[43]);
            playerInventory.Items.Add(gameItems.ClothItems[52]);
            playerInventory.Items.Add(gameItems.GetToolDataWithID(56));
            playerInventory.Items.Add(gameItems.GetToolDataWithID(60));

            equiptment = new Equipted();
            equiptment.Head = -1;
            equiptment.Neck = -1;
            equiptment.Top = 0;
            equiptment.Mid = 5;
            equiptment.Belt = 43;
            equiptment.Legs = -1;
            equiptment.Shoes = -1;
            equiptment.Hair = 52;
            equiptment.Grill = 56;
            equiptment.Thongs = 60;
            equiptment.Waterspray = -1;
            equiptment.Caravan = -1;
            equiptment.Car = -1;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace FenreLor.GrillSimulator.Classes
{
    /// <summary>
    /// The whole live game state that the scenes share: the player, the item database, today,
    /// the league, the year's calendar and the missions. Inside this namespace the name System
    /// means this class, so the framework namespace is written global::System where needed.
    /// </summary>
    [Serializable]
    public class System
    {
        #region private attributes
        private Player player;
        private ItemDatabase gameItems;
        private Day today;
        private League gameLeague;
        private Schedule yearSchedule;
        private MissionHander gameMissions;
        private int tutorialMode;
        private Queue<string> lastItemsMade;
        #endregion
        #region public attributes
        public Player Player
        {
            get { return player; }
            set { player = value; }
        }
        public ItemDatabase GameItems
        {
            get { return gameItems; }
            set { gameItems = value; }
        }
        public Day Today
        {
            get { return today; }
            set { today = value; }
        }
        public League GameLeague
        {
            get { return gameLeague; }
            set { gameLeague = value; }
        }
        public Schedule YearSchedule
        {
            get { return yearSchedule; }
            set { yearSchedule = value; }
        }
        public MissionHander GameMissions
        {
            get { return gameMissions; }
            set { gameMissions = value; }
        }
        /// <summary>
        /// The tutorial page shown, -1 when there is no tutorial.
        /// </summary>
        public int TutorialMode
        {
            get { return tutorialMode; }
            set { tutorialMode = value; }
        }
        /// <summary>
        /// The latest food taken off the grill, with its quality.
        /// </summary>
        public Queue<string> LastItemsMade
        {
            get { return lastItemsMade; }
            set { lastItemsMade = value; }
        }
        /// <summary>
        /// A new save record filled from the live state, the exact inverse of
        /// GrillSimulator.LoadGame. Research lists hold the comma-separated ids of the researched
        /// items of each category, for example "66,70"; inventory lists hold the ids of the
        /// inventory's items of each category in inventory order, an empty string when there are
        /// none.
        /// </summary>
        public GrillSimSaveGame SaveGame
        {
            get
            {
                GrillSimSaveGame save = new GrillSimSaveGame();

                save.PlayerName = player.Name;
                save.PlayerLevel = player.Level;
                save.PlayerAP = player.Ap;
                save.PlayerXP = player.Xp;
                save.PlayerMoney = player.Money;
                save.Popularity = player.Popularity;
                save.HairAmbientColor = player.HairAmbientColor;
                save.HairDiffuesColor = player.HairDiffuesColor;

                save.SkillFlipping = player.Skills.Flipping;
                save.SkillTricking = player.Skills.Tricking;
                save.SkillMarinading = player.Skills.Marinading;

                save.StatsFoodSold = player.PlayerStatistics.FoodSold;
                save.StatsBadFoodSold = player.PlayerStatistics.BadFoodSold;
                save.StatsBadFoodGrilled = player.PlayerStatistics.BadFoodGrilled;
                save.StatsPerfectFoodGrilled = player.PlayerStatistics.PerfectFoodGrilled;
                save.StatsGoodFoodGrilled = player.PlayerStatistics.GoodFoodGrilled;

                save.Head = player.Equiptment.Head;
                save.Neck = player.Equiptment.Neck;
                save.Top = player.Equiptment.Top;
                save.Belt = player.Equiptment.Belt;
                save.Mid = player.Equiptment.Mid;
                save.Legs = player.Equiptment.Legs;
                save.Shoes = player.Equiptment.Shoes;
                save.Hair = player.Equiptment.Hair;
                save.Grill = player.Equiptment.Grill;
                save.Thongs = player.Equiptment.Thongs;
                save.Waterspray = player.Equiptment.Waterspray;
                save.Caravan = player.Equiptment.Caravan;

                save.ClothResearch = ResearchedIds(gameItems.ClothItems);
                save.FoodResearch = ResearchedIds(gameItems.FoodItems);
                save.MiscResearch = ResearchedIds(gameItems.MiscItems);
                save.ToolResearch = ResearchedIds(gameItems.ToolItems);

                save.ClothInventory = "";
                save.FoodInventory = "";
                save.MiscInventory = "";
                save.ToolInventory = "";
                foreach (Item item in player.PlayerInventory.Items)
                {
                    if (item is Cloth)
                        save.ClothInventory = AddId(save.ClothInventory, item.Id);
                    else if (item is Food)
                        save.FoodInventory = AddId(save.FoodInventory, item.Id);
                    else if (item is Misc)
                        save.MiscInventory = AddId(save.MiscInventory, item.Id);
                    else if (item is Tool)
                        save.ToolInventory = AddId(save.ToolInventory, item.Id);
                }

                return save;
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Appends an id to a comma-separated list: "" and 5 give "5", "5" and 7 give "5,7".
        /// </summary>
        private static string AddId(string list, int id)
        {
            if (list.Length > 0)
                list += ",";
            return list + id.ToString();
        }

        /// <summary>
        /// The ids of the researched items, comma-separated.
        /// </summary>
        private static string ResearchedIds(IEnumerable<Item> items)
        {
            string list = "";
            foreach (Item item in items)
            {
                if (item.Researched)
                    list = AddId(list, item.Id);
            }
            return list;
        }
        #endregion
        #region public constructors
        /// <summary>
        /// A new game: the item database is built first, since the new player takes her first
        /// items from it. Today is day 1 of month 1, the calendar is empty and there is no
        /// tutorial until the menu starts one.
        /// </summary>
        public System()
        {
            gameItems = new ItemDatabase();
            player = new Player(gameItems);
            today = new Day();
            gameLeague = new League();
            yearSchedule = new Schedule();
            gameMissions = new MissionHander();
            tutorialMode = -1;
            lastItemsMade = new Queue<string>();
        }
        #endregion
    }
}

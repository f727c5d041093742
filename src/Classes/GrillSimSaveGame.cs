/*
 * A flat, serializable record of one player's progress: level, points, money, popularity, hair
 * colours, skill values, counts of how food turned out, the id equipped in each slot, and each
 * item category's inventory and research held as strings. Every member is a public field. Only
 * PlayerName and the four research strings start as empty strings.
 */
using System;
using Microsoft.Xna.Framework;

namespace FenreLor.GrillSimulator.Classes
{
    [Serializable]
    public class GrillSimSaveGame
    {
        public string PlayerName = "";

        // PLAYER
        public int PlayerLevel;
        public int PlayerAP;
        public int PlayerXP;
        public float PlayerMoney;
        public int Popularity;
        public Vector3 HairAmbientColor;
        public Vector3 HairDiffuesColor;

        //SKILLS
        public float SkillFlipping;
        public float SkillTricking;
        public float SkillMarinading;

        //STATS
        public int StatsFoodSold;
        public int StatsBadFoodSold;
        public int StatsBadFoodGrilled;
        public int StatsPerfectFoodGrilled;
        public int StatsGoodFoodGrilled;

        // EQUIPPED ITEMS
        public int Head;
        public int Neck;
        public int Top;
        public int Belt;
        public int Mid;
        public int Legs;
        public int Shoes;
        public int Hair;
        public int Grill;
        public int Thongs;
        public int Waterspray;
        public int Caravan;

        // CLOTH
        public string ClothInventory;
        public string ClothResearch = "";

        // FOOD
        public string FoodInventory;
        public string FoodResearch = "";

        // MISC
        public string MiscInventory;
        public string MiscResearch = "";

        //TOOLS
        public string ToolInventory;
        public string ToolResearch = "";
    }
}

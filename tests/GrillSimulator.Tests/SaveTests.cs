using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using FenreLor.GrillSimulator.Classes;
using Xunit;

namespace FenreLor.GrillSimulator.Tests
{
    public class SaveTests
    {
        private static GrillSimSaveGame Read(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (GrillSimSaveGame)new XmlSerializer(typeof(GrillSimSaveGame)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes the record as the game's save does, or unindented, as the game never writes it.
        /// </summary>
        private static void Write(GrillSimSaveGame save, string path, bool asTheGame)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(GrillSimSaveGame));
            if (asTheGame)
            {
                using (FileStream stream = File.Create(path))
                {
                    serializer.Serialize(stream, save);
                }
                return;
            }
            using (XmlWriter writer = XmlWriter.Create(path))
            {
                serializer.Serialize(writer, save);
            }
        }

        /// <summary>
        /// A new game saved at home, read back.
        /// </summary>
        private static GrillSimSaveGame NewSave()
        {
            Pad.Play(Pad.NewGame + "RB\nwait 100\n");
            return Read(Pad.SaveFile(Pad.Storage));
        }

        /// <summary>
        /// Puts the record, unindented, where the game saves, loads it through the menu, saves it
        /// again with RB at home, and compares the file the game wrote with the expected record
        /// written as the game writes it.
        /// </summary>
        private static void AssertLoadsAndSavesAs(GrillSimSaveGame loaded, GrillSimSaveGame expected)
        {
            string storage = Pad.Storage;
            string path = Pad.SaveFile(storage);
            string expectedPath = Path.Combine(storage, "expected.dcc");
            Write(expected, expectedPath, true);
            Write(loaded, path, false);
            Pad.Play(Pad.LoadGame + "RB\nwait 100\n", storage);
            Assert.Equal(File.ReadAllText(expectedPath), File.ReadAllText(path));
        }

        [Fact]
        public void RbAtHomeSavesAndLoadGameGoesHomeWithTheSave()
        {
            // With no saved game, Load Game goes home with the new game, and RB there saves it.
            string screen = Pad.Play(Pad.LoadGame + "RB\nwait 100\n");
            Assert.Contains("Money: 100 $", Pad.LastFrame(screen));
            Assert.Equal(100f, Read(Pad.SaveFile(Pad.Storage)).PlayerMoney);

            string storage = Pad.Storage;
            Pad.Play(Pad.NewGame + "Y\nA\nA\nB\nRB\nwait 100\n", storage);
            GrillSimSaveGame save = Read(Pad.SaveFile(storage));
            Assert.Equal(96f, save.PlayerMoney);
            Assert.Equal("66,66", save.FoodInventory);

            screen = Pad.Play(Pad.LoadGame + "B\n", storage);
            Assert.Contains("Money: 96 $", screen);
            Assert.Contains("Sausage I: 2", Pad.LastFrame(screen));

            // A cancelled device selector loads nothing, so home has the new game, and saves
            // nothing.
            screen = Pad.Play("cancel\n" + Pad.LoadGame + "cancel\nRB\nwait 100\n", storage);
            Assert.Contains("Money: 100 $", Pad.LastFrame(screen));
            Assert.Equal(96f, Read(Pad.SaveFile(storage)).PlayerMoney);
        }

        [Fact]
        public void ALoadedGameSavesBackAsItWasSaved()
        {
            GrillSimSaveGame save = NewSave();
            save.PlayerName = "Bo";
            save.PlayerLevel = 4;
            save.PlayerAP = 3;
            save.PlayerXP = 250;
            save.PlayerMoney = 1234.5f;
            save.Popularity = 17;
            save.HairAmbientColor = new Vector3(0.1f, 0.2f, 0.3f);
            save.HairDiffuesColor = new Vector3(0.4f, 0.5f, 0.6f);
            save.SkillFlipping = 1.5f;
            save.SkillTricking = 2.5f;
            save.SkillMarinading = 3.5f;
            save.StatsFoodSold = 11;
            save.StatsBadFoodSold = 12;
            save.StatsBadFoodGrilled = 13;
            save.StatsPerfectFoodGrilled = 14;
            save.StatsGoodFoodGrilled = 15;
            save.Head = 47;
            save.Neck = 1;
            save.Top = 3;
            save.Belt = 44;
            save.Mid = 6;
            save.Legs = 8;
            save.Shoes = 20;
            save.Hair = 53;
            save.Grill = 57;
            save.Thongs = 61;
            save.Waterspray = 65;
            save.Caravan = 105;
            save.ClothResearch += ",53";
            save.FoodResearch += ",67";
            save.ToolResearch += ",61";
            save.ClothInventory = "0,5,43,52,53";
            save.FoodInventory = "67,66,67";
            save.MiscInventory = "105,90";
            save.ToolInventory = "56,60,57";
            AssertLoadsAndSavesAs(save, save);
        }

        [Fact]
        public void IdsThatMatchNoItemAreSkippedOnLoad()
        {
            // Id 5 is a cloth: as a food, tool or misc it matches no item but is a valid list
            // index; 60 is a tool, past the end of the cloth list.
            GrillSimSaveGame save = NewSave();
            string clothResearch = save.ClothResearch;
            save.ClothResearch = clothResearch + ",60,53";
            save.FoodResearch = "66,999,67";
            save.FoodInventory = "66,5,66";
            save.ToolInventory = "56,5,60";
            save.ClothInventory = "0,60,5";
            save.MiscInventory = "90,5,91";

            GrillSimSaveGame expected = Read(Pad.SaveFile(Pad.Storage));
            expected.ClothResearch = clothResearch + ",53";
            expected.FoodResearch = "66,67";
            expected.FoodInventory = "66,66";
            expected.ToolInventory = "56,60";
            expected.ClothInventory = "0,5";
            expected.MiscInventory = "90,91";
            AssertLoadsAndSavesAs(save, expected);
        }
    }
}

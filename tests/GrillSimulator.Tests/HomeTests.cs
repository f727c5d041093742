using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

using FenreLor.GrillSimulator.Classes;

namespace FenreLor.GrillSimulator.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// A at home, B ignites, X ends the day.
        /// </summary>
        const string OneDay = "A\nwait 300\nB\nX\nwait 300\n";

        /// <summary>
        /// A save of a level 5 player with 5000 $, for Load Game.
        /// </summary>
        static string RichPlayer()
        {
            GrillSimSaveGame save = new Classes.System().SaveGame;
            save.PlayerLevel = 5;
            save.PlayerMoney = 5000;
            return Pad.StorageWith(save);
        }

        static string Downs(int n)
        {
            return string.Concat(Enumerable.Repeat("Down\n", n));
        }

        [Fact]
        public void ShopBuysFoodAndPacksAndTheSpendingLowersYesterdaysProfit()
        {
            // Two sausages (2 $ each), then in Misc a coal pack and a whitesprit pack (1 $ each).
            // In the day one sausage goes on the grill, and X, held past the day's end, does not
            // act at home.
            string screen = Pad.Play(Pad.NewGame + "Y\nA\nA\nLeft\nA\n" + Downs(4) + "A\nB\n" +
                "A\nwait 300\nB\nY\nwait 300\nA\nwait 300\nB\nwait 300\nX for 300\nwait 300\n");
            Assert.Contains("Money: 94 $", screen);
            Assert.Contains("Coal: 0 (101)", screen);
            Assert.Contains("Whitesprit: 0 (101)", screen);

            // Each sausage is its own copy: the frame after the first one is added still shows
            // the other's icon in the add row.
            string added = screen.Substring(screen.LastIndexOf("(sound fizzle2)"));
            int frame = added.IndexOf("== ");
            added = added.Substring(frame, added.IndexOf("== ", frame + 3) - frame);
            Assert.Single(added.Split('\n'), line => line == "[Textures\\Icons\\icon_sausage1]");

            string home = Pad.LastFrame(screen);
            Assert.Contains("Date: 1/2/1", home);
            Assert.Contains("Yesterdays profit: -6 $", home);
            Assert.Contains("Start day", home);
        }

        [Fact]
        public void ShopSellsOnlyWhatIsAffordableResearchedAndAtThePlayersLevel()
        {
            // Level 1 with 100 $: no level 4 water, no unresearched Sausage II, and the 1000 $
            // "Queue length + 1" (Misc row 8) buys nothing.
            string screen = Pad.Play(Pad.NewGame + "Y\nLeft\n" + Downs(8) + "A\nRight\n");
            Assert.DoesNotContain("Water 1L", screen);
            Assert.Contains("Queue length + 1 - 1000 $", screen);
            Assert.DoesNotContain("Sausage II", screen);
            Assert.Contains("Money: 100 $", Pad.LastFrame(screen));
            Assert.DoesNotContain("(sound tick2)", screen.Substring(screen.IndexOf("Queue length + 1")));

            // Level 5 with 5000 $: water (Misc row 8) goes to the resources, "Queue length + 1"
            // (row 14) is paid for and is no item of the inventory.
            screen = Pad.Play(Pad.LoadGame + "Y\nLeft\n" + Downs(8) + "A\n" + Downs(6) + "A\nB\nB\n" +
                "B\nA\nwait 300\n", RichPlayer());
            Assert.Contains("Money: 3995 $", screen);
            Assert.Contains("Water: 0 (101)", Pad.LastFrame(screen));
            string inventory = screen.Substring(screen.LastIndexOf("< Misc >"));
            Assert.DoesNotContain("Queue length", inventory.Substring(0, inventory.IndexOf("Back")));
        }

        [Fact]
        public void InventoryEquipsClothCaravanAndCarByItemId()
        {
            // Buy Bikini String II (Clothes row 5 at level 5), Caravan I and Car I (Misc rows 15
            // and 17), then equip each in the inventory and save.
            string storage = RichPlayer();
            string screen = Pad.Play(Pad.LoadGame + "Y\nRight\nRight\n" + Downs(5) + "A\nRight\n" + Downs(15) + "A\nDown\nDown\nA\nB\n" +
                "B\nA\nDown\nA\nLeft\n" + Downs(4) + "A\nB\nRB\nwait 300\nB\n", storage);
            Assert.Contains("Caravan I: 1 (equipped)", screen);
            Assert.Contains("Car I: 1 (equipped)", screen);
            string clothes = Pad.LastFrame(screen);
            Assert.Contains("Bikini String II: 1 (equipped)", clothes);
            Assert.Contains("Bikini String I: 1\n", clothes);
            Assert.Contains("Bikini Bra I: 1 (equipped)", clothes);

            string save = File.ReadAllText(Path.Combine(storage, "GrillSimulator360", "grillsim.dcc"));
            Assert.Contains("<Mid>6</Mid>", save);
            Assert.Contains("<Caravan>105</Caravan>", save);
            Assert.Contains("<MiscInventory>105,107</MiscInventory>", save);
        }

        [Fact]
        public void ResearchMakesAnItemBuyableAfterItsResearchTimeDays()
        {
            // Flint I (level 3, 2 days) is the third food to research; a second research (Down,
            // A) waits for it. The shop is looked at after each day.
            string screen = Pad.Play(Pad.LoadGame + "X\nDown\nDown\nA\nDown\nA\nB\n" +
                OneDay + "Y\nwait 300\nB\nX\nwait 300\nB\n" +
                OneDay + "Y\nwait 300\n", RichPlayer());
            Assert.Contains("Researching: Flint I - 2 days left", screen);
            Assert.DoesNotContain("Researching: Burger", screen);
            int day2 = screen.IndexOf("Date: 1/2/1");
            string firstDay = screen.Substring(day2, screen.IndexOf("Date: 1/3/1") - day2);
            Assert.Contains("Researching: Flint I - 1 days left", firstDay);
            Assert.DoesNotContain("Flint I - 20 $", firstDay);
            string secondDay = Pad.LastFrame(screen);
            Assert.Contains("Flint I - 20 $", secondDay);
        }
    }
}

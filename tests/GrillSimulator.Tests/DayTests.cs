using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using FenreLor.GrillSimulator.ParticleEngine;
using FenreLor.GrillSimulator.Scenes;
using Xunit;

namespace FenreLor.GrillSimulator.Tests
{
    /// <summary>
    /// The trading day: grill setup, grill panel, customers, business panel, end of day, and the
    /// particles of the fired grill.
    /// </summary>
    public class DayTests
    {
        /// <summary>
        /// From home: start the day, 83 coal, ignite, and wait until the grill holds about 165 C.
        /// </summary>
        static readonly string HotGrill = "A\nwait 500\n" + Times("Right", 83) + "B\nwait 240000\n";

        static string Times(string line, int n)
        {
            return string.Concat(Enumerable.Repeat(line + "\n", n));
        }

        static int[] Temperatures(string screen)
        {
            return Regex.Matches(screen, @"Temperature in grill:\s+(\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        static int Count(string screen, string text)
        {
            return screen.Split(text).Length - 1;
        }

        [Fact]
        public void SetupIsBoundedByTheResourcesAndIgnitingTakesThemAndHeats()
        {
            string screen = Pad.Play(Pad.NewGame + "A\nwait 500\n" + Times("Right", 83) + "Down\nLeft\nDown\n" + Times("Right", 30) +
                "B\nwait 3000\nwait 30000\nX\nwait 500\nA\nwait 500\n" + Times("Right", 20));

            string setup = screen.Substring(0, screen.IndexOf("End day"));
            Assert.Contains("Coal: 83 (100)", setup);
            Assert.Contains("Whitesprit: 0 (100)", setup);
            Assert.Contains("Fast forward: 30 s", setup);
            // Fast forward runs the clock eight times as fast until its seconds reach 30.
            Match clock = Regex.Matches(screen, @"1/1/1 : (\d+):(\d+)")[^2];
            Assert.Equal("6", clock.Groups[1].Value);
            Assert.InRange(int.Parse(clock.Groups[2].Value), 20, 30);
            int[] temps = Temperatures(screen.Substring(screen.IndexOf("End day")));
            Assert.True(temps[0] > 0 && temps[1] > temps[0], string.Join(",", temps));
            // Day 2 starts at the coal row; the ignition took 83 of the 100 coal, and the row stops at
            // what is left.
            Assert.Contains("Coal: 17 (17)", Pad.LastFrame(screen));
        }

        /// <summary>
        /// In the grill panel: five sausages added to a grill of four, the first flipped after
        /// 3.3 s and taken off 3.6 s later.
        /// </summary>
        [Fact]
        public void GrillPanelAddsUpToCapacityFlipsAndTakesOff()
        {
            string screen = Pad.Play(Pad.NewGame + "Y\n" + Times("A", 5) + "B\n" + HotGrill + "Y\n" + Times("A", 5) +
                "B\nB\nwait 2300\nA\nwait 3600\nY\nRB\nY\nB\nX\n");

            string[] adds = screen.Split("(sound fizzle2)");
            Assert.Equal(6, adds.Length);
            Assert.DoesNotContain("You cannot add any more items", adds[4]);
            Assert.Contains("You cannot add any more items", adds[5]);

            Match made = Regex.Match(screen, @"Grill history\nSausage I Qlty: (\d+)\n");
            Assert.True(made.Success);
            int quality = int.Parse(made.Groups[1].Value);
            Assert.True(quality >= 50, "quality " + quality);
            int xp = int.Parse(Regex.Match(screen, @"XP: (\d+) / 1000").Groups[1].Value);
            Assert.InRange(xp, quality - 1, quality);
            Assert.Contains("Flipping: 1", screen);
        }

        /// <summary>
        /// A good sausage and a raw one are taken off; customers come for five minutes, then X
        /// ends the day.
        /// </summary>
        [Fact]
        public void CustomersBuyOnlyReadyFoodAndTheSaleIsBooked()
        {
            string screen = Pad.Play(Pad.NewGame + "Y\nA\nA\nB\n" + HotGrill + "Y\nA\nB\nB\nwait 3300\nA\nwait 3600\nY\n" +
                "B\nY\nA\nB\nB\nY\nwait 300000\nRB\nY\nB\nLB\nX\nwait 500\nB\n");

            Assert.Equal(1, Count(screen, "(sound cashregister1)"));
            // The action log is drawn over the grill and business panels' backgrounds and titles.
            string[] sold = screen.Split("== ").Where(f => f.Contains("Sold Sausage I. It was Ok")).ToArray();
            Assert.Contains(sold, f => f.Contains("[Textures/businessUIMainText]"));
            Assert.Contains(sold, f => f.Contains("[Textures\\grillUIMainText]"));
            Assert.All(sold, f => Assert.Matches(@"UIMainText\](.|\n)*Sold Sausage I", f));
            Assert.Contains("Sausage I Qlty: 0", screen);
            int quality = int.Parse(Regex.Match(screen, @"Grill history\nSausage I Qlty: (\d+)\n").Groups[1].Value);
            Assert.Contains("Popularity: " + quality / 10, screen);
            Assert.Contains("Todays profit: 6", screen);
            Assert.Contains("Money: 106 $", screen);
            Assert.Contains("Yesterdays profit: 6 $", screen);
            // The sold sausage has left the inventory; the raw one is still there.
            Assert.Contains("Sausage I: 1", Pad.LastFrame(screen));
        }

        [Fact]
        public void BusinessPanelShowsStatsOrdersMapAndSkills()
        {
            string screen = Pad.Play(Pad.NewGame + "A\nwait 500\nB\nwait 500\nRB\nY\nB\nB\nB\nA\nB\nX\nB\nLB\n");
            string[] frames = screen.Split("== ");
            string hub = frames.First(f => f.Contains("Business Mode"));
            Assert.Contains("Stats\nOrders\nMap\nSkills", hub);
            string stats = frames.First(f => f.Contains("Statistics"));
            Assert.Contains("XP: 0 / 1000\nLevel: 1\nAbility points: 0\nPopularity: 0\nTodays profit: 0", stats);
            Assert.Contains(frames, f => f.Contains("Orders\nSellable food"));
            Assert.Contains(frames, f => f.Contains("[Textures/map]"));
            Assert.Contains(frames, f => f.Contains("Skills\nFlipping: 0\nMarinading: 0\nTricking: 0"));
            Assert.Contains("End day\nGrill Mode", Pad.LastFrame(screen));
        }

        /// <summary>
        /// Sausage II researched (one day) and a sausage bought; the grill is lit and the clock
        /// runs past minute 23 with no button pressed.
        /// </summary>
        [Fact]
        public void TheClockEndsTheDayAndHomeShowsTheNextOne()
        {
            string screen = Pad.Play(Pad.NewGame + "X\nA\nB\nY\nA\nB\nA\nwait 500\nB\nwait 1150000\nX\n");

            Assert.Contains("Researching: Sausage II - 1 days left", screen);
            string[] frames = screen.Split("== ");
            string home = frames[^2];
            Assert.Contains("Date: 1/2/1", home);
            Assert.Contains("Yesterdays profit: -2 $", home);
            string research = frames[^1];
            Assert.DoesNotContain("Sausage II -", research);
            Assert.Contains("Researching: nothing", research);
        }

        [Fact]
        public void WaterLowersTheTemperatureWhileUnitsLast()
        {
            string screen = Pad.Play(Pad.NewGame + "A\nwait 500\n" + Times("Right", 30) + "Down\nDown\nDown\nRight\nRight\nB\nwait 30000\nA\nA\nA\nA\n");
            int[] t = Temperatures(screen).TakeLast(4).ToArray();
            Assert.True(t[1] <= t[0] - 4 && t[2] <= t[1] - 4 && t[3] >= t[2], string.Join(",", t));
        }

        /// <summary>
        /// A level 6 player with the X-86 gas grill (no new player can have a gas grill: the
        /// cheapest needs level 5). The target rises while Up is held, and only with gas.
        /// </summary>
        [Fact]
        public void GasGrillFollowsTheTargetOnlyWithGas()
        {
            string day = "A\nwait 500\nB\nwait 500\nUp for 2000\nwait 60000\n";
            string screen = PlayGasGrill("Y\nLeft\n" + Times("Down", 13) + "A\nB\n" + day);
            Assert.Contains("[Textures\\gass_power]", Pad.LastFrame(screen));
            Assert.InRange(Temperatures(screen).Last(), 90, 130);
            Assert.Equal(0, Temperatures(PlayGasGrill(day)).Last());
        }

        static string PlayGasGrill(string script)
        {
            Classes.System system = new Classes.System();
            Classes.GrillSimSaveGame save = system.SaveGame;
            save.PlayerLevel = 6;
            save.Grill = system.GameItems.ToolItems.First(t => t.FriendlyName == "X-86( Gas )").Id;
            save.ToolInventory += "," + save.Grill;
            return Pad.Play(Pad.LoadGame + script, Pad.StorageWith(save));
        }

        /// <summary>
        /// The game as Program starts it, read after every Update.
        /// </summary>
        internal class SampledGame : GrillSimulator
        {
            public Action<GrillDay, Classes.System> Sample;

            public static T Field<T>(Type type, object owner, string name)
            {
                return (T)type.GetField(name, global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance).GetValue(owner);
            }

            protected override void Update(GameTime gameTime)
            {
                base.Update(gameTime);
                TheGame game = Field<TheGame>(typeof(GrillSimulator), this, "theGame");
                Sample(Field<GrillDay>(typeof(TheGame), game, "grillDay"), game.GameSystem);
            }

        }

        /// <summary>
        /// With the grill fired, smoke comes one a frame and lives 5 s; a burst of 2000 fire
        /// particles is cut at the fire's 1000 and gone after its 0.5 s.
        /// </summary>
        [Fact]
        public void ParticlesStayUnderMaxAndRetireAfterTheirDuration()
        {
            int maxSmoke = 0, burst = -1, framesSinceBurst = -1, fireAfter = -1;
            SampledGame game = new SampledGame();
            game.Sample = (day, system) =>
            {
                ParticleSystem fire = SampledGame.Field<ParticleSystem>(typeof(GrillDay), day, "fireParticles");
                ParticleSystem smoke = SampledGame.Field<ParticleSystem>(typeof(GrillDay), day, "smokePlumeParticles");
                maxSmoke = Math.Max(maxSmoke, smoke.ParticleCount);
                if (burst < 0 && smoke.ParticleCount >= 250)
                {
                    for (int i = 0; i < 2000; i++)
                        fire.AddParticle(Vector3.Zero, Vector3.Zero);
                    burst = fire.ParticleCount;
                }
                if (burst >= 0 && ++framesSinceBurst == 40)
                    fireAfter = fire.ParticleCount;
            };
            Pad.Play(Pad.NewGame + "A\nwait 500\n" + Times("Right", 83) + "B\nwait 30000\n", Pad.NewStorage(), game);

            Assert.Equal(1000, burst);
            Assert.InRange(fireAfter, 1, 200);
            Assert.InRange(maxSmoke, 280, 302);
        }

        /// <summary>
        /// No particles before ignition; then every frame draws fire and smoke points, and the hot
        /// grill draws more fire than the one just lit.
        /// </summary>
        [Fact]
        public void TheBurningGrillDrawsFireAndSmokePoints()
        {
            string screen = Pad.Play(Pad.NewGame + HotGrill).Replace("\r", "");
            int ignited = screen.LastIndexOf("Coal: 83 (100)");
            Assert.DoesNotContain("points]", screen.Substring(0, ignited));

            string burning = screen.Substring(ignited);
            int[] fire = Regex.Matches(burning, @"\[fire: (\d+) points\]\n\[smoke: \d+ points\]").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            Assert.Equal(Count(burning, "== "), fire.Length);
            Assert.True(fire.Length == 2 && fire[1] > fire[0] * 2, string.Join(",", fire));
        }

        [Fact]
        public void TheQueueNeverPassesThePlayersCapacity()
        {
            int maxQueue = 0;
            SampledGame game = new SampledGame();
            game.Sample = (day, system) =>
            {
                // A hot, sunny day: customers come every 5 to 12 s and nearly all of them buy.
                system.Today.Weather = 999;
                system.Today.Temperature = 39;
                system.Player.Capacity = 1;
                maxQueue = Math.Max(maxQueue, SampledGame.Field<global::System.Collections.Generic.List<int>>(typeof(GrillDay), day, "activeCustomersQue").Count);
            };
            Pad.Play(Pad.NewGame + "A\nwait 500\nB\nwait 400000\n", Pad.NewStorage(), game);
            Assert.Equal(1, maxQueue);
        }

        /// <summary>
        /// A hot day on which the first customer walks slowly, so the next one queues first: the
        /// queue stays in step with who is queuing, and each head of the queue gets its full ten
        /// seconds (625 frames of 16 ms) before leaving.
        /// </summary>
        [Fact]
        public void EachHeadOfTheQueueLeavesInTurnAfterItsTime()
        {
            int frame = 0, headSince = 0, head = -1, mismatches = 0;
            global::System.Collections.Generic.List<int> turns = new global::System.Collections.Generic.List<int>();
            SampledGame game = new SampledGame();
            game.Sample = (day, system) =>
            {
                system.Today.Weather = 999;
                system.Today.Temperature = 39;
                frame++;
                var customers = SampledGame.Field<global::System.Collections.Generic.List<Classes.Customer>>(typeof(GrillDay), day, "activeCustomers");
                var queue = SampledGame.Field<global::System.Collections.Generic.List<int>>(typeof(GrillDay), day, "activeCustomersQue");
                if (customers.Count > 0 && customers[0].Id == 0)
                    customers[0].Speed = 4;
                if (!customers.Where(c => c.Queing).Select(c => c.Id).OrderBy(id => id).SequenceEqual(queue.OrderBy(id => id)))
                    mismatches++;
                int newHead = queue.Count > 0 ? queue[0] : -1;
                if (newHead != head)
                {
                    if (head >= 0 && newHead >= 0)
                        turns.Add(frame - headSince);
                    head = newHead;
                    headSince = frame;
                }
            };
            Pad.Play(Pad.NewGame + "A\nwait 500\nB\nwait 200000\n", Pad.NewStorage(), game);

            Assert.Equal(0, mismatches);
            Assert.True(turns.Count >= 3 && turns.Min() >= 625, string.Join(",", turns));
        }

        /// <summary>
        /// A hot day with ten ready sausages: the orders screen lists the queued customers'
        /// wishes, and only the customer being served buys, one sausage each.
        /// </summary>
        [Fact]
        public void EachServedCustomerBuysOneReadyFoodAndTheOrdersShowTheWishes()
        {
            global::System.Collections.Generic.HashSet<int> queued = new global::System.Collections.Generic.HashSet<int>();
            int strays = 0;
            Classes.Inventory inventory = null;
            SampledGame game = new SampledGame();
            game.Sample = (day, system) =>
            {
                system.Today.Weather = 999;
                system.Today.Temperature = 39;
                if (inventory == null && system.Today.GrillHandler.FiredUp)
                {
                    inventory = system.Player.PlayerInventory;
                    for (int i = 0; i < 10; i++)
                    {
                        Classes.Food sausage = new Classes.Food(system.GameItems.FoodItems[0]);
                        sausage.TakenOffTheGrill = true;
                        sausage.Quality = 100;
                        inventory.Items.Add(sausage);
                    }
                }
                foreach (Classes.Customer customer in SampledGame.Field<global::System.Collections.Generic.List<Classes.Customer>>(typeof(GrillDay), day, "activeCustomers"))
                {
                    if (customer.Queing)
                        queued.Add(customer.Id);
                    else if (customer.HasBought && !queued.Contains(customer.Id))
                        strays++;
                }
            };
            string screen = Pad.Play(Pad.NewGame + "A\nwait 500\nB\nwait 500\nRB\nB\n" + Times("wait 2000", 100), Pad.NewStorage(), game);

            Assert.Contains("1 - Sausage I\n", screen);
            Assert.Equal(0, strays);
            int sold = inventory.Items.Count(item => item is Classes.Food && ((Classes.Food)item).Deleted);
            Assert.InRange(sold, 1, queued.Count);
        }
    }
}

/*
 * Unit tests that drive the game's rule classes directly, with no pad script or screen: each test
 * builds its own objects, sets their fields, calls their update or query methods and checks the
 * numbers that come back. Elapsed supplies the GameTime step that the timed updates, the opponent
 * AI and the day clock, are given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using FenreLor.GrillSimulator.Classes;
using Xunit;

namespace FenreLor.GrillSimulator.Tests
{
    /// <summary>
    /// The rules the game's days rest on, one test per class.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds a GameTime with zero total time and the given milliseconds as the elapsed time of
        /// one frame.
        /// </summary>
        static GameTime Elapsed(int ms)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms));
        }

        [Fact]
        public void PlayerLevelsUpEachTimeXpReachesTheMark()
        {
            Player player = new Player(new ItemDatabase());
            // 999 is one short of the first mark, so the update must leave level 1 and no Ap.
            player.Xp = 999;
            player.Update();
            Assert.Equal(1, player.Level);
            Assert.Equal(0, player.Ap);

            // 4000 Xp passes the marks of level 1 (1000) and level 2 (4000) in one call.
            player.Xp = 4000;
            player.Update();
            Assert.Equal(3, player.Level);
            // Ap rises by one per level gained: 0 at level 1, 2 at level 3.
            Assert.Equal(2, player.Ap);
            // The marks seen here, 1000, 4000 and 9000, are 1000 times the square of the level.
            Assert.Equal(9000, player.XpToLevelUp);

            // Five actions are queued, and the update keeps only the newest three, dropping from
            // the front.
            for (int i = 1; i <= 5; i++)
                player.LatestActions.Enqueue("action " + i);
            player.Update();
            Assert.Equal(new string[] { "action 3", "action 4", "action 5" }, player.LatestActions.ToArray());
        }

        [Fact]
        public void OpponentClockFallsAndScoreGrowsWithLevel()
        {
            Opponement opponent = new Opponement();
            Assert.Equal(300000f, opponent.TimeLeft);

            // At level 1, 500 ms takes 500 off the clock and adds 0.5 to the score.
            opponent.UpdateAI(Elapsed(500), 1);
            Assert.Equal(299500f, opponent.TimeLeft);
            Assert.Equal(0.5f, opponent.Score, 3);

            // At level 3 the same 500 ms adds 0.5 × 3 = 1.5, bringing the score from 0.5 to 2.0.
            opponent.UpdateAI(Elapsed(500), 3);
            Assert.Equal(299000f, opponent.TimeLeft);
            Assert.Equal(2.0f, opponent.Score, 3);
        }

        [Fact]
        public void GrillTemperatureOfCoalAndGas()
        {
            SetupCoalGrill setup = new SetupCoalGrill();
            // The setup is passed by reference, and the test changes its fields afterwards,
            // relying on the grill to read them.
            GrillHandler grill = new GrillHandler(ref setup);

            // Coal: (1 + Py - Px t)^3 with t = time / 6; 50 coal and no whitesprit turn at 108.
            setup.AddCoal = 50;
            Assert.Equal(1f, grill.GenerateTemperatureCoal(0), 4);
            Assert.Equal(0f, grill.GenerateTemperatureCoal(108), 4);
            Assert.True(grill.GenerateTemperatureCoal(150) < 0);
            setup.AddFlamable = 18;
            // 18 whitesprit at time 0 gives 8, that is 2 cubed, against 1 with none.
            Assert.Equal(8f, grill.GenerateTemperatureCoal(0), 4);
            setup.AddCoal = 150;
            grill.GenerateTemperatureCoal(0);
            // The call itself cuts 150 coal to 99 in the setup.
            Assert.Equal(99, setup.AddCoal);

            // A coal grill warms only once it burns, and never goes below zero.
            setup.AddCoal = 50;
            setup.AddFlamable = 0;
            Assert.Equal(0f, grill.Temperature(0, false));
            grill.Ignite();
            Assert.Equal(1.001f / 30f, grill.Temperature(0, false), 5);
            Assert.Equal(0f, grill.Temperature(600, false));

            // Gas closes a thousandth of the gap to its target each call, lit or not, both ways.
            grill.TurnOff();
            grill.TargetGassTemperature = 200;
            // From 0 toward 200 the gap is 200, and a thousandth of it is 0.2.
            Assert.Equal(0.2f, grill.Temperature(0, true), 5);
            grill.Temp = 300;
            grill.TargetGassTemperature = 100;
            // From 300 toward 100 the gap is -200, so one call gives 300 - 0.2 = 299.8.
            Assert.Equal(299.8f, grill.Temperature(0, true), 3);
        }

        [Fact]
        public void CustomerBuysOnMoodRaisedByWeather()
        {
            // A new customer's mood is 0, so the weather alone must bring it to 50.
            Customer customer = new Customer();
            Day day = new Day();
            day.Temperature = 100;
            day.Weather = 500;
            // With temperature 100 and weather 500 the mood reaches 50, enough to buy.
            Assert.True(customer.IsBuying(day));

            // 49.9 is cut to 49.
            day.Weather = 499;
            Assert.False(customer.IsBuying(day));

            day.Weather = 500;
            // A customer who has bought no longer buys, even in weather that would bring the mood
            // to 50.
            customer.HasBought = true;
            Assert.False(customer.IsBuying(day));
        }

        [Fact]
        public void InventoryCountsAndDeletesSoldFood()
        {
            ItemDatabase items = new ItemDatabase();
            Inventory inventory = new Inventory();
            Food sausage = items.FoodItems[0];
            Food good = new Food(sausage);
            good.Grilled = true;
            good.Quality = sausage.MinDoneLimit;
            Food bad = new Food(good);
            bad.Quality = sausage.MinDoneLimit - 1;
            Food raw = new Food(sausage);
            raw.Quality = 100;
            Food sold = new Food(good);
            sold.Deleted = true;

            inventory.Items.Add(sold);
            // Copies of the sold food are sold too, because the copy keeps Deleted.
            inventory.Items.Add(new Food(sold));
            inventory.Items.Add(items.ClothItems[0]);
            inventory.Items.Add(good);
            inventory.Items.Add(new Food(sold));
            inventory.Items.Add(bad);
            inventory.Items.Add(raw);
            inventory.Items.Add(items.ToolItems[0]);
            inventory.Items.Add(items.MiscItems[0]);
            inventory.Items.Add(new Food(items.FoodItems[1]));

            // Seven foods are counted, including the three sold ones, which still count until
            // deleted.
            Assert.Equal(7, inventory.FindNumberOfFoodItems());
            Assert.Equal(1, inventory.FindNumberOfClothItems());
            Assert.Equal(1, inventory.FindNumberOfToolItems());
            Assert.Equal(1, inventory.FindNumberOfMiscItems());
            // Only the grilled one at the limit: not the one under it, the raw one or the sold ones.
            Assert.Equal(1, inventory.FindNumberOfEatableItemsWithID(sausage.Id));

            // Removing the three sold foods leaves 7 of the 10 items and keeps the order of the
            // rest: the cloth stays at 0, then good and bad.
            inventory.DeleteAllSoldItems();
            Assert.Equal(4, inventory.FindNumberOfFoodItems());
            Assert.Equal(7, inventory.Items.Count);
            Assert.Same(good, inventory.Items[1]);
            Assert.Same(bad, inventory.Items[2]);
            Assert.Equal(1, inventory.FindNumberOfEatableItemsWithID(sausage.Id));
        }

        [Fact]
        public void ScheduleFindsTheFirstEventOfTheDay()
        {
            Schedule schedule = new Schedule();
            // An empty calendar answers -1 to every query.
            Assert.Equal(-1, schedule.GetTodaysEventType(2, 1));
            Assert.Equal(-1, schedule.GetTodaysMissionId(2, 1));
            Assert.Equal(-1, schedule.GetTodaysMatchId(2, 1));

            // The first two arguments give the day the queries are asked with, the third the event
            // type, the fifth the match id and the sixth the mission id.
            schedule.AddEvent(2, 1, 1, "mission", -1, 4);
            schedule.AddEvent(3, 1, 2, "match", 5, -1);
            schedule.AddEvent(3, 1, 1, "second on day 3", -1, 6);
            Assert.Equal(1, schedule.GetTodaysEventType(2, 1));
            Assert.Equal(4, schedule.GetTodaysMissionId(2, 1));
            // Day 3 has two events, and the first one added, the match, answers for the day, so
            // its mission id of -1 hides the second event's 6.
            Assert.Equal(2, schedule.GetTodaysEventType(3, 1));
            Assert.Equal(5, schedule.GetTodaysMatchId(3, 1));
            Assert.Equal(-1, schedule.GetTodaysMissionId(3, 1));
            // Same first number but a different second one, so no event matches.
            Assert.Equal(-1, schedule.GetTodaysEventType(2, 2));

            schedule.CompleteTodaysEvents(3, 1);
            // Only the first event of day 3, at index 1, is marked; the second one on that day is
            // not.
            Assert.False(schedule.Calendar[0].Completed);
            Assert.True(schedule.Calendar[1].Completed);
            Assert.False(schedule.Calendar[2].Completed);
            // A day with no event must not throw.
            schedule.CompleteTodaysEvents(4, 1);
        }

        [Fact]
        public void DayRollsOverMinutesHoursAndMonths()
        {
            Day day = new Day();
            Assert.Equal(1, day.Date);
            Assert.Equal(1, day.Month);

            day.StartDay();
            // 75 seconds are stored as 15, with one minute carried onto the 6 the day starts at.
            day.TimeOfDaySek = 75;
            Assert.Equal(15, day.TimeOfDaySek);
            Assert.Equal(7, day.TimeOfDayMin);

            // The second that reaches 60 carries into the minute, and minute 60 into the hour.
            day.TimeOfDaySek = 59;
            day.TimeOfDayMin = 59;
            day.TimeOfDayMS = 990;
            // 990 ms plus 16 passes 1000, so one second is added, reaching 60 and carrying through
            // the minute into the hour.
            day.UpdateDay(Elapsed(16), 1);
            Assert.True(day.TimeOfDaySek < 60);
            Assert.True(day.TimeOfDayMin < 60);
            Assert.Equal(1, day.TimeOfDayHour);
            Assert.Equal(1, day.TimeOfDayTick);

            // Yesterday's profit is today's takings less today's spending.
            day.Profit = 150;
            day.MoenyUsedToday = 40;
            day.Date = 30;
            day.NewDay();
            // 150 taken less 40 spent gives 110.
            Assert.Equal(110f, day.YesterdaysProfit);
            Assert.Equal(0f, day.Profit);
            Assert.Equal(1, day.Date);
            // Date 30 is followed by the 1st of the next month.
            Assert.Equal(2, day.Month);
            Assert.Equal(6, day.TimeOfDayMin);

            day.Date = 30;
            day.Month = 12;
            day.NewDay();
            Assert.Equal(1, day.Date);
            Assert.Equal(1, day.Month);
            // After month 12 comes month 1 of year 2.
            Assert.Equal(2, day.Year);
        }

        [Fact]
        public void ResearchIsDoneOnlyWhileRunningAndOutOfDays()
        {
            Research research = new Research();
            Assert.False(research.Done());

            // With these arguments, two advances bring the research to done.
            research.StartResearching(0, 3, 2);
            research.AdvanceResearch();
            Assert.False(research.Done());
            research.AdvanceResearch();
            Assert.True(research.Done());
            // Advancing past the end leaves DaysLeft at 0, not below it.
            research.AdvanceResearchWith(5);
            Assert.Equal(0, research.DaysLeft);

            research.StopResearching();
            Assert.False(research.Done());
            Assert.Equal(-1, research.IsResearchingItem);
        }

        [Fact]
        public void FoodCopyTakesEveryFieldButChargeAndInnerTemperature()
        {
            Food template = new Food(new ItemDatabase().FoodItems[0]);
            List<FieldInfo> fields = new List<FieldInfo>();
            // Only the fields each class declares itself, public or not, so Item's are read once,
            // from Item.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            fields.AddRange(typeof(Food).GetFields(flags));
            fields.AddRange(typeof(Item).GetFields(flags));
            // Each field gets its own value through the counter n, so a field copied from the
            // wrong source would not match.
            int n = 1;
            foreach (FieldInfo f in fields)
            {
                // A field of any other type fails the test, so a new field type has to be handled
                // here before the check can pass.
                if (f.FieldType == typeof(float)) f.SetValue(template, (float)n);
                else if (f.FieldType == typeof(int)) f.SetValue(template, n);
                else if (f.FieldType == typeof(bool)) f.SetValue(template, true);
                else if (f.FieldType == typeof(string)) f.SetValue(template, "s" + n);
                else if (f.FieldType == typeof(Vector3)) f.SetValue(template, new Vector3(n));
                else Assert.Fail(f.Name + " " + f.FieldType);
                n++;
            }

            Food copy = new Food(template);
            foreach (FieldInfo f in fields)
            {
                // These three come out as 0 in the copy, whatever the template holds.
                if (f.Name == "chargeSide1" || f.Name == "chargeSide2" || f.Name == "innerTemperature")
                    Assert.Equal(0f, f.GetValue(copy));
                else
                    Assert.True(f.GetValue(template).Equals(f.GetValue(copy)), f.Name);
            }

            // Changing the copy must leave the template as it was, with Quality not -5 and Deleted
            // still true from the bool branch.
            copy.Quality = -5;
            copy.Deleted = false;
            Assert.NotEqual(-5f, template.Quality);
            Assert.True(template.Deleted);
        }
    }
}

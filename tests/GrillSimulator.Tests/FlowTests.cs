using System;
using System.Text.RegularExpressions;
using Xunit;

namespace FenreLor.GrillSimulator.Tests
{
    /// <summary>
    /// The mission day, the match day and the tutorial, each played from the game's start.
    /// </summary>
    public class FlowTests
    {
        /// <summary>
        /// A new game named Anna, home.
        /// </summary>
        const string NewGame = "wait 500\nA\nRight\ntype Anna\nX\nwait 500\n";

        /// <summary>
        /// From home: start the day, ignite the grill, end the day from the grill panel.
        /// </summary>
        const string PlainDay = "A\nwait 500\nB\nwait 500\nX\nwait 500\n";

        /// <summary>
        /// From home on day 2 (mission) or day 3 (match): start the day and ignite the grill.
        /// </summary>
        const string StartAndIgnite = "A\nwait 500\nB\nwait 500\n";

        static string After(string screen, string mark)
        {
            return screen.Substring(screen.IndexOf(mark));
        }

        [Fact]
        public void MissionDayShowsTheObjectivesAndPaysThePrize()
        {
            string screen = Pad.Play(NewGame + PlainDay + StartAndIgnite + "X\nwait 500\n");

            // Day 1 is a plain day: no mission panel until day 2 starts.
            Assert.DoesNotContain("[Textures\\UIMissionWindow]", screen.Substring(0, screen.IndexOf("1/2/1 : 6:1")));
            string missionDay = After(screen, "1/2/1 : 6:1");
            Assert.Contains("[Textures\\UIMissionWindow]\nMission objectives", missionDay.Replace("\r", ""));

            string home = Pad.LastFrame(screen);
            Assert.Contains("Date: 1/3/1", home);
            Assert.Contains("Money: 1100 $", home);
            Assert.Contains("Mission status: My son's birthday: completed, 1000 $", home);
        }

        [Fact]
        public void MatchDayEndsWhenTheTimeRunsOut()
        {
            string screen = Pad.Play(NewGame + PlainDay + PlainDay + StartAndIgnite + "wait 320000\n");

            string match = After(screen, "1/3/1 : 6:1");
            Assert.Contains("Withdraw", match);
            Assert.Contains("0 Beefboyz vs. Flame angels 0.24", match);
            Assert.Contains("Time left: 299.76seconds!", match);

            // No button ended it: the opponent's clock did, with about 300 points at level 1.
            string home = Pad.LastFrame(screen);
            Assert.Contains("Date: 1/4/1", home);
            Match result = Regex.Match(home, @"Match result: 0 Beefboyz vs\. Flame angels (\d+)");
            Assert.True(result.Success, home);
            Assert.InRange(int.Parse(result.Groups[1].Value), 295, 305);
        }

        [Fact]
        public void WithdrawLosesTheMatch()
        {
            string screen = Pad.Play(NewGame + PlainDay + PlainDay + StartAndIgnite + "X\nwait 500\n");

            string home = Pad.LastFrame(screen);
            Assert.Contains("Date: 1/4/1", home);
            Assert.Matches(@"Match result: 0 Beefboyz vs\. Flame angels 10000", home);
        }

        [Fact]
        public void TutorialPagesFollowStartAndThePanels()
        {
            // Row 5 of the new-game screen: Tutorial: Yes.
            string start = "wait 500\nA\nDown\nDown\nDown\nDown\nDown\nRight\nX\nwait 500\n";
            string screen = Pad.Play(start + "Start\nStart\nStart\nStart\nStart\nStart\nStart\nStart\nStart\nStart\n"
                + "Start\n"          // page 10 waits for the grill view
                + StartAndIgnite     // grill panel
                + "B\nwait 500\n"    // grill view: page 11
                + "B\nwait 500\n"    // back to the panel: page 12
                + "Start\n"          // still 12
                + "RB\nwait 500\n"   // business panel: page 13
                + "Start\nStart\nStart\nwait 500\n");

            Assert.Contains("Tutorial: Yes", screen);
            int at = 0;
            for (int page = 0; page <= 15; page++)
            {
                int next = screen.IndexOf("[Textures\\Tutorial\\" + page + "]", at);
                Assert.True(next >= 0, "page " + page);
                at = next;
            }
            // Start does not turn pages 10 and 12: page 11 waits for the grill view and page 13
            // for the business panel (its Stats row).
            Assert.True(screen.IndexOf("[Textures\\Tutorial\\11]") > screen.IndexOf("Grill Mode"));
            Assert.True(screen.IndexOf("[Textures\\Tutorial\\13]") > screen.IndexOf("Stats"));
            Assert.DoesNotContain("[Textures\\Tutorial\\", Pad.LastFrame(screen));

            // A page past the last draws nothing, and the next page still draws.
            DayTests.SampledGame game = new DayTests.SampledGame();
            game.Sample = (day, system) =>
            {
                if (system.TutorialMode == 1)
                    system.TutorialMode = 16;
                else if (system.TutorialMode == 16)
                    system.TutorialMode = 3;
            };
            screen = Pad.Play(start + "Start\nwait 500\n", Pad.NewStorage(), game);
            Assert.Contains("[Textures\\Tutorial\\3]", screen);

            // Without the tutorial no page ever shows.
            screen = Pad.Play(NewGame + "Start\nStart\n");
            Assert.Contains("Tutorial: No", screen);
            Assert.DoesNotContain("[Textures\\Tutorial\\", screen);
        }
    }
}

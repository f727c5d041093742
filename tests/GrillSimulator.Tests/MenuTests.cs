/*
 * Drives the title menu and the new-game screen through Pad.Play scripts and checks the text the
 * game draws: moving the selection, the credits, quitting, naming the player and changing the
 * setup rows. Each test compares the drawn output, often only its last frame, and EndsAfter
 * compares two whole plays to tell whether the game is still running.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace FenreLor.GrillSimulator.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// A on the first button, Go Camping, opens the new-game screen.
        /// </summary>
        private const string NewGame = "wait 500\nA\n";
        /// <summary>
        /// X on the new-game screen starts at home with every row left at its default.
        /// </summary>
        private const string Home = NewGame + "X\nwait 300\n";

        /// <summary>
        /// The names the new-game screen showed, one per frame that changed it: the line drawn
        /// just before "Sex: Female".
        /// </summary>
        private static List<string> Names(string screen)
        {
            // One name for each run of frames: only a repeat of the previous name is skipped, so
            // Player, Anna, Player keeps both Players.
            List<string> names = new List<string>();
            string[] lines = screen.Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                // Starting at 1 keeps lines[i - 1] in range.
                if (lines[i] == "Sex: Female" && (names.Count == 0 || names[names.Count - 1] != lines[i - 1]))
                    names.Add(lines[i - 1]);
            }
            return names;
        }

        /// <summary>
        /// The game ended after the script: the pad lines after it print nothing more.
        /// </summary>
        private static void EndsAfter(string script)
        {
            // If the game had still been running, the extra Down would tick and Y would act, so
            // the two screens would differ.
            Assert.Equal(Pad.Play(script), Pad.Play(script + "Down\nY\nUp\n"));
        }

        [Fact]
        public void DownMovesTheSelectionAndStopsAtTheLastButton()
        {
            string screen = Pad.Play("wait 500\nDown\nDown\n");
            Assert.Contains("[Textures\\menu]", screen);
            // Splitting on a sound and subtracting one counts its plays: two Downs, two ticks.
            Assert.Equal(2, screen.Split("(sound tick1)").Length - 1);
            Assert.Contains("[Buttons\\LoadGameDown]", Pad.LastFrame(screen));
            Assert.Contains("[Buttons\\GoCampingUp]", Pad.LastFrame(screen));

            // Six Downs from the first button: the selection stops on Quit, the fifth and last.
            screen = Pad.Play("wait 500\nDown\nDown\nDown\nDown\nDown\nDown\n");
            Assert.Contains("[Buttons\\QuitDown]", Pad.LastFrame(screen));
            // Down then Up returns to Go Camping; the second Up, already at the top, leaves it
            // there.
            screen = Pad.Play("wait 500\nDown\nUp\nUp\n");
            Assert.Contains("[Buttons\\GoCampingDown]", Pad.LastFrame(screen));
        }

        [Fact]
        public void AOnTheSecondButtonOpensTheCreditsAndBClosesThem()
        {
            // While the credits are up the selection stays put: the Down after A does not tick.
            string screen = Pad.Play("wait 500\nDown\nA\nDown\nB\n");
            // The credits are the text between the tick2 of A and the tick2 of B.
            string credits = screen.Substring(screen.IndexOf("(sound tick2)"));
            credits = credits.Substring(0, credits.LastIndexOf("(sound tick2)"));
            Assert.Contains("[credits]", credits);
            Assert.DoesNotContain("[Textures\\gsLogo]", credits);
            // The only tick1 is the Down before A.
            Assert.Equal(1, screen.Split("(sound tick1)").Length - 1);
            Assert.DoesNotContain("[credits]", Pad.LastFrame(screen));
            Assert.Contains("[Textures\\gsLogo]", Pad.LastFrame(screen));
            Assert.Contains("[Buttons\\QuickMatchDown]", Pad.LastFrame(screen));
        }

        [Fact]
        public void AOnQuitAndBackAnywhereEndTheGame()
        {
            // Four Downs reach Quit, the fifth button.
            EndsAfter("wait 500\nDown\nDown\nDown\nDown\nA\n");
            EndsAfter("wait 500\nBack\n");
            EndsAfter(NewGame + "Back\n");
            EndsAfter(Home + "Back\n");
            EndsAfter(Home + "A\nwait 300\nBack\n");
        }

        [Fact]
        public void GoCampingNamesThePlayerAndXStartsAtHome()
        {
            string screen = Pad.Play(NewGame + "Right\ntype Anna\nwait 100\nX\nwait 300\n");
            Assert.Contains("[Textures\\menuSub]", screen);
            Assert.Contains("[keyboard] Player name: Enter the name of your player (Mira)", screen);
            Assert.Contains("Anna\nSex: Female\nHair Color: Black\nHighlight color: Black\nTeam: Beefboyz\nTutorial: No\n", screen);

            string home = Pad.LastFrame(screen);
            Assert.Contains("[Textures\\UICenterWindow]", home);
            Assert.Contains("Money: 100 $", home);
            Assert.DoesNotContain("[Textures\\Tutorial\\", home);
        }

        [Fact]
        public void AnEmptyOrCancelledNameGivesPlayer()
        {
            string screen = Pad.Play(NewGame + "Right\ntype Anna\nwait 100\nRight\ntype\nwait 100\n" +
                                     "Right\ntype Bo\nwait 100\nLeft\ncancel\nwait 100\n");
            // Typing nothing and cancelling the keyboard both bring back Player.
            Assert.Equal(new List<string> { "Player", "Anna", "Player", "Bo", "Player" }, Names(screen));
        }

        [Fact]
        public void TheRowsChangeWithTheDPadAndStopAtTheirEnds()
        {
            // Sex has nothing to change; hair stops at its first colour; highlight changes alone;
            // the team stops at the last team; Down stops at the tutorial row, which flips both ways.
            string screen = Pad.Play(NewGame + "Down\nRight\nDown\nLeft\nRight\nDown\nRight\n" +
                                     "Down\nRight\nRight\nRight\nDown\nRight\nDown\nLeft\n");
            Assert.DoesNotContain("Hair Color: Green", screen);
            Assert.Contains("Team: Flame angels", screen);
            Assert.Contains("Tutorial: Yes", screen);
            Assert.Contains("Player\nSex: Female\nHair Color: Dark brown\nHighlight color: Dark brown\nTeam: Gasleak\nTutorial: No\n",
                            Pad.LastFrame(screen));

            // Five Downs reach the tutorial row and Right sets it to Yes, so home opens on
            // tutorial page 0.
            screen = Pad.Play(NewGame + "Down\nDown\nDown\nDown\nDown\nRight\nX\nwait 300\n");
            Assert.Contains("[Textures\\Tutorial\\0]", Pad.LastFrame(screen));
        }
    }
}

using System;
using Xunit;

namespace FenreLor.GrillSimulator.Tests
{
    public class MenuTests
    {
        [Fact]
        public void DownMovesTheSelectionAndStopsAtTheLastButton()
        {
            string screen = Pad.Play("wait 500\nDown\nDown\n");
            Assert.Contains("[Textures\\menu]", screen);
            Assert.Equal(2, screen.Split("(sound tick1)").Length - 1);
            Assert.Contains("[Buttons\\LoadGameDown]", Pad.LastFrame(screen));
            Assert.Contains("[Buttons\\GoCampingUp]", Pad.LastFrame(screen));

            screen = Pad.Play("wait 500\nDown\nDown\nDown\nDown\nDown\nDown\n");
            Assert.Contains("[Buttons\\QuitDown]", Pad.LastFrame(screen));
            screen = Pad.Play("wait 500\nDown\nUp\nUp\n");
            Assert.Contains("[Buttons\\GoCampingDown]", Pad.LastFrame(screen));
        }
    }
}

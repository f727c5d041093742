using System;
using System.IO;
using Xunit;

// The console pad and screen belong to the whole process, so the games run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenreLor.GrillSimulator.Tests
{
    /// <summary>
    /// Starts the game as Program does, with a pad script on standard input, and hands back what
    /// the screen printed.
    /// </summary>
    static class Pad
    {
        /// <summary>
        /// The storage folder of the last run (XNA_STORAGE_ROOT), new for each run unless given.
        /// </summary>
        public static string Storage;

        public static string Play(string script)
        {
            return Play(script, Path.Combine(Path.GetTempPath(), "grillsim-tests", Guid.NewGuid().ToString("N")));
        }

        public static string Play(string script, string storage)
        {
            Storage = storage;
            Environment.SetEnvironmentVariable("XNA_STORAGE_ROOT", storage);
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter screen = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(script));
                Console.SetOut(screen);
                using (GrillSimulator game = new GrillSimulator())
                {
                    game.Run();
                }
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return screen.ToString();
        }

        /// <summary>
        /// The last frame the screen printed, from its "== T s ==" line on.
        /// </summary>
        public static string LastFrame(string screen)
        {
            return screen.Substring(screen.LastIndexOf("== "));
        }
    }
}

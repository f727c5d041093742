using System;
using System.IO;
using System.Xml.Serialization;
using FenreLor.GrillSimulator.Classes;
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
        /// From the menu: Go Camping, start with the default name, then home.
        /// </summary>
        public const string NewGame = "wait 500\nA\nX\nwait 500\n";

        /// <summary>
        /// From the menu: Load Game, then home.
        /// </summary>
        public const string LoadGame = "wait 500\nDown\nDown\nA\nwait 300\n";

        /// <summary>
        /// The storage folder of the last run (XNA_STORAGE_ROOT).
        /// </summary>
        public static string Storage;

        public static string NewStorage()
        {
            return Path.Combine(Path.GetTempPath(), "grillsim-tests", Guid.NewGuid().ToString("N"));
        }

        public static string SaveFile(string storage)
        {
            return Path.Combine(storage, "GrillSimulator360", "grillsim.dcc");
        }

        /// <summary>
        /// A new storage folder holding this save, written as the game writes it.
        /// </summary>
        public static string StorageWith(GrillSimSaveGame save)
        {
            string storage = NewStorage();
            Directory.CreateDirectory(Path.GetDirectoryName(SaveFile(storage)));
            using (FileStream file = File.Create(SaveFile(storage)))
            {
                new XmlSerializer(typeof(GrillSimSaveGame)).Serialize(file, save);
            }
            return storage;
        }

        public static string Play(string script)
        {
            return Play(script, NewStorage());
        }

        public static string Play(string script, string storage)
        {
            return Play(script, storage, new GrillSimulator());
        }

        public static string Play(string script, string storage, GrillSimulator game)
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
                using (game)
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

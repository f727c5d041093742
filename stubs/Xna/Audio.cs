// Stand-in for XNA Framework 3.1, written from the game's callers: XACT audio. Nothing is played;
// the files must be there, and a cue shows on the console as "(sound NAME)".
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Audio
{
    public class AudioEngine
    {
        /// <summary>
        /// Opens the settings file, relative to the program's folder, backslashes as folders. A
        /// missing file throws.
        /// </summary>
        public AudioEngine(string settingsFile)
        {
            OpenFile(settingsFile);
        }

        public void Update()
        {
        }

        internal static void OpenFile(string path)
        {
            File.OpenRead(Path.Combine(AppContext.BaseDirectory,
                                       path.Replace('\\', Path.DirectorySeparatorChar))).Dispose();
        }
    }

    public class SoundBank
    {
        public SoundBank(AudioEngine audioEngine, string filename)
        {
            AudioEngine.OpenFile(filename);
        }

        /// <summary>
        /// Prints "(sound NAME)" on its own line at once.
        /// </summary>
        public void PlayCue(string name)
        {
            ConsoleScreen.Out.WriteLine("(sound " + name + ")");
        }
    }

    public class WaveBank
    {
        public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename)
        {
            AudioEngine.OpenFile(nonStreamingWaveBankFilename);
        }
    }
}

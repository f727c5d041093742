// Stand-in for XNA Framework 3.1, written from the game's callers: the screen and the pad of
// player one, on the console. Game.Run() starts them on Console.In and Console.Out as they are at
// that moment, and resets the pad, the Guide and the open storage containers, so nothing carries
// over from an earlier game.
//
// The pad reads one command a line (blank lines and lines starting with # are skipped):
//   A B X Y Back Start LB RB Up Down Left Right, LeftX=v LeftY=v RightX=v RightY=v (v from -1 to 1)
//       the controls named are held together for one frame, or for N ms of game time when the
//       line ends in "for N"; then everything is released for 250 ms.
//   wait N        N ms of game time with nothing held.
//   type TEXT     answers the on-screen keyboard with TEXT ("type" alone: an empty text).
//   cancel        closes the on-screen keyboard without an answer; with no keyboard showing, the
//                 next storage device selector is cancelled and gives no device.
// After each line, if what the last frame drew differs from what was printed last, the screen
// prints that frame: a line "== T s ==" (its game time in seconds, two decimals), then in draw order
// one line "[asset name]" per sprite, one line with the text per DrawString and one line
// "[asset name: N points]" per DrawUserPrimitives of point sprites.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework
{
    internal static class ConsoleScreen
    {
        private static TextReader input;
        private static TextWriter output;
        private static GamePadState pad;
        private static GuideResult keyboard;
        private static bool selectorCancelled;
        private static List<object> shown = new List<object>();

        internal static void Start(TextReader consoleIn, TextWriter consoleOut)
        {
            input = consoleIn;
            output = consoleOut;
            pad = new GamePadState();
            keyboard = null;
            selectorCancelled = false;
            StorageDevice.CloseAll();
            shown.Clear();
        }

        /// <summary>
        /// Where the screen, the keyboard and the sounds print.
        /// </summary>
        internal static TextWriter Out
        {
            get { return output ?? Console.Out; }
        }

        internal static GamePadState Pad
        {
            get { return pad; }
        }

        /// <summary>
        /// The on-screen keyboard waiting for its answer, or null.
        /// </summary>
        internal static GuideResult Keyboard
        {
            get { return keyboard; }
            set { keyboard = value; }
        }

        internal static string ReadCommand()
        {
            return input.ReadLine();
        }

        internal static void RunCommand(Game game, string line)
        {
            string command = line.Trim();
            if (command.Length == 0 || command.StartsWith("#"))
                return;

            if (command == "type" || command.StartsWith("type "))
            {
                AnswerKeyboard(command.Substring(4).Trim());
                return;
            }
            if (command == "cancel")
            {
                AnswerKeyboard(null);
                return;
            }

            string[] words = command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words[0] == "wait")
            {
                game.RunFrames(Frames(int.Parse(words[1], CultureInfo.InvariantCulture)));
                return;
            }

            int count = words.Length;
            int holdFrames = 1;
            if (count >= 2 && words[count - 2] == "for")
            {
                holdFrames = Math.Max(1, Frames(int.Parse(words[count - 1], CultureInfo.InvariantCulture)));
                count -= 2;
            }
            GamePadState held = new GamePadState();
            for (int i = 0; i < count; i++)
                Hold(ref held, words[i]);

            pad = held;
            game.RunFrames(holdFrames);
            pad = new GamePadState();
            game.RunFrames(Frames(250));
        }

        /// <summary>
        /// Prints the last frame drawn if it differs from the one printed last.
        /// </summary>
        internal static void ShowFrame(GraphicsDevice device)
        {
            List<object> drawn = device.Drawn;
            if (SameAsShown(drawn))
                return;
            shown.Clear();
            shown.AddRange(drawn);

            output.WriteLine("== " + device.DrawnTime.TotalSeconds.ToString("0.00", CultureInfo.InvariantCulture) + " s ==");
            foreach (object item in shown)
            {
                Texture2D texture = item as Texture2D;
                if (texture != null)
                    output.WriteLine("[" + texture.AssetName + "]");
                else
                    output.WriteLine((string)item);
            }
        }

        private static bool SameAsShown(List<object> drawn)
        {
            if (drawn.Count != shown.Count)
                return false;
            for (int i = 0; i < drawn.Count; i++)
            {
                if (!Equals(drawn[i], shown[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True once after a "cancel" given with no keyboard showing.
        /// </summary>
        internal static bool TakeSelectorCancel()
        {
            bool cancelled = selectorCancelled;
            selectorCancelled = false;
            return cancelled;
        }

        private static void AnswerKeyboard(string text)
        {
            GuideResult answered = keyboard;
            if (answered == null)
            {
                selectorCancelled = text == null;
                return;
            }
            keyboard = null;
            answered.Complete(text);
        }

        /// <summary>
        /// The number of 1/60 s frames that N ms of game time take, rounded up.
        /// </summary>
        private static int Frames(int milliseconds)
        {
            return (int)((milliseconds * 60L + 999) / 1000);
        }

        private static void Hold(ref GamePadState state, string control)
        {
            switch (control)
            {
                case "A": state.buttons.a = ButtonState.Pressed; return;
                case "B": state.buttons.b = ButtonState.Pressed; return;
                case "X": state.buttons.x = ButtonState.Pressed; return;
                case "Y": state.buttons.y = ButtonState.Pressed; return;
                case "Back": state.buttons.back = ButtonState.Pressed; return;
                case "Start": state.buttons.start = ButtonState.Pressed; return;
                case "LB": state.buttons.leftShoulder = ButtonState.Pressed; return;
                case "RB": state.buttons.rightShoulder = ButtonState.Pressed; return;
                case "Up": state.dPad.up = ButtonState.Pressed; return;
                case "Down": state.dPad.down = ButtonState.Pressed; return;
                case "Left": state.dPad.left = ButtonState.Pressed; return;
                case "Right": state.dPad.right = ButtonState.Pressed; return;
            }

            int equals = control.IndexOf('=');
            string axis = equals < 0 ? control : control.Substring(0, equals);
            switch (axis)
            {
                case "LeftX": state.thumbSticks.left.X = StickValue(control, equals); return;
                case "LeftY": state.thumbSticks.left.Y = StickValue(control, equals); return;
                case "RightX": state.thumbSticks.right.X = StickValue(control, equals); return;
                case "RightY": state.thumbSticks.right.Y = StickValue(control, equals); return;
            }
            throw new FormatException("Unknown pad command: " + control);
        }

        private static float StickValue(string control, int equals)
        {
            return float.Parse(control.Substring(equals + 1), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}

// Stand-in for XNA Framework 3.1, written from the game's callers: the gamepad. The pad of player
// one is the console pad (see ConsoleScreen): what the current pad command holds.
namespace Microsoft.Xna.Framework.Input
{
    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            // The player index is ignored here: every call returns the console pad's current
            // state, whereas XNA reads the controller of the given player.
            return ConsoleScreen.Pad;
        }
    }

    public enum ButtonState
    {
        Released,
        Pressed
    }

    public struct GamePadState
    {
        internal GamePadButtons buttons;
        internal GamePadDPad dPad;
        internal GamePadThumbSticks thumbSticks;

        public GamePadButtons Buttons
        {
            get { return buttons; }
        }

        public GamePadDPad DPad
        {
            get { return dPad; }
        }

        public GamePadThumbSticks ThumbSticks
        {
            get { return thumbSticks; }
        }
    }

    public struct GamePadButtons
    {
        internal ButtonState a;
        internal ButtonState b;
        internal ButtonState x;
        internal ButtonState y;
        internal ButtonState back;
        internal ButtonState start;
        internal ButtonState leftShoulder;
        internal ButtonState rightShoulder;

        public ButtonState A { get { return a; } }
        public ButtonState B { get { return b; } }
        public ButtonState X { get { return x; } }
        public ButtonState Y { get { return y; } }
        public ButtonState Back { get { return back; } }
        public ButtonState Start { get { return start; } }
        public ButtonState LeftShoulder { get { return leftShoulder; } }
        public ButtonState RightShoulder { get { return rightShoulder; } }
    }

    public struct GamePadDPad
    {
        internal ButtonState up;
        internal ButtonState down;
        internal ButtonState left;
        internal ButtonState right;

        public ButtonState Up { get { return up; } }
        public ButtonState Down { get { return down; } }
        public ButtonState Left { get { return left; } }
        public ButtonState Right { get { return right; } }
    }

    public struct GamePadThumbSticks
    {
        internal Vector2 left;
        internal Vector2 right;

        public Vector2 Left { get { return left; } }
        public Vector2 Right { get { return right; } }
    }
}

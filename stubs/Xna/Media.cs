// Stand-in for XNA Framework 3.1, written from the game's callers. The game only names this
// namespace in a using directive, so it holds one empty class.
namespace Microsoft.Xna.Framework.Media
{
    public static class MediaPlayer
    {
    }
}

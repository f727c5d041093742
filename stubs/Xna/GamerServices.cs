// Stand-in for XNA Framework 3.1, written from the game's callers: the Guide. The on-screen
// keyboard shows on the console as "[keyboard] TITLE: DESCRIPTION (DEFAULT)" and is answered by the
// pad's "type" and "cancel" lines (see ConsoleScreen). The storage device selector completes at
// once with the one device, or with none when the pad has cancelled it beforehand.
using System;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        /// <summary>
        /// True while the on-screen keyboard waits for its answer.
        /// </summary>
        public static bool IsVisible
        {
            get { return ConsoleScreen.Keyboard != null; }
        }

        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description,
                                                          string defaultText, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult(callback, state);
            ConsoleScreen.Keyboard = result;
            ConsoleScreen.Out.WriteLine("[keyboard] " + title + ": " + description + " (" + defaultText + ")");
            return result;
        }

        /// <summary>
        /// The text typed, or null when the keyboard was cancelled.
        /// </summary>
        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return ((GuideResult)result).Text;
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult(callback, state);
            result.Complete(ConsoleScreen.TakeSelectorCancel() ? null : "");
            return result;
        }

        /// <summary>
        /// The one device, or null when the selector was cancelled.
        /// </summary>
        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return ((GuideResult)result).Text == null ? null : new StorageDevice();
        }
    }

    /// <summary>
    /// Starts gamer services, which the stand-in does not need: a plain component.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    internal class GuideResult : IAsyncResult
    {
        private AsyncCallback callback;
        private object asyncState;
        private bool isCompleted;
        private string text;

        internal GuideResult(AsyncCallback callback, object asyncState)
        {
            this.callback = callback;
            this.asyncState = asyncState;
        }

        public object AsyncState
        {
            get { return asyncState; }
        }

        /// <summary>
        /// Nothing waits on the Guide: its results complete between frames.
        /// </summary>
        public WaitHandle AsyncWaitHandle
        {
            get { return null; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            get { return isCompleted; }
        }

        internal string Text
        {
            get { return text; }
        }

        /// <summary>
        /// Sets the answer, completes the result, then runs the callback.
        /// </summary>
        internal void Complete(string text)
        {
            this.text = text;
            isCompleted = true;
            if (callback != null)
                callback(this);
        }
    }
}

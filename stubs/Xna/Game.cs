// Stand-in for XNA Framework 3.1, written from the game's callers: the game, its components and
// its loop. Run() creates the device, initializes, then runs frames of a fixed 1/60 s of game time
// as the console pad's commands ask (see ConsoleScreen), until Exit or the end of the input.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One
    }

    public class GameTime
    {
        private TimeSpan totalGameTime;
        private TimeSpan elapsedGameTime;

        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            this.totalGameTime = totalGameTime;
            this.elapsedGameTime = elapsedGameTime;
        }

        public TimeSpan TotalGameTime
        {
            get { return totalGameTime; }
        }

        public TimeSpan ElapsedGameTime
        {
            get { return elapsedGameTime; }
        }
    }

    public class GameComponentCollection : Collection<GameComponent>
    {
        internal GameComponentCollection()
        {
        }
    }

    public class GameComponent
    {
        private Game game;
        private bool enabled = true;

        public GameComponent(Game game)
        {
            this.game = game;
        }

        public Game Game
        {
            get { return game; }
        }

        /// <summary>
        /// Game.Update updates only the enabled components.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public virtual void Initialize()
        {
        }

        public virtual void Update(GameTime gameTime)
        {
        }
    }

    public class DrawableGameComponent : GameComponent
    {
        private int drawOrder;
        private bool contentLoaded;

        public DrawableGameComponent(Game game)
            : base(game)
        {
        }

        public GraphicsDevice GraphicsDevice
        {
            get { return Game.GraphicsDevice; }
        }

        /// <summary>
        /// Game.Draw draws the enabled components in this order, lowest first.
        /// </summary>
        public int DrawOrder
        {
            get { return drawOrder; }
            set { drawOrder = value; }
        }

        /// <summary>
        /// The first call also loads the component's content.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            if (!contentLoaded)
            {
                contentLoaded = true;
                LoadContent();
            }
        }

        protected virtual void LoadContent()
        {
        }

        public virtual void Draw(GameTime gameTime)
        {
        }
    }

    public class GraphicsDeviceManager
    {
        private int preferredBackBufferWidth = 800;
        private int preferredBackBufferHeight = 600;
        private bool isFullScreen;

        public GraphicsDeviceManager(Game game)
        {
            game.GraphicsDeviceManager = this;
        }

        public int PreferredBackBufferWidth
        {
            get { return preferredBackBufferWidth; }
            set { preferredBackBufferWidth = value; }
        }

        public int PreferredBackBufferHeight
        {
            get { return preferredBackBufferHeight; }
            set { preferredBackBufferHeight = value; }
        }

        public bool IsFullScreen
        {
            get { return isFullScreen; }
            set { isFullScreen = value; }
        }
    }

    public class Game : IDisposable
    {
        /// <summary>
        /// One frame of game time, 1/60 s: its Milliseconds is 16.
        /// </summary>
        private static readonly TimeSpan frameTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        private GameComponentCollection components = new GameComponentCollection();
        private ContentManager content;
        private GraphicsDeviceManager graphicsDeviceManager;
        private GraphicsDevice graphicsDevice;
        private List<DrawableGameComponent> drawOrder = new List<DrawableGameComponent>();
        private long frameCount;
        private bool exitRequested;

        public Game()
        {
            content = new ContentManager(this);
        }

        public GameComponentCollection Components
        {
            get { return components; }
        }

        public ContentManager Content
        {
            get { return content; }
        }

        /// <summary>
        /// Created by Run(), at the graphics device manager's preferred back buffer size.
        /// </summary>
        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDevice; }
        }

        internal GraphicsDeviceManager GraphicsDeviceManager
        {
            get { return graphicsDeviceManager; }
            set { graphicsDeviceManager = value; }
        }

        /// <summary>
        /// Plays the game on the console: reads pad commands from Console.In and prints the frames
        /// to Console.Out, as they are now. Returns after Exit or at the end of the input.
        /// </summary>
        public void Run()
        {
            ConsoleScreen.Start(Console.In, Console.Out);
            graphicsDevice = new GraphicsDevice(graphicsDeviceManager.PreferredBackBufferWidth,
                                                graphicsDeviceManager.PreferredBackBufferHeight);
            Initialize();

            string command;
            while (!exitRequested && (command = ConsoleScreen.ReadCommand()) != null)
            {
                ConsoleScreen.RunCommand(this, command);
                ConsoleScreen.ShowFrame(graphicsDevice);
            }
            UnloadContent();
        }

        /// <summary>
        /// Ends the game after the current frame.
        /// </summary>
        public void Exit()
        {
            exitRequested = true;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Runs this many frames, Update then Draw, each 1/60 s of game time, stopping early on
        /// Exit.
        /// </summary>
        internal void RunFrames(int count)
        {
            for (int i = 0; i < count && !exitRequested; i++)
            {
                frameCount++;
                GameTime gameTime = new GameTime(TimeSpan.FromTicks(frameCount * TimeSpan.TicksPerSecond / 60), frameTime);
                Update(gameTime);
                graphicsDevice.BeginFrame();
                Draw(gameTime);
                graphicsDevice.EndFrame(gameTime.TotalGameTime);
            }
        }

        /// <summary>
        /// Initializes the registered components, then loads the game's content.
        /// </summary>
        protected virtual void Initialize()
        {
            for (int i = 0; i < components.Count; i++)
                components[i].Initialize();
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void UnloadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i].Enabled)
                    components[i].Update(gameTime);
            }
        }

        protected virtual void Draw(GameTime gameTime)
        {
            drawOrder.Clear();
            for (int i = 0; i < components.Count; i++)
            {
                DrawableGameComponent drawable = components[i] as DrawableGameComponent;
                if (drawable == null || !drawable.Enabled)
                    continue;
                // Insertion keeps components of equal DrawOrder in the order they were added.
                int at = drawOrder.Count;
                while (at > 0 && drawOrder[at - 1].DrawOrder > drawable.DrawOrder)
                    at--;
                drawOrder.Insert(at, drawable);
            }
            for (int i = 0; i < drawOrder.Count; i++)
                drawOrder[i].Draw(gameTime);
        }
    }
}

/*
 * Shows one full-screen tutorial page chosen by Mode, or nothing while Mode is negative. Sixteen
 * page textures are loaded in LoadContent, and each frame Draw stretches the chosen page over the
 * whole back buffer with alpha blending. The class reads no input, so the page changes or
 * disappears only when a caller sets Mode.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FenreLor.GrillSimulator.Components
{
    public class TutorialUI : DrawableGameComponent
    {
        /// <summary>
        /// Decreased by each frame's elapsed milliseconds in Update and kept at 0 or above.
        /// </summary>
        float newSelectionTimer = 0.0f;

        /// <summary>
        /// -1 hides the tutorial; values 0 to 15 choose a page.
        /// </summary>
        private int mode = -1;
        private Matrix viewMatrix;
        private Matrix projMatrix;
        Vector4 vecEye = new Vector4(0, 0, 30, 0);

        List<Texture2D> tutorialDisplays;

        SpriteBatch spriteBatch;

        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// The list is created here so that it exists before LoadContent fills it. A Draw before
        /// loading would index an empty list, and that exception is caught.
        /// </summary>
        public TutorialUI(Game game)
            : base(game)
        {
            tutorialDisplays = new List<Texture2D>();
        }

        /// <summary>
        /// Same projection as MissionUI: a 90-degree field of view with the back buffer's aspect
        /// ratio, for example 1.33 for 800x600.
        /// </summary>
        public override void Initialize()
        {
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            float aspectRatio = width / (float)height;

            // Create a perspective projection matrix
            float fieldOfView = MathHelper.PiOver2;
            float nearClipPlane = 1.0f;
            float farClipPlane = 1000.0f;
            projMatrix = Matrix.CreatePerspectiveFieldOfView(fieldOfView,
                                                             aspectRatio,
                                                             nearClipPlane,
                                                             farClipPlane);
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(base.GraphicsDevice);

            // Page textures are loaded by index, so list position must match the file name; Mode 3
            // shows "Textures\\Tutorial\\3". Insertion order defines the Mode to page mapping used
            // in Draw.
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\0"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\1"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\2"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\3"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\4"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\5"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\6"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\7"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\8"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\9"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\10"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\11"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\12"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\13"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\14"));
            tutorialDisplays.Add(Game.Content.Load<Texture2D>("Textures\\Tutorial\\15"));

            base.LoadContent();
        }

        /// <summary>
        /// ElapsedGameTime.Milliseconds is only the millisecond part of the TimeSpan, so a frame of
        /// 1.2 seconds subtracts 200, not 1200.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            newSelectionTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (newSelectionTimer < 0.0f)
                newSelectionTimer = 0.0f;

            // Update view matrix
            viewMatrix = Matrix.Identity;
            viewMatrix = Matrix.CreateLookAt(new Vector3(vecEye.X, vecEye.Y, vecEye.Z), Vector3.Zero, Vector3.Up);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // Very basic sprite rendering
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;

            try
            {
                // A Mode of 16 or more throws on the list index before Begin; the surrounding catch
                // swallows it so nothing is drawn that frame.
                if (mode >= 0)
                {
                    Texture2D page = tutorialDisplays[mode];
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                    // The page is stretched to the back buffer size whatever the texture's own
                    // size, so a 1024x768 page on a 1280x720 buffer is scaled unevenly.
                    // SaveStateMode.SaveState makes End restore the device render states that the
                    // sprite batch changed.
                    spriteBatch.Draw(page, new Rectangle(0, 0, width, height), Color.White);
                    spriteBatch.End();
                }
            }
            catch (Exception)
            { 

            }
            base.Draw(gameTime);
        }
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FenreLor.GrillSimulator.Components
{
    /// <summary>
    /// Full screen tutorial overlay; Mode selects which of the sixteen loaded pages is drawn, and
    /// any negative value hides it.
    /// </summary>
    public class TutorialUI : DrawableGameComponent
    {
        /// <summary>
        /// Counts down by elapsed milliseconds each update and is clamped at zero; nothing in this
        /// class sets it above zero.
        /// </summary>
        float newSelectionTimer = 0.0f;

        private int mode = -1;
        private Matrix viewMatrix;
        private Matrix projMatrix;
        /// <summary>
        /// Camera sits 30 units along the z axis looking at the origin; the W component is ignored
        /// when building the view matrix.
        /// </summary>
        Vector4 vecEye = new Vector4(0, 0, 30, 0);

        List<Texture2D> tutorialDisplays;

        SpriteBatch spriteBatch;

        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public TutorialUI(Game game)
            : base(game)
        {
            tutorialDisplays = new List<Texture2D>();
        }

        public override void Initialize()
        {
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            // Cast to float before dividing so 1280 by 720 gives 1.777 instead of integer 1.
            float aspectRatio = width / (float)height;

            // Create a perspective projection matrix
            float fieldOfView = MathHelper.PiOver2;
            float nearClipPlane = 1.0f;
            float farClipPlane = 1000.0f;
            // Ninety degree vertical field of view with depth range 1 to 1000.
            projMatrix = Matrix.CreatePerspectiveFieldOfView(fieldOfView,
                                                             aspectRatio,
                                                             nearClipPlane,
                                                             farClipPlane);
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(base.GraphicsDevice);

            Texture2D t0, t1, t2, t3, t4, t5, t6, t7, t8 ,t9, t10, t11, t12, t13, t14, t15;
            // Page textures are loaded by index, so list position must match the file name; Mode 3
            // shows "Textures\\Tutorial\\3".
            t0 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\0");
            t1 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\1");
            t2 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\2");
            t3 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\3");
            t4 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\4");
            t5 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\5");
            t6 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\6");
            t7 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\7");
            t8 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\8");
            t9 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\9");
            t10 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\10");
            t11 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\11");
            t12 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\12");
            t13 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\13");
            t14 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\14");
            t15 = Game.Content.Load<Texture2D>("Textures\\Tutorial\\15");

            // Insertion order defines the Mode to page mapping used in Draw; keep it identical to
            // the load order.
            tutorialDisplays.Add(t0);
            tutorialDisplays.Add(t1);
            tutorialDisplays.Add(t2);
            tutorialDisplays.Add(t3);
            tutorialDisplays.Add(t4);
            tutorialDisplays.Add(t5);
            tutorialDisplays.Add(t6);
            tutorialDisplays.Add(t7);
            tutorialDisplays.Add(t8);
            tutorialDisplays.Add(t9);
            tutorialDisplays.Add(t10);
            tutorialDisplays.Add(t11);
            tutorialDisplays.Add(t12);
            tutorialDisplays.Add(t13);
            tutorialDisplays.Add(t14);
            tutorialDisplays.Add(t15);

            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            // Milliseconds is only the millisecond component of the elapsed span, which for frame
            // length steps equals the whole elapsed time.
            newSelectionTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (newSelectionTimer < 0.0f)
                newSelectionTimer = 0.0f;

            // Update view matrix
            viewMatrix = Matrix.Identity;
            viewMatrix = Matrix.CreateLookAt(new Vector3(vecEye.X, vecEye.Y, vecEye.Z), Vector3.Zero, Vector3.Up);

            // Gamepad state is read but not used further here.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.One);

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
                    // SaveState restores device render state after the sprite pass so 3D drawing
                    // that follows is not disturbed.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                    // The page is stretched over the whole back buffer, whatever its own pixel
                    // size.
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

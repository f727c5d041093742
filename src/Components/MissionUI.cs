/*
 * Draws mission information as a full-screen overlay chosen by Mode. Mode 0 shows a side panel
 * listing each required food with the number of eatable ones in the player's inventory against the
 * required amount. Mode 1 shows a central window with the mission title, four description lines,
 * the objectives with their minimum quality and the money reward; any other mode draws nothing.
 * The mission is looked up every frame from today's date through the year schedule, so
 * SetGameSystem must be called before Mode is set to 0 or 1. Text positions are fractions of the
 * back buffer's width and height.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using FenreLor.GrillSimulator.Graphics;
using FenreLor.GrillSimulator.Classes;

namespace FenreLor.GrillSimulator.Components
{
    public class MissionUI : DrawableGameComponent
    {
        /// <summary>
        /// Starts at -1, so nothing is drawn until a caller sets Mode to 0 or 1.
        /// </summary>
        private int mode = -1;

        /// <summary>
        /// Update subtracts the frame's milliseconds from this value and floors it at 0.
        /// </summary>
        float newSelectionTimer = 0.0f;

        private Matrix viewMatrix;
        private Matrix projMatrix;
        Vector4 vecEye = new Vector4(0, 0, 30, 0);
        Texture2D texCenterWindow, texMissionWindow;
        SpriteBatch spriteBatch;

        Classes.System pGameSystem;

        List<DBModel> pGameData;

        TextureFont m_Font;

        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Each model is given the matrices held at the time of the call. projMatrix is built in
        /// Initialize and viewMatrix in the first Update, so calling this earlier passes all-zero
        /// default matrices.
        /// </summary>
        public void SetGameData(ref List<DBModel> data)
        {
            pGameData = data;
            foreach (DBModel m in pGameData)
            {
                m.Initialize(projMatrix, viewMatrix);
            }
        }

        public void SetGameSystem(ref Classes.System gs)
        {
            pGameSystem = gs;
        }

        public MissionUI(Game game)
            : base(game)
        {
            m_Font = new TextureFont(game);
        }

        /// <summary>
        /// Uses a 90-degree vertical field of view and the back buffer's aspect ratio; a 1280x720
        /// buffer, for example, gives about 1.78.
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
            m_Font.Initialize();

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(base.GraphicsDevice);
            texCenterWindow = Game.Content.Load<Texture2D>("Textures\\UICenterWindow");
            texMissionWindow = Game.Content.Load<Texture2D>("Textures\\UIMissionWindow");
            base.LoadContent();
        }

        /// <summary>
        /// The view matrix is rebuilt every frame from vecEye at (0, 0, 30), looking at the origin
        /// with Y as up.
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

            // Any exception thrown while drawing is caught and ignored. Whatever was drawn before
            // the failure stays on screen for that frame.
            try
            {
                if (mode == 0)
                {
                    //OVERLAY EVENT
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                    spriteBatch.Draw(texMissionWindow, new Rectangle(0, 0, width, height), Color.White);
                    spriteBatch.End();

                    // At 1280x720 the heading sits at x 934, y 115.
                    m_Font.WriteText2((int)(0.73f * width), (int)(0.16f * height), "Mission objectives");
                    m_Font.WriteAll(0.8f);

                    // The mission id comes from the first schedule entry for today and is -1 when
                    // there is none. If this lookup throws, drawing stops here for the frame,
                    // after the window and heading have already been drawn.
                    Mission m = pGameSystem.GameMissions.GameMissions[pGameSystem.YearSchedule.GetTodaysMissionId(pGameSystem.Today.Date, pGameSystem.Today.Month)];

                    float rowOffsetY = 0.0f;
                    // Draws one row per requirement, spaced 0.035 of the height apart. At 720
                    // pixels high the rows fall at y 144, 169 and 194.
                    for (int i = 0; i < m.WhatToMake.Count; i++)
                    {
                        Food f = pGameSystem.GameItems.GetFoodDataWithID(m.WhatToMake[i].FoodId);
                        int numSatisfied = pGameSystem.Player.PlayerInventory.FindNumberOfEatableItemsWithID(f.id);
                        m_Font.WriteText2((int)(0.73f * width), (int)((0.2f + rowOffsetY) * height), f.FriendlyName + ": " + numSatisfied + " \\ " + m.WhatToMake[i].Amount);
                        rowOffsetY += 0.035f;
                    }
                    m_Font.WriteAll(0.5f);
                }
                else if (mode == 1)
                { // EVENT
                    //OVERLAY EVENT
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                    spriteBatch.Draw(texCenterWindow, new Rectangle(0, 0, width, height), Color.White);
                    spriteBatch.End();

                    // Left margin shared by every line in this window.
                    float beginX = 0.21f;

                    m_Font.WriteText2((int)(beginX * width), (int)(0.22f * height), "Mission objectives");
                    m_Font.WriteAll(0.8f);
                    Mission m = pGameSystem.GameMissions.GameMissions[pGameSystem.YearSchedule.GetTodaysMissionId(pGameSystem.Today.Date, pGameSystem.Today.Month)];
                    m_Font.WriteText2((int)(beginX * width), (int)(0.3f * height), m.MissionTitle);
                    m_Font.WriteAll(0.8f);
                    m_Font.WriteText2((int)(beginX * width), (int)(0.34f * height), m.Description1);
                    m_Font.WriteText2((int)(beginX * width), (int)(0.38f * height), m.Description2);
                    m_Font.WriteText2((int)(beginX * width), (int)(0.42f * height), m.Description3);
                    m_Font.WriteText2((int)(beginX * width), (int)(0.46f * height), m.Description4);
                    m_Font.WriteText2((int)(beginX * width), (int)(0.5f * height), "Objectives");

                    // Objective rows start at 0.54 of the height and are spaced 0.04 apart. The
                    // reward line sits at 0.58 plus the total offset, so with two requirements the
                    // rows are at 0.54 and 0.58 and the reward is at 0.66, leaving one empty row
                    // before it.
                    float rowOffsetY = 0.0f;
                    for (int i = 0; i < m.WhatToMake.Count; i++)
                    {
                        Food f = pGameSystem.GameItems.GetFoodDataWithID(m.WhatToMake[i].FoodId);
                        m_Font.WriteText2((int)(beginX * width), (int)((0.54f+rowOffsetY) * height), "Make " + m.WhatToMake[i].Amount + " " +
                                    f.FriendlyName + "'s with min. qlty: " + f.MinDoneLimit + " %");
                        rowOffsetY += 0.04f;
                    }
                    m_Font.WriteText2((int)(beginX * width), (int)((0.58f + rowOffsetY) * height), "Rewards: " + m.MoneyPrize);

                    // The heading and title are each followed by WriteAll(0.8). The descriptions,
                    // objectives and reward are followed by this single call with 0.7.
                    m_Font.WriteAll(0.7f);
                }

            }
            catch (Exception)
            { 

            }
            base.Draw(gameTime);
        }
    }
}

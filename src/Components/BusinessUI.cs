/*
 * Draws and drives the business-mode screen. Update reads game pad one and moves between mode 0,
 * the main menu, and four panels: Y opens stats (1), B orders (2), A the map (3) and X skills (4).
 * B in any panel returns to 0. Each change plays a tick sound and starts a 100 ms input lockout.
 * Draw layers the background and title textures, the player's recent actions, the current panel
 * and the header. The game system comes from SetGameSystem, and the customer list and queue come
 * from SetCustomerRef. Both must be called before the panels that read them are drawn.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FenreLor.GrillSimulator.Classes;
using FenreLor.GrillSimulator.Graphics;

namespace FenreLor.GrillSimulator.Components
{
    public class BusinessUI : Microsoft.Xna.Framework.DrawableGameComponent
    {
        AudioEngine engine;
        SoundBank soundBank;
        WaveBank waveBank;

        Matrix viewMatrix;
        Matrix projMatrix;

        Texture2D texGrillUIMain;
        Texture2D texGrillUISelector;
        Texture2D texGrillUIText;
        Texture2D texGrillUIWindowLeft;
        Texture2D texGrillUIWindowLarge;
        Texture2D texWorldMap;


        SpriteBatch spriteBatch;

        /// <summary>
        /// Set only through SetGameSystem. Everything shown in the panels and in the action log is
        /// read from it.
        /// </summary>
        Classes.System pGameSystem;
        List<DBModel> pGameData;
        List<int> queID;
        List<Customer> customers;
        TextureFont m_Font;
        public float FastForward
        {
            set
            {
                fastForward = value;
            }
            get { return fastForward; }
        }
        /// <summary>
        /// Current screen: 0 main menu, 1 stats, 2 orders, 3 map, 4 skills. Setting it from outside
        /// switches the panel at once, without the input lockout.
        /// </summary>
        public int Mode {
            get { return mode; }
            set{mode = value;}
        }
        /// <summary>
        /// Each model is initialized with the matrices as they are at the moment of this call.
        /// projMatrix is set in Initialize and viewMatrix in Update, so calling this before those
        /// run passes matrices that have not been set. The list is kept by reference.
        /// </summary>
        public void SetGameData(ref List<DBModel> data)
        {
            pGameData = data;
            foreach (DBModel item in pGameData)
            {
                item.Initialize(projMatrix, viewMatrix);
            }
        }
        public void SetGameSystem(ref Classes.System gs)
        {
            pGameSystem = gs;
        }
        /// <summary>
        /// Camera position for Update: 30 units along positive Z, looking at the origin with Y up.
        /// W is not used.
        /// </summary>
        Vector4 vecEye = new Vector4(0.0f, 0.0f, 30.0f, 0.0f);
        public BusinessUI(Game game)
            : base(game)
        {

            // The audio engine and both banks are created in the constructor, before Initialize or
            // LoadContent run.
            m_Font = new TextureFont(game);
            engine = new AudioEngine(@"Content\music.xgs");
            soundBank = new SoundBank(engine, @"Content\SoundBank.xsb");
            waveBank = new WaveBank(engine, @"Content\WaveBank.xwb");
        }

        public override void Initialize()
        {
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            // Create new projetion matrix 
            float aspectRatio = width / (float)height;
            // XNA's CreatePerspectiveFieldOfView treats this angle as the vertical field of view.
            // The aspect ratio, for example 1280/720 ≈ 1.78, sets the horizontal extent.
            float horizontalViewAngle = MathHelper.PiOver2;// 90 grader
            float nearviewDistance = 1.0f;
            float farviewDistance = 1000.0f;
            projMatrix = Matrix.CreatePerspectiveFieldOfView(horizontalViewAngle, aspectRatio, nearviewDistance, farviewDistance);




            m_Font.Initialize();

            base.Initialize();
        }

        float fastForward = 1.0f;
        /// <summary>
        /// CUSTOMERS
        /// </summary>
        public void SetCustomerRef(ref List<int> qID, ref List<Customer> cus)
        {
            queID = qID;
            customers = cus;
        }
        protected override void LoadContent()
        {

            spriteBatch = new SpriteBatch(base.GraphicsDevice);

            texGrillUIMain = Game.Content.Load<Texture2D>(@"Textures/grillUIMain");
            texGrillUISelector = Game.Content.Load<Texture2D>(@"Textures/grillUISelector");
            texGrillUIText = Game.Content.Load<Texture2D>(@"Textures/businessUIMainText");
            texGrillUIWindowLeft = Game.Content.Load<Texture2D>(@"Textures/UIWindowLeft");
            texGrillUIWindowLarge = Game.Content.Load<Texture2D>(@"Textures/UIWindowLarge");
            texWorldMap = Game.Content.Load<Texture2D>(@"Textures/map");

            base.LoadContent();
        }


        /// <summary>
        /// Milliseconds until the next menu press is accepted. It starts at 200, so no press is
        /// taken in the first 200 ms, and each accepted press sets it to 100.
        /// </summary>
        float newSelectionTimer = 200;
        public override void Update(GameTime gameTime)
        {
            // Lets the XACT engine process cue playback each frame.
            engine.Update();
            newSelectionTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (newSelectionTimer < 0) { newSelectionTimer = 0; }
            actionTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (actionTimer < 0) { actionTimer = 0; }


            viewMatrix = Matrix.Identity;
            // Recomputed every frame from vecEye. The Identity assignment just before it is
            // replaced immediately.
            viewMatrix = Matrix.CreateLookAt(new Vector3(vecEye.X, vecEye.Y, vecEye.Z), Vector3.Zero, Vector3.Up);

            // In mode 0, a press that changes mode sets the timer to 100, which blocks the later
            // checks in the same frame. With Y and B held together, Y wins and mode becomes 1.
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            switch (mode)
            {
                case 0:
                    if (state.Buttons.Y == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 1;
                    }
                    if (state.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 2;
                    }
                    if (state.Buttons.A == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 3;
                    }
                    if (state.Buttons.X == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 4;
                    }
                    break;
                case 1:
                    if (state.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 0;
                    }
                    break;
                // Because B also opens this panel from mode 0, holding B switches between modes 0
                // and 2 every 100 ms.
                case 2:
                    if (state.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 0;
                    }
                    break;
                case 3:
                    if (state.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 0;
                    }
                    break;
                case 4:
                    if (state.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100;
                        mode = 0;
                    }
                    break;
            }
            base.Update(gameTime);
        }
        float actionTimer = 0f;
        int mode = 0;

        public override void Draw(GameTime gameTime)
        {
            // Positions below are fractions of the back-buffer size, so the layout scales. At 1280
            // by 720, 0.65 and 0.18 put the first action at about (832, 129).
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;

            // background
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            // The main texture and the title texture are each stretched over the whole screen, in
            // two batches drawn one after the other.
            spriteBatch.Draw(texGrillUIMain, new Rectangle(0, 0, width, height), Color.White);
            spriteBatch.End();

            // text
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            spriteBatch.Draw(texGrillUIText, new Rectangle(0, 0, width, height), Color.White);
            spriteBatch.End();

            // The action log goes over the background and title textures. If reading it throws,
            // for example before SetGameSystem, the rest of the log is skipped for this frame and
            // drawing goes on.
            try
            {
                float actionOffsetY = 0;
                // Each action is placed 0.04 of the height below the previous one, 28.8 px at 720
                // lines. There is no limit on how many are listed.
                foreach (var item in pGameSystem.Player.LatestActions)
	            {
		            m_Font.WriteText2((int)(0.65f*width),(int)((0.18f+actionOffsetY)*height),item.ToString());
                    actionOffsetY += 0.04f;
	            }
                // In Draw, each group of WriteText2 calls is followed by a WriteAll, with 0.9 for
                // headings and 0.8 for the rest.
                m_Font.WriteAll(0.8f);
            }
            catch (Exception)
            {
            }


            

            // draw stats on grill
            if (mode == 1)
            {
                
                // background
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texGrillUIWindowLarge, new Rectangle(0, 0, width, height), Color.White);
                spriteBatch.End();

                // Statistics panel: player values in the left column and the grill history list in
                // the right column.
                m_Font.WriteText2((int)(0.12f * width), (int)(0.15f * height), "Statistics");
                m_Font.WriteAll(0.9f);
                float ypos = 0f;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f+ypos) * height),"XP: " + pGameSystem.Player.Xp+" / "+ pGameSystem.Player.XpToLevelUp);
                ypos += 0.03f;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Level: " + pGameSystem.Player.Level);
                ypos += 0.03f;

                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Ability points: " + pGameSystem.Player.Ap);
                ypos += 0.03f;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Popularity: " + pGameSystem.Player.Popularity);
                ypos += 0.03f;
                // This is the same net figure that NewDay later stores as YesterdaysProfit.
                float todaysProfit = pGameSystem.Today.Profit - pGameSystem.Today.MoenyUsedToday;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Todays profit: " + todaysProfit.ToString());
                m_Font.WriteAll(0.8f);

                m_Font.WriteText2((int)(0.45f * width), (int)(0.15f * height), "Grill history");
                m_Font.WriteAll(0.9f);
                ypos = 0;
                foreach (var item in pGameSystem.LastItemsMade)
                {
                    m_Font.WriteText2((int)(0.45f * width), (int)((0.22f + ypos) * height), item.ToString()); ypos += 0.04f;
                }
                m_Font.WriteAll(0.8f);

                // back
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Back");
                m_Font.WriteAll(0.8f);
            }
            // draw stats on customers and all food
            if (mode == 2)
            {
                
                // background
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texGrillUIWindowLarge, new Rectangle(0, 0, width, height), Color.White);
                spriteBatch.End();

                m_Font.WriteText2((int)(0.12f * width), (int)(0.15f * height), "Orders");
                m_Font.WriteAll(0.9f);
                // Mode 2 has no WriteAll of its own. Its text is written by the WriteAll at the
                // end of Draw, together with the header.
                float ypos=0;
                ypos += 0.03f;
                m_Font.WriteText2((int)(0.5f * width), (int)(0.22f * height), "Sellable food");
                float ypos2 = 0;
                // Holds ids already listed. A food id found in several inventory entries is shown
                // only once, with the count FindNumberOfEatableItemsWithID returns for that id.
                List<int> idItems = new List<int>();
                foreach (var i in pGameSystem.Player.PlayerInventory.Items)
	            {
		            // Non-Food items, and ids whose count is 0, are skipped.
		            if (i is Food)
	                {
                        Food item = i as Food;
	                    if (item != null)
                        {
                            int eatableCount = pGameSystem.Player.PlayerInventory.FindNumberOfEatableItemsWithID(item.Id);
                            if (eatableCount > 0)
                            {
                                bool found = false;
                                foreach (var id in idItems)
                                {
                                    if (item.id == id)
                                    {
                                        found = true;
                                    }
                                }
                                if (!found)
                                {
                                    idItems.Add(item.Id);
                                    
                                    m_Font.WriteText2((int)(0.5f * width), (int)((0.27f+ypos2) * height), item.FriendlyName+": "+eatableCount); ypos2 += 0.03f;
                                }
                            }
                        }
	                }
	            }
                // Picks at most three customers whose Id is in the queue. They come in the order
                // of the customers list, not the queue, and an id listed twice in the queue adds
                // that customer twice.
                List<Customer> cusInQue = new List<Customer>();
                foreach (Customer cus in customers)
	            {
                    foreach (int cusid in queID)
                    {
                        
		                if (cus.Id == cusid)
	                    {
							if (cusInQue.Count >= 3)
							{ break; }
	                        cusInQue.Add(cus);
	                    }
                        if (cusInQue.Count >= 3) { break; }
                    }
                }

                foreach (Customer cus in cusInQue)
                {
                    // If a lookup throws, for example when WantToBuy has fewer than three entries,
                    // the catch skips the rest of that customer's lines. The name already written
                    // stays on screen.
                    try
                    {
                        m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), cus.Name); ypos += 0.03f;
                        // When a matching food exists, the index is its position in FoodItems, and
                        // the same list is indexed below to get its name.
                        int index0 = -1;
                        // Match resultat
                        foreach (Food item in pGameSystem.GameItems.FoodItems)
                        {
                            index0++;
                            if (item.Id == cus.WantToBuy[0])
                            {
                                break;
                            }
                        }

                        int index1 = -1;
                        foreach (Food item in pGameSystem.GameItems.FoodItems)
                        {
                            index1++;
                            if (item.Id == cus.WantToBuy[1])
                            {
                                break;
                            }
                        }

                        int index2 = -1; ;
                        foreach (Food item in pGameSystem.GameItems.FoodItems)
                        {
                            index2++;
                            if (item.Id == cus.WantToBuy[2])
                            {
                                break;
                            }
                        }
                        // w numbers the shown wishes 1, 2 and 3. After the third wish the step is
                        // 0.05 instead of 0.03, leaving a larger gap before the next customer.
                        int w = 1;
                        if (index0 >= 0)
                        {
                            m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), (w++) + " - " + pGameSystem.GameItems.FoodItems[index0].FriendlyName); ypos += 0.03f;
                        }
                        if (index1 >= 0)
                        {
                            m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), (w++) + " - " + pGameSystem.GameItems.FoodItems[index1].FriendlyName); ypos += 0.03f;
                        }
                        if (index2 >= 0)
                        {
                            m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), (w++) + " - " + pGameSystem.GameItems.FoodItems[index2].FriendlyName); ypos += 0.05f;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // draw map
            if (mode == 3)
            {
                // background
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                // The map covers the whole screen instead of the large window that the other
                // panels use.
                spriteBatch.Draw(texWorldMap, new Rectangle(0, 0, width, height), Color.White);
                spriteBatch.End();

                // back
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Back");
                m_Font.WriteAll(0.8f);
            }
            // draw skills and training
            if (mode == 4)
            {
                // background
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texGrillUIWindowLarge, new Rectangle(0, 0, width, height), Color.White);
                spriteBatch.End();

                m_Font.WriteText2((int)(0.12f * width), (int)(0.15f * height), "Skills");
                m_Font.WriteAll(0.9f);
                float ypos = 0f;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Flipping: "+pGameSystem.Player.Skills.Flipping);
                ypos += 0.03f;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Marinading: " + pGameSystem.Player.Skills.Marinading);
                ypos += 0.03f;
                m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + ypos) * height), "Tricking: " + pGameSystem.Player.Skills.Tricking);
                ypos += 0.03f;
                // back
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Back");
                m_Font.WriteAll(0.8f);
            }

            // draw buttons

            if (mode == 0)
            {
                // Showing the main menu moves the tutorial from step 12 to step 13. This happens
                // in Draw, on the first frame mode 0 is drawn at that step.
                if (pGameSystem.TutorialMode == 12)
                {
                    pGameSystem.TutorialMode = 13;
                }
                
                // stats
                m_Font.WriteText2((int)(0.74f * width), (int)(0.72f * height), "Stats");
                // orders
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Orders");
                // map
                m_Font.WriteText2((int)(0.74f * width), (int)(0.88f * height), "Map");

                // Together the four labels follow the face buttons that open them: Stats for Y on
                // top, Orders for B on the right, Map for A below, and Skills for X on the left.
                m_Font.WriteText2((int)(0.64f * width), (int)(0.8f * height), "Skills");
                m_Font.WriteAll(0.8f);
            }

            // The header is drawn in every mode, after the current panel.
            m_Font.WriteText2((int)(0.73f * width), (int)(0.12f * height), "Business Mode");
            m_Font.WriteAll(0.8f);
            base.Draw(gameTime);
        }
    }
}

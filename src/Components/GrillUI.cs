/*
 * Runs the grill screen of the game. Each frame, Update advances the cooking of every item on the
 * grill. It also reads the gamepad for a four-state mode machine (menu, food picker, items on the
 * grill, water tool) and adjusts the gas target. Draw renders the overlay that matches the mode.
 * Both work on shared game state reached through pGameSystem, whose GrillHandler keeps
 * ItemsOnGrill (inventory indices) and ModelItemsOnGrill (models) in matching order. Draw also
 * writes state: it sets selectedItemIndex from the highlighted icon, clamps the menu selection and
 * steps the tutorial, and Update reads those values on the next frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xna = Microsoft.Xna.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FenreLor.GrillSimulator.Classes;
using FenreLor.GrillSimulator.Graphics;

namespace FenreLor.GrillSimulator.Components
{
    /// <summary>
    /// Registered as a drawable game component, so the game calls Initialize, LoadContent, Update
    /// and Draw on it as part of its loop.
    /// </summary>
    public class GrillUI : DrawableGameComponent
    {
        /// <summary>
        /// The food most recently flipped with A in the grill view; while its IsFlipping flag is
        /// set, Update animates the selected model until the turn reaches its end.
        /// </summary>
        Food flippingFood;
        AudioEngine engine;
        SoundBank soundBank;
        WaveBank waveBank;
        /// <summary>
        /// When true, each cooking step charges gas, the D-pad up and down buttons change the
        /// target temperature, and Draw shows the power and fuel gauges.
        /// </summary>
        bool gassGrill = false;
        /// <summary>
        /// Index into GrillHandler.ItemsOnGrill, and into the parallel ModelItemsOnGrill, of the
        /// item shown and acted on in the grill view.
        /// </summary>
        int selectedItemOnGrill = 0;
        /// <summary>
        /// Number of picker entries scrolled past; the picker shows entries menuScrollPos to
        /// menuScrollPos + 3.
        /// </summary>
        int menuScrollPos = 0;
        /// <summary>
        /// Highlighted slot among the four visible picker icons, kept within 0..3 by Update and
        /// lowered to the last drawn icon by Draw.
        /// </summary>
        int selectedItem = 0;
        /// <summary>
        /// Inventory index of the highlighted food, written by Draw each frame; it becomes -1 once
        /// that food is on the grill, so A adds nothing until Draw highlights another entry.
        /// </summary>
        int selectedItemIndex = 0;
        /// <summary>
        /// Milliseconds left for the full-capacity warning; Update counts it down and hides the
        /// warning once it drops below zero.
        /// </summary>
        int actionTimer = 0;
        bool showFullCapacityMessage = false;
        public bool GassGrill
        {
            get { return gassGrill; }
            set { gassGrill = value; }
        }
        float fastForward = 1f;
        /// <summary>
        /// Input debounce in milliseconds: a button is acted on only at zero, and each handled
        /// press sets it to 100 or 200 so a held button does not repeat every frame.
        /// </summary>
        float newSelectionTimer = 200f;
        /// <summary>
        /// Maps a doneness fraction to a bar color: the value is scaled by 100 and matched against
        /// bands that exclude the lower bound and include the upper, from red through yellow to
        /// green at 100, then olive and black for overdone. For example 0.73 becomes 73, falls in
        /// the 70-80 band and gives (100, 255, 0); 1.15 gives (50, 70, 50).
        /// </summary>
        public Color GetColor(float size)
        {
            Color retColor = new Color();
            size *= 100;
            if (size <= 10) { retColor = new Color(255, 0, 0); }
            if (size > 10 && size <= 20) { retColor = new Color(255, 75, 0); }
            if (size > 20 && size <= 30) { retColor = new Color(255, 150, 0); }
            if (size > 30 && size <= 40) { retColor = new Color(255, 200, 0); }
            if (size > 40 && size <= 60) { retColor = new Color(255, 255, 0); }
            if (size > 60 && size <= 70) { retColor = new Color(200, 255, 0); }
            if (size > 70 && size <= 80) { retColor = new Color(100, 255, 0); }
            if (size > 80 && size <= 90) { retColor = new Color(50, 255, 0); }
            if (size > 90 && size <= 100) { retColor = new Color(0, 255, 0); }
            if (size > 100 && size <= 110) { retColor = new Color(101, 141, 84); }
            if (size > 110 && size <= 120) { retColor = new Color(50, 70, 50); }
            if (size > 120) { retColor = new Color(0, 0, 0); }
            return retColor;
        }
        public float FastForward
        {
            get { return fastForward; }
            set { fastForward = value; }
        }
        public float NewSelectionTimer
        {
            get { return newSelectionTimer; }
            set { newSelectionTimer = value; }
        }
        /// <summary>
        /// Screen state: 0 main menu, 1 food picker, 2 items on the grill, 3 water tool; Update
        /// switches it on gamepad buttons and Draw picks the overlay from it.
        /// </summary>
        private int mode = 0;
        /// <summary>
        /// Camera position used by Update to build the view matrix; only X, Y and Z are read.
        /// </summary>
        Vector4 vecEye = new Vector4(0.0f, 0.0f, 30.0f, 0.0f);
        Matrix viewMatrix;
        Matrix projMatrix;
        Texture2D texGrillUIMain;
        Texture2D texGrillUISelector;
        Texture2D texGrillUIText;
        Texture2D texGrillUIWindowLeft;
        Texture2D texGrillProgress;
        Texture2D texBlank;
        Texture2D texWaterIcon;
        Texture2D powerGauge;
        Texture2D powerGaugeNeedle;
        Texture2D gassGauge;
        Texture2D gassGaugeNeedle;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Shared game state set through SetGameSystem and read by nearly every method here.
        /// </summary>
        Classes.System pGameSystem;
        /// <summary>
        /// Model templates set through SetGameData; the picker lists only foods that have a
        /// template with the same Id.
        /// </summary>
        List<DBModel> pGameData;
        TextureFont m_Font;
        /// <summary>
        /// Food ids of the icons drawn in the picker this frame, in slot order; Draw clears and
        /// refills it, then uses it to show the details of the highlighted food.
        /// </summary>
        List<int> itemsOnScreen = new List<int>();
        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        public int SelectedItemOnGrill
        {
            get { return selectedItemOnGrill; }
            set { selectedItemOnGrill = value; }
        }
        /// <summary>
        /// Creates the font helper and loads the XACT audio engine with its sound and wave banks at
        /// construction, so those content files must exist before the component is built; textures
        /// wait for LoadContent.
        /// </summary>
        public GrillUI(Game game) : base(game)
        {
            m_Font = new TextureFont(game);
            engine = new AudioEngine(@"Content\music.xgs");
            soundBank = new SoundBank(engine, @"Content\SoundBank.xsb");
            waveBank = new WaveBank(engine, @"Content\WaveBank.xwb");
        }
        /// <summary>
        /// Builds the projection once from the back buffer size: a 90 degree field of view, aspect
        /// width / height (1280x720 gives about 1.78) and clip planes at 1 and 1000. It has to run
        /// before SetGameData, which hands this matrix to every template model.
        /// </summary>
        public override void Initialize()
        {
            int swidth = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int sheight = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            float aspect = swidth / (float)sheight;
            float fieldOfView = MathHelper.PiOver2;
            float nearClipPlane = 1f;
            float farClipPlane = 1000f;
            projMatrix = Matrix.CreatePerspectiveFieldOfView(fieldOfView, aspect, nearClipPlane, farClipPlane);
            m_Font.Initialize();
            base.Initialize();
        }
        /// <summary>
        /// Keeps the caller's list object itself, not a copy, and initializes each template with
        /// the current matrices. viewMatrix is only built in Update, so a call before the first
        /// Update passes its default value.
        /// </summary>
        public void SetGameData(ref List<DBModel> data)
        {
            pGameData = data;
            foreach (DBModel model in pGameData)
            {
                model.Initialize(projMatrix, viewMatrix);
            }
        }
        /// <summary>
        /// Stores the game system holding the player, today's grill state and match data; Update
        /// and Draw dereference it every frame, so it must be set first.
        /// </summary>
        public void SetGameSystem(ref Classes.System gs)
        {
            pGameSystem = gs;
        }
        /// <summary>
        /// Advances cooking by one step. time is in milliseconds and is multiplied by fastForward,
        /// but it only scales gas use and the out-of-range penalty; doneness and charge change by a
        /// fixed amount per call at the current grill temperature.
        /// </summary>
        public void BBQItemsOnGrill(float time, float fastForward)
        {
            // Position of the current entry in ItemsOnGrill, raised before the Food check so it
            // remains the index of the matching model in ModelItemsOnGrill.
            int modelId = -1;
            time *= fastForward;
            if (gassGrill)
            {
                // Gas used is time * target / 1,000,000, so 16 ms at target 200 uses 0.0032; if
                // SubGass reports it could not take that amount, the target drops to 0.
                bool maySubtract = pGameSystem.Player.PlayerInventory.CurrentResources.SubGass((time * pGameSystem.Today.GrillHandler.TargetGassTemperature) / 1000000f);
                if (!maySubtract) { pGameSystem.Today.GrillHandler.TargetGassTemperature = 0; }
            }
            foreach (int i in pGameSystem.Today.GrillHandler.ItemsOnGrill)
            {
                modelId++;

                // Each entry of ItemsOnGrill is an index into the player's inventory.
                Object o = pGameSystem.Player.PlayerInventory.Items[i];


                Food item = o as Classes.Food;
                if (item != null)
                {
                    float grilltemp = pGameSystem.Today.GrillHandler.Temp;
                    // CurrentlyOnSide false means side 1 faces the heat. That side cooks by temp /
                    // (1000 * level * 0.5) and the other side by a fifth of that, so at 200
                    // degrees and level 2 they gain 0.2 and 0.04 per call.
                    if (!item.CurrentlyOnSide)
                    {
                        item.DoneSide1 += (grilltemp / (1000 * (item.level * 0.5f)));
                        item.DoneSide2 += (grilltemp / (5000 * (item.level * 0.5f)));

                        // Outside the preferred range the heated side gains a penalty from the
                        // distance to the nearest limit, the level and the elapsed time: a 150-180
                        // range at 200 degrees, level 2 and 16 ms gives 20 * 1 * 16 / 20000 =
                        // 0.016.
                        if (grilltemp < item.PreferdTempMin || grilltemp > item.PreferdTempMax) 
                        {
                            float deviation = 0f;
                            if (grilltemp < item.PreferdTempMin)
                            {
                                deviation = item.PreferdTempMin - grilltemp;
                            }
                            else if (grilltemp > item.PreferdTempMax)
                            {
                                deviation = grilltemp - item.PreferdTempMax;
                            }
                            else { deviation = 0; }
                            item.Side1OutsidePrefTemp += (deviation * (item.level * 0.5f)) * time / 20000f; 
                        }

                        // Charge builds only on the heated side, 200 / (10000 * 2) = 0.01 per call
                        // in the example above.
                        item.ChargeSide1 += grilltemp / (10000 * item.level);
                    }
                    else
                    {
                        // Mirror of the branch above, with side 2 facing the heat.
                        item.DoneSide2 += (grilltemp / (1000 * (item.level * 0.5f)));
                        item.DoneSide1 += (grilltemp / (5000 * (item.level * 0.5f)));
                        if (grilltemp < item.PreferdTempMin || grilltemp > item.PreferdTempMax) 
                        {
                            float deviation = 0f;
                            if (grilltemp < item.PreferdTempMin)
                            {
                                deviation = item.PreferdTempMin - grilltemp;
                            }
                            else if (grilltemp > item.PreferdTempMax)
                            {
                                deviation = grilltemp - item.PreferdTempMax;
                            }
                            else { deviation = 0; }
                            item.Side2OutsidePrefTemp += (deviation * (item.level * 0.5f)) * time / 20000f; 
                        }
                        item.ChargeSide2 += grilltemp / (10000 * item.level);
                    }

                    // Inner temperature is recomputed each call as 1% of both charges together,
                    // not accumulated. DoneInside then grows by it times (10 - Level), so a lower
                    // Level cooks through faster.
                    item.InnerTemperature = (item.ChargeSide1 * 0.01f);
                    item.InnerTemperature += (item.ChargeSide2 * 0.01f);
                    float insideCookRate = (10f - item.Level);
                    item.DoneInside += item.InnerTemperature * insideCookRate;
                   
                    
                    // The model darkens as it cooks through: ambient is 0.5 - DoneInside / 250 and
                    // diffuse is 1.0 - DoneInside / 250, so at DoneInside 100 they are 0.1 and
                    // 0.6.
                    Vector3 ambientColor = new Vector3(0.5f - ((item.DoneInside / 100f) / 2.5f));
                    Vector3 diffuseColor = new Vector3(1.0f - ((item.DoneInside / 100f) / 2.5f));
                    pGameSystem.Today.GrillHandler.ModelItemsOnGrill[modelId].AmbientLightColor = ambientColor;
                    pGameSystem.Today.GrillHandler.ModelItemsOnGrill[modelId].DiffuseLightColor = diffuseColor;

                    // The side away from the heat loses charge at temp / (1000 * Level), which is
                    // 0.1 per call at 200 degrees and level 2. The clamps below keep both charges
                    // and the inner temperature from going negative.
                    if (!item.CurrentlyOnSide)
                    {
                        item.ChargeSide1 -= 0;
                        item.ChargeSide2 -= grilltemp / (10000f * (item.Level * 0.1f));
                    }
                    else
                    {
                        item.ChargeSide1 -= grilltemp / (10000f * (item.Level * 0.1f));
                        item.ChargeSide2 -= 0;
                    }
                    if (item.ChargeSide1 <= 0) { item.ChargeSide1 = 0; }
                    if (item.ChargeSide2 <= 0) { item.ChargeSide2 = 0; }
                    if (item.InnerTemperature <= 0) { item.InnerTemperature = 0; }
                }
            }
        }
        /// <summary>
        /// Loads the textures for the overlay layers, the status bar fill, the water icon and the
        /// gas gauges; Draw uses them all, so this must run before the first Draw.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(this.GraphicsDevice);
            texGrillUIMain = Game.Content.Load<Texture2D>(@"Textures\grillUIMain");
            texGrillUISelector = Game.Content.Load<Texture2D>(@"Textures\grillUISelector");
            texGrillUIText = Game.Content.Load<Texture2D>(@"Textures\grillUIMainText");
            texGrillUIWindowLeft = Game.Content.Load<Texture2D>(@"Textures\UIWindowLeft");
            texGrillProgress = Game.Content.Load<Texture2D>(@"Textures\GrillProgress");
            texBlank = Game.Content.Load<Texture2D>(@"Textures\blank");
            texWaterIcon = Game.Content.Load<Texture2D>(@"Textures\Icon");
            powerGauge = Game.Content.Load<Texture2D>(@"Textures\gass_power");
            powerGaugeNeedle = Game.Content.Load<Texture2D>(@"Textures\gass_needle");
            gassGauge = Game.Content.Load<Texture2D>(@"Textures\gass_liter2");
            gassGaugeNeedle = Game.Content.Load<Texture2D>(@"Textures\gass_liter_needle");
            base.LoadContent();
        }

        /// <summary>
        /// Runs once per frame. It updates audio, advances cooking by the elapsed milliseconds,
        /// counts both timers down, handles input for the current mode and then the gas controls. A
        /// button in any mode reacts only when newSelectionTimer is zero.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // XACT needs its engine updated each frame for cues to play.
            engine.Update();
            // Cooking runs whatever the mode, so food keeps cooking while menus are open.
            BBQItemsOnGrill(gameTime.ElapsedGameTime.Milliseconds, 1f);
            newSelectionTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (newSelectionTimer < 0) { newSelectionTimer = 0f; }
            actionTimer -= gameTime.ElapsedGameTime.Milliseconds;
            // Passing zero also hides the full-capacity warning; with nothing pending the timer
            // just stays at 0.
            if (actionTimer < 0) { actionTimer = 0; showFullCapacityMessage = false; }
            viewMatrix = Matrix.Identity;
            // Rebuilt every frame from vecEye, looking at the origin with Y up; with the eye at z
            // = 30 the camera looks down the negative Z axis.
            viewMatrix = Matrix.CreateLookAt(new Vector3(vecEye.X, vecEye.Y, vecEye.Z), Vector3.Zero, Vector3.Up);
            GamePadState gps = GamePad.GetState(PlayerIndex.One);
            // On match days the opponent's AI advances each frame with the player's level.
            if (pGameSystem.Today.PlayMatchDay == true)
            {
                pGameSystem.Today.PlayerOpponement.UpdateAI(gameTime, pGameSystem.Player.Level);
            }
            switch (mode)
            {
                // Main menu: Y opens the picker, B the grill view and A the tools. If several
                // buttons are held at once, only the first check here fires, because it sets the
                // timer the later checks test.
                case 0:
                    if (gps.Buttons.Y == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100f;
                        mode = 1;
                    }
                    if (gps.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100f;
                        mode = 2;
                    }
                    if (gps.Buttons.A == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 100f;
                        mode = 3;
                    }
                    break;
                // Food picker: left and right move the highlight over four slots, and stepping
                // past an edge scrolls the list instead. From slot 3, Right raises menuScrollPos
                // and leaves the slot at 3; the lower bound of menuScrollPos is applied in Draw.
                case 1:
                    if (gps.DPad.Right == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200f;
                        selectedItem++;
                        if (selectedItem > 3) { menuScrollPos++; selectedItem--; }
                    }
                    if (gps.DPad.Left == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200f;
                        selectedItem--;
                        if (selectedItem < 0) { menuScrollPos--; selectedItem++; }
                    }
                    if (gps.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 200f;
                        mode = 0;
                    }
                    // A puts the highlighted food on the grill if there is room.
                    if (gps.Buttons.A == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("fizzle2");
                        newSelectionTimer = 200f;
                        if (selectedItemIndex != -1)
                        {
                            // Room is the equipped grill's Capacity minus one, compared with the
                            // current count, so capacity 4 accepts an item while 3 or fewer are on
                            // it. Without a matching grill tool the value stays 0, and only an
                            // empty grill accepts one.
                            int capacity = 0;
                            foreach (Object o in pGameSystem.Player.PlayerInventory.Items)
                            {
                                Tool grill = o as Classes.Tool;
                                if (grill != null && grill.Id == pGameSystem.Player.Equiptment.Grill)
                                {
                                    capacity = grill.Capacity - 1;
                                }
                            }
                            if (capacity >= pGameSystem.Today.GrillHandler.ItemsOnGrill.Count)
                            {
                                // A new model is filled from the template whose Id matches the
                                // food. With several matches the last one wins; with none, or when
                                // the entry is not Food (id -1), the model keeps its defaults.
                                DBModel addItem = new DBModel(this.Game);

                                int id = -1;
                                Object o = pGameSystem.Player.PlayerInventory.Items[selectedItemIndex];
                                Food food = o as Classes.Food;
                                if (food != null)
                                {
                                    id = food.Id;
                                }

                                foreach (DBModel model in pGameData)
                                {
                                    if (model.Id == id)
                                    {
                                        addItem.AmbientLightColor = model.AmbientLightColor;
                                        addItem.DiffuseLightColor = model.DiffuseLightColor;
                                        addItem.SpecularLightColor = model.SpecularLightColor;
                                        addItem.SpecularPower = model.SpecularPower;
                                        addItem.Name = model.Name;
                                        addItem.TextureColor = model.TextureColor;
                                        addItem.TextureNormal = model.TextureNormal;
                                        addItem.Id = model.Id;
                                        addItem.NameIcon = model.NameIcon;
                                    }
                                }
                                pGameSystem.Today.GrillHandler.addItemToGrill(selectedItemIndex, addItem);
                                // The added food is marked Grilled so the picker stops listing it.
                                // selectedItemIndex goes to -1 until Draw highlights another
                                // entry.
                                Food f = o as Classes.Food;
                                if (f != null)
                                {
                                    f.Grilled = true;
                                    selectedItemIndex = -1;
                                }
                            }
                            else
                            {
                                // The warning shows for about 500 ms of Update time.
                                actionTimer = 500;
                                showFullCapacityMessage = true;
                            }
                        }
                    }
                    break;
                // Grill view: the D-pad moves through the items on the grill, B returns to the
                // menu, Y takes the selected item off and A flips it.
                case 2:

                    
                    // Left moves to a higher index and Right to a lower one, with the index
                    // clamped to the list.
                    if (gps.DPad.Left == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200f;
                        selectedItemOnGrill++;
                        if (selectedItemOnGrill > pGameSystem.Today.GrillHandler.ItemsOnGrill.Count - 1)
                        {
                            selectedItemOnGrill = pGameSystem.Today.GrillHandler.ItemsOnGrill.Count - 1;
                        }
                    }
                    if (gps.DPad.Right == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200f;
                        selectedItemOnGrill--;
                        if (selectedItemOnGrill < 0)
                        {
                            selectedItemOnGrill = 0;
                        }
                    }
                    if (gps.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        mode = 0;
                        newSelectionTimer = 200f;
                    }
                    if (gps.Buttons.Y == ButtonState.Pressed && newSelectionTimer <= 0 && pGameSystem.Today.GrillHandler.ItemsOnGrill.Count > 0)
                    {
                        soundBank.PlayCue("fizzle");
                        newSelectionTimer = 200f;
                        int itemOnGrillId = pGameSystem.Today.GrillHandler.ItemsOnGrill[selectedItemOnGrill];
                        Food f = pGameSystem.Player.PlayerInventory.Items[itemOnGrillId] as Classes.Food;
                        // An item is scored only once, guarded by TakenOffTheGrill.
                        if (f != null && f.TakenOffTheGrill == false)
                        {
                            f.TakenOffTheGrill = true;
                            // Quality starts at 100 and loses each doneness value's distance from
                            // 100, then the out-of-range penalties and the flip penalty. DoneSide1
                            // 95, DoneSide2 110 and DoneInside 90 give 100 - 25 = 75; with
                            // penalties 3, 2 and 4 it ends at 66.
                            f.Quality = 100f - (Math.Abs(100f - f.DoneSide1) + Math.Abs(100f - f.DoneSide2) + Math.Abs(100f - f.DoneInside));
                            f.Quality -= (f.Side1OutsidePrefTemp) + (f.Side2OutsidePrefTemp);
                            f.Quality -= f.QualityPenalty;
                            // Match score is quality times level, floored at -50. It is taken
                            // before quality is clamped at 0 below, so a poor item can lower the
                            // player's score.
                            if (pGameSystem.Today.PlayMatchDay == true)
                            {
                                float score = f.Quality * f.level;
                                if (score <= -50)
                                {
                                    score = -50;
                                }
                                pGameSystem.Player.ScoreInMatch += score;
                            }
                            if (f.Quality <= 0)
                            {
                                f.Quality = 0;
                            }
                            f.Grilled = true;
                            // Experience is MaxPoints scaled by quality as a fraction and
                            // truncated: quality 66 with MaxPoints 30 gives 19.
                            pGameSystem.Player.Xp += (int)(f.MaxPoints * (f.Quality / 100f));
                            // LastItemsMade keeps at most ten entries; the oldest is dropped
                            // before the new one is added.
                            if (pGameSystem.LastItemsMade.Count >= 10)
                            {
                                pGameSystem.LastItemsMade.Dequeue();
                            }
                            pGameSystem.LastItemsMade.Enqueue(f.FriendlyName + " Qlty: " + Convert.ToInt32(f.Quality));
                            // Both lists lose the same index so they stay in step; the selection
                            // then moves to the previous item, or stays at 0.
                            pGameSystem.Today.GrillHandler.ItemsOnGrill.RemoveAt(selectedItemOnGrill);
                            pGameSystem.Today.GrillHandler.ModelItemsOnGrill.RemoveAt(selectedItemOnGrill);
                            selectedItemOnGrill--;
                            if (selectedItemOnGrill < 0) { selectedItemOnGrill = 0; }
                        }
                    }
                    // A flips the selected food with the equipped turner. Any exception in the
                    // lookup is caught, so a failing press changes nothing past the point where it
                    // failed.
                    if (gps.Buttons.A == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("fizzle");
                        newSelectionTimer = 200f;
                        try
                        {
                            Object o = pGameSystem.Player.PlayerInventory.Items[pGameSystem.Today.GrillHandler.ItemsOnGrill[selectedItemOnGrill]];
                            Food f = o as Classes.Food;
                            if (f != null)
                            {
                                // The turner is the first inventory item whose id equals the
                                // equipped Thongs id; the flip happens only if that item is a
                                // Tool.
                                int turnId = pGameSystem.Player.Equiptment.Thongs;
                                Object turner = null;
                                foreach (Item i in pGameSystem.Player.PlayerInventory.Items)
                                {
                                    if (i.id == turnId)
                                    {
                                        turner = i;
                                        break;
                                    }
                                }
                                Tool toolTurner = turner as Classes.Tool;
                                if (toolTurner != null)
                                {
                                    f.IsFlipping = true;
                                    // Skill grows by Level / (100 + 10 * penalty) times 100 /
                                    // (skill + 1), so gains shrink as skill or the food's penalty
                                    // rises: level 2, penalty 0 and skill 0 give +2. The penalty
                                    // is added afterwards using the new skill: Value1 + 5 / 2.01,
                                    // about Value1 + 2.49.
                                    pGameSystem.Player.Skills.Flipping += (f.Level / (100f + (f.QualityPenalty * 10f))) * (100f / (pGameSystem.Player.Skills.Flipping + 1));
                                    f.QualityPenalty += toolTurner.Value1 + (5f / (pGameSystem.Player.Skills.Flipping + 0.01f));
                                    // Turning the side changes which side cooks in the very next
                                    // cooking step; the animation below only moves the model.
                                    f.CurrentlyOnSide = !f.CurrentlyOnSide;
                                    flippingFood = f;

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Flip animation, advanced only while the grill view is open. The model turns
                    // by elapsed ms / 50 radians per frame, up to pi when turning to side 2 and
                    // back down to 0 otherwise, so a 16 ms frame turns 0.32 rad and a flip takes
                    // about ten frames. TransProgress lifts the model in the first half turn and
                    // lowers it in the second, never below 0.
                    if (flippingFood != null)
                    {
                        if (flippingFood.IsFlipping)
                        {
                            if (!flippingFood.CurrentlyOnSide)
                            {
                                flippingFood.RotateProgress -= (gameTime.ElapsedGameTime.Milliseconds / 50f);
                                if (flippingFood.RotateProgress <= 0f)
                                {
                                    flippingFood.RotateProgress = 0f;
                                    flippingFood.IsFlipping = false;
                                    flippingFood.TransProgress = 0f;
                                }
                                if (flippingFood.RotateProgress > MathHelper.PiOver2)
                                {
                                    flippingFood.TransProgress += (gameTime.ElapsedGameTime.Milliseconds / 100f);
                                }
                                else
                                {
                                    flippingFood.TransProgress -= (gameTime.ElapsedGameTime.Milliseconds / 100f);
                                }
                                if (flippingFood.TransProgress < 0f) { flippingFood.TransProgress = 0f; }
                                // The pose is written to the model at the current selection, so
                                // changing the selection during a flip changes which model
                                // receives it.
                                pGameSystem.Today.GrillHandler.ModelItemsOnGrill[selectedItemOnGrill].RotZ = flippingFood.RotateProgress;
                                pGameSystem.Today.GrillHandler.ModelItemsOnGrill[selectedItemOnGrill].TransY = flippingFood.TransProgress;
                            }
                            else
                            {
                                flippingFood.RotateProgress += (gameTime.ElapsedGameTime.Milliseconds / 50f);
                                if (flippingFood.RotateProgress >= ((float)Math.PI))
                                {
                                    flippingFood.RotateProgress = (float)Math.PI;
                                    flippingFood.IsFlipping = false;
                                    flippingFood.TransProgress = 0f;
                                }
                                if (flippingFood.RotateProgress < MathHelper.PiOver2)
                                {
                                    flippingFood.TransProgress += (gameTime.ElapsedGameTime.Milliseconds / 100f);
                                }
                                else
                                {
                                    flippingFood.TransProgress -= (gameTime.ElapsedGameTime.Milliseconds / 100f);
                                }
                                if (flippingFood.TransProgress < 0f) { flippingFood.TransProgress = 0f; }
                                pGameSystem.Today.GrillHandler.ModelItemsOnGrill[selectedItemOnGrill].RotZ = flippingFood.RotateProgress;
                                pGameSystem.Today.GrillHandler.ModelItemsOnGrill[selectedItemOnGrill].TransY = flippingFood.TransProgress;
                            }
                        }
                    }
                    break;
                // Tools: A spends one water charge, if any are left, to lower the grill
                // temperature by 5.
                case 3:

                    if (gps.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        mode = 0;
                        newSelectionTimer = 200f;
                    }
                    if (gps.Buttons.A == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 200f;
                        if (pGameSystem.Today.GrillHandler.Setup.AddWater >= 1)
                        {
                            pGameSystem.Today.GrillHandler.Setup.AddWater -= 1; pGameSystem.Today.GrillHandler.Temp -= 5f;
                        }
                    }
                    break;
            }
            // Gas control works in every mode. Up and down do not reset newSelectionTimer, so
            // holding one changes the target by 1 every frame once the timer is zero. The target
            // is clamped at 0 below, and at the grill's MaxHeat above when grill data is found.
            if (gassGrill)
            {
                if (gps.DPad.Up == ButtonState.Pressed && newSelectionTimer <= 0)
                {
                    pGameSystem.Today.GrillHandler.TargetGassTemperature += 1;
                    Tool grill = pGameSystem.Player.EquiptedGrillData();
                    if (grill != null)
                    {
                        if (pGameSystem.Today.GrillHandler.TargetGassTemperature >= grill.MaxHeat)
                        {
                            pGameSystem.Today.GrillHandler.TargetGassTemperature = grill.MaxHeat;
                        }
                    }
                }
                if (gps.DPad.Down == ButtonState.Pressed && newSelectionTimer <= 0)
                {
                    pGameSystem.Today.GrillHandler.TargetGassTemperature -= 1;
                    if (pGameSystem.Today.GrillHandler.TargetGassTemperature < 0)
                    {
                        pGameSystem.Today.GrillHandler.TargetGassTemperature = 0;
                    }
                }
            }
            base.Update(gameTime);
        }
        /// <summary>
        /// Draws stacked full-screen layers, then the widgets and text for the current mode. Each
        /// sprite draw sits in its own Begin/End with SaveStateMode.SaveState, which restores
        /// device state afterwards so the 3D rendering is left as it was. Text goes out in groups
        /// of WriteText2 calls, each followed by WriteAll with that group's scale.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            itemsOnScreen.Clear();
            int swidth = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int sheight = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            // The selector background goes under the main layers in the picker and tools modes.
            if (mode == 1 || mode == 3)
            {
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(texGrillUISelector, new Rectangle(0, 0, swidth, sheight), Color.White);
                spriteBatch.End();
            }
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
            spriteBatch.Draw(texGrillUIMain, new Rectangle(0, 0, swidth, sheight), Color.White);
            spriteBatch.End();
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
            spriteBatch.Draw(texGrillUIText, new Rectangle(0, 0, swidth, sheight), Color.White);
            spriteBatch.End();
            // The action log goes over the background and title textures.
            try
            {
                // Each action string is drawn 4% of the screen height below the previous one,
                // starting at 18%. Exceptions here are caught and the rest of the frame still
                // draws.
                float actionOffsetY = 0f;
                foreach (String s in pGameSystem.Player.LatestActions)
                {
                    m_Font.WriteText2((int)(0.65f * swidth), (int)((0.18f + actionOffsetY) * sheight), s);
                    actionOffsetY += 0.04f;
                }
                m_Font.WriteAll(0.8f);
            }
            catch (Exception) { }
            if (mode == 0)
            {
                // Returning to the main menu after the step set in the grill view (10 to 11) moves
                // the tutorial on to 12.
                if (pGameSystem.TutorialMode == 11) { pGameSystem.TutorialMode = 12; }
            }
            // Food picker: lists each inventory food that is not yet grilled and has a matching
            // template, four at a time from menuScrollPos. iter counts every listed entry, while
            // visibleSlot counts only the drawn ones and is what selectedItem is compared against.
            if (mode == 1)
            {
                float x = 0.2f;
                float y = 0.8f;
                int iter = 0;
                int visibleSlot = 0;
                // inventoryIndex counts every inventory entry, food or not, so it matches the
                // index into Items that is used when adding an item.
                int inventoryIndex = 0;
                foreach (Object o in pGameSystem.Player.PlayerInventory.Items)
                {
                    Food search = o as Classes.Food;
                    if (search != null)
                    {
                        if (search.Grilled == false)
                        {
                            foreach (DBModel model in pGameData)
                            {
                                if (search.Id == model.Id)
                                {
                                    // Entry iter is drawn if it lies in
                                    // menuScrollPos..menuScrollPos + 3; with menuScrollPos 2 that
                                    // is entries 2 to 5.
                                    if (iter >= menuScrollPos && iter <= menuScrollPos + 3)
                                    {
                                        Color c = Color.White;
                                        if (visibleSlot == selectedItem)
                                        {
                                            c = Color.White;
                                        }
                                        else
                                        {
                                            c = Color.Gray;
                                        }
                                        // A few food ids get their own tint instead of gray; the
                                        // highlighted slot is always white.
                                        if (search.Id == 16)
                                        {
                                            c = Color.Gold;
                                        }
                                        if (search.Id == 17)
                                        {
                                            c = Color.Green;
                                        }
                                        if (search.Id == 18)
                                        {
                                            c = Color.LightBlue;
                                        }
                                        if (search.Id == 19)
                                        {
                                            c = Color.Olive;
                                        }
                                        if (visibleSlot == selectedItem)
                                        {
                                            c = Color.White;
                                            // Update's next A press puts this inventory index on
                                            // the grill.
                                            selectedItemIndex = inventoryIndex;
                                        }
                                        spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                                        spriteBatch.Draw(model.TexIcon,
                                            new Rectangle((int)(x * swidth), (int)(y * sheight), (int)(0.07f * swidth), (int)(0.07f * sheight)), c);
                                        spriteBatch.End();
                                        // Icons are 7% of the width wide, placed 8% apart starting
                                        // at 20% across.
                                        x += 0.08f;
                                        visibleSlot++;
                                        itemsOnScreen.Add(search.Id);
                                    }
                                    iter++;
                                }
                            }
                        }
                    }
                    inventoryIndex++;
                }
                
                
                m_Font.WriteText2((int)(0.82f * swidth), (int)(0.8f * sheight), "Back");
                m_Font.WriteText2((int)(0.74f * swidth), (int)(0.88f * sheight), "Add");
                m_Font.WriteAll(0.8f);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(texGrillUIWindowLeft, new Rectangle(0, 0, swidth, sheight), Color.White);
                spriteBatch.End();
                // The scroll position is floored at 0 only after this frame has been drawn with
                // it.
                if (menuScrollPos <= 0) { menuScrollPos = 0; }
            }
            if (mode == 2)
            {

                // Opening the grill view moves tutorial step 10 to 11.
                if (pGameSystem.TutorialMode == 10) { pGameSystem.TutorialMode = 11; }
                // Both lists must be non-empty before the selected item is read.
                if (pGameSystem.Player.PlayerInventory.Items != null && pGameSystem.Player.PlayerInventory.Items.Count > 0 && pGameSystem.Today.GrillHandler.ItemsOnGrill != null && pGameSystem.Today.GrillHandler.ItemsOnGrill.Count > 0)
                {
                    Object o = pGameSystem.Player.PlayerInventory.Items[pGameSystem.Today.GrillHandler.ItemsOnGrill[selectedItemOnGrill]];
                    Food f = o as Classes.Food;
                    if (f != null)
                    {
                        float DoneOffsetX = 0.06f;
                        float DoneOffsetY = 0.195f;
                        float YRow = DoneOffsetY + 0.03f;

                        spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                        // Each bar's width is the rounded doneness percent times 0.148 of the
                        // screen width, capped at 0.15, and its color is GetColor of that percent
                        // as a fraction. DoneSide1 72.6 rounds to 73, giving a bar 0.108 of the
                        // width in (100, 255, 0); from 102 up the width stays at the cap.
                        float size = (Convert.ToInt32(f.DoneSide1) / 100f) * 0.148f;
                        float trueSize = size;
                        if (trueSize > 0.15) { trueSize = 0.15f; }
                        m_Font.WriteText2((int)((0.24f) * swidth), (int)((YRow + 0.003f) * sheight), Convert.ToInt32(f.DoneSide1).ToString());
                        spriteBatch.Draw(texBlank,
                            new Rectangle((int)((DoneOffsetX + 0.12f) * swidth), (int)(YRow * sheight), (int)(trueSize * swidth), (int)(0.02f * sheight)), GetColor(size / 0.148f));
                        YRow += 0.036f;
                        size = (Convert.ToInt32(f.DoneSide2) / 100f) * 0.148f;
                        trueSize = size;
                        if (trueSize > 0.15) { trueSize = 0.15f; }
                        m_Font.WriteText2((int)((0.24f) * swidth), (int)((YRow + 0.003f) * sheight), Convert.ToInt32(f.DoneSide2).ToString());
                        spriteBatch.Draw(texBlank,
                            new Rectangle((int)((DoneOffsetX + 0.12f) * swidth), (int)(YRow * sheight), (int)(trueSize * swidth), (int)(0.02f * sheight)), GetColor(size / 0.148f));
                        YRow += 0.037f;
                        size = (Convert.ToInt32(f.DoneInside) / 100f) * 0.148f;
                        trueSize = size;
                        if (trueSize > 0.15) { trueSize = 0.15f; }
                        m_Font.WriteText2((int)((0.24f) * swidth), (int)((YRow + 0.005f) * sheight), Convert.ToInt32(f.DoneInside).ToString());
                        spriteBatch.Draw(texBlank,
                            new Rectangle((int)((DoneOffsetX + 0.12f) * swidth), (int)(YRow * sheight), (int)(trueSize * swidth), (int)(0.02f * sheight)), GetColor(size / 0.148f));
                        YRow += 0.036f;
                        spriteBatch.End();
                        // The progress frame is drawn over the bars.
                        spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                        spriteBatch.Draw(texGrillProgress, new Rectangle(0, 0, swidth, sheight), Color.White);
                        spriteBatch.End();

                        // The three numbers queued above are written at scale 0.5, and the food
                        // name at 0.8.
                        m_Font.WriteAll(0.5f);
                        m_Font.WriteText2((int)(0.15f * swidth), (int)(0.18f * sheight), f.FriendlyName);
                        m_Font.WriteAll(0.8f);
                    }
                    m_Font.WriteText2((int)(0.74f * swidth), (int)(0.72f * sheight), "Remove");
                    m_Font.WriteText2((int)(0.74f * swidth), (int)(0.88f * sheight), "Flipp");

                }
                m_Font.WriteText2((int)(0.82f * swidth), (int)(0.8f * sheight), "Back");
                m_Font.WriteAll(0.8f);
            }
            // Tools: the water icon and label appear only when Equiptment.Waterspray is not -1.
            if (mode == 3)
            {
                float x = 0.2f;
                float y = 0.8f;
                if (pGameSystem.Player.Equiptment.Waterspray != -1)
                {
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                    spriteBatch.Draw(texWaterIcon,
                        new Rectangle((int)(x * swidth), (int)(y * sheight), (int)(0.07f * swidth), (int)(0.07f * sheight)), Color.White);
                    spriteBatch.End();
                    x += 0.08f;

                }

                if (pGameSystem.Player.Equiptment.Waterspray != -1)
                {
                    m_Font.WriteText2((int)(0.74f * swidth), (int)(0.88f * sheight), "Water");
                }
                m_Font.WriteText2((int)(0.82f * swidth), (int)(0.8f * sheight), "Back");
                m_Font.WriteAll(0.8f);
            }
            if (mode == 0)
            {
                m_Font.WriteText2((int)(0.74f * swidth), (int)(0.72f * sheight), "Add");
                m_Font.WriteText2((int)(0.82f * swidth), (int)(0.8f * sheight), "Grill");
                m_Font.WriteText2((int)(0.74f * swidth), (int)(0.88f * sheight), "Tools");
                // The fourth label depends on whether today is a match day.
                if (pGameSystem.Today.PlayMatchDay == false)
                {
                    m_Font.WriteText2((int)(0.6f * swidth), (int)(0.8f * sheight), "End day");
                }
                else
                {
                    m_Font.WriteText2((int)(0.6f * swidth), (int)(0.8f * sheight), "Withdraw");
                }
                m_Font.WriteAll(0.8f);
            }
            m_Font.WriteText2((int)(0.73f * swidth), (int)(0.12f * sheight), "Grill Mode");
            m_Font.WriteAll(0.8f);
            // On match days the header shows the player's score, both team names and the
            // opponent's score. Below it is the time left in seconds, from TimeLeft in
            // milliseconds, drawn in red at 60 seconds or less.
            if (pGameSystem.Today.PlayMatchDay == true)
            {
                int matchId = pGameSystem.YearSchedule.GetTodaysMatchId(pGameSystem.Today.Date, pGameSystem.Today.Month);
                Match match = pGameSystem.GameLeague.Matches[matchId];
                string score = pGameSystem.Player.ScoreInMatch + " " + match.Home.TeamName + " vs. " + match.Away.TeamName + " " + pGameSystem.Today.PlayerOpponement.Score;
                string timeLeft = (pGameSystem.Today.PlayerOpponement.TimeLeft/1000f).ToString();
                m_Font.WriteText2((int)(0.4f * swidth), (int)(0.17f * sheight), score);
                if (pGameSystem.Today.PlayerOpponement.TimeLeft > 60000)
                {
                    m_Font.WriteText2((int)(0.4f * swidth), (int)(0.21f * sheight), "Time left: " + timeLeft + "seconds!");
                }
                else
                {
                    m_Font.WriteText2((int)(0.4f * swidth), (int)(0.21f * sheight), "Time left: " + timeLeft + "seconds!", Color.Red);
                }

                m_Font.WriteAll(0.8f);
            }
            if (gassGrill)
            {
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(powerGauge,
                    new Rectangle((int)(0.7f * swidth), (int)(0.2f * sheight), (int)(0.2f * swidth), (int)(0.2f * sheight)), Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(gassGauge,
                    new Rectangle((int)(0.7f * swidth), (int)(0.42f * sheight), (int)(0.2f * swidth), (int)(0.05f * sheight)), Color.White);
                spriteBatch.End();

                Vector2 rotationV = new Vector2((0.015f * swidth) / 2f, (0.8f * sheight) / 2f);
                float rotateDegrees = 0f;
                float maxTemp = 0;
                Tool grill = pGameSystem.Player.EquiptedGrillData();
                if (grill != null)
                {
                    maxTemp = grill.MaxHeat;
                }
                // The needle angle in radians is -1 + 2 * target / MaxHeat: a zero target gives
                // -1, half heat 0 and full heat +1, turning about the origin in rotationV.
                rotateDegrees = -1f + (pGameSystem.Today.GrillHandler.TargetGassTemperature / maxTemp / 0.5f);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(powerGaugeNeedle,
                    new Rectangle((int)(0.8f * swidth), (int)(0.37f * sheight), (int)(0.015f * swidth), (int)(0.25f * sheight)), null, Color.White, rotateDegrees, rotationV, SpriteEffects.None, 0);
                spriteBatch.End();
                // The fuel needle moves 0.2 of the screen width across the gauge for 50 units of
                // gas, so 25 units put it at 0.8 of the width.
                float gassPos = (pGameSystem.Player.PlayerInventory.CurrentResources.Gass / 50f) * 0.2f;
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(gassGaugeNeedle,
                    new Rectangle((int)((0.7f+gassPos) * swidth), (int)(0.42f * sheight), (int)(0.005f * swidth), (int)(0.05f * sheight)), Color.White);
                spriteBatch.End();
            }
            // Details for the highlighted food: selectedItem is first pulled back to the last
            // drawn icon, then the food definition with that icon's id is looked up in
            // GameItems.FoodItems.
            if (mode == 1)
            {
                if (itemsOnScreen.Count > 0)
                {
                    if (selectedItem >= itemsOnScreen.Count) { selectedItem = itemsOnScreen.Count - 1; }
                    Food f = null;
                    foreach (Food food in pGameSystem.GameItems.FoodItems)
                    {

                        if (selectedItem < itemsOnScreen.Count && food.Id == itemsOnScreen[selectedItem])
                        {
                            f = food;
                        }
                    }
                    if (f != null)
                    {
                        m_Font.WriteText2((int)(0.1f * swidth), (int)(0.15f * sheight), f.FriendlyName);
                        m_Font.WriteAll(0.7f);
                        float offsetY = 0f;
                        m_Font.WriteText2((int)(0.1f * swidth), (int)((0.22f + offsetY) * sheight), "Level: " + f.Level);
                        offsetY += 0.03f;
                        m_Font.WriteText2((int)(0.1f * swidth), (int)((0.22f + offsetY) * sheight), "Prefered temp: " + f.PreferdTempMin + " - " + f.PreferdTempMax);
                        offsetY += 0.03f;
                        m_Font.WriteText2((int)(0.1f * swidth), (int)((0.22f + offsetY) * sheight), "Done limit: " + f.MinDoneLimit + " %");
                        m_Font.WriteAll(0.5f);
                    }
                }
            }
            // The warning set by a failed add stays on screen while actionTimer runs.
            if (showFullCapacityMessage == true)
            {
                m_Font.WriteText2((int)(0.3f * swidth), (int)(0.5f * sheight), "You cannot add any more items", Color.Red);
                m_Font.WriteAll(1f);
            }
            base.Draw(gameTime); 
        }
    }
}

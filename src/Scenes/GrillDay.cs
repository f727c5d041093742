/*
 * Runs one playing day of the grill scene as a drawable game component. Each Update advances the
 * particle effects, the day clock and the thumbstick-driven orbit camera. It also switches between
 * the setup menu, the grill panel and the business panel, and places scenery, worn equipment and
 * grill items in the world. On regular days it spawns customers, walks them into a queue and sells
 * them finished food from the player's inventory. Draw renders what Update positioned and then
 * overlays the HUD text and the active panel. All of this reads and writes the shared game system
 * and model list that callers hand in through SetGameSystem and SetGameData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using FenreLor.GrillSimulator.Classes;
using FenreLor.GrillSimulator.Components;
using FenreLor.GrillSimulator.Graphics;
using FenreLor.GrillSimulator.ParticleEngine;

namespace FenreLor.GrillSimulator.Scenes
{
    /// <summary>
    /// SetGameSystem and SetGameData must be called before the first Update, because Update
    /// dereferences pGameSystem and indexes pGameData without checks and forwards both to the
    /// sub-panels on that first pass.
    /// </summary>
    public class GrillDay : DrawableGameComponent
    {
        /// <summary>
        /// The audio engine and banks are opened from content files in the constructor. The engine
        /// is pumped once per Update, and the sound bank plays the button ticks and the sale cue.
        /// </summary>
        AudioEngine engine;
        SoundBank soundBank;
        WaveBank waveBank;

        /// <summary>
        /// Stays true until the first Update has handed the data and system references to the four
        /// panels. Nothing in this class sets it back, so the handoff happens once per instance.
        /// </summary>
        private bool bUpdateReferences = true;
        /// <summary>
        /// Id of the customer at the head of the queue, or -1 while the queue is empty; only this
        /// customer can be sold to or timed out.
        /// </summary>
        private int servingCustomerID = -1;

        /// <summary>
        /// Orbit radius of the camera, which also raises the eye height; Update keeps it at 2 or
        /// more.
        /// </summary>
        private float zoomScenery = 35;
        /// <summary>
        /// Multiplies elapsed milliseconds for the spawn timer, the queue timer, customer walking
        /// and Today.UpdateDay. Update sets it to 8 or 1 and mirrors the value into the grill
        /// panel.
        /// </summary>
        private float fastForward = 1f;
        /// <summary>
        /// Milliseconds until the next customer may spawn; the first spawn waits 60000 ms, and
        /// ending the day restores that value.
        /// </summary>
        private float newCustomerTimer = 60000f;
        /// <summary>
        /// Milliseconds the head of the queue has left before leaving; reset to 10000 whenever
        /// someone joins or the head times out.
        /// </summary>
        private float queTime = 10000f;

        /// <summary>
        /// Selects the active panel in Update and Draw: 0 the setup menu, 1 the grill panel, 2 the
        /// business panel.
        /// </summary>
        private int mode = 0;

        private ParticleSystem smokePlumeParticles;
        private ParticleSystem fireParticles;

        /// <summary>
        /// Next id to hand out; a Customer and its animated model get the same value, which is how
        /// the update loop pairs them.
        /// </summary>
        private int customerID = 0;
        /// <summary>
        /// Camera eye position, rebuilt every Update from the orbit angle, radius and pan offsets;
        /// W is always 0.
        /// </summary>
        Vector4 vecEye = new Vector4(75, 60, 75, 0);

        /// <summary>
        /// Right-thumbstick pan offsets, added to both the eye and the look-at target so the camera
        /// slides without turning.
        /// </summary>
        private float movTargetCamX = 0;
        private float movTargetCamZ = 0;
        /// <summary>
        /// Input debounce in milliseconds; each accepted button press sets it to 200 and it counts
        /// down to 0.
        /// </summary>
        private float newSelectionTimer = 0;

        /// <summary>
        /// projMatrix is built once in Initialize, while viewMatrix is rebuilt each Update and
        /// handed to every model Update call.
        /// </summary>
        private Matrix viewMatrix;
        private Matrix projMatrix;

        private DBModel m_Character;
        private DBModel m_Scenery;
        private DBModel m_SceneryR21;
        private DBModel m_SceneryHills;
        private DBModel m_Ocean;
        private TextureFont m_Font;
        private DBModel m_OpponementCharacter;

        private SetupGrillMenu setupGrillMenu;
        private GrillUI grillUI;
        private BusinessUI businessUI;
        private MissionUI missionUI;


        private Classes.System pGameSystem;
        private List<DBModel> pGameData;

        /// <summary>
        /// Customers and their animated models are kept in two lists that are matched by Id, not by
        /// position. activeCustomersQue holds customer ids in queue order, and index 0 is the one
        /// being served.
        /// </summary>
        private List<Customer> activeCustomers;
        private List<DBAnimatedModel> activeCustomersModels;
        private List<int> activeCustomersQue;

        /// <summary>
        /// Orbit angle in radians around the look-at target, accumulated from the left thumbstick
        /// X.
        /// </summary>
        private float rotScenery = 0;
        /// <summary>
        /// Together with justWent, this latches the fast-forward so that it can drop from 8 to 1
        /// only once per day; see the block in Update that sets them.
        /// </summary>
        private bool willNotGoNextTime = false;
        private bool justWent = false;
        /// <summary>
        /// Set by Update when the day should finish and read through the EndDay property, whose
        /// getter does the reset.
        /// </summary>
        private bool endDay = false;

        SpriteBatch spriteBatch;
        Texture2D texXBox360Control;
        Texture2D texTopBar;

        public bool JustWent
        {
            get { return justWent; }
            set { justWent = value; } 
        }

        public bool WillNotGoNextTime
        {
            get { return willNotGoNextTime; }
            set { willNotGoNextTime = value; }
        }

        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public float FastForward
        {
            get { return fastForward; }
            set { fastForward = value; }
        }

        public BusinessUI BusinessUI
        {
            get { return businessUI; }
            set { businessUI = value; }
        }

        public GrillUI GrillUI
        {
            get { return grillUI; }
            set { grillUI = value; }
        }

        /// <summary>
        /// Reading this property while endDay is true has side effects. It puts out the grill,
        /// clears the fast-forward latch, drops all customers and the queue, restores the 60000 ms
        /// first-spawn wait and returns both panels to mode 0. Setting it only stores the flag, so
        /// the reset happens when some caller reads it.
        /// </summary>
        public bool EndDay
        {
            get
            {
                if (endDay)
                {
                    pGameSystem.Today.GrillHandler.FiredUp = false;
                    willNotGoNextTime = false;
                    justWent = true;
                    activeCustomersModels.Clear();
                    activeCustomersQue.Clear();
                    activeCustomers.Clear();
                    newCustomerTimer = 60000f;
                    grillUI.Mode = 0;
                    businessUI.Mode = 0;
                }

                return endDay;
            }
            set { endDay = value; }
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy, and initializes every model with the
        /// projection and view matrices this component holds at the time of the call.
        /// </summary>
        public void SetGameData(ref List<DBModel> data)
        {
            pGameData = data;
            foreach (DBModel model in pGameData)
                model.Initialize(projMatrix, viewMatrix);
        }

        public void SetGameSystem(ref Classes.System gs)
        {
            pGameSystem = gs;
        }

        /// <summary>
        /// Returns the inventory index of the first item that is a Food with the given id, is not
        /// deleted, has been taken off the grill and has Quality at least MinDoneLimit, or -1 if
        /// none qualifies. The index counts every inventory entry, non-Food ones included, so it
        /// can index PlayerInventory.Items directly.
        /// </summary>
        public int BuyReadyItemFromPlayerWithId(int id)
        {
            int index = -1;
            foreach (object item in pGameSystem.Player.PlayerInventory.Items)
            {
                index++;
                Food food = item as Food;

                if (food != null)
                {
                    if ((!food.Deleted) && (food.id == id) && (food.TakenOffTheGrill == true) && (food.Quality >= food.MinDoneLimit))
                        return index;
                }
            }

            return -1;
        }

        public void GenerateCustomer()
        {
            // At most 20 customers exist at once; past that the call adds nothing.
            if (activeCustomers.Count < 20)
            {
                Customer newCustomer = new Customer();
                newCustomer.GenerateCustomer(pGameSystem.GameItems.MinFoodId, pGameSystem.GameItems.MaxFoodId, pGameSystem.Player.Level);
                newCustomer.Id = customerID;
                newCustomer.Started = true;
                // New customers start at X -50 on the street line Z 215 and walk toward +X. They
                // pass the queue window at X 0–2 and are removed at X 50.
                newCustomer.Position = new Vector3(-50, 0, 215);
                newCustomer.HasBought = false;
                activeCustomers.Add(newCustomer);

                // Each customer gets its own animated model, created and initialized here with the
                // current matrices and tagged with the same id before customerID advances.
                DBAnimatedModel newModel = new DBAnimatedModel(Game);
                newModel.Name = "Models\\Characters\\female_body";
                newModel.TextureColor = "Models\\Characters\\female_face";
                newModel.TextureNormal = "Textures\\normal";
                newModel.Initialize(projMatrix, viewMatrix);
                newModel.Id = customerID++;

                activeCustomersModels.Add(newModel);
            }
        }

        /// <summary>
        /// Only builds the objects; projection setup and panel initialization wait for Initialize,
        /// and textures are loaded in LoadContent.
        /// </summary>
        public GrillDay(Game game)
            : base(game)
        {
            activeCustomers = new List<Customer>();
            activeCustomersModels = new List<DBAnimatedModel>();
            activeCustomersQue = new List<int>();

            smokePlumeParticles = new SmokePlumeParticleSystem(game, game.Content);
            fireParticles = new FireParticleSystem(game, game.Content);

            // Set the draw order so the explosions and fire
            // will appear over the top of the smoke.
            smokePlumeParticles.DrawOrder = 100;
            fireParticles.DrawOrder = 200;

            // Load Audio components.
            engine = new AudioEngine("Content\\music.xgs");
            soundBank = new SoundBank(engine, "Content\\SoundBank.xsb");
            waveBank = new WaveBank(engine, "Content\\WaveBank.xwb");

            // Player and opponent use the same body asset as separate instances, so each can carry
            // its own world matrix.
            m_Character = new DBModel(game);
            m_Character.Name = "Models\\Characters\\female_body";
            m_Character.TextureColor = "Models\\Characters\\female_face";
            m_Character.TextureNormal = "Textures\\normal";

            m_OpponementCharacter = new DBModel(game);
            m_OpponementCharacter.Name = "Models\\Characters\\female_body";
            m_OpponementCharacter.TextureColor = "Models\\Characters\\female_face";
            m_OpponementCharacter.TextureNormal = "Textures\\normal";

            m_Scenery = new DBModel(game);
            m_Scenery.Name = "Models\\Scenery\\islandScenery";
            m_Scenery.TextureColor = "Models\\Scenery\\island";
            m_Scenery.TextureNormal = "Textures\\normal";

            m_SceneryR21 = new DBModel(game);
            m_SceneryR21.Name = "Models\\Scenery\\route21";
            m_SceneryR21.TextureColor = "Models\\Scenery\\route";
            m_SceneryR21.TextureNormal = "Textures\\normal";

            m_SceneryHills = new DBModel(game);
            m_SceneryHills.Name = "Models\\Scenery\\bessyhills";
            m_SceneryHills.TextureColor = "Models\\Scenery\\mountain";
            m_SceneryHills.TextureNormal = "Textures\\normal";

            m_Ocean = new DBModel(game);
            m_Ocean.Name = "Models\\Scenery\\waterModel";
            m_Ocean.TextureColor = "Models\\Scenery\\water";
            m_Ocean.TextureNormal = "Textures\\normal";

            setupGrillMenu = new SetupGrillMenu(game);
            grillUI = new GrillUI(game);
            businessUI = new BusinessUI(game);
            missionUI = new MissionUI(game);

            m_Font = new TextureFont(game);
        }

        /// <summary>
        /// Builds a 90° perspective projection from the viewport's aspect ratio with clip planes at
        /// 1 and 1000. For example, a 1280×720 viewport gives an aspect of about 1.78.
        /// </summary>
        public override void Initialize()
        {
            int viewWidth = Game.GraphicsDevice.Viewport.Width;
            int viewHeight = Game.GraphicsDevice.Viewport.Height;
            float viewAspectRatio = (float)viewWidth / viewHeight;
            float fieldOfView = MathHelper.PiOver2;
            float nearPlane = 1.0f;
            float farPlane = 1000.0f;
            projMatrix = Matrix.CreatePerspectiveFieldOfView(fieldOfView, viewAspectRatio, nearPlane, farPlane);

            // viewMatrix has not been built by Update yet at this point; each model receives the
            // current view again on every Update.
            m_Character.Initialize(projMatrix, viewMatrix);
            m_OpponementCharacter.Initialize(projMatrix, viewMatrix);
            m_Scenery.Initialize(projMatrix, viewMatrix);
            m_SceneryR21.Initialize(projMatrix, viewMatrix);
            m_SceneryHills.Initialize(projMatrix, viewMatrix);
            m_Ocean.Initialize(projMatrix, viewMatrix);

            //load it's components as well

            fireParticles.Initialize();
            smokePlumeParticles.Initialize();


            setupGrillMenu.Initialize();
            grillUI.Initialize();
            businessUI.Initialize();
            missionUI.Initialize();

            m_Font.Initialize();


            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            texXBox360Control = Game.Content.Load<Texture2D>("Textures\\XBox360Control");
            texTopBar = Game.Content.Load<Texture2D>("Textures\\topBar");

            base.LoadContent();
        }

        /// <summary>
        /// Runs one frame: effects and clock first, then one-time reference handoff, camera and
        /// input, world placement of scenery and gear, the active panel, customers, and finally the
        /// items on the grill.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            engine.Update();

            fireParticles.Update(gameTime);
            smokePlumeParticles.Update(gameTime);

            // On a match day, the day ends once the opponent's time has run out.
            if (pGameSystem.Today.PlayMatchDay &&
            pGameSystem.Today.PlayerOpponement.TimeLeft <= 0)
                EndDay = true;

            // Fire particle count per frame grows with grill temperature in five steps. For
            // example, Temp 150 falls in the 100–200 band and adds 3 fire particles, plus the
            // single smoke particle every lit frame gets.
            if (pGameSystem.Today.GrillHandler.FiredUp && pGameSystem.Today.GrillHandler.Temp > 0)
            {
                int turnsInOneCall = 0;

                if (pGameSystem.Today.GrillHandler.Temp <= 50)
                    turnsInOneCall = 1;
                if (pGameSystem.Today.GrillHandler.Temp > 50 && pGameSystem.Today.GrillHandler.Temp <= 100)
                    turnsInOneCall = 2;
                if (pGameSystem.Today.GrillHandler.Temp > 100 && pGameSystem.Today.GrillHandler.Temp <= 200)
                    turnsInOneCall = 3;
                if (pGameSystem.Today.GrillHandler.Temp > 200 && pGameSystem.Today.GrillHandler.Temp <= 300)
                    turnsInOneCall = 4;
                if (pGameSystem.Today.GrillHandler.Temp > 300)
                    turnsInOneCall = 5;

                for (int i = 0; i < turnsInOneCall; i++)
                {
                    fireParticles.AddParticle(new Vector3(0, 10, 210), Vector3.Zero);
                }

                smokePlumeParticles.AddParticle(new Vector3(0, 10, 210), Vector3.Zero);
            }

            // Only the spawn timer and the queue timer follow fastForward; the input debounce
            // always uses real time.
            newSelectionTimer -= gameTime.ElapsedGameTime.Milliseconds;

            if (newSelectionTimer < 0)
                newSelectionTimer = 0;

            newCustomerTimer -= gameTime.ElapsedGameTime.Milliseconds * fastForward;

            if (newCustomerTimer < 0)
                newCustomerTimer = 0;

            // The queue timer also scales by the player's QueTime factor. For example, a factor of
            // 2 at normal speed empties a 10000 ms wait in 5000 ms.
            queTime -= gameTime.ElapsedGameTime.Milliseconds * fastForward * pGameSystem.Player.QueTime;

            if (newCustomerTimer < 0)
                newCustomerTimer = 0;

            // While TimeOfDaySek is below the setup's AddTime, the day runs at 8×. Once
            // TimeOfDaySek reaches AddTime, willNotGoNextTime latches true, and because justWent
            // is still set, speed drops to 1 and justWent clears. If TimeOfDaySek later falls
            // below AddTime again, the 8× set here is undone by the next block in the same call,
            // since the latch stays true until EndDay clears it.
            if (pGameSystem.Today.GrillHandler.FiredUp)
            {
                if (pGameSystem.Today.TimeOfDaySek >= pGameSystem.Today.GrillHandler.Setup.AddTime)
                {
                    willNotGoNextTime = true;
                }

                if (pGameSystem.Today.TimeOfDaySek < pGameSystem.Today.GrillHandler.Setup.AddTime)
                {
                    justWent = true;
                    fastForward = 8;
                    grillUI.FastForward = 8;
                }

                if (justWent && willNotGoNextTime)
                {
                    fastForward = 1;
                    grillUI.FastForward = 1;
                    justWent = false;
                }

                // The day clock only advances while the grill is lit.
                pGameSystem.Today.UpdateDay(gameTime, fastForward);
            }

            // Runs on the first Update only, after SetGameData and SetGameSystem have supplied the
            // shared references. The business panel also receives the customer queue and list so
            // it can show them.
            if (bUpdateReferences)
            {
                setupGrillMenu.SetGameData(ref pGameData);
                setupGrillMenu.SetGameSystem(ref pGameSystem);

                grillUI.SetGameData(ref pGameData);
                grillUI.SetGameSystem(ref pGameSystem);

                businessUI.SetGameData(ref pGameData);
                businessUI.SetGameSystem(ref pGameSystem);
                businessUI.SetCustomerRef(ref activeCustomersQue, ref activeCustomers);

                missionUI.SetGameData(ref pGameData);
                missionUI.SetGameSystem(ref pGameSystem);

                bUpdateReferences = false;
            }

            viewMatrix = Matrix.Identity;

            // Only the first gamepad is read.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.One);

            
            // Stick deflection is divided by the frame's elapsed milliseconds. A full left-stick X
            // at 16 ms adds 1/16 = 0.0625 rad, and a full Y adds 5/16 = 0.3125 to the radius.
            rotScenery += gamePadState.ThumbSticks.Left.X / gameTime.ElapsedGameTime.Milliseconds;
            zoomScenery += gamePadState.ThumbSticks.Left.Y / gameTime.ElapsedGameTime.Milliseconds * 5;

            movTargetCamZ -= gamePadState.ThumbSticks.Right.Y / gameTime.ElapsedGameTime.Milliseconds;
            movTargetCamX += gamePadState.ThumbSticks.Right.X / gameTime.ElapsedGameTime.Milliseconds;

            if (zoomScenery < 2)
                zoomScenery = 2;

            // The eye sits on a circle of radius zoomScenery around the look-at target, at height
            // zoomScenery + 10. With no pan, angle 0 and radius 35, the eye is at (0, 45, 245)
            // looking at (0, 9, 210), right beside the grill.
            vecEye = new Vector4(movTargetCamX + zoomScenery * (float)Math.Sin(rotScenery), zoomScenery + 10, zoomScenery * (float)Math.Cos(rotScenery) + 210 + movTargetCamZ, 0);
            viewMatrix = Matrix.CreateLookAt(
               new Vector3(vecEye.X, vecEye.Y, vecEye.Z), new Vector3(0 + movTargetCamX, 9, 210 + movTargetCamZ),
               Vector3.Up);



            // B opens the grill panel from the setup menu. The two guards, the 200 ms debounce and
            // the exact mode, keep one press from chaining into the next transition in the same
            // frame.
            if (gamePadState.Buttons.B == ButtonState.Pressed && newSelectionTimer <= 0 && mode == 0)
            {
                soundBank.PlayCue("tick2");
                newSelectionTimer = 200;
                mode = 1;

            }

            // The day also ends once TimeOfDayMin passes 23.
            if (pGameSystem.Today.TimeOfDayMin > 23)
            {
                EndDay = true;
            }

            // X in the grill panel ends the day early. On a match day it first zeroes the player's
            // match score and sets the opponent's to 10000.
            if (gamePadState.Buttons.X == ButtonState.Pressed && newSelectionTimer <= 0 && mode == 1)
            {
                soundBank.PlayCue("tick2");
                newSelectionTimer = 200;

                if (pGameSystem.Today.PlayMatchDay)
                {
                    pGameSystem.Player.ScoreInMatch = 0;
                    pGameSystem.Today.PlayerOpponement.Score = 10000;

                }
                EndDay = true;
            }

            // The shoulder buttons switch between the grill panel (1) and the business panel (2);
            // neither leads back to mode 0.
            if (gamePadState.Buttons.RightShoulder == ButtonState.Pressed && newSelectionTimer <= 0 && mode == 1)
            {
                soundBank.PlayCue("tick1");
                newSelectionTimer = 200;
                mode = 2;
            }

            if (gamePadState.Buttons.LeftShoulder == ButtonState.Pressed && newSelectionTimer <= 0 && mode == 2)
            {
                soundBank.PlayCue("tick1");
                newSelectionTimer = 200;
                mode = 1;
            }


            // The placements below build world matrices as rotation × translation × scale. XNA
            // multiplies row vectors left to right, so the translation is scaled too. For example,
            // the scenery's (75, 0, 65) at scale 0.55 lands at (41.25, 0, 35.75) in the world.
            pGameSystem.Player.Update();



            //updates some models

            Matrix rotMatrix = Matrix.CreateRotationX(0) * Matrix.CreateRotationY(0);
            Matrix translationPos = Matrix.CreateTranslation(75, 0, 65);
            Matrix modelMatrix;
            Matrix scaleMatrix = Matrix.CreateScale(0.55f);
            modelMatrix = translationPos * scaleMatrix;
            modelMatrix = rotMatrix * modelMatrix;
            m_Scenery.Update(vecEye, viewMatrix, modelMatrix, gameTime);

            // Translation (0, 0, 800) at scale 0.25 places the route and hill scenery 200 units
            // along Z.
            rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY((float)Math.PI);
            translationPos = Matrix.CreateTranslation(0, 0, 800);
            scaleMatrix = Matrix.CreateScale(0.25f);
            modelMatrix = translationPos * scaleMatrix;
            modelMatrix = rotMatrix * modelMatrix;
            m_SceneryR21.Update(vecEye, viewMatrix, modelMatrix, gameTime);

            rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY((float)Math.PI);
            translationPos = Matrix.CreateTranslation(0, 0, 800);
            scaleMatrix = Matrix.CreateScale(0.25f);
            modelMatrix = translationPos * scaleMatrix;
            modelMatrix = rotMatrix * modelMatrix;
            m_SceneryHills.Update(vecEye, viewMatrix, modelMatrix, gameTime);

            // The ocean is scaled by 10, so its -2 drop becomes -20 in the world.
            rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(0);
            translationPos = Matrix.CreateTranslation(0, -2, 0);
            scaleMatrix = Matrix.CreateScale(10f);
            modelMatrix = translationPos * scaleMatrix;
            modelMatrix = rotMatrix * modelMatrix;
            m_Ocean.Update(vecEye, viewMatrix, modelMatrix, gameTime);

            // The opponent uses the player's placement shifted by 50 along X, which the 0.17 scale
            // turns into 8.5 world units.
            if (pGameSystem.Today.PlayMatchDay)
            {
                rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(2.8f);
                translationPos = Matrix.CreateTranslation(50, 25, 1200);
                scaleMatrix = Matrix.CreateScale(0.17f);
                modelMatrix = translationPos * scaleMatrix;
                modelMatrix = rotMatrix * modelMatrix;
                m_OpponementCharacter.Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }

            // (0, 25, 1200) at scale 0.17 puts the player's character at (0, 4.25, 204), just in
            // front of the grill near Z 210.
            rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(2.8f);
            translationPos = Matrix.CreateTranslation(0, 25, 1200);
            scaleMatrix = Matrix.CreateScale(0.17f);
            modelMatrix = translationPos * scaleMatrix;
            modelMatrix = rotMatrix * modelMatrix;
            m_Character.Update(vecEye, viewMatrix, modelMatrix, gameTime);

            // Each equipment slot holds an index into pGameData, or -1 for nothing worn. Every
            // worn piece reuses the character's matrix so it sits on the body.
            if (pGameSystem.Player.Equiptment.Head != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Head].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }
            if (pGameSystem.Player.Equiptment.Neck != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Neck].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }
            if (pGameSystem.Player.Equiptment.Top != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Top].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }

            if (pGameSystem.Player.Equiptment.Mid != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Mid].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }
            if (pGameSystem.Player.Equiptment.Belt != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Belt].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }
            if (pGameSystem.Player.Equiptment.Legs != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Legs].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }
            if (pGameSystem.Player.Equiptment.Shoes != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Shoes].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }
            // Hair is the only slot whose light colors are overwritten from the player's settings
            // each frame.
            if (pGameSystem.Player.Equiptment.Hair != -1) {
                pGameData[pGameSystem.Player.Equiptment.Hair].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                pGameData[pGameSystem.Player.Equiptment.Hair].AmbientLightColor = pGameSystem.Player.HairAmbientColor;
                pGameData[pGameSystem.Player.Equiptment.Hair].DiffuseLightColor = pGameSystem.Player.HairDiffuesColor;
                pGameData[pGameSystem.Player.Equiptment.Hair].SpecularLightColor = pGameSystem.Player.HairSpecularColor;
            }

            // The grill model's MoveXPos is added to the Z translation before scaling. A value of
            // 10 moves the grill 1.9 world units along Z.
            Tool equippedGrill = pGameSystem.Player.EquiptedGrillData();
            float offsetGrill = 0;
            if (equippedGrill != null)
            {
                offsetGrill = equippedGrill.MoveXPos;
            }

                // (0, 20, 1104) at scale 0.19 gives (0, 3.8, 209.76), which matches the Z of the
                // spots where food is placed in the block at the end of Update.
                rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(0);
            translationPos = Matrix.CreateTranslation(0, 20, 1104+offsetGrill);
            scaleMatrix = Matrix.CreateScale(0.19f);
            modelMatrix = translationPos * scaleMatrix;
            modelMatrix = rotMatrix * modelMatrix;

            if (pGameSystem.Player.Equiptment.Grill != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Grill].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }

            // The caravan (Z 1090 × 0.17 ≈ 185.3) stands behind the character. The car shares that
            // Z but is shifted 37.4 units to -X and turned a quarter turn.
            if (pGameSystem.Player.Equiptment.Caravan != -1)
            {
                rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY((float)Math.PI);
                translationPos = Matrix.CreateTranslation(0, 80, 1090);
                scaleMatrix = Matrix.CreateScale(0.17f);
                modelMatrix = translationPos * scaleMatrix;
                modelMatrix = rotMatrix * modelMatrix;
                pGameData[pGameSystem.Player.Equiptment.Caravan].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }

            if (pGameSystem.Player.Equiptment.Car != -1)
            {
                rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(MathHelper.PiOver2);
                translationPos = Matrix.CreateTranslation(-220, 0, 1090);
                scaleMatrix = Matrix.CreateScale(0.17f);
                modelMatrix = translationPos * scaleMatrix;
                modelMatrix = rotMatrix * modelMatrix;
                pGameData[pGameSystem.Player.Equiptment.Car].Update(vecEye, viewMatrix, modelMatrix, gameTime);
            }

            // The setup menu stays active whenever the grill is not lit, whatever the mode. The
            // grill panel's debounce is held at 200 meanwhile, so a button still held when it
            // takes over is not read as a new press.
            if (mode == 0 || !pGameSystem.Today.GrillHandler.FiredUp)
            {
                setupGrillMenu.Update(gameTime);
                grillUI.NewSelectionTimer = 200;
            }
            else if (mode == 1)
            {
                grillUI.Update(gameTime);
            }
            else if (mode == 2)
            {
                businessUI.Update(gameTime);
            }

            // On mission days the mission panel also updates, and the customer simulation below is
            // skipped.
            if (pGameSystem.Today.MissionDay)
            {
                missionUI.Update(gameTime);
            }

            if (!pGameSystem.Today.MissionDay)
            {
                if (!pGameSystem.Today.PlayMatchDay)
                {
                    // A spawn waits 13000 ms plus a random 0–7000 ms, minus Popularity/2,
                    // Weather×4 and Temperature×100, but never less than 1000 ms. For example, a
                    // draw of 3000 with popularity 200, weather 5 and temperature 20 gives 16000 −
                    // 2120 = 13880 ms.
                    if (newCustomerTimer <= 0)
                    {
                        GenerateCustomer();
                        // The generator is reseeded from the millisecond part of total game time,
                        // so it only has 1000 possible seeds.
                        Random rand = new Random(gameTime.TotalGameTime.Milliseconds);
                        newCustomerTimer = 13000 + rand.Next(0, 7000) - ((pGameSystem.Player.Popularity / 2) + (pGameSystem.Today.Weather * 4 + pGameSystem.Today.Temperature * 100f));

                        if (newCustomerTimer <= 1000)
                            newCustomerTimer = 1000;
                    }

                    // customerIndex and modelIndex track list positions so a customer and its
                    // model can be removed by index once it walks off.
                    int customerIndex = 0;

                    try
                    {
                        foreach (Customer customer in activeCustomers)
                        {
                            customer.Update(gameTime);

                            //find matching model with the ID
                            int modelIndex = 0;
                            // The inner scan pairs the customer with its model by Id, since the
                            // two lists are only linked through that value.
                            foreach (DBAnimatedModel model in activeCustomersModels)
                            {
                                if (customer.Id == model.Id)
                                {
                                    //give it a speed
                                    Vector3 tempPos = customer.Position;
                                    // Walking speed in units per frame is the elapsed ms times
                                    // fastForward, divided by (Speed*100). Example: 16 ms at
                                    // fastForward 1 with Speed 0.5 moves 0.32 units.
                                    tempPos.X += gameTime.ElapsedGameTime.Milliseconds * fastForward / (customer.Speed * 100);

                                    // A customer joins the queue on reaching X 0–2 if the queue is
                                    // below the player's Capacity, they have not bought, and
                                    // IsBuying accepts today's conditions. A join restarts the
                                    // 10000 ms timer, and the first one into an empty queue
                                    // becomes the served customer.
                                    if (activeCustomersQue.Count < pGameSystem.Player.Capacity && customer.Position.X >= 0 && customer.Position.X <= 2 && !customer.Queing && !customer.HasBought && customer.IsBuying(pGameSystem.Today))
                                    {
                                        queTime = 10000;
                                        customer.Queing = true;

                                        if (activeCustomersQue.Count <= 0)
                                            servingCustomerID = customer.Id;

                                        activeCustomersQue.Add(customer.Id);
                                    }

                                    // index ends as the customer's place in the queue, or the
                                    // queue length if they are not in it.
                                    int index = 0;
                                    foreach (int checkId in activeCustomersQue)
                                    {
                                        if (customer.Id == checkId)
                                            break;

                                        index++;
                                    }

                                    // Queued customers stand at X 0 in a line along Z, 5 units
                                    // apart. For example, the third in line (index 2) stands at Z
                                    // 225.
                                    if (customer.Queing)
                                    {
                                        tempPos.X = 0;
                                        tempPos.Z = 215 + index * 5;
                                    }

                                    // When the queue timer runs out, the head leaves as bought
                                    // whether or not a sale happened. Setting X to 2.1 puts them
                                    // just past the 0–2 window, so they cannot rejoin. The timer
                                    // restarts from the same 10000 used when someone joins, so the
                                    // next head gets its full turn.
                                    if (queTime <= 0 && customer.Queing && customer.Id == servingCustomerID)
                                    {
                                        queTime = 10000;
                                        customer.Queing = false;
                                        customer.HasBought = true;
                                        tempPos.X = 2.1f;
                                        activeCustomersQue.RemoveAt(0);

                                        if (activeCustomersQue.Count > 0)
                                            servingCustomerID = activeCustomersQue[0];
                                        else
                                            servingCustomerID = -1;
                                    }

                                    // A sale is tried on every pass for a customer who has not
                                    // bought, but it is always aimed at the served customer found
                                    // by id. Their wanted items are checked in order, and the
                                    // first ready inventory match is sold.
                                    if (!customer.HasBought)
                                    {
                                        foreach (Customer check in activeCustomers)
                                        {
                                            if (check.Id == servingCustomerID && !check.HasBought)
                                            {
                                                foreach (int item in check.WantToBuy)
                                                {
                                                    int checkItem = BuyReadyItemFromPlayerWithId(item);

                                                    if (checkItem >= 0)
                                                    {
                                                        Food food = pGameSystem.Player.PlayerInventory.Items[checkItem] as Food;
                                                        if ((food != null) && (food.TakenOffTheGrill == true) && (!food.Deleted))
                                                        {
                                                            //sell item
                                                            pGameSystem.Player.Money += food.SellingPrice;
                                                            pGameSystem.Today.Profit += food.SellingPrice;
                                                            // Popularity rises by a tenth of the quality,
                                                            // truncated; quality 85 adds 8 and is reported as
                                                            // Great.
                                                            pGameSystem.Player.Popularity += (int)(food.Quality / 10);
                                                            // Quality bands, each upper bound inclusive: ≤30,
                                                            // 31–50, 51–70, 71–80, 81–90, 91–95, 96–99 and above
                                                            // 99. The label goes into the action log message.
                                                            string qualityLevel = "";
                                                            if (food.Quality <= 30)
                                                                qualityLevel += "Disgusting";
                                                            if (food.Quality > 30 && food.Quality <= 50)
                                                                qualityLevel += "Not good";
                                                            if (food.Quality > 50 && food.Quality <= 70)
                                                                qualityLevel += "Ok";
                                                            if (food.Quality > 70 && food.Quality <= 80)
                                                                qualityLevel += "Good";
                                                            if (food.Quality > 80 && food.Quality <= 90)
                                                                qualityLevel += "Great";
                                                            if (food.Quality > 90 && food.Quality <= 95)
                                                                qualityLevel += "Awesome";
                                                            if (food.Quality > 95 && food.Quality <= 99)
                                                                qualityLevel += "Perfect";
                                                            if (food.Quality > 99)
                                                                qualityLevel += "THE best ever!";

                                                            // Marking the food Deleted makes
                                                            // BuyReadyItemFromPlayerWithId skip it, so one item
                                                            // cannot be sold twice.
                                                            food.Deleted = true;
                                                            pGameSystem.Player.LatestActions.Enqueue("Sold " + food.FriendlyName + ". It was " + qualityLevel);
                                                            // After buying, the served customer stays queued
                                                            // with HasBought set until queTime runs out. That
                                                            // timeout is what releases them and moves the queue
                                                            // along.
                                                            check.HasBought = true;

                                                            soundBank.PlayCue("cashregister1");
                                                            break;
                                                        }
                                                        else
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The position is written back only after the queue and sale
                                    // checks, so each of them sees the customer's position as it
                                    // was at the start of this frame.
                                    customer.Position = tempPos;

                                    // Queued customers play animation 1 and face π; walking ones
                                    // play animation 0 and face 1.59 rad. Here scale comes before
                                    // translation, so the 0.067 scale does not move them.
                                    if (customer.Queing)
                                    {
                                        model.PlayAnimations(1);
                                        translationPos = Matrix.CreateTranslation(customer.Position.X, 3, customer.Position.Z);
                                        modelMatrix = Matrix.CreateRotationX(0) * Matrix.CreateRotationY((float)Math.PI) * Matrix.CreateRotationZ(0) * Matrix.CreateScale(0.067f) * translationPos;
                                    }
                                    else
                                    {
                                        model.PlayAnimations(0);
                                        translationPos = Matrix.CreateTranslation(customer.Position.X, 3, customer.Position.Z);
                                        modelMatrix = Matrix.CreateRotationX(0) * Matrix.CreateRotationY(1.59f) * Matrix.CreateRotationZ(0) * Matrix.CreateScale(0.067f) * translationPos;
                                    }
                                    model.Update(vecEye, viewMatrix, modelMatrix, gameTime);

                                    // Customers are removed once they reach X 50, together with
                                    // their model at the matching index.
                                    if (customer.Position.X >= 50)
                                    {
                                        activeCustomersModels.RemoveAt(modelIndex);
                                        activeCustomers.RemoveAt(customerIndex);
                                    }
                                }
                                modelIndex++;
                            }
                            customerIndex++;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // This branch runs on mission days: after the mission panel's Update, its mode is
                // set back to 0 every frame.
                missionUI.Mode = 0;
            }

            // Models added to the grill since the last frame are initialized before they are
            // positioned.
            foreach (DBModel itemModel in pGameSystem.Today.GrillHandler.ModelItemsOnGrill)
            {
                if (!itemModel.Initialized)
                    itemModel.Initialize(projMatrix, viewMatrix);
            }

            // The first four grill items fill a 2×2 grid: X −0.8 or 0.65, Z 209.2 or 210.8, at
            // height 10.3 plus each item's TransY. The order of ModelItemsOnGrill decides the
            // spot.
            int grillSpot = 0;
            foreach (DBModel itemModel in pGameSystem.Today.GrillHandler.ModelItemsOnGrill)
            {
                switch (grillSpot)
                {
                    case 0:
                        translationPos = Matrix.CreateTranslation(-0.8f, 10.3f+itemModel.TransY, 209.2f);
                        break;
                    case 1:
                        translationPos = Matrix.CreateTranslation(0.65f, 10.3f + itemModel.TransY, 209.2f);
                        break;
                    case 2:
                        translationPos = Matrix.CreateTranslation(-0.8f, 10.3f + itemModel.TransY, 210.8f);
                        break;
                    case 3:
                        translationPos = Matrix.CreateTranslation(0.65f, 10.3f + itemModel.TransY, 210.8f);
                        break;
                }

                float rotZ = itemModel.RotZ;
                // Items are laid flat with the 1.59 rad X turn and spun about Z by their own RotZ
                // before the 0.2 scale.
                modelMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationZ(0 + rotZ) * Matrix.CreateScale(0.2f) * translationPos;

                itemModel.Update(vecEye, viewMatrix, modelMatrix, gameTime);

                // Tongs follow the item selected in the grill panel while that panel is in mode 2
                // and tongs are worn. They are offset inside the item's translated frame and
                // tilted by −0.5 rad.
                if (mode == 1 && grillUI.SelectedItemOnGrill == grillSpot && grillUI.Mode == 2 && pGameSystem.Player.Equiptment.Thongs != -1)
                {
                    modelMatrix = Matrix.CreateRotationX(-0.5f) * Matrix.CreateRotationY((float)Math.PI) * Matrix.CreateScale(0.2f) * (Matrix.CreateTranslation(0, 1.8f, -3.85f) * translationPos);
                    pGameData[pGameSystem.Player.Equiptment.Thongs].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                }

                grillSpot++;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Draws in a fixed order: scenery, characters and gear, the match-day opponent, grill
        /// items, customers, particles, and then 2D overlays. Nearly every 3D model uses the matrix
        /// its last Update call set.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;

            Game.GraphicsDevice.Clear(Color.White);

            // Set the particle system camera.
            smokePlumeParticles.SetCamera(viewMatrix, projMatrix);
            fireParticles.SetCamera(viewMatrix, projMatrix);

            //Draw the models

            Matrix rotMatrix, modelMatrix;

            // Player.Scenery 0 draws the island with the ocean, 1 the route and 2 the hills; any
            // other value draws no scenery.
            switch (pGameSystem.Player.Scenery)
            {
                case 0:
                    m_Scenery.Draw(gameTime);
                    m_Ocean.Draw(gameTime);
                    break;
                case 1:
                    m_SceneryR21.Draw(gameTime);
                    break;
                case 2:
                    m_SceneryHills.Draw(gameTime);
                    break;
            }

            if (pGameSystem.Today.PlayMatchDay)
                m_OpponementCharacter.Draw(gameTime);

            m_Character.Draw(gameTime);


            if (pGameSystem.Player.Equiptment.Head != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Head].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Neck != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Neck].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Top != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Top].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Mid != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Mid].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Belt != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Belt].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Legs != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Legs].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Shoes != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Shoes].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Hair != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Hair].Draw(gameTime);
            }
            if (pGameSystem.Player.Equiptment.Grill != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Grill].Draw(gameTime);
            }

            // On match days the opponent's items and the player's grill are updated with the
            // opponent's +50 X matrix right before they are drawn. If an index matches a model the
            // player uses, that same instance was drawn at the player's spot above and is drawn
            // again here. The next Update sets the player's matrix again.
            if (pGameSystem.Today.PlayMatchDay)
            {
                rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(2.8f);
                Matrix translationPos = Matrix.CreateTranslation(50, 25, 1200);
                Matrix scaleMatrix = Matrix.CreateScale(0.17f);
                modelMatrix = translationPos * scaleMatrix;
                modelMatrix = rotMatrix * modelMatrix;

                // Opponent slots use the same -1 for nothing and index into pGameData like the
                // player's equipment.
                if (pGameSystem.Today.PlayerOpponement.HeadItem != -1)
                {
                    pGameData[pGameSystem.Today.PlayerOpponement.HeadItem].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                    pGameData[pGameSystem.Today.PlayerOpponement.HeadItem].Draw(gameTime);
                }
                if (pGameSystem.Today.PlayerOpponement.TopItem != -1)
                {
                    pGameData[pGameSystem.Today.PlayerOpponement.TopItem].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                    pGameData[pGameSystem.Today.PlayerOpponement.TopItem].Draw(gameTime);
                }
                if (pGameSystem.Today.PlayerOpponement.MidItem != -1)
                {
                    pGameData[pGameSystem.Today.PlayerOpponement.MidItem].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                    pGameData[pGameSystem.Today.PlayerOpponement.MidItem].Draw(gameTime);
                }
                if (pGameSystem.Today.PlayerOpponement.LegItem != -1)
                {
                    pGameData[pGameSystem.Today.PlayerOpponement.LegItem].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                    pGameData[pGameSystem.Today.PlayerOpponement.LegItem].Draw(gameTime);
                }
                if (pGameSystem.Today.PlayerOpponement.ShoeItem != -1)
                {
                    pGameData[pGameSystem.Today.PlayerOpponement.ShoeItem].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                    pGameData[pGameSystem.Today.PlayerOpponement.ShoeItem].Draw(gameTime);
                }

                Tool matchGrill = pGameSystem.Player.EquiptedGrillData();
                float offsetGrill = 0;
                if (matchGrill != null)
                {
                    offsetGrill = matchGrill.MoveXPos;
                }

                rotMatrix = Matrix.CreateRotationX(1.59f) * Matrix.CreateRotationY(0);
                translationPos = Matrix.CreateTranslation(50, 20, 1104 + offsetGrill);
                scaleMatrix = Matrix.CreateScale(0.19f);
                modelMatrix = translationPos * scaleMatrix;
                modelMatrix = rotMatrix * modelMatrix;

                if (pGameSystem.Player.Equiptment.Grill != -1)
                {
                    pGameData[pGameSystem.Player.Equiptment.Grill].Update(vecEye, viewMatrix, modelMatrix, gameTime);
                    pGameData[pGameSystem.Player.Equiptment.Grill].Draw(gameTime);
                }
            }

            // This draw condition does not check which grill spot is selected; the tongs' matrix
            // was last set by Update for the selected spot.
            if (mode == 1 && grillUI.Mode == 2 && pGameSystem.Player.Equiptment.Thongs != -1)
                pGameData[pGameSystem.Player.Equiptment.Thongs].Draw(gameTime);

            if (pGameSystem.Player.Equiptment.Caravan != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Caravan].Draw(gameTime);
            }

            if (pGameSystem.Player.Equiptment.Car != -1)
            {
                pGameData[pGameSystem.Player.Equiptment.Car].Draw(gameTime);
            }


            // Grill items are drawn on every day type, but customers only on days that are neither
            // mission nor match days, the same days Update moves them.
            foreach (DBModel itemModel in pGameSystem.Today.GrillHandler.ModelItemsOnGrill)
                itemModel.Draw(gameTime);

            if (!pGameSystem.Today.MissionDay && !pGameSystem.Today.PlayMatchDay)
            {
                foreach (DBAnimatedModel model in activeCustomersModels)
                {
                    model.Draw(gameTime);
                }
            }


            // The particle effects
            fireParticles.Draw(gameTime);
            smokePlumeParticles.Draw(gameTime);

            // The top-bar texture is stretched over the whole back buffer, which is why it is
            // drawn before the HUD text.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            spriteBatch.Draw(texTopBar, new Rectangle(0,0,width,height), Color.White);
            spriteBatch.End();

            // HUD text is placed at fractions of the back buffer. At 1280×720 the money readout
            // starts at (128, 50).
            m_Font.WriteText2((int)(0.1f*width), (int)(0.07f*height), "Money: " + pGameSystem.Player.Money + " $");

            // The equipped grill's GrillType flag is passed to the grill panel and selects how
            // Temperature is computed for the readout; with no grill equipped the flag stays
            // false.
            Tool equippedGrill = pGameSystem.Player.EquiptedGrillData();
            bool isGrillGassFired = false;
            if (equippedGrill != null)
            {
                isGrillGassFired = equippedGrill.GrillType;
                grillUI.GassGrill = isGrillGassFired;
            }

            m_Font.WriteText2((int)(0.4f * width), (int)(0.07f * height), "Temperature in grill:   " + (Convert.ToInt32(pGameSystem.Today.GrillHandler.Temperature(pGameSystem.Today.TimeOfDayTick, isGrillGassFired)) + "  C"));

            // Minutes and seconds are concatenated without padding, so five seconds past minute 14
            // shows as "14:5".
            m_Font.WriteText2((int)(0.8f * width), (int)(0.07f * height), pGameSystem.Today.Month + "/" + pGameSystem.Today.Date + "/" + pGameSystem.Today.Year + " : " + pGameSystem.Today.TimeOfDayMin + ":" + pGameSystem.Today.TimeOfDaySek);

            m_Font.WriteAll(0.8f);

            // Each mode draws its panel and then the controller image at 70% × 75% of the screen,
            // sized at 12% of each dimension. The setup menu also writes the Ignite label beside
            // the image.
            if (mode == 0)
            {
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Ignite");
                m_Font.WriteAll(0.8f);
                setupGrillMenu.Draw(gameTime);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texXBox360Control, new Rectangle((int)(0.7f * width), (int)(0.75f * height), (int)(0.12f * width), (int)(0.12f * height)), Color.White);
                spriteBatch.End();
            }
            else if (mode == 1)
            {
                grillUI.Draw(gameTime);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texXBox360Control, new Rectangle((int)(0.7f * width), (int)(0.75f * height), (int)(0.12f * width), (int)(0.12f * height)), Color.White);
                spriteBatch.End();
            }
            else if (mode == 2)
            {
                businessUI.Draw(gameTime);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texXBox360Control, new Rectangle((int)(0.7f * width), (int)(0.75f * height), (int)(0.12f * width), (int)(0.12f * height)), Color.White);
                spriteBatch.End();
            }

            if (pGameSystem.Today.MissionDay)
            {
                missionUI.Draw(gameTime);
            }

            // At player level 3 an orange message is written across the screen at text scale 1.2.
            if (pGameSystem.Player.Level == 3)
            {
                pGameSystem.Player.Level = 3;
                m_Font.WriteText2((int)(0.05f * width), (int)(0.2f * height), "TG09-Party alpha trail lol version. Level 3 reached. Thanks for playing!", Color.Orange);
                m_Font.WriteAll(1.2f);
            }

            base.Draw(gameTime);
        }
    }
}

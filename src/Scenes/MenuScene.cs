/*
 * Runs the game's title menu as an XNA drawable component. Each Update reads player one's gamepad
 * and moves a highlight through five main-menu buttons or, once the first button is confirmed,
 * through six character-setup rows. It also raises public flags that outside code polls to start a
 * game, load one or quit. Draw renders the menu from the same selection state; while the setup
 * panel is open it shows a posed 3D character whose hair colours pass from the colour table,
 * through the shared player object, into the hair model's lighting. SetGameSystem and SetGameData
 * must be called before the first Update, since both are read every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using FenreLor.GrillSimulator.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FenreLor.GrillSimulator.Scenes
{
    public class MenuScene : Microsoft.Xna.Framework.DrawableGameComponent
    {
        #region Meny Variables
            /// <summary>
            /// Display names of the hair colours. Index i here matches index i in colorCodes, and
            /// selectedColorHair indexes both, so adding a name without a code (or a code without a
            /// name) makes the lookup in Draw throw.
            /// </summary>
            private List<string> colorHair = new List<string>();
            /// <summary>
            /// Filled in the constructor with a copy of every name in colorHair, so it has the same
            /// count; that count is the upper clamp for selectedColorHigh.
            /// </summary>
            private List<string> colorHigh = new List<string>();
            /// <summary>
            /// RGB values in the 0..1 range, one per entry of colorHair and in the same order; Draw
            /// copies the selected entries into the player's hair ambient and diffuse colours.
            /// </summary>
            private List<Vector3> colorCodes = new List<Vector3>();

            /// <summary>
            /// Created when the field is initialised, before the constructor body builds the sound
            /// and wave banks on it; Update calls engine.Update every frame, as XACT requires, so
            /// that cues played through soundBank are serviced.
            /// </summary>
            private AudioEngine engine = new AudioEngine(@"Content\music.xgs");
            private SoundBank soundBank;
            private WaveBank waveBank;
            /// <summary>
            /// Holds the handle returned by the latest Guide.BeginShowKeyboardInput call; the typed
            /// name itself arrives through OnShowKeyboardInputSubmit.
            /// </summary>
            private IAsyncResult resultInput;

            /// <summary>
            /// Outer code polls changeScene, loadGame and sendQuitMessage through the properties
            /// below. Update only ever sets them to true and nothing in this class clears them.
            /// showCredits stays private and is cleared by B.
            /// </summary>
            private bool tutorialMode = false;
            private bool showCredits = false;
            private bool loadGame = false;
            private bool changeScene = false;
            private bool sendQuitMessage = false;

            /// <summary>
            /// Highlighted row of the setup panel, clamped to 0..5: 0 name, 1 sex (no case in
            /// Update's switches), 2 hair colour, 3 highlight colour, 4 team, 5 tutorial. The
            /// switch cases in Update and the row counter in Draw use this order.
            /// </summary>
            private int selectedNewGame;
            /// <summary>
            /// Indexes into colorCodes and the colour name lists; they start at 0 and Update clamps
            /// them to 0..Count-1.
            /// </summary>
            private int selectedColorHair;
            private int selectedColorHigh;
            /// <summary>
            /// Index into pGameSystem.GameLeague.Teams, clamped by Update to 0..Teams.Count-1 and
            /// used by X to mark the player's team.
            /// </summary>
            private int selectedTeam;

            /// <summary>
            /// viewMatrix is rebuilt at the start of every Update from vecEye. projMatrix is set
            /// only in Initialize, so anything that receives these before then gets default Matrix
            /// values.
            /// </summary>
            private Matrix viewMatrix;
            private Matrix projMatrix;
            // Graphics

            DBModel m_Character;
            /// <summary>
            /// Parts of the preview character. The constructor gives each one an asset name and
            /// textures, Initialize gives it the projection, and Update moves all of them with one
            /// shared world matrix so they stay aligned as the figure turns.
            /// </summary>
            DBModel m_FemaleHair01;
            DBModel m_FemaleBikiniBra;
            DBModel m_FemaleBikiniString;
            DBModel m_FemaleBikiniSash;
            TextureFont m_Font;

            // Menu
            private int selectedButtonMainMenu;
            /// <summary>
            /// Milliseconds left before another D-pad step is accepted. Each step sets it to 200,
            /// and Update counts it down by the frame's elapsed time, stopping at 0, so a held
            /// D-pad moves about five rows per second.
            /// </summary>
            private int newSelectionTimer;
            /// <summary>
            /// Top edge, in pixels, of the credits image. Update lowers the value while the credits
            /// show, so the image scrolls upward, and B resets it to 600.
            /// </summary>
            private float scrollPosY = 500;
            /// <summary>
            /// Accumulated yaw in radians for the preview character, fed by the left stick's X axis
            /// while the setup panel is open.
            /// </summary>
            private float rotateCharacter;
            private bool displaySubMenu;
            /// <summary>
            /// Camera position 30 units out on +Z, looking at the origin. CreateLookAt uses only X,
            /// Y and Z, while the whole vector is passed on to each model's Update.
            /// </summary>
            private Vector4 vecEye = new Vector4(0, 0, 30, 0);

            // GameData
            private List<DBModel> pGameData;
            /// <summary>
            /// Shared game object. Update, Draw and the keyboard callback read and write its Player
            /// (name, hair colours) and GameLeague.Teams through it, so it must be set before the
            /// first Update.
            /// </summary>
            private Classes.System pGameSystem;

            // Texture
            private Texture2D texBG;
            /// <summary>
            /// Each button has an Up and a Down texture; Draw shows the Down one for the
            /// highlighted button and the Up one for the rest.
            /// </summary>
            private Texture2D texMainMenu;
            private Texture2D texSubMenu;
            private Texture2D texBtnGoUp;
            private Texture2D texBtnGoDown;
            private Texture2D texBtnQuickMatchUp;
            private Texture2D texBtnQuickMatchDown;
            private Texture2D texBtnLoadUp;
            private Texture2D texBtnLoadDown;
            private Texture2D texBtnOptionsUp;
            private Texture2D texBtnOptionsDown;
            private Texture2D texBtnQuitUp;
            private Texture2D texBtnQuitDown;
            private Texture2D texCredits;
            private Texture2D texLogo;
            private Texture2D texStart;
            private Texture2D texXBox360Control;
            private Texture2D texDPad;

            // SpriteBatch
            private SpriteBatch spriteBatch;
        #endregion

        #region Properties
            /// <summary>
            /// Toggled by D-pad left or right on setup row 5 and shown in Draw as Tutorial: Yes or
            /// No.
            /// </summary>
            public bool TutorialMode
            {
                get { return tutorialMode; }
                set { tutorialMode = value; }
            }

            /// <summary>
            /// Set true when A is pressed on the main menu with button 2 highlighted.
            /// </summary>
            public bool LoadGame
            {
                get { return loadGame; }
                set { loadGame = value; }
            }

            /// <summary>
            /// Set true when X is pressed on the setup panel, right after the chosen team is marked
            /// as the player's.
            /// </summary>
            public bool ChangeScene
            {
                get { return changeScene; }
                set { changeScene = value; }
            }

            /// <summary>
            /// Set true when A is pressed on the main menu with the Quit button (index 4)
            /// highlighted.
            /// </summary>
            public bool SendQuitMessage
            {
                get { return sendQuitMessage; }
                set { sendQuitMessage = value; }
            }
        #endregion

        #region Public Methods

            /// <summary>
            /// Supplies the game system that Update, Draw and the keyboard callback use; call this
            /// before the first Update.
            /// </summary>
            public void SetGameSystem(ref Classes.System gs)
            {
                pGameSystem = gs;
            }

            /// <summary>
            /// Stores the model list and initialises each model with the current projection and
            /// view. projMatrix is assigned in Initialize, so calling this afterwards gives the
            /// models a real projection. Index 0 is read on every Update and Draw, so an empty list
            /// throws there.
            /// </summary>
            public void SetGameData(ref List<DBModel> data)
            {
                pGameData = data;

                foreach (DBModel md in pGameData)
                {
                    md.Initialize(projMatrix, viewMatrix);
                }
            }

        #endregion

        #region MenuScene Methods

        /// <summary>
        /// Builds the XACT sound and wave banks, the twelve-entry colour table, the five character
        /// parts with their asset names, and the font. No textures or projection exist yet; those
        /// come from LoadContent and Initialize.
        /// </summary>
        public MenuScene(Microsoft.Xna.Framework.Game game)
            :base(game)
        {
            // The banks are built on the engine field. Update plays tick1 from soundBank for a
            // D-pad step and tick2 for a confirm, a change or B.
            soundBank = new SoundBank(engine, @"Content\SoundBank.xsb");
            waveBank = new WaveBank(engine, @"Content\WaveBank.xwb");

            // Each Add to colorHair is followed by the matching Add to colorCodes, which keeps the
            // two lists index-aligned.
            colorHair.Add("Black");
            colorCodes.Add(new Vector3(0.2784314f, 0.1686275f, 0.05490196f));
            colorHair.Add("Dark brown");
            colorCodes.Add(new Vector3(0.5803922f,0.345098f,0.1137255f));
            colorHair.Add("Brown");
            colorCodes.Add(new Vector3(0.5764706f, 0.3411765f, 0.1098039f));
            colorHair.Add("Light Brown");
            colorCodes.Add(new Vector3(0.8784314f, 0.627451f, 0.3803922f));
            colorHair.Add("Dark Blonde");
            colorCodes.Add(new Vector3(0.3843137f, 0.3176471f, 0.05882353f));
            colorHair.Add("Blonde");
            colorCodes.Add(new Vector3(0.8745098f, 0.7411765f, 0.2156863f));
            colorHair.Add("Light Blonde");
            colorCodes.Add(new Vector3(0.9333334f, 0.8627451f,0.5764706f));
            colorHair.Add("White");
            colorCodes.Add(new Vector3(1f));
            colorHair.Add("Blue");
            colorCodes.Add(new Vector3(0.08627451f, 0.1490196f, 0.945098f));
            colorHair.Add("Red");
            colorCodes.Add(new Vector3(1,0.03529412f,0.05882353f));
            colorHair.Add("Pink");
            colorCodes.Add(new Vector3(1, 0.5411765f, 0.5529412f));
            colorHair.Add("Green");
            colorCodes.Add(new Vector3(0.08235294f, 0.8431373f, 0));

            // colorHigh gets the same names in the same order, so the highlight choice covers the
            // same twelve entries and the same colorCodes.
            foreach (string t in colorHair)
            {
                colorHigh.Add(t);
            }
            selectedButtonMainMenu = 0;
            newSelectionTimer = 0;

            m_Character = new DBModel(game);
            m_Character.Name = @"Models\Characters\female_body";
            m_Character.TextureColor = @"Models\Characters\female_face";
            m_Character.TextureNormal = @"Textures\normal";

            m_FemaleHair01 = new DBModel(game);
            m_FemaleHair01.Name = @"Models\Hair\annunhair";
            m_FemaleHair01.TextureColor = @"Models\Hair\hair_texture";
            m_FemaleHair01.TextureNormal = @"Textures\normal";

            m_FemaleBikiniBra = new DBModel(game);
            m_FemaleBikiniBra.Name = @"Models\Clothes\Bikini_bra";
            m_FemaleBikiniBra.TextureColor = @"Models\Hair\hair_texture";
            m_FemaleBikiniBra.TextureNormal = @"Textures\normal";

            m_FemaleBikiniString = new DBModel(game);
            m_FemaleBikiniString.Name = @"Models\Clothes\female_string";
            m_FemaleBikiniString.TextureColor = @"Models\Hair\hair_texture";
            m_FemaleBikiniString.TextureNormal = @"Textures\normal";

            m_FemaleBikiniSash = new DBModel(game);
            m_FemaleBikiniSash.Name = @"Models\Clothes\female_belt_sash";
            m_FemaleBikiniSash.TextureColor = @"Models\Clothes\BikiniPink";
            m_FemaleBikiniSash.TextureNormal = @"Textures\normal";

            m_Font = new Graphics.TextureFont(game);

            displaySubMenu = false;
        }

        #region Initialize
            /// <summary>
            /// Builds a projection with a 90-degree vertical field of view, the viewport's aspect
            /// ratio and a depth range of 1 to 1000, then hands it to each character part.
            /// </summary>
            public override void Initialize()
            {
                int width = Game.GraphicsDevice.Viewport.Width;
                int height = Game.GraphicsDevice.Viewport.Height;
                // The float cast keeps the division from truncating; for example, 1280 x 720 gives
                // 1.777... instead of 1.
                float fAspectRatio = (width / (float)height);
                float fFieldOfView = MathHelper.PiOver2;
                float fNear = 1.0f;
                float fFar = 1000.0f;

                projMatrix = Matrix.CreatePerspectiveFieldOfView(fFieldOfView, fAspectRatio, fNear, fFar);

                // Only Update builds viewMatrix, so it has not been assigned yet; the parts
                // receive its default value here and get the real view through their Update calls.
                m_Character.Initialize(projMatrix, viewMatrix);
                m_FemaleHair01.Initialize(projMatrix, viewMatrix);
                m_FemaleBikiniBra.Initialize(projMatrix, viewMatrix);
                m_FemaleBikiniString.Initialize(projMatrix, viewMatrix);
                m_FemaleBikiniSash.Initialize(projMatrix, viewMatrix);

                m_Font.Initialize();

                base.Initialize();
            }
        #endregion 

        #region LoadContent

            /// <summary>
            /// Creates the sprite batch and loads every menu texture through the game's shared
            /// content manager; Draw uses all of them, so this must run first.
            /// </summary>
            protected override void LoadContent()
            {
                spriteBatch = new SpriteBatch(GraphicsDevice);

                texBG = Game.Content.Load<Texture2D>(@"Textures\menu");

                texMainMenu = Game.Content.Load<Texture2D>(@"Textures\menuMain");
                texSubMenu = Game.Content.Load<Texture2D>(@"Textures\menuSub");

                texBtnGoUp = Game.Content.Load<Texture2D>(@"Buttons\GoCampingUp");
                texBtnQuickMatchUp = Game.Content.Load<Texture2D>(@"Buttons\QuickMatchUp");
                texBtnLoadUp = Game.Content.Load<Texture2D>(@"Buttons\LoadGameUp");
                texBtnOptionsUp = Game.Content.Load<Texture2D>(@"Buttons\OptionsUp");
                texBtnQuitUp = Game.Content.Load<Texture2D>(@"Buttons\QuitUp");

                texBtnGoDown = Game.Content.Load<Texture2D>(@"Buttons\GoCampingDown");
                texBtnQuickMatchDown = Game.Content.Load<Texture2D>(@"Buttons\QuickMatchDown");
                texBtnLoadDown = Game.Content.Load<Texture2D>(@"Buttons\LoadGameDown");
                texBtnOptionsDown = Game.Content.Load<Texture2D>(@"Buttons\OptionsDown");
                texBtnQuitDown = Game.Content.Load<Texture2D>(@"Buttons\QuitDown");

                texStart = Game.Content.Load<Texture2D>(@"Buttons\Start");

                texXBox360Control = Game.Content.Load<Texture2D>(@"Textures\XBox360Control");
                texDPad = Game.Content.Load<Texture2D>(@"Textures\Icons\icon_dpad");

                texCredits = Game.Content.Load<Texture2D>(@"credits");

                texLogo = Game.Content.Load<Texture2D>(@"Textures\gsLogo");

                base.LoadContent();
            }

        #endregion

        #region Update
            /// <summary>
            /// Callback for Guide.BeginShowKeyboardInput. EndShowKeyboardInput returns the typed
            /// text, which replaces the player name. An empty entry is replaced by the default
            /// name. A null result makes Length throw, and the catch sets the same default.
            /// </summary>
            private void OnShowKeyboardInputSubmit(IAsyncResult result)
            {
                pGameSystem.Player.Name = Guide.EndShowKeyboardInput(result);
                
                try
                {
                    if (pGameSystem.Player.Name.Length <= 0)
                    {
                        pGameSystem.Player.Name = "Player";
                    }
                }
                catch (Exception)
                {
                    pGameSystem.Player.Name = "Player";
                }
 
            }

            /// <summary>
            /// Per-frame step, in this order: service audio, rebuild the view, count down the D-pad
            /// delay, handle main-menu or setup-panel navigation, then the B, X, load and quit
            /// buttons, scroll the credits, and finally build the shared world matrix and update
            /// the models. The face buttons are checked without the delay timer, unlike the D-pad.
            /// </summary>
            public override void Update(GameTime gameTime)
            {
                engine.Update();

                viewMatrix = Matrix.Identity;
                // Eye at vecEye's X, Y and Z, aimed at the origin with +Y up. Nothing here changes
                // vecEye, so the view stays the same each frame.
                viewMatrix = Matrix.CreateLookAt(new Vector3(vecEye.X,vecEye.Y,vecEye.Z), Vector3.Zero, Vector3.Up);

                // Milliseconds is the millisecond part of the frame time, for example 16 at 60
                // fps, so the 200 ms delay lapses after about 13 frames.
                newSelectionTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (newSelectionTimer < 0)
                {
                    newSelectionTimer = 0;
                }
                // MainMenu
                GamePadState gamePad = GamePad.GetState(PlayerIndex.One);

                // Select which button
                if(!displaySubMenu)
                {
                    // While the credits are shown, main-menu navigation is frozen. The index runs
                    // from 0 (first button) to 4 (Quit) and is clamped at both ends rather than
                    // wrapping.
                    if (gamePad.DPad.Up == ButtonState.Pressed && newSelectionTimer <= 0 && showCredits == false)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200;
                        this.selectedButtonMainMenu--;
                        if(this.selectedButtonMainMenu <= 0)
                        {
                            this.selectedButtonMainMenu = 0;
                        }
                    }

                    if (gamePad.DPad.Down == ButtonState.Pressed && newSelectionTimer <= 0 && showCredits == false)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200;
                        this.selectedButtonMainMenu++;
                        if (this.selectedButtonMainMenu >= 4)
                        {
                            this.selectedButtonMainMenu = 4;
                        }
                    }

                    // Passed selected button
                    if (selectedButtonMainMenu == 0)
                    {
                        // A on button 0 opens the setup panel. The panel only opens from index 0,
                        // and the panel branch never changes selectedButtonMainMenu, so the later
                        // checks for an open panel with index 0 hold whenever the panel is open.
                        if (gamePad.Buttons.A == ButtonState.Pressed && showCredits == false)
                        {
                            soundBank.PlayCue("tick2");
                            this.displaySubMenu = true;
                        }
                    }
                    if (selectedButtonMainMenu == 1)
                    {
                        // A on button 1 starts the scrolling credits, which also freeze main-menu
                        // navigation until B is pressed.
                        if (gamePad.Buttons.A == ButtonState.Pressed && showCredits == false)
                        {
                            soundBank.PlayCue("tick2");
                            this.showCredits = true;
                        }
                    }
                }
                else
                {
                    // Up and down move between rows 0..5 with the same 200 ms delay and end
                    // clamping as the main menu.
                    if (gamePad.DPad.Up == ButtonState.Pressed && newSelectionTimer <= 0 )
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200;
                        this.selectedNewGame--;

                        if (this.selectedNewGame <= 0)
                        {
                            this.selectedNewGame = 0;
                        }
                    }

                    if (gamePad.DPad.Down == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick1");
                        newSelectionTimer = 200;
                        this.selectedNewGame++;

                        if (this.selectedNewGame >= 5)
                        {
                            this.selectedNewGame = 5;
                        }
                    }

                    // Right steps the highlighted option forward; row 1 has no case and does
                    // nothing. Each step is clamped at the list's last index instead of wrapping;
                    // for example, with 12 colours selectedColorHair stops at 11.
                    if (gamePad.DPad.Right == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 200;
                        switch (this.selectedNewGame)
                        {
                            case 0: // Name
                                {
                                    // The on-screen keyboard opens only when no Guide UI is
                                    // already visible, so repeated presses do not stack requests.
                                    if (!Guide.IsVisible)
                                    {
                                        resultInput = Guide.BeginShowKeyboardInput(
                                            PlayerIndex.One,
                                            "Player name",
                                            "Enter the name of your player",
                                            "Mira", OnShowKeyboardInputSubmit,
                                            null);
                                    }
                                }
                                break;
                            case 2: // Hair color
                                {
                                    this.selectedColorHair++;
                                    if(this.selectedColorHair >= this.colorHair.Count)
                                    {
                                        this.selectedColorHair = this.colorHair.Count - 1;
                                    }
                                }
                                break;
                            case 3: // Highlight color
                                {
                                    this.selectedColorHigh++;
                                    if (this.selectedColorHigh >= this.colorHigh.Count)
                                    {
                                        this.selectedColorHigh = this.colorHigh.Count - 1;
                                    }
                                }
                                break;
                            case 4:
                                {
                                    this.selectedTeam++;
                                    // The upper bound comes from the team count of the league in
                                    // the shared game system.
                                    if (this.selectedTeam >= this.pGameSystem.GameLeague.Teams.Count)
                                    {
                                        this.selectedTeam = this.pGameSystem.GameLeague.Teams.Count - 1;
                                    }
                                }
                                break;
                            case 5:
                                {
                                    this.tutorialMode = !this.tutorialMode;
                                }
                                break;

                        }
                    }

                    // Left mirrors Right: it steps back and clamps at 0. Row 0 still opens the
                    // keyboard, and row 5 toggles the tutorial flag whichever way the D-pad is
                    // pushed.
                    if (gamePad.DPad.Left == ButtonState.Pressed && newSelectionTimer <= 0)
                    {
                        soundBank.PlayCue("tick2");
                        newSelectionTimer = 200;
                        switch (this.selectedNewGame)
                        {
                            case 0: // Name
                                {
                                    if (!Guide.IsVisible)
                                    {
                                        resultInput = Guide.BeginShowKeyboardInput(
                                            PlayerIndex.One,
                                            "Player name",
                                            "Pleas enter the name of your character",
                                            "Mira", OnShowKeyboardInputSubmit,
                                            null);
                                    }
                                }
                                break;
                            case 2: // Hair color
                                {
                                    this.selectedColorHair--;
                                    if (this.selectedColorHair <= 0)
                                    {
                                        this.selectedColorHair = 0;
                                    }
                                }
                                break;
                            case 3: // Highlight color
                                {
                                    this.selectedColorHigh--;
                                    if (this.selectedColorHigh <= 0)
                                    {
                                        this.selectedColorHigh = 0;
                                    }
                                }
                                break;
                            case 4:
                                {
                                    this.selectedTeam--;
                                    if (this.selectedTeam <= 0)
                                    {
                                        this.selectedTeam = 0;
                                    }
                                }
                                break;
                            case 5:
                                {
                                    this.tutorialMode = !this.tutorialMode;
                                }
                                break;

                        }
                        
                    }
                }

                // B works in every state. It closes the setup panel and the credits together, and
                // it puts the credits back at y = 600 so the next viewing starts from there again.
                if (gamePad.Buttons.B == ButtonState.Pressed)
                {
                    soundBank.PlayCue("tick2");
                    this.displaySubMenu = false;
                    this.showCredits = false;
                    this.scrollPosY = 600;
                }

                if(displaySubMenu == true && selectedButtonMainMenu == 0)
                {
                    // Turn speed is stick X divided by the frame's milliseconds; for example, full
                    // right (1.0) at 16 ms adds 0.0625 rad per frame.
                    rotateCharacter += gamePad.ThumbSticks.Left.X / gameTime.ElapsedGameTime.Milliseconds;
                }

                if (displaySubMenu == true && selectedButtonMainMenu == 0)
                {
                    // X starts the game from the panel. It marks the team at selectedTeam as the
                    // player's team and sets the game system's TutorialMode to 0; callers read the
                    // local tutorial choice through the TutorialMode property.
                    if (gamePad.Buttons.X == ButtonState.Pressed)
                    {
                        soundBank.PlayCue("tick2");
                        changeScene = true;
                        this.pGameSystem.GameLeague.Teams[this.selectedTeam].PlayerTeam = true;
                        pGameSystem.TutorialMode = 0;
                    }
                }
                if (gamePad.Buttons.A == ButtonState.Pressed && displaySubMenu == false && selectedButtonMainMenu == 2)
                {
                    soundBank.PlayCue("tick2");
                    loadGame = true;
                }
                if (displaySubMenu == false && this.selectedButtonMainMenu == 4)
                {
                    if (gamePad.Buttons.A == ButtonState.Pressed)
                    {
                        sendQuitMessage = true;
                    }
                }

                if (showCredits == true)
                {
                    // Credits scroll up by the elapsed milliseconds divided by 20, about 0.8 px
                    // for a 16 ms frame. The left stick adds 5 px per frame at full deflection: up
                    // speeds the scroll, and down slows or reverses it.
                    scrollPosY -= (gamePad.ThumbSticks.Left.Y * 5);

                    scrollPosY -= gameTime.ElapsedGameTime.Milliseconds / 20f;
                }
                // World transform for every model. XNA multiplies row vectors left to right, so a
                // vertex is first pushed 10 units along Z, then tilted 1.59 rad about X, turned
                // about Y by rotateCharacter, and finally scaled by 0.3, which leaves that 10-unit
                // offset 3 units from the origin.
                Matrix mTrans = Matrix.CreateTranslation(new Vector3(0, 0, 10));
                Matrix mRotX = Matrix.CreateRotationX(1.59f);
                Matrix mRotY = Matrix.CreateRotationY(rotateCharacter);
                mTrans = mTrans * mRotX * mRotY;
                Matrix world = Matrix.CreateScale(0.3f);

                world = mTrans * world;

                // Every part gets the same eye, view and world so the parts stay fitted together;
                // pGameData[0] is posed with the same matrix.
                m_Character.Update(vecEye, viewMatrix, world, gameTime);
                m_FemaleHair01.Update(vecEye, viewMatrix, world, gameTime);
                // The hair lighting is taken from the player each frame. Draw writes those player
                // colours from colorCodes, so a newly chosen colour reaches the hair on the next
                // Update.
                m_FemaleHair01.AmbientLightColor = pGameSystem.Player.HairAmbientColor;
                m_FemaleHair01.DiffuseLightColor = pGameSystem.Player.HairDiffuesColor;
                m_FemaleBikiniBra.Update(vecEye, viewMatrix, world, gameTime);
                m_FemaleBikiniString.Update(vecEye, viewMatrix, world, gameTime);
                m_FemaleBikiniSash.Update(vecEye, viewMatrix, world, gameTime);
                pGameData[0].Update(vecEye, viewMatrix, world, gameTime);

                base.Update(gameTime);
            }
        #endregion 
        #region Draw
            /// <summary>
            /// Renders back to front: a white clear, the full-screen background and main-menu art,
            /// the five buttons, then the credits, the setup panel with its 3D character and text,
            /// or the logo. Each sprite layer has its own Begin/End with SaveStateMode.SaveState,
            /// which restores on End the device state the sprite batch changed.
            /// </summary>
            public override void Draw(GameTime gameTime)
            {
                // MainMenu
                int screenWidth = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
                int screenHeight = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;

                Game.GraphicsDevice.Clear(Microsoft.Xna.Framework.Graphics.Color.White);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                SpriteSortMode.Immediate,
                SaveStateMode.SaveState);

                spriteBatch.Draw(texBG, new Rectangle(0, 0, screenWidth, screenHeight), Microsoft.Xna.Framework.Graphics.Color.White);

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                SpriteSortMode.Immediate,
                SaveStateMode.SaveState);

                spriteBatch.Draw(texMainMenu, new Rectangle(0,0, screenWidth, screenHeight), Microsoft.Xna.Framework.Graphics.Color.White);
                
                spriteBatch.End();

                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                SpriteSortMode.Immediate,
                SaveStateMode.SaveState);

                // The buttons sit in one column at 6% of the width. Each is 30% wide and 10% tall,
                // stepped 10% down starting from 28%, so they touch without gaps. For example, at
                // 1280 x 720 the first one is at (76, 201) and sized 384 x 72.
                if (selectedButtonMainMenu != 0)
                {
                    spriteBatch.Draw(texBtnGoUp, new Rectangle((int)(0.06f * screenWidth), (int)(0.28f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f* screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                else
                {
                    spriteBatch.Draw(texBtnGoDown, new Rectangle((int)(0.06f * screenWidth), (int)(0.28f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                if (selectedButtonMainMenu != 1)
                {
                    spriteBatch.Draw(texBtnQuickMatchUp, new Rectangle((int)(0.06f * screenWidth), (int)(0.38f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                else
                {
                    spriteBatch.Draw(texBtnQuickMatchDown, new Rectangle((int)(0.06f * screenWidth), (int)(0.38f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                if (selectedButtonMainMenu != 2)
                {
                    spriteBatch.Draw(texBtnLoadUp, new Rectangle((int)(0.06f * screenWidth), (int)(0.48f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                else
                {
                    spriteBatch.Draw(texBtnLoadDown, new Rectangle((int)(0.06f * screenWidth), (int)(0.48f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                if (selectedButtonMainMenu != 3)
                {
                    spriteBatch.Draw(texBtnOptionsUp, new Rectangle((int)(0.06f * screenWidth), (int)(0.58f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                else
                {
                    spriteBatch.Draw(texBtnOptionsDown, new Rectangle((int)(0.06f * screenWidth), (int)(0.58f* screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                if (selectedButtonMainMenu != 4)
                {
                    spriteBatch.Draw(texBtnQuitUp, new Rectangle((int)(0.06f * screenWidth), (int)(0.68f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                else
                {
                    spriteBatch.Draw(texBtnQuitDown, new Rectangle((int)(0.06f * screenWidth), (int)(0.68f * screenHeight), (int)(0.3f * screenWidth), (int)(0.1f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                }
                spriteBatch.End();

                if (showCredits == true)
                {
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                            SpriteSortMode.Immediate,
                            SaveStateMode.SaveState);

                    // The credits span 60% of the width starting 40% across and are 1.3 screen
                    // heights tall, placed at scrollPosY so that Update's changes scroll them.
                    spriteBatch.Draw(texCredits, new Rectangle((int)(0.4f * screenWidth), (int)scrollPosY, (int)(screenWidth * 0.6f), (int)(screenHeight * 1.3f)), Microsoft.Xna.Framework.Graphics.Color.White);

                    spriteBatch.End();
                }
                
                // SubMenu

                if (displaySubMenu == true)
                {
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                            SpriteSortMode.Immediate,
                            SaveStateMode.SaveState);

                    spriteBatch.Draw(texSubMenu, new Rectangle(0, 0, Game.GraphicsDevice.PresentationParameters.BackBufferWidth, Game.GraphicsDevice.PresentationParameters.BackBufferHeight), Microsoft.Xna.Framework.Graphics.Color.White);

                    spriteBatch.End();
                    // Disable alpha blending so the depth testing for the 3d elements works.
                    Game.GraphicsDevice.RenderState.AlphaBlendEnable = false;

                    m_Character.Draw(gameTime);
                    m_FemaleHair01.Draw(gameTime);
                    pGameData[0].Draw(gameTime);
                    m_FemaleBikiniString.Draw(gameTime);
                    m_FemaleBikiniSash.Draw(gameTime);

                    // Write Text

                    int row = 0;
                    // Text rows start at 15% of the screen height. The name row is followed by a
                    // 10% gap and every later row by 6%, which puts the rows at 0.15, 0.25, 0.31,
                    // 0.37, 0.43 and 0.49.
                    float y = 0.15f;

                    // Any exception while writing the name row is swallowed, so the rest of the
                    // panel still draws. This row gets its own WriteAll call with 0.4 * 2.25 =
                    // 0.9.
                    try
                    {
                        // The row whose index matches selectedNewGame is written in light green.
                        // row counts the rows in the same order as the switch cases in Update.
                        if (row == selectedNewGame)
                        {
                            m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), pGameSystem.Player.Name, Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                        }
                        else
                        {
                            m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), pGameSystem.Player.Name);
                        }
                        m_Font.WriteAll(0.4f * 2.25f);
                    }
                    catch (Exception)
                    {

                    }
                    row++;
                    y += 0.1f;
                    if (row == selectedNewGame)
                    {
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Sex: Female", Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                    }
                    else
                    {
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Sex: Female");
                    }
                    row++;
                    y += 0.06f;
                    if (row == selectedNewGame)
                    {
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Hair Color: " + colorHair[selectedColorHair], Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                        // Both branches write the chosen colour to the player on every frame the
                        // panel is shown, so the hair lighting set in Update follows the selection
                        // whether or not this row is highlighted.
                        this.pGameSystem.Player.HairAmbientColor = this.colorCodes[this.selectedColorHair];
                    }
                    else
                    {
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Hair Color: " + colorHair[selectedColorHair]);
                        this.pGameSystem.Player.HairAmbientColor = this.colorCodes[this.selectedColorHair];
                    }
                    row++;
                    y += 0.06f;
                    if (row == selectedNewGame)
                    {
                        // The highlight name is looked up in colorHair with selectedColorHigh;
                        // colorHigh holds the same names in the same order, so the text matches
                        // the chosen colour.
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Highlight color: " + colorHair[selectedColorHigh], Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                        this.pGameSystem.Player.HairDiffuesColor = this.colorCodes[this.selectedColorHigh];
                    }
                    else
                    {
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Highlight color: " + colorHair[selectedColorHigh]);
                        this.pGameSystem.Player.HairDiffuesColor = this.colorCodes[this.selectedColorHigh];
                    }
                    row++;
                    y += 0.06f;
                    if (row == selectedNewGame)
                    {
                        // The team name is indexed by selectedTeam, the same index that X later
                        // uses to mark the player's team.
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Team: " + pGameSystem.GameLeague.Teams[this.selectedTeam].TeamName, Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                    }
                    else
                    {
                        m_Font.WriteText2((int)(0.60f * screenWidth), (int)(y * screenHeight), "Team: " + pGameSystem.GameLeague.Teams[this.selectedTeam].TeamName);
                    }
                    row++;
                    y += 0.06f;
                    if (row == selectedNewGame)
                    {
                        if (tutorialMode == true)
                        {
                            m_Font.WriteText2((int)(0.6f * screenWidth), (int)(y * screenHeight), "Tutorial: Yes", Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                        }
                        else
                        {
                            m_Font.WriteText2((int)(0.6f * screenWidth), (int)(y * screenHeight), "Tutorial: No", Microsoft.Xna.Framework.Graphics.Color.LightGreen);
                        }
                    }
                    else
                    {
                        if (tutorialMode == true)
                        {
                            m_Font.WriteText2((int)(0.6f * screenWidth), (int)(y * screenHeight), "Tutorial: Yes");
                        }
                        else
                        {
                            m_Font.WriteText2((int)(0.6f * screenWidth), (int)(y * screenHeight), "Tutorial: No");
                        }
                    }
                    
                    y += 0.06f;


                    
                    // The remaining rows are followed by WriteAll with 0.4 * 1.75 = 0.7, and the
                    // hint labels below by WriteAll with 0.4 * 2 = 0.8.
                    m_Font.WriteAll(0.4f * 1.75f);

                    // Hint labels beside the controller and D-pad pictures drawn below: Back and
                    // Start sit on the 80% line, and the two Change labels on the 67% line.
                    m_Font.WriteText2((int)(0.82f * screenWidth), (int)(0.8f * screenHeight), "Back");
                    m_Font.WriteText2((int)(0.63f * screenWidth), (int)(0.8f * screenHeight), "Start");
                    m_Font.WriteText2((int)(0.82f * screenWidth), (int)(0.67f * screenHeight), "Change");
                    m_Font.WriteText2((int)(0.64f * screenWidth), (int)(0.67f * screenHeight), "Change");

                    m_Font.WriteAll(0.4f * 2);



                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                            SpriteSortMode.Immediate,
                            SaveStateMode.SaveState);


                    // Controller picture at 70% across and 75% down, sized 12% of each screen
                    // dimension; the D-pad icon sits above it at 64% down.
                    spriteBatch.Draw(texXBox360Control, new Rectangle((int)(0.7f * screenWidth), (int)(0.75f * screenHeight),
                    (int)(0.12f * screenWidth), (int)(0.12f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);
                    spriteBatch.Draw(texDPad, new Rectangle((int)(0.73f * screenWidth), (int)(0.64f * screenHeight),
                    (int)(0.08f * screenWidth), (int)(0.08f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);

                    spriteBatch.End();
                }

                // The logo shows only on the plain main menu; it is hidden while the setup panel
                // or the credits are up.
                if (this.displaySubMenu == false)
                {
                    if (showCredits == false)
                    {
                        spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                                SpriteSortMode.Immediate,
                                SaveStateMode.SaveState);

                        spriteBatch.Draw(texLogo, new Rectangle((int)(0.40f * screenWidth),(int)(0.2625f * screenHeight), (int)(0.30f * screenWidth), (int)(0.30f * screenHeight)), Microsoft.Xna.Framework.Graphics.Color.White);

                        spriteBatch.End();
                    }
                }
        
            
                base.Draw(gameTime);
            }
        #endregion 

        #endregion
    }
}

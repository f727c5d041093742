/*
 * Draws the home screen between days and turns new gamepad presses from player one into shop,
 * equipment and research actions on the shared game system. Each Update ticks the audio engine,
 * advances the running research once per new date, then handles input for the current mode. Draw
 * queues text in a private TextureFont and flushes it at two scales. ListRows builds the same
 * filtered list for Update and Draw, so selectedRow points to the same item in both. Starting a
 * day or saving only raises a flag for the owner to act on.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FenreLor.GrillSimulator.Classes;
using FenreLor.GrillSimulator.Graphics;

namespace FenreLor.GrillSimulator.Scenes
{
    /// <summary>
    /// Home scene between the days. Mode 0 is the hub; modes 1 to 3 are the shop, the inventory
    /// and the research lists of the selected category. It reports what the player chose only
    /// through SaveGame and StartDay, which its owner polls and clears. SetGameSystem must be
    /// called before the first Update.
    /// </summary>
    public class HomeScene : Microsoft.Xna.Framework.DrawableGameComponent
    {
        #region Variables
            /// <summary>
            /// Built in the constructor from files under Content; engine.Update is called at the
            /// start of every Update so cues keep playing.
            /// </summary>
            AudioEngine engine;
            SoundBank soundBank;
            WaveBank waveBank;

            /// <summary>
            /// Loaded in LoadContent; each one is stretched over the whole back buffer when drawn.
            /// </summary>
            Texture2D texGrillUIMain;
            Texture2D texCenterWindow;
            Texture2D texWindowLarge;

            SpriteBatch spriteBatch;
            /// <summary>
            /// Created in the constructor and initialized from this scene's Initialize, so its font
            /// is loaded before the first Draw.
            /// </summary>
            TextureFont m_Font;

            /// <summary>
            /// Source of the player, the item catalogue and today's date for ListRows, Buy, Equip,
            /// Update and Draw, so none of them may run before SetGameSystem.
            /// </summary>
            Classes.System pGameSystem;
            List<DBModel> pGameData;

            /// <summary>
            /// Draw indexes titles and actions with mode - 1, so list modes must stay 1 to 3.
            /// </summary>
            private int mode = 0;
            /// <summary>
            /// Index into ListRows(); it goes back to 0 when the mode or category changes, and Up
            /// and Down keep it inside the list.
            /// </summary>
            private int selectedRow = 0;
            /// <summary>
            /// The setter takes any value, but the modulo steps in Update and the categoryNames
            /// lookup in Draw assume 0 to 3.
            /// </summary>
            private int selectedInventoryCategory = 0;
            /// <summary>
            /// Only ever set to true here, on a new RB or A press; the owner clears them.
            /// </summary>
            private bool saveGame = false;
            private bool startDay = false;

            /// <summary>
            /// Pad state from the previous Update, compared with the current one to find new
            /// presses.
            /// </summary>
            private GamePadState oldState;
            /// <summary>
            /// Total game time at the last Update; a gap larger than two frames means another scene
            /// was running.
            /// </summary>
            private TimeSpan lastUpdateTime;

            /// <summary>
            /// Nothing else in the game holds a Research, so the scene keeps the one running
            /// research, its item and the date it last counted.
            /// </summary>
            private Research research = new Research();
            /// <summary>
            /// The catalogue Item being researched; setting its Researched flag moves it from the
            /// research list into the shop list.
            /// </summary>
            private Item researchItem;
            /// <summary>
            /// Today.Date when the research started or last advanced; a different date means a
            /// research day has passed.
            /// </summary>
            private int researchDate;

            /// <summary>
            /// Indexed by selectedInventoryCategory, so its order has to match the category
            /// numbers.
            /// </summary>
            private string[] categoryNames = { "Food", "Tools", "Clothes", "Misc" };
        #endregion

        #region Properties
            /// <summary>
            /// Stays true until the owner sets it back to false.
            /// </summary>
            public bool SaveGame
            {
                get { return saveGame; }
                set { saveGame = value; }
            }

            /// <summary>
            /// 0 food, 1 tools, 2 cloth, 3 misc: the Category values of ItemDatabase. The shop,
            /// inventory and research lists all show this category.
            /// </summary>
            public int SelectedInventoryCategory
            {
                get { return selectedInventoryCategory; }
                set { selectedInventoryCategory = value; }
            }

            public bool StartDay
            {
                get { return startDay; }
                set { startDay = value; }
            }
        #endregion

        #region Public Methods
            /// <summary>
            /// Everything that reads player or day data dereferences this, so call it before the
            /// first Update or Draw.
            /// </summary>
            public void SetGameSystem(Classes.System gameSystem)
            {
                pGameSystem = gameSystem;
            }

            /// <summary>
            /// Only stores the list (entry i is item i); the home scene draws no models.
            /// </summary>
            public void SetGameData(List<DBModel> models)
            {
                pGameData = models;
            }
        #endregion

        #region HomeScene Methods
        /// <summary>
        /// Audio is set up here rather than in LoadContent, so the sound files must exist when the
        /// scene is constructed.
        /// </summary>
        public HomeScene(Game game)
            : base(game)
        {
            m_Font = new TextureFont(game);
            engine = new AudioEngine(@"Content\music.xgs");
            soundBank = new SoundBank(engine, @"Content\SoundBank.xsb");
            waveBank = new WaveBank(engine, @"Content\WaveBank.xwb");
        }

        public override void Initialize()
        {
            // The font is not registered as a component, so its SpriteBatch and font are loaded
            // only by this call.
            m_Font.Initialize();
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(base.GraphicsDevice);

            texGrillUIMain = Game.Content.Load<Texture2D>(@"Textures\grillUIMain");
            texCenterWindow = Game.Content.Load<Texture2D>(@"Textures\UICenterWindow");
            texWindowLarge = Game.Content.Load<Texture2D>(@"Textures\UIWindowLarge");

            base.LoadContent();
        }

        /// <summary>
        /// A button acts on the frame it goes down, so a held button acts once.
        /// </summary>
        private bool NewPress(ButtonState now, ButtonState before)
        {
            // Holding A across two frames gives Pressed and Pressed on the second frame, which
            // returns false, so the action fires once.
            return now == ButtonState.Pressed && before != ButtonState.Pressed;
        }

        /// <summary>
        /// The rows of the current mode: the shop lists the researched catalogue items at or under
        /// the player's level, the research list the unresearched ones, and the inventory one row
        /// per item id owned, all in the selected category.
        /// </summary>
        private List<Item> ListRows()
        {
            List<Item> rows = new List<Item>();
            if (mode == 2)
            {
                // Inventory rows are unique by Id: three owned items with Id 5 give a single row,
                // and RowText shows the count of 3.
                foreach (Item item in pGameSystem.Player.PlayerInventory.Items)
                {
                    if (item.Category == selectedInventoryCategory && !rows.Exists(r => r.Id == item.Id))
                    {
                        rows.Add(item);
                    }
                }
                return rows;
            }
            // Catalogue order is food, tools, cloth, misc, and every item is still checked against
            // the selected category.
            List<Item> catalog = new List<Item>();
            catalog.AddRange(pGameSystem.GameItems.FoodItems);
            catalog.AddRange(pGameSystem.GameItems.ToolItems);
            catalog.AddRange(pGameSystem.GameItems.ClothItems);
            catalog.AddRange(pGameSystem.GameItems.MiscItems);
            foreach (Item item in catalog)
            {
                if (item.Category != selectedInventoryCategory) { continue; }
                // Shop rows need the research done and an item level no higher than the player's;
                // research rows only need the research to be undone.
                if (mode == 1 && item.Researched && item.Level <= pGameSystem.Player.Level) { rows.Add(item); }
                if (mode == 3 && !item.Researched) { rows.Add(item); }
            }
            return rows;
        }

        private void Buy(Item item)
        {
            Player player = pGameSystem.Player;
            // With too little money nothing happens, and no sound plays.
            if (player.Money < item.Price) { return; }
            soundBank.PlayCue("tick2");
            player.Money -= item.Price;
            // Records the spending on today's Day.
            pGameSystem.Today.MoenyUsedToday += item.Price;

            // The branches run in order and the first match wins: food, then misc types 0, 1, 2
            // and 5, which only add Amount to resources, then the queue-length upgrade, then
            // everything else.
            Misc misc = item as Misc;
            if (item is Food)
            {
                // Each food purchase adds a new Food built from the catalogue item.
                player.PlayerInventory.Items.Add(new Food((Food)item));
            }
            else if (misc != null && misc.Type == 0) { player.PlayerInventory.CurrentResources.AddCoal(misc.Amount); }
            else if (misc != null && misc.Type == 1) { player.PlayerInventory.CurrentResources.AddWhitesprit(misc.Amount); }
            else if (misc != null && misc.Type == 2) { player.PlayerInventory.CurrentResources.AddWater(misc.Amount); }
            else if (misc != null && misc.Type == 5) { player.PlayerInventory.CurrentResources.AddGass(misc.Amount); }
            else if (misc != null && misc.FriendlyName == "Queue length + 1") { player.Capacity += 1; }
            else
            {
                // The catalogue Item object itself is added, so buying it twice adds the same
                // object twice, and RowText counts both.
                player.PlayerInventory.Items.Add(item);
            }
        }

        /// <summary>
        /// Equipment slots hold item ids. Food and anything without a slot is left alone.
        /// </summary>
        private void Equip(Item item)
        {
            // Slots store item ids, and choosing a row writes its Id into the matching slot.
            Equipted eq = pGameSystem.Player.Equiptment;
            Tool tool = item as Tool;
            Cloth cloth = item as Cloth;
            Misc misc = item as Misc;
            if (tool != null)
            {
                // Tool types 0 to 2 map to grill, thongs and water spray; any other type leaves
                // the slots unchanged.
                switch (tool.Type)
                {
                    case 0: eq.Grill = item.Id; break;
                    case 1: eq.Thongs = item.Id; break;
                    case 2: eq.Waterspray = item.Id; break;
                }
            }
            if (cloth != null)
            {
                // Cloth types 1 to 7 fill neck through hair; other types leave the slots
                // unchanged.
                switch (cloth.Type)
                {
                    case 1: eq.Neck = item.Id; break;
                    case 2: eq.Top = item.Id; break;
                    case 3: eq.Mid = item.Id; break;
                    case 4: eq.Belt = item.Id; break;
                    case 5: eq.Legs = item.Id; break;
                    case 6: eq.Shoes = item.Id; break;
                    case 7: eq.Hair = item.Id; break;
                }
            }
            // A misc item of type 3 fills the caravan slot only if its ItemName contains "camper";
            // type 4 fills the car slot.
            if (misc != null && misc.Type == 3 && misc.ItemName.Contains("camper")) { eq.Caravan = item.Id; }
            if (misc != null && misc.Type == 4) { eq.Car = item.Id; }
            // The cue plays even if no slot was filled.
            soundBank.PlayCue("tick2");
        }

        private bool IsEquipped(int id)
        {
            Equipted eq = pGameSystem.Player.Equiptment;
            // An id counts as equipped if any slot holds it, and RowText uses this to append
            // "(equipped)".
            return id == eq.Head || id == eq.Neck || id == eq.Top || id == eq.Mid || id == eq.Belt || id == eq.Legs || id == eq.Shoes
                || id == eq.Hair || id == eq.Grill || id == eq.Thongs || id == eq.Waterspray || id == eq.Caravan || id == eq.Car;
        }

        /// <summary>
        /// One research at a time; A on a row does nothing while one is running.
        /// </summary>
        private void StartResearch(Item item)
        {
            if (research.IsResearching) { return; }
            soundBank.PlayCue("tick2");
            // The research is passed the item's category, id and ResearchTime, which is a number
            // of days.
            research.StartResearching(item.Category, item.Id, item.ResearchTime);
            researchItem = item;
            // Research days are counted from this date.
            researchDate = pGameSystem.Today.Date;
        }

        private string RowText(Item item)
        {
            // Shop rows show price, inventory rows show the count owned, and research rows show
            // days.
            if (mode == 1)
            {
                return item.FriendlyName + " - " + item.Price + " $";
            }
            if (mode == 2)
            {
                // Counts owned items with the same Id, matching how ListRows merged them.
                int count = pGameSystem.Player.PlayerInventory.Items.FindAll(i => i.Id == item.Id).Count;
                return item.FriendlyName + ": " + count + (IsEquipped(item.Id) ? " (equipped)" : "");
            }
            return item.FriendlyName + " - " + item.ResearchTime + " days";
        }

        public override void Update(GameTime gameTime)
        {
            engine.Update();
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            // When the scene was not updated in the last frames (another scene ran), the buttons
            // held now count as seen, so the press that left that scene does not act here.
            if (gameTime.TotalGameTime - lastUpdateTime > gameTime.ElapsedGameTime + gameTime.ElapsedGameTime)
            {
                oldState = state;
            }
            lastUpdateTime = gameTime.TotalGameTime;

            // Day.NewDay moves the date on at the end of each day; each new date is one research
            // day. When the days run out the item becomes researched.
            if (research.IsResearching && pGameSystem.Today.Date != researchDate)
            {
                // This advances one day per Update that sees a changed date, even if the date
                // jumped by more than one.
                research.AdvanceResearch();
                researchDate = pGameSystem.Today.Date;
            }
            // Checked every frame, so a finished research is marked as soon as the last day
            // passes.
            if (research.Done())
            {
                // Marks the catalogue object, so the next ListRows moves it from the research list
                // into the shop list.
                researchItem.Researched = true;
                research.StopResearching();
            }

            // The else-if chain allows one action per frame, checked in the order Y, B, X, A, RB.
            if (mode == 0)
            {
                if (NewPress(state.Buttons.Y, oldState.Buttons.Y))
                {
                    soundBank.PlayCue("tick2");
                    mode = 1;
                    selectedRow = 0;
                }
                else if (NewPress(state.Buttons.B, oldState.Buttons.B))
                {
                    soundBank.PlayCue("tick2");
                    mode = 2;
                    selectedRow = 0;
                }
                else if (NewPress(state.Buttons.X, oldState.Buttons.X))
                {
                    soundBank.PlayCue("tick2");
                    mode = 3;
                    selectedRow = 0;
                }
                else if (NewPress(state.Buttons.A, oldState.Buttons.A))
                {
                    soundBank.PlayCue("tick2");
                    // Only raises the flag; the owner decides when to leave the scene.
                    startDay = true;
                }
                else if (NewPress(state.Buttons.RightShoulder, oldState.Buttons.RightShoulder))
                {
                    soundBank.PlayCue("tick2");
                    saveGame = true;
                }
            }
            else
            {
                // Rows are built before input, so the bounds checks below use this frame's list.
                List<Item> rows = ListRows();
                if (NewPress(state.DPad.Left, oldState.DPad.Left))
                {
                    soundBank.PlayCue("tick1");
                    // Adding 3 and taking modulo 4 steps back with wrap: category 0 becomes 3.
                    selectedInventoryCategory = (selectedInventoryCategory + 3) % 4;
                    selectedRow = 0;
                }
                else if (NewPress(state.DPad.Right, oldState.DPad.Right))
                {
                    soundBank.PlayCue("tick1");
                    selectedInventoryCategory = (selectedInventoryCategory + 1) % 4;
                    selectedRow = 0;
                }
                else if (NewPress(state.DPad.Up, oldState.DPad.Up) && selectedRow > 0)
                {
                    soundBank.PlayCue("tick1");
                    selectedRow--;
                }
                else if (NewPress(state.DPad.Down, oldState.DPad.Down) && selectedRow < rows.Count - 1)
                {
                    soundBank.PlayCue("tick1");
                    selectedRow++;
                }
                else if (NewPress(state.Buttons.A, oldState.Buttons.A) && selectedRow < rows.Count)
                {
                    if (mode == 1) { Buy(rows[selectedRow]); }
                    if (mode == 2) { Equip(rows[selectedRow]); }
                    if (mode == 3) { StartResearch(rows[selectedRow]); }
                }
                else if (NewPress(state.Buttons.B, oldState.Buttons.B))
                {
                    soundBank.PlayCue("tick2");
                    // selectedRow is not reset here because each hub button resets it when
                    // entering a list.
                    mode = 0;
                }
            }
            // Stored after all checks, so each press is seen as new for exactly one frame.
            oldState = state;
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // All positions are fractions of the back buffer size, so the layout scales with the
            // resolution.
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;

            Game.GraphicsDevice.Clear(Color.White);

            // background
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            // The background is drawn first in every mode; a window texture is then drawn on top
            // of it.
            spriteBatch.Draw(texGrillUIMain, new Rectangle(0, 0, width, height), Color.White);
            spriteBatch.End();

            if (mode == 0)
            {
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texCenterWindow, new Rectangle(0, 0, width, height), Color.White);
                spriteBatch.End();

                // Yesterday's profit, match result and mission status are read straight from
                // today's Day.
                Day today = pGameSystem.Today;
                m_Font.WriteText2((int)(0.21f * width), (int)(0.22f * height), "Money: " + pGameSystem.Player.Money + " $");
                m_Font.WriteText2((int)(0.21f * width), (int)(0.26f * height), "Date: " + today.Month + "/" + today.Date + "/" + today.Year);
                m_Font.WriteText2((int)(0.21f * width), (int)(0.30f * height), "Yesterdays profit: " + today.YesterdaysProfit + " $");
                m_Font.WriteText2((int)(0.21f * width), (int)(0.34f * height), "Match result: " + today.YesterdaysMatchResults);
                m_Font.WriteText2((int)(0.21f * width), (int)(0.38f * height), "Mission status: " + today.LastMissionStatus);

                // Labels sit where Y, B, A and X sit on the pad (top, right, bottom, left), as in
                // BusinessUI; the right shoulder's label above them.
                m_Font.WriteText2((int)(0.74f * width), (int)(0.72f * height), "Shop");
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Inventory");
                m_Font.WriteText2((int)(0.74f * width), (int)(0.88f * height), "Start day");
                m_Font.WriteText2((int)(0.64f * width), (int)(0.8f * height), "Research");
                m_Font.WriteText2((int)(0.82f * width), (int)(0.64f * height), "Save (RB)");
            }
            else
            {
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                spriteBatch.Draw(texWindowLarge, new Rectangle(0, 0, width, height), Color.White);
                spriteBatch.End();

                string[] titles = { "Shop", "Inventory", "Research" };
                string[] actions = { "Buy", "Equip", "Research" };
                // mode 1 gives "Shop", 2 "Inventory", 3 "Research".
                m_Font.WriteText2((int)(0.12f * width), (int)(0.15f * height), titles[mode - 1]);
                m_Font.WriteText2((int)(0.45f * width), (int)(0.15f * height), "< " + categoryNames[selectedInventoryCategory] + " >");
                // Flushes the title and category now at scale 0.9; everything queued after this is
                // drawn at 0.8 at the end of Draw.
                m_Font.WriteAll(0.9f);

                // Fifteen rows a page, 3% of the height apart; the page follows the selected row,
                // which is written in light green.
                List<Item> rows = ListRows();
                // With selectedRow 17, first is 15, rows 15 to 29 are shown, and row 17 is drawn
                // at 0.22 + 0.03 × 2 = 0.28 of the height.
                int first = selectedRow - selectedRow % 15;
                for (int i = first; i < rows.Count && i < first + 15; i++)
                {
                    int y = (int)((0.22f + 0.03f * (i - first)) * height);
                    if (i == selectedRow)
                    {
                        m_Font.WriteText2((int)(0.12f * width), y, RowText(rows[i]), Color.LightGreen);
                    }
                    else
                    {
                        m_Font.WriteText2((int)(0.12f * width), y, RowText(rows[i]));
                    }
                }
                if (mode == 1)
                {
                    m_Font.WriteText2((int)(0.12f * width), (int)(0.72f * height), "Money: " + pGameSystem.Player.Money + " $");
                }
                if (mode == 3)
                {
                    if (research.IsResearching)
                    {
                        // DaysLeft comes from the research that Update advances as the date
                        // changes.
                        m_Font.WriteText2((int)(0.12f * width), (int)(0.72f * height), "Researching: " + researchItem.FriendlyName + " - " + research.DaysLeft + " days left");
                    }
                    else
                    {
                        m_Font.WriteText2((int)(0.12f * width), (int)(0.72f * height), "Researching: nothing");
                    }
                }
                // Placed where the B label sits on the hub; the action label takes A's place.
                m_Font.WriteText2((int)(0.82f * width), (int)(0.8f * height), "Back");
                m_Font.WriteText2((int)(0.74f * width), (int)(0.88f * height), actions[mode - 1]);
            }

            // Every line queued since the last flush, including this one, is drawn at scale 0.8
            // and the queue is emptied.
            m_Font.WriteText2((int)(0.73f * width), (int)(0.12f * height), "Home");
            m_Font.WriteAll(0.8f);
            base.Draw(gameTime);
        }
        #endregion
    }
}

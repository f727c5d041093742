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
    /// <summary>
    /// Grill setup before the day's grill is lit: coal, whitesprit, fast-forward time and water
    /// for the day's SetupCoalGrill. Up and Down pick a row, Left and Right change it within what
    /// the inventory holds, and B lights the grill (GrillDay draws the label and leaves setup).
    /// SetGameSystem must be called before the first Update or Draw.
    /// </summary>
    public class SetupGrillMenu : Microsoft.Xna.Framework.DrawableGameComponent
    {
        AudioEngine engine;
        SoundBank soundBank;
        WaveBank waveBank;

        Texture2D texGrillUIMain;
        Texture2D texGrillUIWindowLeft;

        SpriteBatch spriteBatch;
        TextureFont m_Font;

        Classes.System pGameSystem;
        List<DBModel> pGameData;

        private int selectedRow = 0;
        private GamePadState oldState;

        public void SetGameData(ref List<DBModel> data)
        {
            pGameData = data;
        }

        public void SetGameSystem(ref Classes.System gs)
        {
            pGameSystem = gs;
        }

        public SetupGrillMenu(Game game)
            : base(game)
        {
            m_Font = new TextureFont(game);
            engine = new AudioEngine(@"Content\music.xgs");
            soundBank = new SoundBank(engine, @"Content\SoundBank.xsb");
            waveBank = new WaveBank(engine, @"Content\WaveBank.xwb");
        }

        public override void Initialize()
        {
            m_Font.Initialize();
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(base.GraphicsDevice);
            texGrillUIMain = Game.Content.Load<Texture2D>(@"Textures/grillUIMain");
            texGrillUIWindowLeft = Game.Content.Load<Texture2D>(@"Textures/UIWindowLeft");
            base.LoadContent();
        }

        /// <summary>
        /// A button acts on the frame it goes down, so a held button acts once.
        /// </summary>
        private bool NewPress(ButtonState now, ButtonState before)
        {
            return now == ButtonState.Pressed && before != ButtonState.Pressed;
        }

        /// <summary>
        /// Keeps a setting between 0 and max.
        /// </summary>
        private int Limit(int value, int max)
        {
            if (value > max) { value = max; }
            if (value < 0) { value = 0; }
            return value;
        }

        public override void Update(GameTime gameTime)
        {
            engine.Update();
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            SetupCoalGrill setup = pGameSystem.Today.GrillHandler.Setup;
            Resources res = pGameSystem.Player.PlayerInventory.CurrentResources;

            int change = 0;
            if (NewPress(state.DPad.Up, oldState.DPad.Up) && selectedRow > 0)
            {
                soundBank.PlayCue("tick1");
                selectedRow--;
            }
            if (NewPress(state.DPad.Down, oldState.DPad.Down) && selectedRow < 3)
            {
                soundBank.PlayCue("tick1");
                selectedRow++;
            }
            if (NewPress(state.DPad.Left, oldState.DPad.Left)) { change = -1; }
            if (NewPress(state.DPad.Right, oldState.DPad.Right)) { change = 1; }
            if (change != 0)
            {
                soundBank.PlayCue("tick2");
                switch (selectedRow)
                {
                    case 0: setup.AddCoal = Limit(setup.AddCoal + change, res.Coal); break;
                    case 1: setup.AddFlamable = Limit(setup.AddFlamable + change, res.Whitesprit); break;
                    // GrillDay runs fast until the clock's seconds reach AddTime, and they stop at 59.
                    case 2: setup.AddTime = Limit(setup.AddTime + change, 59); break;
                    case 3: setup.AddWater = Limit(setup.AddWater + change, res.Water); break;
                }
            }

            // GrillDay plays the tick for B and leaves setup on the same press.
            if (NewPress(state.Buttons.B, oldState.Buttons.B) && !pGameSystem.Today.GrillHandler.FiredUp)
            {
                res.SubCoal(setup.AddCoal);
                res.SubWhitesprit(setup.AddFlamable);
                res.SubWater(setup.AddWater);
                pGameSystem.Today.GrillHandler.Ignite();
                // The next day's setup starts again at the coal row.
                selectedRow = 0;
            }
            oldState = state;
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            int width = Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = Game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            SetupCoalGrill setup = pGameSystem.Today.GrillHandler.Setup;
            Resources res = pGameSystem.Player.PlayerInventory.CurrentResources;

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            spriteBatch.Draw(texGrillUIMain, new Rectangle(0, 0, width, height), Color.White);
            spriteBatch.End();
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            spriteBatch.Draw(texGrillUIWindowLeft, new Rectangle(0, 0, width, height), Color.White);
            spriteBatch.End();

            m_Font.WriteText2((int)(0.73f * width), (int)(0.12f * height), "Grill Setup");
            m_Font.WriteAll(0.8f);

            string[] rows = {
                "Coal: " + setup.AddCoal + " (" + res.Coal + ")",
                "Whitesprit: " + setup.AddFlamable + " (" + res.Whitesprit + ")",
                "Fast forward: " + setup.AddTime + " s",
                "Water: " + setup.AddWater + " (" + res.Water + ")" };
            for (int i = 0; i < rows.Length; i++)
            {
                // Rows 3% of the height apart; the picked one is light green.
                if (i == selectedRow)
                    m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + 0.03f * i) * height), rows[i], Color.LightGreen);
                else
                    m_Font.WriteText2((int)(0.12f * width), (int)((0.22f + 0.03f * i) * height), rows[i]);
            }
            m_Font.WriteAll(0.8f);
            base.Draw(gameTime);
        }
    }
}

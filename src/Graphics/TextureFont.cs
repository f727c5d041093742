using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FenreLor.GrillSimulator.Graphics
{
    /// <summary>
    /// Queues lines of text and writes them all at one scale with the game font. Call Initialize
    /// before the first WriteAll, since it loads the font.
    /// </summary>
    public class TextureFont : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// One queued line: where it goes, what it says and its colour.
        /// </summary>
        private struct TextLine
        {
            public Vector2 Position;
            public string Text;
            public Color Color;
        }

        private SpriteFont font;
        private SpriteBatch spriteBatch;
        private List<TextLine> lines = new List<TextLine>();

        public TextureFont(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            spriteBatch = new SpriteBatch(base.Game.GraphicsDevice);
            font = base.Game.Content.Load<SpriteFont>("Fonts\\GameFont");
            base.Initialize();
        }

        #region public methods
        /// <summary>
        /// Queues text in white at pixel position (x, y).
        /// </summary>
        public void WriteText2(int x, int y, string text)
        {
            WriteText2(x, y, text, Color.White);
        }

        public void WriteText2(int x, int y, string text, Color color)
        {
            TextLine line = new TextLine();
            line.Position = new Vector2(x, y);
            line.Text = text;
            line.Color = color;
            lines.Add(line);
        }

        /// <summary>
        /// Draws every queued line at this scale in the order queued, then empties the queue.
        /// </summary>
        public void WriteAll(float scale)
        {
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            foreach (TextLine line in lines)
            {
                spriteBatch.DrawString(font, line.Text, line.Position, line.Color, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
            }
            spriteBatch.End();
            lines.Clear();
        }
        #endregion
    }
}

// Stand-in for XNA Framework 3.1, written from the game's callers: the content manager. Each asset
// is a placeholder file named after it under the content root: .png for a Texture2D, .x for a
// Model, .spritefont for a SpriteFont, .fx for an Effect. A model may carry a sidecar
// <asset>.tag whose first line names a ContentTypeReader type; the reader gets the rest of the
// file and what it returns becomes Model.Tag.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        private Game game;
        private string rootDirectory = "";
        private Dictionary<string, object> loadedAssets = new Dictionary<string, object>();

        internal ContentManager(Game game)
        {
            this.game = game;
        }

        /// <summary>
        /// Relative to the program's folder.
        /// </summary>
        public string RootDirectory
        {
            get { return rootDirectory; }
            set { rootDirectory = value; }
        }

        /// <summary>
        /// Backslashes and slashes in the asset name both mean folders. The same asset name gives
        /// the same object.
        /// </summary>
        public T Load<T>(string assetName)
        {
            string key = typeof(T).Name + ":" + assetName;
            object asset;
            if (!loadedAssets.TryGetValue(key, out asset))
            {
                asset = ReadAsset(typeof(T), assetName);
                loadedAssets.Add(key, asset);
            }
            return (T)asset;
        }

        private object ReadAsset(Type type, string assetName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, rootDirectory,
                                       assetName.Replace('\\', Path.DirectorySeparatorChar));

            if (type == typeof(Texture2D) && File.Exists(path + ".png"))
                return new Texture2D(assetName);
            if (type == typeof(SpriteFont) && File.Exists(path + ".spritefont"))
                return new SpriteFont();
            if (type == typeof(Effect) && File.Exists(path + ".fx"))
                return new Effect(game.GraphicsDevice);
            if (type == typeof(Model) && File.Exists(path + ".x"))
            {
                Model model = new Model();
                if (File.Exists(path + ".tag"))
                    model.Tag = ReadTag(path + ".tag", assetName);
                return model;
            }
            throw new ContentLoadException("Error loading \"" + assetName + "\". File not found.");
        }

        private static object ReadTag(string path, string assetName)
        {
            using (StreamReader file = File.OpenText(path))
            {
                Type readerType = Type.GetType(file.ReadLine().Trim(), true);
                ContentTypeReader reader = (ContentTypeReader)Activator.CreateInstance(readerType, true);
                using (ContentReader input = new ContentReader(file.ReadToEnd(), assetName))
                {
                    return reader.ReadObject(input, null);
                }
            }
        }
    }

    public class ContentLoadException : Exception
    {
        internal ContentLoadException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The text of a model's sidecar after its first line.
    /// </summary>
    public sealed class ContentReader : StringReader
    {
        private string assetName;

        internal ContentReader(string text, string assetName)
            : base(text)
        {
            this.assetName = assetName;
        }

        public string AssetName
        {
            get { return assetName; }
        }
    }

    public abstract class ContentTypeReader
    {
        internal abstract object ReadObject(ContentReader input, object existingInstance);
    }

    public abstract class ContentTypeReader<T> : ContentTypeReader
    {
        protected internal abstract T Read(ContentReader input, T existingInstance);

        internal override object ReadObject(ContentReader input, object existingInstance)
        {
            return Read(input, (T)existingInstance);
        }
    }
}

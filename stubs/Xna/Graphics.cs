// Stand-in for XNA Framework 3.1, written from the game's callers: the graphics types. Nothing is
// rendered. SpriteBatch and DrawUserPrimitives only note what each frame draws (textures by asset
// name, strings by their text, points by their texture and count) so the console screen can print it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework.Graphics
{
    #region Device

    public class GraphicsDevice
    {
        private Viewport viewport;
        private PresentationParameters presentationParameters;
        private RenderState renderState;
        private VertexDeclaration vertexDeclaration;
        private Texture2D passTexture;
        /// <summary>
        /// What the frame being drawn has drawn so far, and what the last whole frame drew: each
        /// entry is a Texture2D (a sprite) or a string (a DrawString).
        /// </summary>
        private List<object> drawing = new List<object>();
        private List<object> drawn = new List<object>();
        private TimeSpan drawnTime;

        internal GraphicsDevice(int backBufferWidth, int backBufferHeight)
        {
            viewport = new Viewport(backBufferWidth, backBufferHeight);
            presentationParameters = new PresentationParameters(backBufferWidth, backBufferHeight);
            renderState = new RenderState();
        }

        public Viewport Viewport
        {
            get { return viewport; }
        }

        public PresentationParameters PresentationParameters
        {
            get { return presentationParameters; }
        }

        public RenderState RenderState
        {
            get { return renderState; }
        }

        public VertexDeclaration VertexDeclaration
        {
            get { return vertexDeclaration; }
            set { vertexDeclaration = value; }
        }

        /// <summary>
        /// Clearing the screen wipes out what this frame has drawn so far.
        /// </summary>
        public void Clear(Color color)
        {
            drawing.Clear();
        }

        /// <summary>
        /// The texture of the effect pass begun last, which DrawUserPrimitives draws with.
        /// </summary>
        internal Texture2D PassTexture
        {
            set { passTexture = value; }
        }

        /// <summary>
        /// Draws nothing; notes "[texture: N points]" in the frame, N being the primitives asked for.
        /// </summary>
        public void DrawUserPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int primitiveCount)
            where T : struct
        {
            Record("[" + (passTexture == null ? "" : passTexture.AssetName) + ": " + primitiveCount + " points]");
        }

        internal void Record(object item)
        {
            drawing.Add(item);
        }

        internal void BeginFrame()
        {
            drawing.Clear();
        }

        internal void EndFrame(TimeSpan totalGameTime)
        {
            List<object> done = drawing;
            drawing = drawn;
            drawn = done;
            drawnTime = totalGameTime;
        }

        internal List<object> Drawn
        {
            get { return drawn; }
        }

        internal TimeSpan DrawnTime
        {
            get { return drawnTime; }
        }
    }

    public struct Viewport
    {
        private int width;
        private int height;

        internal Viewport(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }
    }

    public class PresentationParameters
    {
        private int backBufferWidth;
        private int backBufferHeight;

        internal PresentationParameters(int backBufferWidth, int backBufferHeight)
        {
            this.backBufferWidth = backBufferWidth;
            this.backBufferHeight = backBufferHeight;
        }

        public int BackBufferWidth
        {
            get { return backBufferWidth; }
        }

        public int BackBufferHeight
        {
            get { return backBufferHeight; }
        }
    }

    public enum PrimitiveType
    {
        PointList
    }

    public class RenderState
    {
        private bool alphaBlendEnable;
        private bool pointSpriteEnable;
        private bool depthBufferWriteEnable = true;
        private Blend sourceBlend;
        private Blend destinationBlend;

        internal RenderState()
        {
        }

        public bool AlphaBlendEnable
        {
            get { return alphaBlendEnable; }
            set { alphaBlendEnable = value; }
        }

        public bool PointSpriteEnable
        {
            get { return pointSpriteEnable; }
            set { pointSpriteEnable = value; }
        }

        public bool DepthBufferWriteEnable
        {
            get { return depthBufferWriteEnable; }
            set { depthBufferWriteEnable = value; }
        }

        public Blend SourceBlend
        {
            get { return sourceBlend; }
            set { sourceBlend = value; }
        }

        public Blend DestinationBlend
        {
            get { return destinationBlend; }
            set { destinationBlend = value; }
        }
    }

    public enum Blend
    {
        One,
        SourceAlpha,
        InverseSourceAlpha
    }

    #endregion

    #region Color

    /// <summary>
    /// An RGBA colour, 0 to 255 a channel. XNA 3.1 keeps it in the Graphics namespace.
    /// </summary>
    public struct Color
    {
        private byte r;
        private byte g;
        private byte b;
        private byte a;

        public Color(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            this.r = (byte)Math.Clamp(r, 0, 255);
            this.g = (byte)Math.Clamp(g, 0, 255);
            this.b = (byte)Math.Clamp(b, 0, 255);
            this.a = (byte)Math.Clamp(a, 0, 255);
        }

        public byte R
        {
            get { return r; }
        }

        public byte G
        {
            get { return g; }
        }

        public byte B
        {
            get { return b; }
        }

        public byte A
        {
            get { return a; }
        }

        /// <summary>
        /// The channels from 0 to 1.
        /// </summary>
        public Vector4 ToVector4()
        {
            return new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
        }

        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color Green { get { return new Color(0, 128, 0); } }
        public static Color LightGreen { get { return new Color(144, 238, 144); } }
        public static Color LightBlue { get { return new Color(173, 216, 230); } }
        public static Color Gray { get { return new Color(128, 128, 128); } }
        public static Color DarkGray { get { return new Color(169, 169, 169); } }
        public static Color Gold { get { return new Color(255, 215, 0); } }
        public static Color Olive { get { return new Color(128, 128, 0); } }
        public static Color Orange { get { return new Color(255, 165, 0); } }
    }

    #endregion

    #region Textures, fonts and sprites

    public class Texture2D
    {
        private string assetName;

        internal Texture2D(string assetName)
        {
            this.assetName = assetName;
        }

        /// <summary>
        /// The name it was loaded by, as passed to ContentManager.Load.
        /// </summary>
        internal string AssetName
        {
            get { return assetName; }
        }
    }

    public class SpriteFont
    {
        internal SpriteFont()
        {
        }
    }

    public enum SpriteBlendMode
    {
        AlphaBlend
    }

    public enum SpriteSortMode
    {
        Immediate,
        FrontToBack
    }

    public enum SaveStateMode
    {
        SaveState
    }

    public enum SpriteEffects
    {
        None
    }

    /// <summary>
    /// Draws nothing; each sprite and string goes to the device's list of what the frame drew, in
    /// the order of the calls.
    /// </summary>
    public class SpriteBatch
    {
        private GraphicsDevice graphicsDevice;
        private bool begun;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            this.graphicsDevice = graphicsDevice;
        }

        /// <summary>
        /// Throws when the batch has begun and not yet ended.
        /// </summary>
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
            if (begun)
                throw new InvalidOperationException("Begin cannot be called again until End has been called.");
            begun = true;
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            // This stub does not check that Begin has been called: a Draw outside Begin and End is
            // still recorded, whereas XNA throws InvalidOperationException.
            if (texture == null)
                throw new ArgumentNullException("texture");
            graphicsDevice.Record(texture);
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color,
                         float rotation, Vector2 origin, SpriteEffects effects, float layerDepth)
        {
            // The source rectangle, rotation, origin, effects and layer depth are dropped here, so
            // the frame notes only the texture, as the short overload does.
            Draw(texture, destinationRectangle, color);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color,
                               float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            // Only the text is checked. A null spriteFont is accepted and never used, whereas XNA
            // throws ArgumentNullException for it. DrawString is also recorded outside Begin and
            // End, where XNA throws.
            if (text == null)
                throw new ArgumentNullException("text");
            graphicsDevice.Record(text);
        }

        public void End()
        {
            // End only clears the flag. Calling it without a matching Begin does nothing here,
            // whereas XNA throws InvalidOperationException.
            begun = false;
        }
    }

    #endregion

    #region Vertices

    public class VertexDeclaration
    {
        public VertexDeclaration(GraphicsDevice graphicsDevice, VertexElement[] elements)
        {
        }
    }

    public struct VertexElement
    {
        public VertexElement(short stream, short offset, VertexElementFormat elementFormat,
                             VertexElementMethod elementMethod, VertexElementUsage elementUsage, byte usageIndex)
        {
        }
    }

    public enum VertexElementFormat
    {
        Single,
        Vector2,
        Vector3,
        Color
    }

    public enum VertexElementMethod
    {
        Default
    }

    public enum VertexElementUsage
    {
        Position,
        Normal,
        Color,
        TextureCoordinate
    }

    public struct VertexPositionNormalTexture
    {
        public static readonly VertexElement[] VertexElements = new VertexElement[]
        {
            new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
            new VertexElement(0, 12, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Normal, 0),
            new VertexElement(0, 24, VertexElementFormat.Vector2, VertexElementMethod.Default, VertexElementUsage.TextureCoordinate, 0)
        };
    }

    #endregion

    #region Models and effects

    /// <summary>
    /// A placeholder .x model has no meshes. Tag is what the model's type reader gave, if it has one.
    /// </summary>
    public class Model
    {
        private ReadOnlyCollection<ModelMesh> meshes = new ReadOnlyCollection<ModelMesh>(new ModelMesh[0]);
        private object tag;

        internal Model()
        {
        }

        public ReadOnlyCollection<ModelMesh> Meshes
        {
            get { return meshes; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
    }

    public class ModelMesh
    {
        private ReadOnlyCollection<Effect> effects;

        internal ModelMesh(ReadOnlyCollection<Effect> effects)
        {
            this.effects = effects;
        }

        public ReadOnlyCollection<Effect> Effects
        {
            get { return effects; }
        }

        /// <summary>
        /// An empty body, so drawing a mesh records nothing. Because a loaded Model has no meshes,
        /// no mesh of a Model reaches this anyway.
        /// </summary>
        public void Draw()
        {
        }
    }

    /// <summary>
    /// A loaded effect has one technique of one pass.
    /// </summary>
    public class Effect
    {
        private GraphicsDevice graphicsDevice;
        private EffectParameterCollection parameters = new EffectParameterCollection();
        private EffectTechnique currentTechnique;

        internal Effect(GraphicsDevice graphicsDevice)
        {
            this.graphicsDevice = graphicsDevice;
            currentTechnique = new EffectTechnique(this);
        }

        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDevice; }
        }

        public EffectParameterCollection Parameters
        {
            get { return parameters; }
        }

        public EffectTechnique CurrentTechnique
        {
            get { return currentTechnique; }
        }

        /// <summary>
        /// A new effect on the device, with the parameter values of this one.
        /// </summary>
        public Effect Clone(GraphicsDevice device)
        {
            Effect clone = new Effect(device);
            // Only each parameter's texture is carried to the clone, because SetValue keeps
            // nothing else. The new effect gets its own single-pass technique bound to the clone,
            // so its passes hand textures to the given device.
            clone.parameters = parameters.Clone();
            return clone;
        }

        /// <summary>
        /// Begin and End of the effect do nothing. Only EffectPass.Begin and End change what
        /// DrawUserPrimitives draws with.
        /// </summary>
        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public class EffectTechnique
    {
        private ReadOnlyCollection<EffectPass> passes;

        internal EffectTechnique(Effect effect)
        {
            passes = new ReadOnlyCollection<EffectPass>(new EffectPass[] { new EffectPass(effect) });
        }

        public ReadOnlyCollection<EffectPass> Passes
        {
            get { return passes; }
        }
    }

    public class EffectPass
    {
        private Effect effect;

        internal EffectPass(Effect effect)
        {
            this.effect = effect;
        }

        /// <summary>
        /// Hands the texture set on the effect's parameters to the device.
        /// </summary>
        public void Begin()
        {
            effect.GraphicsDevice.PassTexture = effect.Parameters.Texture;
        }

        public void End()
        {
            effect.GraphicsDevice.PassTexture = null;
        }
    }

    public class EffectParameterCollection
    {
        private Dictionary<string, EffectParameter> parameters = new Dictionary<string, EffectParameter>();

        internal EffectParameterCollection()
        {
        }

        /// <summary>
        /// The texture set on any of the parameters, or null.
        /// </summary>
        internal Texture2D Texture
        {
            get
            {
                // Dictionary order decides which texture wins when more than one parameter holds
                // one. For example, an effect with two textured parameters hands the first one
                // found here to the pass.
                foreach (EffectParameter parameter in parameters.Values)
                {
                    if (parameter.Texture != null)
                        return parameter.Texture;
                }
                return null;
            }
        }

        internal EffectParameterCollection Clone()
        {
            EffectParameterCollection clone = new EffectParameterCollection();
            foreach (KeyValuePair<string, EffectParameter> parameter in parameters)
                clone[parameter.Key].SetValue(parameter.Value.Texture);
            return clone;
        }

        /// <summary>
        /// Any name gives a parameter; the stand-in has no shader to check it against.
        /// </summary>
        public EffectParameter this[string name]
        {
            get
            {
                EffectParameter parameter;
                // An unknown name adds and returns a new empty parameter, where XNA returns null.
                // Reading a name therefore also grows the collection, and Clone then copies that
                // name too.
                if (!parameters.TryGetValue(name, out parameter))
                {
                    parameter = new EffectParameter();
                    parameters.Add(name, parameter);
                }
                return parameter;
            }
        }
    }

    /// <summary>
    /// Takes the values the game sets and keeps only a texture, which a pass hands to the device.
    /// </summary>
    public class EffectParameter
    {
        private Texture2D texture;

        internal EffectParameter()
        {
        }

        internal Texture2D Texture
        {
            get { return texture; }
        }

        /// <summary>
        /// The overloads other than the Texture2D one discard their value, so matrices, colours and
        /// scalars set on an effect have no effect on what a frame records.
        /// </summary>
        public void SetValue(bool value) { }
        public void SetValue(int value) { }
        public void SetValue(float value) { }
        public void SetValue(Vector2 value) { }
        public void SetValue(Vector3 value) { }
        public void SetValue(Vector4 value) { }
        public void SetValue(Matrix value) { }
        public void SetValue(Matrix[] value) { }
        public void SetValue(Texture2D value) { texture = value; }
    }

    #endregion
}

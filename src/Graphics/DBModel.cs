using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace FenreLor.GrillSimulator.Graphics
{
    /// <summary>
    /// Draws one unskinned model, the sibling of DBAnimatedModel. Set the model, texture and icon
    /// names before content loads, since LoadContent reads them.
    /// </summary>
    public class DBModel : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private int id;
        Model m_Model;
        string name = "";
        string nameTexNormal = "";
        string nameTexColor = "";
        string nameIcon;

        Texture2D texNormal;
        Texture2D texColor;
        Texture2D texIcon;
        Matrix projMatrix;
        Matrix viewMatrix;
        Matrix worldMatrix;
        Vector4 vecEye;
        Vector3 ambientLightColor;
        Vector3 diffuseLightColor;
        Vector3 specularLightColor;
        float specularPower;
        private float rotZ;
        private float transY;
        private Boolean initialized;

        #region public attributes
        /// <summary>
        /// Flip rotation written by GrillUI; GrillDay reads it when it builds the world matrix.
        /// </summary>
        public float RotZ
        {
            get
            {
                return rotZ;
            }
            set
            {
                rotZ = value;
            }
        }

        /// <summary>
        /// Flip lift written by GrillUI; GrillDay reads it when it builds the world matrix.
        /// </summary>
        public float TransY
        {
            get
            {
                return transY;
            }
            set
            {
                transY = value;
            }
        }

        public Boolean Initialized
        {
            get
            {
                return initialized;
            }
            set
            {
                initialized = value;
            }
        }
        public Texture2D TexIcon
        {
            get
            {
                return texIcon;
            }
            set
            {
                texIcon = value;
            }
        }

        public string NameIcon
        {
            get
            {
                return nameIcon;
            }
            set
            {
                nameIcon = value;
            }
        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public float SpecularPower
        {
            get
            {
                return specularPower;
            }
            set
            {
                specularPower = value;
            }
        }
        public Vector3 AmbientLightColor
        {
            get
            {
                return ambientLightColor;
            }
            set
            {
                ambientLightColor = value;
            }
        }
        public Vector3 DiffuseLightColor
        {
            get
            {
                return diffuseLightColor;
            }
            set
            {
                diffuseLightColor = value;
            }
        }
        public Vector3 SpecularLightColor
        {
            get
            {
                return specularLightColor;
            }
            set
            {
                specularLightColor = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string TextureNormal
        {
            get
            {
                return nameTexNormal;
            }
            set
            {
                nameTexNormal = value;
            }
        }
        public string TextureColor
        {
            get
            {
                return nameTexColor;
            }
            set
            {
                nameTexColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Default lighting and an Id of -1. An empty icon name means no icon texture is loaded.
        /// </summary>
        public DBModel(Game game)
            : base(game)
        {
            m_Model = null;
            this.AmbientLightColor = new Vector3(0.5f, 0.5f, 0.5f);
            this.DiffuseLightColor = new Vector3(0.8f, 0.8f, 0.8f);
            this.SpecularLightColor = new Vector3(0.0f, 0.0f, 0.0f);
            this.SpecularPower = 32.0f;
            this.Id = -1;
            nameIcon = "";
        }

        public override void Initialize()
        {
            worldMatrix = Matrix.Identity;
            // Replaces the device's vertex declaration for everything drawn after it, not only for
            // this model.
            base.Game.GraphicsDevice.VertexDeclaration = new VertexDeclaration(base.Game.GraphicsDevice, VertexPositionNormalTexture.VertexElements);
            this.Initialized = true;
            base.Initialize();
        }
        /// <summary>
        /// Stores the projection before Initialize because Draw only reads projMatrix; it is not
        /// updated anywhere else. Each call loads the content again (the content manager hands
        /// back the same objects).
        /// </summary>
        public void Initialize(Matrix proj, Matrix view)
        {
            projMatrix = proj;
            viewMatrix = view;
            Initialize();
        }

        #region private methods
        protected override void LoadContent()
        {
            texColor = base.Game.Content.Load<Texture2D>(nameTexColor);
            texNormal = base.Game.Content.Load<Texture2D>(nameTexNormal);
            m_Model = base.Game.Content.Load<Model>(name);

            // Icons are optional; an empty name skips the load.
            if (nameIcon.Length > 0)
                texIcon = base.Game.Content.Load<Texture2D>(nameIcon);
            base.LoadContent();
        }
        #endregion
        #region public methods
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// Call this each frame with the pose to draw: the world matrix given here is the one the
        /// next Draw uses.
        /// </summary>
        public void Update(Vector4 eye, Matrix view, Matrix world, GameTime gameTime)
        {
            viewMatrix = view;
            worldMatrix = world;
            vecEye = eye;
            Update(gameTime);
        }

        /// <summary>
        /// World, view, projection and the light colours are set on every effect of every mesh
        /// before drawing, so the model's effects must expose parameters with exactly these names.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            foreach (ModelMesh mesh in m_Model.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    effect.Parameters["World"].SetValue(worldMatrix);
                    effect.Parameters["View"].SetValue(viewMatrix);
                    effect.Parameters["Projection"].SetValue(projMatrix);
                    effect.Parameters["AmbientLightColor"].SetValue(ambientLightColor);
                    effect.Parameters["DiffuseLightColor"].SetValue(diffuseLightColor);
                    effect.Parameters["SpecularLightColor"].SetValue(specularLightColor);
                }
                mesh.Draw();
            }

            base.Draw(gameTime);
        }
        #endregion
    }
}

/*
 * Draws one skinned, animated character model as an XNA game component. LoadContent loads the
 * color and normal textures named through the properties, the "customer" model and its skinning
 * data, and then starts the walk clip. Update(eye, view, render, gameTime) stores the camera
 * matrices and advances the animation player. Draw then sends the bone transforms, view and
 * projection to every mesh effect. PlayAnimations switches between the walk and idle clips. The
 * projection is set only by Initialize(proj, view), and the animation player exists only after
 * LoadContent, so both must come before the first Update or Draw.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace FenreLor.GrillSimulator.Graphics
{
    public class DBAnimatedModel : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private int id;
        Model m_Model;
        SkinnedModel.AnimationPlayer animationPlayer;
        /// <summary>
        /// These start as walking to match the clip LoadContent starts, so calling
        /// PlayAnimations(0) right after loading does not start the clip again.
        /// </summary>
        bool animWalkPlaying = true;
        bool animIdlePlaying = false;
        string nameShader = "Shaders\\Shader";
        string techniqueShader = "NormalMapping";
        string name = "";
        string nameTexNormal = "";
        string nameTexColor = "";
        string nameIcon;

        Texture2D texNormal;
        Texture2D texColor;
        Texture2D texIcon;
        Matrix projMatrix;
        Matrix viewMatrix;
        Matrix renderMatrix;
        Matrix worldMatrix;
        Vector4 vecEye;
        Vector3 ambientLightColor;
        Vector3 diffuseLightColor;
        Vector3 specularLightColor;
        float specularPower;
        SkinnedModel.SkinningData skinningData;
        SkinnedModel.AnimationClip clip;
        private float rotX;
        private float rotY;
        private float rotZ;
        private float transX;
        private float transY;
        private float transZ;
        private Boolean initialized;

        #region public attributes
        public SkinnedModel.AnimationPlayer AnimationPlayer
        {
            get
            {
                return animationPlayer;
            }
            set
            {
                animationPlayer = value;
            }
        }

        public SkinnedModel.AnimationClip Clip
        {
            get
            {
                return clip;
            }
            set
            {
                clip = value;
            }
        }

        public SkinnedModel.SkinningData SkinningData
        {
            get
            {
                return skinningData;
            }
            set
            {
                skinningData = value;
            }
        }

        public float RotX
        {
            get
            {
                return rotX;
            }
            set
            {
                rotX = value;
            }
        }
        public float RotY
        {
            get
            {
                return rotY;
            }
            set
            {
                rotY = value;
            }
        }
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

        public float TransX
        {
            get
            {
                return transX;
            }
            set
            {
                transX = value;
            }
        }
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
        public float TransZ
        {
            get
            {
                return transZ;
            }
            set
            {
                transZ = value;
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
        public string ShaderName
        {
            get
            {
                return nameShader;
            }
            set
            {
                nameShader = value;
            }
        }
        public string ShaderTechnique
        {
            get
            {
                return techniqueShader;
            }
            set
            {
                techniqueShader = value;
            }
        }
        #endregion

        public DBAnimatedModel(Game game)
            : base(game)
        {
            // The model stays null until LoadContent runs, and Draw walks its meshes, so Draw
            // cannot run before content is loaded.
            m_Model = null;
            // Default lighting values: mid-grey ambient, bright diffuse, no specular and a
            // specular power of 32.
            this.AmbientLightColor = new Vector3(0.5f, 0.5f, 0.5f);
            this.DiffuseLightColor = new Vector3(0.8f, 0.8f, 0.8f);
            this.SpecularLightColor = new Vector3(0.0f, 0.0f, 0.0f);
            this.SpecularPower = 32.0f;
            // Stays -1 until the owner assigns an id.
            this.Id = -1;
            // An empty icon name makes LoadContent skip loading an icon texture.
            nameIcon = "";
            
        }

        /// <summary>
        /// Resets the world matrix to identity and sets a VertexPositionNormalTexture declaration
        /// on the shared graphics device, which affects whatever the device draws next.
        /// base.Initialize of a DrawableGameComponent also loads content, so TextureColor,
        /// TextureNormal and NameIcon must be set before this runs.
        /// </summary>
        public override void Initialize()
        {
            worldMatrix = Matrix.Identity;
            base.Game.GraphicsDevice.VertexDeclaration = new VertexDeclaration(base.Game.GraphicsDevice, VertexPositionNormalTexture.VertexElements);
            this.Initialized = true;
            base.Initialize();
        }
        /// <summary>
        /// This overload supplies the projection, which Draw reads and nothing else in the class
        /// sets; the parameterless overload leaves projMatrix at its default value.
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
            // The texture asset names come from TextureColor and TextureNormal, which both start
            // empty.
            texColor = base.Game.Content.Load<Texture2D>(nameTexColor);
            texNormal = base.Game.Content.Load<Texture2D>(nameTexNormal);
            // The model asset name is fixed as "customer"; the Name property does not change what
            // is loaded.
            m_Model = base.Game.Content.Load<Model>("customer");
            // The skinning data travels in the model's Tag. A model without it is rejected here
            // with an exception instead of failing later in Update or Draw.
            skinningData = m_Model.Tag as SkinnedModel.SkinningData;
            if (skinningData == null)
                throw new System.InvalidOperationException
                    ("This model does not contain a SkinningData tag.");
            animationPlayer = new SkinnedModel.AnimationPlayer(skinningData);
            // The model must contain a clip stored under exactly this key.
            clip = skinningData.AnimationClips["Anim_walk"];

            animationPlayer.StartClip(clip);

            if (nameIcon.Length > 0)
                texIcon = base.Game.Content.Load<Texture2D>(nameIcon);
            base.LoadContent();

        }
        #endregion
        #region public methods
        /// <summary>
        /// 0 switches to the walk clip, 1 switches to "Anim_Idle1", and any other value is ignored.
        /// Each case calls StartClip only when its flag shows that clip is not already playing, so
        /// the method can be called every frame without starting the clip anew each time.
        /// </summary>
        public void PlayAnimations(int animation)
        {
            switch (animation)
            {
                case 0:// walking!
                    if (!animWalkPlaying)
                    {
                        animIdlePlaying = false;
                        animWalkPlaying = true;
                        clip = skinningData.AnimationClips["Anim_walk"];
                        animationPlayer.StartClip(clip);
                    }
                    break;
                case 1:// idle!
                    if (!animIdlePlaying)
                    {
                        animIdlePlaying = true;
                        animWalkPlaying = false;
                        clip = skinningData.AnimationClips["Anim_Idle1"];
                        animationPlayer.StartClip(clip);
                    }
                    break;
                default:
                    break;
            }
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// Stores the camera data, then advances the animation player by this frame's elapsed time
        /// with renderMatrix as the root transform, and then runs the base update. animationPlayer
        /// is created in LoadContent, so this must not run before content is loaded.
        /// </summary>
        public void Update(Vector4 eye, Matrix view, Matrix render, GameTime gameTime)
        {
            viewMatrix = view;
            renderMatrix = render;
            vecEye = eye;
            animationPlayer.Update(gameTime.ElapsedGameTime, true, renderMatrix);
            Update(gameTime);

        }


        public override void Draw(GameTime gameTime)
        {
            // The skin transforms come from the latest animationPlayer.Update, so Draw shows the
            // pose from the most recent Update call.
            Matrix[] bones = animationPlayer.GetSkinTransforms();

            foreach (ModelMesh mesh in m_Model.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    // Each mesh effect must define Bones, View and Projection parameters. No World
                    // parameter is set here; placement reaches the bones through the root
                    // transform passed in Update.
                    effect.Parameters["Bones"].SetValue(bones);
                    effect.Parameters["View"].SetValue(viewMatrix);
                    effect.Parameters["Projection"].SetValue(projMatrix);

                }
                mesh.Draw();
            }

            base.Draw(gameTime);
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace FenreLor.GrillSimulator.ParticleEngine
{
    /// <summary>
    /// Keeps the live particles of one effect (fire, smoke, ...) and draws them. Subclasses only
    /// fill in the settings. The owner calls Update every frame, AddParticle to emit, SetCamera
    /// before Draw.
    /// </summary>
    abstract class ParticleSystem : DrawableGameComponent
    {
        #region private attributes
        private ParticleSettings settings = new ParticleSettings();
        private ContentManager content;
        private Texture2D texture;
        private Effect particleEffect;
        private VertexDeclaration vertexDeclaration;

        /// <summary>
        /// Live particles, oldest first. lifetimes runs in parallel and holds each particle's
        /// lifetime in seconds; both lists are added to and removed from together.
        /// </summary>
        private List<ParticleVertex> particles = new List<ParticleVertex>();
        private List<float> lifetimes = new List<float>();

        /// <summary>
        /// Seconds of game time this system has been updated for; a particle's Time is the value
        /// this had when it was added.
        /// </summary>
        private float currentTime = 0;

        private Matrix viewMatrix;
        private Matrix projMatrix;

        private static Random random = new Random();
        #endregion

        #region public attributes
        /// <summary>
        /// Number of live particles; never more than the settings' MaxParticles.
        /// </summary>
        public int ParticleCount
        {
            get { return particles.Count; }
        }
        #endregion

        #region public constructors
        protected ParticleSystem(Game game, ContentManager content)
            : base(game)
        {
            this.content = content;
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Fills in the settings of this kind of particle. Called once, from Initialize.
        /// </summary>
        protected abstract void InitializeSettings(ParticleSettings settings);

        protected override void LoadContent()
        {
            texture = content.Load<Texture2D>(settings.TextureName);
            // Every system sets its own texture and settings, so each draws with its own copy of
            // the loaded effect.
            particleEffect = content.Load<Effect>("ParticleEffect").Clone(base.Game.GraphicsDevice);

            // What does not change from frame to frame goes to the effect once.
            EffectParameterCollection parameters = particleEffect.Parameters;
            parameters["Duration"].SetValue((float)settings.Duration.TotalSeconds);
            parameters["DurationRandomness"].SetValue(settings.DurationRandomness);
            parameters["Gravity"].SetValue(settings.Gravity);
            parameters["EndVelocity"].SetValue(settings.EndVelocity);
            parameters["MinColor"].SetValue(settings.MinColor.ToVector4());
            parameters["MaxColor"].SetValue(settings.MaxColor.ToVector4());
            parameters["RotateSpeed"].SetValue(new Vector2(settings.MinRotateSpeed, settings.MaxRotateSpeed));
            parameters["StartSize"].SetValue(new Vector2(settings.MinStartSize, settings.MaxStartSize));
            parameters["EndSize"].SetValue(new Vector2(settings.MinEndSize, settings.MaxEndSize));
            parameters["Texture"].SetValue(texture);

            vertexDeclaration = new VertexDeclaration(base.Game.GraphicsDevice, ParticleVertex.VertexElements);
            base.LoadContent();
        }
        #endregion

        #region public methods
        public override void Initialize()
        {
            InitializeSettings(settings);
            base.Initialize();
        }

        /// <summary>
        /// Adds a particle at position, moving with velocity plus a random horizontal push in a
        /// random direction and a random vertical push, both from the settings' ranges. Nothing is
        /// added when MaxParticles are already live.
        /// </summary>
        public void AddParticle(Vector3 position, Vector3 velocity)
        {
            if (particles.Count >= settings.MaxParticles)
                return;

            float horizontal = settings.MinHorizontalVelocity + (float)random.NextDouble() * (settings.MaxHorizontalVelocity - settings.MinHorizontalVelocity);
            double angle = random.NextDouble() * Math.PI * 2;
            float vertical = settings.MinVerticalVelocity + (float)random.NextDouble() * (settings.MaxVerticalVelocity - settings.MinVerticalVelocity);

            ParticleVertex particle = new ParticleVertex();
            particle.Position = position;
            particle.Velocity = new Vector3(velocity.X + horizontal * (float)Math.Cos(angle),
                                            velocity.Y + vertical,
                                            velocity.Z + horizontal * (float)Math.Sin(angle));
            particle.Random = new Color(random.Next(256), random.Next(256), random.Next(256), random.Next(256));
            particle.Time = currentTime;

            particles.Add(particle);
            lifetimes.Add((float)settings.Duration.TotalSeconds / (1 + settings.DurationRandomness * (float)random.NextDouble()));
        }

        /// <summary>
        /// Advances the clock and retires every particle that has lived its lifetime.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            currentTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

            for (int i = particles.Count - 1; i >= 0; i--)
            {
                if (currentTime - particles[i].Time >= lifetimes[i])
                {
                    particles.RemoveAt(i);
                    lifetimes.RemoveAt(i);
                }
            }

            base.Update(gameTime);
        }

        public void SetCamera(Matrix view, Matrix projection)
        {
            viewMatrix = view;
            projMatrix = projection;
        }

        /// <summary>
        /// Draws the live particles as point sprites with the texture, through the particle effect
        /// with the camera, the clock and the blend of this system. Nothing is drawn when there are
        /// none.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice device = base.Game.GraphicsDevice;

            if (particles.Count > 0)
            {
                particleEffect.Parameters["View"].SetValue(viewMatrix);
                particleEffect.Parameters["Projection"].SetValue(projMatrix);
                particleEffect.Parameters["ViewportHeight"].SetValue(device.Viewport.Height);
                particleEffect.Parameters["CurrentTime"].SetValue(currentTime);

                device.VertexDeclaration = vertexDeclaration;
                device.RenderState.PointSpriteEnable = true;
                device.RenderState.DepthBufferWriteEnable = false;
                device.RenderState.AlphaBlendEnable = true;
                device.RenderState.SourceBlend = settings.SourceBlend;
                device.RenderState.DestinationBlend = settings.DestinationBlend;

                ParticleVertex[] vertices = particles.ToArray();
                particleEffect.Begin();
                foreach (EffectPass pass in particleEffect.CurrentTechnique.Passes)
                {
                    pass.Begin();
                    device.DrawUserPrimitives(PrimitiveType.PointList, vertices, 0, vertices.Length);
                    pass.End();
                }
                particleEffect.End();

                device.RenderState.PointSpriteEnable = false;
                device.RenderState.DepthBufferWriteEnable = true;
            }

            base.Draw(gameTime);
        }
        #endregion
    }
}

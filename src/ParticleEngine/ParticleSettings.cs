using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FenreLor.GrillSimulator.ParticleEngine
{
    /// <summary>
    /// What a particle system looks like and how its particles move. Each system fills these in
    /// its InitializeSettings; fields it leaves alone keep the defaults below.
    /// </summary>
    class ParticleSettings
    {
        #region public attributes
        /// <summary>
        /// Texture asset the particles are drawn with.
        /// </summary>
        public string TextureName = null;

        /// <summary>
        /// Live particles allowed at once; AddParticle ignores new ones beyond this.
        /// </summary>
        public int MaxParticles = 100;

        /// <summary>
        /// Lifetime of a particle.
        /// </summary>
        public TimeSpan Duration = TimeSpan.FromSeconds(1);

        /// <summary>
        /// 0 gives every particle the full Duration; above 0 a particle's lifetime is
        /// Duration / (1 + DurationRandomness * r), r random from 0 to 1.
        /// </summary>
        public float DurationRandomness = 0;

        public float MinHorizontalVelocity = 0;
        public float MaxHorizontalVelocity = 0;

        public float MinVerticalVelocity = 0;
        public float MaxVerticalVelocity = 0;

        public Vector3 Gravity = Vector3.Zero;

        /// <summary>
        /// Share of its start velocity a particle still has at the end of its life.
        /// </summary>
        public float EndVelocity = 1;

        public Color MinColor = Color.White;
        public Color MaxColor = Color.White;

        public float MinRotateSpeed = 0;
        public float MaxRotateSpeed = 0;

        public float MinStartSize = 100;
        public float MaxStartSize = 100;

        public float MinEndSize = 100;
        public float MaxEndSize = 100;

        /// <summary>
        /// Ordinary alpha blending unless a system chooses otherwise.
        /// </summary>
        public Blend SourceBlend = Blend.SourceAlpha;
        public Blend DestinationBlend = Blend.InverseSourceAlpha;
        #endregion
    }
}

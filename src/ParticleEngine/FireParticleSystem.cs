/*
 * Configures a particle system for flames. It only overrides InitializeSettings to fill a
 * ParticleSettings object with fire values, and inherits everything else from ParticleSystem.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace FenreLor.GrillSimulator.ParticleEngine
{
    class FireParticleSystem : ParticleSystem
    {
        #region public constructors
        public FireParticleSystem(Game game, ContentManager content)
            : base(game, content)
        {

        }
        #endregion
        #region override methods
        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "fire";

            settings.MaxParticles = 1000;

            // Each particle lives for about half a second.
            settings.Duration = TimeSpan.FromMilliseconds(500);
            settings.DurationRandomness = 1;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 2;

            // Vertical velocity spans -1 to 1; the upward gravity below then lifts the particles.
            settings.MinVerticalVelocity = -1;
            settings.MaxVerticalVelocity = 1;

            // Set gravity upside down, so the flames will 'fall' upward.
            settings.Gravity = new Vector3(0, 1, 0);

            // Alpha stays between 10 and 40 out of 255, so each particle adds only a faint amount
            // of light and only many overlapping ones build up a bright core.
            settings.MinColor = new Color(255, 255, 255, 10);
            settings.MaxColor = new Color(255, 255, 255, 40);

            settings.MinStartSize = 1;
            settings.MaxStartSize = 2;

            settings.MinEndSize = 2;
            settings.MaxEndSize = 5;

            // Use additive blending.
            settings.SourceBlend = Blend.SourceAlpha;
            // With destination One the background is kept at full strength and each particle's
            // alpha-weighted color is added on top, so overlaps only ever get brighter.
            settings.DestinationBlend = Blend.One;
        }
         #endregion
    }
}

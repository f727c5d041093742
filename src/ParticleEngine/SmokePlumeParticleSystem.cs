/*
 * Sets up a smoke plume effect by overriding InitializeSettings on the shared ParticleSystem base
 * to supply its texture, lifetime, speed, rotation and size ranges.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace FenreLor.GrillSimulator.ParticleEngine
{
    class SmokePlumeParticleSystem : ParticleSystem
    {
        public SmokePlumeParticleSystem(Game game, ContentManager content) : base (game, content)
        {

        }
        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";
            settings.MaxParticles = 600;
            settings.Duration = TimeSpan.FromSeconds(5);
            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 15;
            settings.MinVerticalVelocity = 5;
            settings.MaxVerticalVelocity = 20;
            // Negative X and Y components pull particles toward negative X and slightly downward
            // as they rise.
            settings.Gravity = new Vector3(-20, -5, 0);
            settings.EndVelocity = 0.75f;
            settings.MinRotateSpeed = -1;
            settings.MaxRotateSpeed = 1;
            settings.MinStartSize = 5;
            settings.MaxStartSize = 10;
            // End sizes are far larger than start sizes, so a puff of 5 to 10 grows to 50 to 100.
            settings.MinEndSize = 50;
            settings.MaxEndSize = 100;
        }
    }
}

/*
 * Defines the per-vertex layout of a particle for the GPU. The struct's four fields and
 * VertexElements must describe the same bytes, and SizeInBytes gives the stride.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

namespace FenreLor.GrillSimulator.ParticleEngine
{
    struct ParticleVertex
    {
        #region public attributes
        public Vector3 Position;
        public Vector3 Velocity;
        /// <summary>
        /// A four-byte Color field named Random; the shader receives it under the Color usage.
        /// </summary>
        public Color Random;
        public float Time;

        /// <summary>
        /// Position takes 12 bytes, Velocity 12, Color 4 and Time 4, so 12 + 12 + 4 + 4 = 32.
        /// Changing a field means updating this value and the offsets below.
        /// </summary>
        public const int SizeInBytes = 32;

        /// <summary>
        /// Offsets 0, 12, 24 and 28 follow the field order. Velocity is sent under the Normal usage
        /// and Time under TextureCoordinate 0, so the shader must read them by those semantics.
        /// </summary>
        public static readonly VertexElement[] VertexElements =
        new VertexElement[]
        {
            new VertexElement(0, 0, 
                              VertexElementFormat.Vector3, 
                              VertexElementMethod.Default, 
                              VertexElementUsage.Position, 0),

            new VertexElement(0, 12, 
                              VertexElementFormat.Vector3, 
                              VertexElementMethod.Default, 
                              VertexElementUsage.Normal, 0),

            new VertexElement(0, 24, 
                              VertexElementFormat.Color, 
                              VertexElementMethod.Default, 
                              VertexElementUsage.Color, 0),

            new VertexElement(0, 28, 
                              VertexElementFormat.Single, 
                              VertexElementMethod.Default, 
                              VertexElementUsage.TextureCoordinate, 0)
        };
        #endregion
    }
}

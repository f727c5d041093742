// Stand-in for the skinning library the game uses, written from its callers (DBAnimatedModel).
using System;
using Microsoft.Xna.Framework;

namespace SkinnedModel
{
    /// <summary>
    /// The local transform of one bone from a point in time of a clip on.
    /// </summary>
    public class Keyframe
    {
        #region private attributes
        private int bone;
        private TimeSpan time;
        private Matrix transform;
        #endregion
        #region public attributes
        public int Bone
        {
            get
            {
                return bone;
            }
        }
        public TimeSpan Time
        {
            get
            {
                return time;
            }
        }
        public Matrix Transform
        {
            get
            {
                return transform;
            }
        }
        #endregion
        #region public constructors
        public Keyframe(int bone, TimeSpan time, Matrix transform)
        {
            this.bone = bone;
            this.time = time;
            this.transform = transform;
        }
        #endregion
    }
}

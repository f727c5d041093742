// Stand-in for the skinning library the game uses, written from its callers (DBAnimatedModel).
using System;
using System.Collections.Generic;

namespace SkinnedModel
{
    /// <summary>
    /// One animation: its length and the keyframes of every bone, in time order.
    /// </summary>
    public class AnimationClip
    {
        #region private attributes
        private TimeSpan duration;
        private List<Keyframe> keyframes;
        #endregion
        #region public attributes
        public TimeSpan Duration
        {
            get
            {
                return duration;
            }
        }
        public List<Keyframe> Keyframes
        {
            get
            {
                return keyframes;
            }
        }
        #endregion
        #region public constructors
        public AnimationClip(TimeSpan duration, List<Keyframe> keyframes)
        {
            this.duration = duration;
            this.keyframes = keyframes;
        }
        #endregion
    }
}

// Stand-in for the skinning library the game uses, written from its callers (DBAnimatedModel).
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SkinnedModel
{
    /// <summary>
    /// What a skinned model carries in its Tag: its clips by name and its skeleton. Bone i has the
    /// parent SkeletonHierarchy[i] (-1 for the root), and a parent always comes before its children.
    /// </summary>
    public class SkinningData
    {
        #region private attributes
        private Dictionary<string, AnimationClip> animationClips;
        private List<Matrix> bindPose;
        private List<Matrix> inverseBindPose;
        private List<int> skeletonHierarchy;
        #endregion
        #region public attributes
        public Dictionary<string, AnimationClip> AnimationClips
        {
            get
            {
                return animationClips;
            }
        }
        public List<Matrix> BindPose
        {
            get
            {
                return bindPose;
            }
        }
        public List<Matrix> InverseBindPose
        {
            get
            {
                return inverseBindPose;
            }
        }
        public List<int> SkeletonHierarchy
        {
            get
            {
                return skeletonHierarchy;
            }
        }
        #endregion
        #region public constructors
        public SkinningData(Dictionary<string, AnimationClip> animationClips, List<Matrix> bindPose,
                            List<Matrix> inverseBindPose, List<int> skeletonHierarchy)
        {
            this.animationClips = animationClips;
            this.bindPose = bindPose;
            this.inverseBindPose = inverseBindPose;
            this.skeletonHierarchy = skeletonHierarchy;
        }
        #endregion
    }
}

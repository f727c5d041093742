// Stand-in for the skinning library the game uses, written from its callers (DBAnimatedModel).
using System;
using Microsoft.Xna.Framework;

namespace SkinnedModel
{
    /// <summary>
    /// Plays one clip at a time on a skeleton, looping it, and gives the skin transforms to draw
    /// the model with.
    /// </summary>
    public class AnimationPlayer
    {
        #region private attributes
        private SkinningData skinningData;
        private AnimationClip currentClip;
        private TimeSpan currentTime;
        private int currentKeyframe;
        private Matrix[] boneTransforms;
        private Matrix[] worldTransforms;
        private Matrix[] skinTransforms;
        #endregion
        #region public constructors
        public AnimationPlayer(SkinningData skinningData)
        {
            this.skinningData = skinningData;
            boneTransforms = new Matrix[skinningData.BindPose.Count];
            worldTransforms = new Matrix[skinningData.BindPose.Count];
            skinTransforms = new Matrix[skinningData.BindPose.Count];
        }
        #endregion
        #region public methods
        /// <summary>
        /// Plays the clip from its start, with every bone in its bind pose until its first keyframe.
        /// </summary>
        public void StartClip(AnimationClip clip)
        {
            currentClip = clip;
            currentTime = TimeSpan.Zero;
            currentKeyframe = 0;
            skinningData.BindPose.CopyTo(boneTransforms);
        }

        /// <summary>
        /// Moves the clip to the given time (or on by it when relativeToCurrentTime), looping past
        /// its end, then works out the world and skin transforms, the root placed by rootTransform.
        /// </summary>
        public void Update(TimeSpan time, bool relativeToCurrentTime, Matrix rootTransform)
        {
            UpdateBoneTransforms(time, relativeToCurrentTime);
            UpdateWorldTransforms(rootTransform);
            UpdateSkinTransforms();
        }

        public Matrix[] GetSkinTransforms()
        {
            return skinTransforms;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Each bone takes the transform of its latest keyframe at or before the current time.
        /// </summary>
        private void UpdateBoneTransforms(TimeSpan time, bool relativeToCurrentTime)
        {
            if (relativeToCurrentTime)
                time += currentTime;

            if (time >= currentClip.Duration)
                time = TimeSpan.FromTicks(time.Ticks % currentClip.Duration.Ticks);

            // Going back in time (the clip looped) replays the keyframes from the start.
            if (time < currentTime)
            {
                currentKeyframe = 0;
                skinningData.BindPose.CopyTo(boneTransforms);
            }
            currentTime = time;

            while (currentKeyframe < currentClip.Keyframes.Count)
            {
                Keyframe keyframe = currentClip.Keyframes[currentKeyframe];
                if (keyframe.Time > currentTime)
                    break;
                boneTransforms[keyframe.Bone] = keyframe.Transform;
                currentKeyframe++;
            }
        }

        private void UpdateWorldTransforms(Matrix rootTransform)
        {
            worldTransforms[0] = boneTransforms[0] * rootTransform;
            for (int bone = 1; bone < worldTransforms.Length; bone++)
            {
                int parent = skinningData.SkeletonHierarchy[bone];
                worldTransforms[bone] = boneTransforms[bone] * worldTransforms[parent];
            }
        }

        private void UpdateSkinTransforms()
        {
            for (int bone = 0; bone < skinTransforms.Length; bone++)
                skinTransforms[bone] = skinningData.InverseBindPose[bone] * worldTransforms[bone];
        }
        #endregion
    }
}

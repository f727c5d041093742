// Stand-in for the skinning library the game uses, written from its callers (DBAnimatedModel).
//
// Reads the skinning data of a model from the text of its sidecar file (<asset>.tag, whose first
// line names this reader and is read by the content manager). One entry a line, numbers with a
// dot for decimals; blank lines and lines starting with # are skipped. A transform is a
// translation x y z.
//
//   bone PARENT X Y Z          a bone: its parent's index (-1 for the root) and its bind pose,
//                              relative to the parent. Bones are numbered 0, 1, ... in the order
//                              listed, and a parent is listed before its children. The inverse
//                              bind pose is the opposite of the bone's position in the model (its
//                              translation added to those of its parents).
//   clip NAME SECONDS          starts a clip with that name and duration.
//   key BONE SECONDS X Y Z     a keyframe of the clip above: bone index, time, bone transform.
//                              A clip's keyframes are listed in time order.
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace SkinnedModel
{
    /// <summary>
    /// Content type reader that builds a model's SkinningData from its sidecar text.
    /// </summary>
    public class SkinningDataReader : ContentTypeReader<SkinningData>
    {
        protected override SkinningData Read(ContentReader input, SkinningData existingInstance)
        {
            Dictionary<string, AnimationClip> animationClips = new Dictionary<string, AnimationClip>();
            List<Matrix> bindPose = new List<Matrix>();
            List<Matrix> inverseBindPose = new List<Matrix>();
            List<int> skeletonHierarchy = new List<int>();
            List<Vector3> bonePositions = new List<Vector3>();
            List<Keyframe> keyframes = null;

            string line;
            while ((line = input.ReadLine()) != null)
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                    continue;

                switch (words[0])
                {
                    case "bone":
                        int parent = int.Parse(words[1], CultureInfo.InvariantCulture);
                        Vector3 position = new Vector3(ReadFloat(words[2]), ReadFloat(words[3]), ReadFloat(words[4]));
                        bindPose.Add(Matrix.CreateTranslation(position.X, position.Y, position.Z));
                        if (parent >= 0)
                            position = new Vector3(position.X + bonePositions[parent].X,
                                                   position.Y + bonePositions[parent].Y,
                                                   position.Z + bonePositions[parent].Z);
                        skeletonHierarchy.Add(parent);
                        bonePositions.Add(position);
                        inverseBindPose.Add(Matrix.CreateTranslation(-position.X, -position.Y, -position.Z));
                        break;
                    case "clip":
                        keyframes = new List<Keyframe>();
                        animationClips.Add(words[1],
                            new AnimationClip(TimeSpan.FromSeconds(ReadFloat(words[2])), keyframes));
                        break;
                    case "key":
                        keyframes.Add(new Keyframe(int.Parse(words[1], CultureInfo.InvariantCulture),
                            TimeSpan.FromSeconds(ReadFloat(words[2])),
                            Matrix.CreateTranslation(ReadFloat(words[3]), ReadFloat(words[4]), ReadFloat(words[5]))));
                        break;
                    default:
                        throw new FormatException("Unknown skinning data line in " + input.AssetName + ": " + line);
                }
            }

            return new SkinningData(animationClips, bindPose, inverseBindPose, skeletonHierarchy);
        }

        private static float ReadFloat(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }
    }
}

using Spine.Unity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The game's code on the plug-in stand-ins, run over frames of 0.25 s.</summary>
    public class PluginTests
    {
        // Three slots on one bone; a skin per part, plus one the game does not pick.
        const string SkeletonJson = @"{
            ""bones"": [ { ""name"": ""root"" } ],
            ""slots"": [
                { ""name"": ""body"", ""bone"": ""root"", ""attachment"": ""body"" },
                { ""name"": ""head"", ""bone"": ""root"", ""attachment"": ""head"" },
                { ""name"": ""face"", ""bone"": ""root"", ""attachment"": ""face"" } ],
            ""skins"": [
                { ""name"": ""default"", ""attachments"": {} },
                { ""name"": ""body_1113101_1"", ""attachments"": { ""body"": { ""body"": { ""name"": ""body_a"" } } } },
                { ""name"": ""head_1113101_1"", ""attachments"": { ""head"": { ""head"": { ""name"": ""head_a"" } } } },
                { ""name"": ""face_1113101_1"", ""attachments"": { ""face"": { ""face"": { ""name"": ""face_a"" } } } },
                { ""name"": ""face_other"", ""attachments"": { ""face"": { ""face"": { ""name"": ""face_b"" } } } } ],
            ""animations"": { ""idle"": { ""bones"": { ""root"": { ""rotate"": [ { ""time"": 0 }, { ""time"": 0.5 } ] } } } }
        }";

        public PluginTests()
        {
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
        }

        static SkeletonDataAsset SkeletonAsset()
        {
            SkeletonDataAsset asset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
            asset.skeletonJSON = new TextAsset(SkeletonJson);
            return asset;
        }

        [Fact]
        public void SkinCombinerPutsEachPartsAttachmentInItsSlot()
        {
            GameObject go = new GameObject("hero");
            SkeletonAnimation animation = go.AddComponent<SkeletonAnimation>();
            animation.skeletonDataAsset = SkeletonAsset();
            go.AddComponent<CharacterSkinCombiner>().skeletonAnimation = animation;

            EngineLoop.Run(1);

            Spine.Skeleton skeleton = animation.Skeleton;
            Assert.Equal("combined-character", skeleton.Skin.Name);
            Assert.Equal("body_a", skeleton.FindSlot("body").Attachment.Name);
            Assert.Equal("head_a", skeleton.FindSlot("head").Attachment.Name);
            Assert.Equal("face_a", skeleton.FindSlot("face").Attachment.Name);
        }

        [Fact]
        public void TurningDynamicBonesOffPutsTheIncludedBonesBackInTheirFirstPose()
        {
            GameObject go = new GameObject("cape");
            Transform bone = new GameObject("bone").transform;
            bone.SetParent(go.transform, false);
            bone.localPosition = new Vector3(0f, 1f, 0f);
            DynamicBoneInclusion inclusion = go.AddComponent<DynamicBoneInclusion>();
            inclusion.m_Inclusions = new[] { new DynamicBoneInclusion.BonePath { root = go.transform } };
            inclusion.m_Inclusions[0].path.Add(bone);
            EngineLoop.Run(1);

            bone.localPosition = new Vector3(3f, 0f, 0f);
            DynamicBoneRuntimeConfig.enableUpdateGlobal = false;
            DynamicBoneRuntimeConfig.enableUpdateGlobal = true;

            Assert.Equal(new Vector3(0f, 1f, 0f), bone.localPosition);
        }
    }
}

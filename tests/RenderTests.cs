/*
 * Tests the game's rendering helpers by building objects, stepping EngineLoop and checking the
 * results: a water distortion driver, a property-block colour lerp, an end-of-clip state
 * behaviour, an orthographic size fitter, a culling manager, a war-fog mask and a skinned-mesh
 * combiner. Each test starts from a reset loop, so time moves only through EngineLoop.Run, and
 * Run(n) adds n quarter-second frames. Most expectations are read back from a renderer's property
 * block, a camera or a texture, so they check what reaches the engine rather than the component's
 * own fields.
 */
using System.Collections;
using System.Collections.Generic;
using CombineUtils;
using Common;
using Rendering;
using UnityEngine;
using XianJie;
using Xunit;

namespace Tests
{
    /// <summary>The game's rendering, animation and camera helpers over the engine stand-in's kept
    /// state, run over frames of 0.25 s.</summary>
    public class RenderTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each test and no
        /// objects or elapsed time carry over between tests.
        /// </summary>
        public RenderTests()
        {
            EngineLoop.Reset();
            // With this frame length, Run(2) is 0.5 s and Run(60) is 15 s; the time-based
            // expectations below are traced from it.
            EngineLoop.frameTime = 0.25f;
        }

        [Fact]
        public void WaterWaveDistortWritesItsCurvesIntoTheRenderersPropertyBlock()
        {
            GameObject go = new GameObject("water");
            go.AddComponent<MeshRenderer>();
            WaterWaveDistort distort = go.AddComponent<WaterWaveDistort>();
            distort.xAmCurve = AnimationCurve.Linear(0f, 0f, 1f, 2f);
            distort.yAmCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
            distort.xSpeedCurve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
            distort.ySpeedCurve = new AnimationCurve(new Keyframe(0f, 3f), new Keyframe(2f, 5f));
            distort.alphaCurve = AnimationCurve.Linear(0f, 1f, 1f, 0f);

            // Two frames give 0.5 s, and each expected value is its curve sampled there: x
            // amplitude 0 to 2 gives 1 in z, the flat y amplitude gives 1 in w, the eased x speed
            // gives 0.5 in x, and alpha 1 to 0 gives 0.5.
            EngineLoop.Run(2);

            MaterialPropertyBlock block = new MaterialPropertyBlock();
            go.GetComponent<Renderer>().GetPropertyBlock(block);
            Vector4 heat = block.GetVector(Shader.PropertyToID("_HeatTime"));
            Assert.Equal(1f, heat.z, 4);
            Assert.Equal(1f, heat.w, 4);
            Assert.Equal(0.5f, heat.x, 4);
            // Keys made with flat tangents ease: a quarter of the way in time is 5/32 of the way up.
            Assert.Equal(3.3125f, heat.y, 4);
            Assert.Equal(0.5f, block.GetFloat("_Alpha"), 4);

            // Past the last key the curves hold their end values.
            EngineLoop.Run(8);
            // Eight more frames bring the clock to 2.5 s, beyond every curve's last key.
            go.GetComponent<Renderer>().GetPropertyBlock(block);
            Assert.Equal(2f, block.GetVector(Shader.PropertyToID("_HeatTime")).z, 4);
            Assert.Equal(0f, block.GetFloat("_Alpha"), 4);
        }

        [Fact]
        public void PropertyBlockColourLerpKeepsTheRenderersOtherOverrides()
        {
            MeshRenderer renderer = new GameObject("body").AddComponent<MeshRenderer>();
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            // The _Cutoff override is stored on the renderer before the lerp, so the test can see
            // whether the lerp drops it.
            block.SetFloat("_Cutoff", 0.3f);
            renderer.SetPropertyBlock(block);
            MaterialPropertyBlockColor color = new MaterialPropertyBlockColor
            {
                nameId = Shader.PropertyToID("_TintColor"),
                startColor = Color.black,
                endColor = Color.white,
                renderer = renderer,
            };

            // An empty block is passed in, so the later read of _Cutoff passes only if the
            // renderer's current overrides survive the write. At 0.25 between black and white each
            // channel is 0.25, and alpha stays 1 because both ends have alpha 1.
            color.SetLerpColor(new MaterialPropertyBlock(), 0.25f);

            renderer.GetPropertyBlock(block);
            Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 1f), block.GetColor(color.nameId));
            Assert.Equal(0.3f, block.GetFloat("_Cutoff"));

            // A destroyed renderer is left alone.
            Object.DestroyImmediate(renderer.gameObject);
            // The test passes as long as this call returns without throwing.
            color.SetColor(new MaterialPropertyBlock(), Color.red);
        }

        /// <summary>
        /// Records the id handed to the end-of-animation callback; -1 means no call has come yet.
        /// </summary>
        private class EndListener : MonoBehaviour, IAnimationStateEvents
        {
            public int ended = -1;
            public ActorStateMachineControllerBase.MonoOnEndOfAnimation monoOnEndOfAnimation => id => ended = id;
        }

        [Fact]
        public void EndOfClipIsReportedOnceThePlayedStateHasRunItsLength()
        {
            ActorStateMachineControllerBase.InitActionKeyHash();
            GameObject go = new GameObject("actor");
            Animator animator = go.AddComponent<Animator>();
            EndListener listener = go.AddComponent<EndListener>();
            EndAnimationWhenAnimClipEnd behaviour = ScriptableObject.CreateInstance<EndAnimationWhenAnimClipEnd>();
            behaviour.EndOfAnimationStateID = -1;
            // The value 7 stored under stateIDHash is the id the listener is expected to receive
            // once the clip ends.
            animator.SetInteger(ActorStateMachineControllerBase.stateIDHash, 7);
            animator.speed = 2f;
            animator.Play("attack");

            // One quarter-second frame at speed 2 moves the one-second state to normalized time
            // 0.5, so no end is reported yet.
            EngineLoop.Run(1);
            behaviour.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
            Assert.Equal(-1, listener.ended);
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("attack"));

            // A state without a clip lasts one second; at speed 2 it ends after half a second.
            EngineLoop.Run(1);
            // A second frame brings the state to normalized time 1.0, its end, and the behaviour
            // now passes 7 to the listener.
            behaviour.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
            Assert.Equal(7, listener.ended);

            // Playing it again from the start begins a new run.
            animator.Play("attack", 0, 0f);
            // Replaying with an explicit start time of 0 resets normalized time straight away.
            Assert.Equal(0f, animator.GetCurrentAnimatorStateInfo(0).normalizedTime);
        }

        [Fact]
        public void OrthographicSizeShrinksToFitTheDesignWidthOnANarrowScreen()
        {
            Screen.SetResolution(1080, 2160, true);
            GameObject go = new GameObject("camera");
            // Components added to an inactive object get no Awake or OnEnable until it is
            // activated. The controller therefore first acts at SetActive(true), after DesignWidth
            // has been set.
            go.SetActive(false);
            Camera camera = go.AddComponent<Camera>();
            camera.orthographic = true;
            camera.orthographicSize = 1200f;
            go.AddComponent<OrthographicCameraSizeContoller>().DesignWidth = 1080f;
            go.SetActive(true);

            // The screen aspect is 1080/2160 = 0.5. A half width of 540, which is half the design
            // width, needs a half height of 540 / 0.5 = 1080, and that replaces the starting 1200.
            Assert.Equal(1080f, camera.orthographicSize);
            // With that size, the screen's right edge at mid height is 540 units right of the camera.
            go.transform.position = new Vector3(10f, 0f, -10f);
            // At depth 5 from a camera at z -10, the point lands at z -5. Its x is the camera's 10
            // plus the 540 half width, and mid height maps to y 0. The inverse call takes the
            // world point back to the same screen point.
            Assert.Equal(new Vector3(550f, 0f, -5f), camera.ScreenToWorldPoint(new Vector3(1080f, 1080f, 5f)));
            Assert.Equal(new Vector3(1080f, 1080f, 5f), camera.WorldToScreenPoint(new Vector3(550f, 0f, -5f)));
        }

        [Fact]
        public void CullingHidesAMeshTurnedAwayFromTheCameraAfterItsDelayAndShowsItAtOnce()
        {
            Camera camera = new GameObject("camera").AddComponent<Camera>();
            // The camera at z -5 faces +z by default, so the mesh at the origin starts in front of
            // it.
            camera.transform.position = new Vector3(0f, 0f, -5f);
            CullableManager manager = new GameObject("culling").AddComponent<CullableManager>();
            manager.Init(camera, 100f);
            GameObject body = new GameObject("body");
            MeshRenderer mesh = body.AddComponent<MeshRenderer>();
            CullableObject cullable = body.AddComponent<CullableObject>();
            cullable.SetCullableManager(manager);
            cullable.StartCulling(mesh);

            // Turning 180 degrees about y points the camera along -z, away from the mesh.
            camera.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            // Four frames make one second, well inside the delay, so the mesh is still drawn.
            EngineLoop.Run(4);
            Assert.True(mesh.enabled);
            // The delay is 10 s plus up to 5 s more.
            EngineLoop.Run(60);
            // The further 15 s puts the clock at 16 s, past the longest possible delay of 15 s.
            Assert.False(mesh.enabled);

            camera.transform.rotation = Quaternion.identity;
            // Once the camera faces the mesh again, a single frame re-enables it with no delay.
            EngineLoop.Run(1);
            Assert.True(mesh.enabled);
        }

        [Fact]
        public void FogBlocksSelectedOrClosedBeforeTheFogsFirstFrameAreDrawnIntoItsMask()
        {
            // Just made, as a loaded fog prefab is: its Start has not run yet. Block 1 is pixels 4 to 7 of row 0.
            XJWarFogMask selected = new GameObject("fog").AddComponent<XJWarFogMask>();
            selected.SelectBlocks(new[] { 1 }, 1f, Color.red);
            XJWarFogMask closed = new GameObject("fog 2").AddComponent<XJWarFogMask>();
            closed.SetFogState(new[] { 1 }, FogBlockState.Close);
            // One frame lets both masks run Start. The expectations hold only if the block
            // requests made before Start were kept and then drawn.
            EngineLoop.Run(1);
            // The selection's red fills the red channel of block 1's pixels while block 0's pixel
            // stays 0; the closed block shows in the alpha channel instead.
            Assert.Equal(1f, selected.FogMask.GetPixel(4, 0).r);
            Assert.Equal(0f, selected.FogMask.GetPixel(0, 0).r);
            Assert.Equal(1f, closed.FogMask.GetPixel(4, 0).a);
        }

        [Fact]
        public void CombiningPartsWithoutAShaderNameBindsTheAtlasOnACopyOfThePartsMaterialAgainAfterRelease()
        {
            int mainTex = Shader.PropertyToID("_MainTex");
            GameObject body = new GameObject("body");
            var parts = new List<ISkinnedMeshRendererCombineInstance>();
            for (int i = 0; i < 2; i++)
            {
                // Each part has its own material on the Character shader with a 4x4 main texture.
                // Each also takes a half-wide UV rect: 0 to 0.5 along u for the first part, 0.5 to
                // 1 for the second.
                SkinnedMeshRenderer part = new GameObject("part" + i).AddComponent<SkinnedMeshRenderer>();
                part.sharedMesh = new Mesh { vertices = new Vector3[1], uv = new Vector2[1] };
                part.sharedMaterial = new Material(Shader.Find("Character"));
                part.sharedMaterial.SetTexture(mainTex, new Texture2D(4, 4));
                parts.Add(new SkinnedMeshRendererCombineInstanceDemo(new List<string>(), "", new Rect(i * 0.5f, 0f, 0.5f, 0.5f), part));
            }
            SkinnedMeshRendererCombiner combiner = new SkinnedMeshRendererCombiner(body);
            // No bone name resolves, so every bone lookup during the combine fails.
            combiner.tryGetBoneCallback = (string name, out Transform bone) => { bone = null; return false; };
            // A single atlas is requested, keyed by the _MainTex property id, with a texture size
            // of 8.
            var atlases = new[] { new TextureCombineAltasInfo { textureHashID = mainTex, textureSize = 8 } };

            // Each pass calls Release first, so the same expectations are checked on a fresh
            // combiner and on one released after a combine.
            for (int run = 0; run < 2; run++)
            {
                combiner.Release();
                IEnumerator combine = combiner.Combine(body.transform, parts, null, atlases);
                // Combine is an enumerator; stepping it to exhaustion here runs the whole combine
                // synchronously, without EngineLoop.
                while (combine.MoveNext()) { }

                Material combined = combiner.m_CombinedSkinnedMeshRenderer.sharedMaterial;
                Assert.Equal("Character", combined.shader.name);
                // The texture expected on the combined material is the one in slot 0 of the
                // combiner's atlas cache, and the material must be a different instance from part
                // 0's own.
                Assert.Same(combiner.m_TextureAltasCache[0].texture, combined.GetTexture(mainTex));
                Assert.NotSame(combined, parts[0].sharedMaterial);
            }
        }
    }
}

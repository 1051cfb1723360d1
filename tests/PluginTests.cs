using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using ActorAnimator;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Colorful;
using ConfigData;
using DragonBones;
using EM_Motion;
using NetWorkUnit;
using PoolSystem;
using HedgehogTeam.EasyTouch;
using Spine.Unity;
using TMPro;
using VELNOZO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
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
            // The loop is static and shared between tests, so it is reset first; with 0.25 s
            // frames, Run(2) covers half a second.
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
            // A fixed 800×600 screen puts its centre at (400, 300), which the touch test's
            // coordinates depend on.
            Screen.width = 800;
            Screen.height = 600;
        }

        // The left button pressed at the first point, dragged through the others (a frame each)
        // and let go at the last.
        static void Drag(params Vector2[] points)
        {
            // Takes one frame to press, one frame per further point, and one to release; a single
            // point is a tap lasting two frames.
            Input.mousePosition = points[0];
            Input.SetMouseButton(0, true);
            EngineLoop.Step();
            for (int i = 1; i < points.Length; ++i)
            {
                Input.mousePosition = points[i];
                EngineLoop.Step();
            }
            Input.SetMouseButton(0, false);
            EngineLoop.Step();
        }

        static SkeletonDataAsset SkeletonAsset()
        {
            SkeletonDataAsset asset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
            // The skeleton comes straight from the JSON above, so the test needs no atlas or
            // binary data.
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

            // One 0.25 s frame is enough for the combiner to build its skin.
            EngineLoop.Run(1);

            Spine.Skeleton skeleton = animation.Skeleton;
            // The three *_1113101_1 skins are merged into one skin named "combined-character".
            // face_other is ignored, so the face slot shows face_a rather than face_b.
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
            // This first frame is when the pose (0, 1, 0) is recorded.
            EngineLoop.Run(1);

            // The bone is moved away and the global switch is turned off and back on; only turning
            // it off restores the recorded pose, and turning it back on does not move the bone
            // again.
            bone.localPosition = new Vector3(3f, 0f, 0f);
            DynamicBoneRuntimeConfig.enableUpdateGlobal = false;
            DynamicBoneRuntimeConfig.enableUpdateGlobal = true;

            Assert.Equal(new Vector3(0f, 1f, 0f), bone.localPosition);
        }

        [Fact]
        public void UINotifierTellsATouchEndingOnItsElementFromOneOnAnotherAndFromTheWorld()
        {
            new GameObject("EasyTouch").AddComponent<EasyTouch>();
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
            Canvas canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster)).GetComponent<Canvas>();
            foreach (string name in new[] { "Ok", "Cancel" })
            {
                RectTransform button = new GameObject(name, typeof(RectTransform), typeof(Image)).GetComponent<RectTransform>();
                button.SetParent(canvas.transform, false);
                button.sizeDelta = new Vector2(100f, 40f);
                // With the canvas centred on the 800×600 screen, Ok spans x 150–250 and Cancel x
                // 550–650, each over y 280–320.
                button.anchoredPosition = new Vector2(name == "Ok" ? -200f : 200f, 0f);
            }
            UIEventNotifierName notifier = new GameObject("notifier").AddComponent<UIEventNotifierName>();
            // Only "Ok" counts as a match; any other UI element is a mismatch.
            notifier.TouchingUIGameObjectNames = new List<string> { "Ok" };
            List<string> heard = new List<string>();
            notifier.onMatchUIElement = new UIEventNotifierBase.OnEventHandler();
            notifier.onMisMatchUIElement = new UIEventNotifierBase.OnEventHandler();
            notifier.onTouchWorld = new UIEventNotifierBase.OnEventHandler();
            notifier.onMatchUIElement.AddListener(() => heard.Add("match"));
            notifier.onMisMatchUIElement.AddListener(() => heard.Add("mismatch"));
            notifier.onTouchWorld.AddListener(() => heard.Add("world"));
            EngineLoop.Step();

            // Three taps, in order: on Ok, on Cancel, and on empty screen. `heard` records every
            // notification in the order it fired across the three.
            Drag(new Vector2(200f, 300f));
            Drag(new Vector2(600f, 300f));
            Drag(new Vector2(400f, 100f));

            Assert.Equal(new[] { "world", "match", "world", "mismatch", "world" }, heard);
        }

        [Fact]
        public void SwipingRightTurnsTheModelTheOtherWayRound()
        {
            new GameObject("EasyTouch").AddComponent<EasyTouch>();
            GameObject model = new GameObject("model");
            // The fields are set while the object is inactive, so they are in place before the
            // component wakes on SetActive(true).
            model.SetActive(false);
            EM_RotateAroundWithEasyTouch rotate = model.AddComponent<EM_RotateAroundWithEasyTouch>();
            rotate.m_AxisTransform = new GameObject("axis").transform;
            rotate.m_RotateSpeed = 1f;
            rotate.m_SmoothTime = 1f;
            rotate.m_MaxSpeed = 1000f;
            model.SetActive(true);
            EngineLoop.Step();

            // A rightward drag of 100 px over two frames.
            Drag(new Vector2(100f, 100f), new Vector2(150f, 100f), new Vector2(200f, 100f));

            // The rotation goes negative, both in the component's angle and in the model's heading
            // about the y axis.
            Assert.True(rotate.m_CurrentAngle < 0f);
            Assert.True(Vector3.SignedAngle(Vector3.forward, model.transform.forward, Vector3.up) < 0f);
        }

        // The animation state table as the game reads it: a raw data file of (id, name, repeat
        // count, fade time, leave-to) rows.
        static void AnimationStates(params (int id, string name, int repeat, int leaveTo)[] rows)
        {
            // A unique temp path. ".data" is appended for the file itself, while the dictionary
            // below loads from the bare path.
            string path = Path.Combine(Path.GetTempPath(), "plugin-tests-" + Guid.NewGuid().ToString("N"), "dbanimationstate");
            RawTable.Write(path + ".data", dbanimationstate.MAXKEY, dbanimationstate.CRC, rows.Length, file =>
            {
                foreach (var row in rows)
                {
                    file.WriteInt(row.id);
                    file.WriteString(row.name);
                    file.WriteInt(row.repeat);
                    // The fade-time column, written as 0 for every row.
                    file.WriteInt(0);
                    file.WriteInt(row.leaveTo);
                }
            });
            RawDataConfig.rootPath = "";
            // Installed where the animation controllers look state ids up.
            AnimationNameKey.m_Data = dbanimationstate.CreateRawDataIntDictionary(path);
        }

        [Fact]
        public void DragonBonesStateReportsItsEndWhenItsPlaysAreDoneThenGoesToItsLeaveState()
        {
            // State 0, idle, loops with no leave state (-1). State 1, attack, plays twice and then
            // leaves to state 0.
            AnimationStates((0, "idle", 0, -1), (1, "attack", 2, 0));
            // At 24 fps the six-frame attack lasts 0.25 s, so its two plays take two engine
            // frames. Idle's playTimes of 0 makes it loop.
            UnityFactory.factory.LoadDragonBonesData(new TextAsset(@"{ ""name"": ""hero"", ""frameRate"": 24, ""armature"": [ {
                ""name"": ""body"", ""bone"": [ { ""name"": ""root"" } ], ""slot"": [ { ""name"": ""body"", ""parent"": ""root"" } ],
                ""animation"": [ { ""name"": ""idle"", ""duration"": 24, ""playTimes"": 0 }, { ""name"": ""attack"", ""duration"": 6 } ] } ] }"));
            UnityArmatureComponent armature = UnityFactory.factory.BuildArmatureComponent("body", "hero");
            DragonBoneAnimControl control = new DragonBoneAnimControl();
            control.InitArmatureComponet(armature);
            List<int> finished = new List<int>();

            control.SetAnimationState(1, 1f, finished.Add, -1);
            EngineLoop.Run(1);
            // After one frame only the first of attack's two plays is done.
            Assert.Empty(finished);
            Assert.Equal("attack", armature.animation.lastAnimationName);

            EngineLoop.Run(1);

            // After the second play the callback receives state id 1, and the armature switches to
            // idle.
            Assert.Equal(new[] { 1 }, finished);
            Assert.Equal("idle", armature.animation.lastAnimationName);
        }

        [Fact]
        public void SpineHolderStaysAndKeepsItsFinishCallbackWhenItsFirstSkeletonLoads()
        {
            AnimationStates((0, "idle", 0, -1));
            string dir = Path.Combine(Path.GetTempPath(), "plugin-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "ui"));
            try
            {
                // The bundle is a zip file holding a prefab entry described as JSON, placed under
                // ui/ in the writable path.
                using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, "ui", "hero.ab"), ZipArchiveMode.Create))
                using (var w = new StreamWriter(zip.CreateEntry("hero.prefab").Open()))
                    w.Write("{\"name\": \"hero\", \"components\": [\"UnityEngine.RectTransform\", \"Spine.Unity.SkeletonGraphic\"]}");
                ManagerRoot.Create();
                AssetLoader.GetInstance();
                AssetBundleWWWLoader.Initialize();
                AssetBundleCacheManager.SetAssetBundleWritablePath(dir);
                AssetBundleCacheManager.isFullGameForTest = true;
                // A single MoveNext runs Initialize up to its first yield, which is all these
                // loaders need here.
                AssetBundleCacheManager.Initialize().MoveNext();
                new GameObject("[Pool]Attachments").AddComponent<SpawnPool>();
                var holder = new GameObject("spine", typeof(RectTransform), typeof(SkeletonGraphic)).AddComponent<VELNOZOSpine>();
                int loaded = -2;
                var finished = new List<int>();

                // State 3 has no row, so nothing plays and the finish callback stays pending.
                holder.SetSpine("ui/hero.ab", null, 3, 1f, ret => loaded = ret, finished.Add);
                // Steps up to ten frames until the load callback fires, then one more frame so the
                // loaded skeleton can settle.
                for (int i = 0; i < 10 && loaded == -2; i++)
                    EngineLoop.Step();
                EngineLoop.Step();

                Assert.Equal(0, loaded);
                // Unity's overloaded == makes a destroyed component compare equal to null, so this
                // checks that the holder was not destroyed.
                Assert.True(holder != null);
                // The loaded prefab is instantiated as a child of the holder.
                Assert.NotNull(holder.transform.Find("hero(Clone)"));
                Assert.Empty(finished);
            }
            finally
            {
                AssetBundleCacheManager.isFullGameForTest = false;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NegativeScreenEffectFadesInAndOutOverItsTime()
        {
            GameObject go = new GameObject("camera");
            CameraScreenEffect effect = go.AddComponent<CameraScreenEffect>();
            effect.negative = go.AddComponent<Negative>();
            EngineLoop.Step();
            // The effect starts out disabled.
            Assert.False(effect.negative.enabled);

            effect.SetNegative(true, 0.8f, 1f);
            EngineLoop.Run(2);
            // Fading to 0.8 over 1 s, two frames (0.5 s) give 0.8 × 0.5 = 0.4.
            Assert.Equal(0.4f, effect.negative.Amount, 4);
            EngineLoop.Run(2);
            Assert.True(effect.negative.enabled);

            effect.SetNegative(false, 0f, 0.5f);
            EngineLoop.Run(1);
            // Fading from 0.8 to 0 over 0.5 s, one frame (0.25 s) is halfway, which gives 0.4. The
            // next frame reaches 0 and disables the effect.
            Assert.Equal(0.4f, effect.negative.Amount, 4);
            EngineLoop.Run(1);
            Assert.Equal(0f, effect.negative.Amount);
            Assert.False(effect.negative.enabled);
        }

        [Fact]
        public void WebSocketTransportDoesTheSaltHandshakeWithALocalServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            List<byte[]> received = new List<byte[]>();
            // The server accepts one web socket and reads three messages. After the second, it
            // answers with a 4-byte int (12345).
            Task server = Task.Run(async () =>
            {
                WebSocket ws = (await (await listener.GetContextAsync()).AcceptWebSocketAsync(null)).WebSocket;
                byte[] buffer = new byte[256];
                for (int i = 0; i < 3; ++i)
                {
                    WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    received.Add(buffer.AsSpan(0, r.Count).ToArray());
                    if (i == 1)
                    {
                        await ws.SendAsync(new ArraySegment<byte>(BitConverter.GetBytes(12345)), WebSocketMessageType.Binary, true, CancellationToken.None);
                    }
                }
            });
            AppDataModel.SetAppConfig(PropertiesReader.Load("WebSocketConnectType: 1\n"));
            NetWebSocket net = new NetWebSocket();
            bool communicated = false;
            net.SetCommunicatedListener(id => communicated = true);

            Assert.True(net.Connect("127.0.0.1", port));
            // Waits up to 500 steps of 10 ms for both the client's communicated callback and the
            // server task to complete.
            for (int i = 0; i < 500 && !(communicated && server.IsCompleted); ++i)
            {
                EngineLoop.Step();
                Thread.Sleep(10);
            }
            listener.Stop();

            Assert.True(communicated);
            // The first message is a text header naming the host and port. It is followed by a
            // 4-byte message and then a 2-byte one.
            Assert.StartsWith("tgw_l7_forward\r\nHost:127.0.0.1:" + port, System.Text.Encoding.ASCII.GetString(received[0]));
            Assert.Equal(4, received[1].Length);
            Assert.Equal(2, received[2].Length);
        }

        [Fact]
        public void WebSocketTransportReportsAnErrorForAHostOffThisMachine()
        {
            AppDataModel.SetAppConfig(PropertiesReader.Load("WebSocketConnectType: 1\n"));
            NetWebSocket net = new NetWebSocket();
            List<NetRet> errors = new List<NetRet>();
            net.SetErrorListener((ret, code, msg, id) => errors.Add(ret));

            net.Connect("192.0.2.10", 8080);
            EngineLoop.Run(2);

            Assert.Equal(NetRet.NS_RET_CONNECT_BEGIN_ERROR, errors[0]);
        }

        [Fact]
        public void The4399SignInTextCheckAndOrderAnswerLuasCallbackWithAFailure()
        {
            List<string> answers = new List<string>();
            Helpers.PC4399Helper.Init("");
            Helpers.PC4399Helper.SetCallbacks((name, json) => answers.Add(name + " " + json));
            // Builds a JSON object in which each of the listed keys maps to "1".
            string order = "{" + string.Join(",", Array.ConvertAll("json_shop_id data json_roleid json_test json_sid json_url adid json_shop_name json_attach json_level lang json_viplevel json_shop_desc json_rolename product_type json_rmb json_sname".Split(' '), k => "\"" + k + "\":\"1\"")) + "}";
            try
            {
                Helpers.PC4399Helper.ExecCmd("reqLogin", "");
                Helpers.PC4399Helper.ExecCmd("MsgSecCheck", "{\"text\":\"hi\"}");
                Helpers.PC4399Helper.ExecCmd("Pay", order);
            }
            finally
            {
                // The callbacks are cleared in finally, so later tests never call into this test's
                // list.
                Helpers.PC4399Helper.SetCallbacks(null);
            }

            // Each command answers through its own callback name with a failure payload: a false
            // result for login and pay, and empty output words for the text check.
            Assert.Equal(new[] { "onLogin {\"jsonStr\":{\"result\":\"false\"}}", "onreMsgSecCheck {\"jsonStr\":{\"output_words\":\"\"}}", "onPay {\"jsonStr\":{\"result\":\"false\"}}" }, answers);
        }

        [Fact]
        public void TipWidensItsBackgroundToItsTextMeshProText()
        {
            GameObject prefab = new GameObject("tip", typeof(RectTransform), typeof(CanvasGroup));
            TipTextColor tip = prefab.AddComponent<TipTextColor>();
            tip._canvasGroup = prefab.GetComponent<CanvasGroup>();
            GameObject label = new GameObject("label", typeof(RectTransform));
            label.transform.SetParent(prefab.transform, false);
            tip._tipProText = label.AddComponent<TextMeshProUGUI>();
            tip._tipProText.fontSize = 20f;
            RectTransform parent = new GameObject("tips", typeof(RectTransform)).GetComponent<RectTransform>();

            TipText shown = TipText.Create(parent, prefab, new string('a', 50), 40f);
            TipText small = TipText.Create(parent, prefab, "ok", 40f);

            // Ten units a character at size 20, plus the fixed 20; 400 at least.
            Assert.Equal(520f, ((RectTransform)shown.transform).sizeDelta.x);
            // For example, 50 × 10 + 20 = 520 for the 50 a's, while "ok" gives 2 × 10 + 20 = 40,
            // which is raised to 400.
            Assert.Equal(400f, ((RectTransform)small.transform).sizeDelta.x);
        }

        [Fact]
        public void EasyCollidersProjectionOntoAHorizontalLineKeepsThePointsXAndTheLinesY()
        {
            Vector2 projected = Vector2.zero;
            // Projects the point (5, 7) onto the line through (1, 2) with slope 0 (y = 2), so x
            // stays 5.
            EasyCollider2D.Rectangle.GetProjectivePoint(new Vector2(1f, 2f), 0f, new Vector2(5f, 7f), ref projected);
            Assert.Equal(new Vector2(5f, 2f), projected);
            // On the line y = x the same point lands at (6, 6).
            EasyCollider2D.Rectangle.GetProjectivePoint(new Vector2(1f, 1f), 1f, new Vector2(5f, 7f), ref projected);
            Assert.Equal(new Vector2(6f, 6f), projected);
        }

        [Fact]
        public void AnEasyColliderRectanglesForwardIsItsRightTurnedAQuarterAsItIsDrawn()
        {
            var rect = new EasyCollider2D.Rectangle();
            rect.Setup(Vector3.zero, Vector2.zero, 4f, 2f, 90f);
            // Drawn turned 90° about y, the rectangle's right is (0, -1) and its forward (1, 0).
            Assert.Equal(0f, rect.Right().x, 4);
            Assert.Equal(-1f, rect.Right().y, 4);
            Assert.Equal(1f, rect.Forward().x, 4);
            Assert.Equal(0f, rect.Forward().y, 4);
        }

        [Fact]
        public void AnEasyColliderRectangleHitByACircleOverItsTopEdgeGivesTheOffsetAcrossThatEdge()
        {
            var rect = new EasyCollider2D.Rectangle();
            rect.Setup(Vector3.zero, Vector2.zero, 4f, 2f, 0f);
            float dst = 0f;
            // The circles are placed in the x–z plane with y at 0: the first is centred 1.5 along
            // z, the second 2.5 along x, and each has radius 1.
            Assert.True(rect.IntersectCircle(new Vector3(1f, 0f, 1.5f), 1f, ref dst));
            Assert.Equal(1.5f, dst);
            Assert.True(rect.IntersectCircle(new Vector3(2.5f, 0f, 0.5f), 1f, ref dst));
            Assert.Equal(2.5f, dst);
        }
    }
}

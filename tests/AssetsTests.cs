/*
 * Drives the game's asset pipeline end to end inside an engine loop that the facts step by hand.
 * Bundles are written as zip files whose entries are either JSON descriptions of prefabs, scenes
 * and assets, or raw image, video and sound bytes. They are loaded through ResourceHelper,
 * AssetLoader and the bundle cache, and the windows, maps, videos, sounds and tweens that result
 * are checked. Each instance gets its own temporary folder and a reset EngineLoop from the
 * constructor. Dispose turns the cache's test flag off, closes any local HTTP server and deletes
 * the folder. StartLoaders runs after the bundles are written and before any load; StepUntil or
 * EngineLoop.Run then advances frames so queued loads and callbacks complete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using ConfigData;
using Framework;
using Helpers;
using IsoTilemapGame;
using Lua;
using PoolSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UpdateSystem;
using VELNOZO;
using Xunit;
using Crc32 = ICSharpCode.SharpZipLib.Checksums.Crc32;

namespace Tests
{
    /// <summary>The game's loaders on the engine's web requests, asset bundles and scenes.</summary>
    public class AssetsTests : IDisposable
    {
        /// <summary>
        /// Each instance gets a folder named with a fresh GUID, so runs never share bundle files or
        /// downloads.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "assets-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set only by Serve. It stays null for facts that need no server, which is why Dispose
        /// checks it before closing.
        /// </summary>
        HttpListener m_Server;

        public AssetsTests()
        {
            // The shared engine loop is reset first, so the frame stepping here starts from the
            // loop's initial state.
            EngineLoop.Reset();
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            // StartLoaders sets this static flag, so it is cleared here to keep it from outliving
            // the fact.
            AssetBundleCacheManager.isFullGameForTest = false;
            if (m_Server != null)
                m_Server.Close();
            // The recursive delete removes the bundles, downloaded files and config tables written
            // under the folder.
            Directory.Delete(m_Dir, true);
        }

        /// <summary>Starts a server on 127.0.0.1 that answers each path with its bytes, others with 404; returns its URL.</summary>
        string Serve(Dictionary<string, byte[]> files)
        {
            // Binding a listener to port 0 lets the OS pick a free port. The listener is stopped
            // at once so HttpListener can take that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Server = new HttpListener();
            m_Server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Server.Start();
            // Requests are served one at a time on a background thread. GetContext throws once
            // Close in Dispose stops the listener, and that ends the thread.
            new Thread(() =>
            {
                while (m_Server.IsListening)
                {
                    HttpListenerContext context;
                    try { context = m_Server.GetContext(); }
                    catch (Exception) { return; }
                    byte[] body;
                    // The lookup uses the URL's absolute path, so dictionary keys start with a
                    // slash, as in "/base.ab".
                    if (!files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                    {
                        // Unknown paths get a 404 with an empty body, which UnityWebRequest
                        // reports as a ProtocolError.
                        context.Response.StatusCode = 404;
                        body = new byte[0];
                    }
                    // ContentLength64 is set before the write so the response goes out with a
                    // fixed length.
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            // The URL has no trailing slash, because callers append paths such as "/base.ab".
            return "http://127.0.0.1:" + port;
        }

        /// <summary>Steps frames (the transfers run on other threads) until done, 10 s at most.</summary>
        static void StepUntil(Func<bool> done)
        {
            // done is checked before every step, so a condition that is already true costs no
            // frames. 2000 rounds of 5 ms give the bound of about 10 s.
            for (int i = 0; i < 2000 && !done(); i++)
            {
                EngineLoop.Step();
                Thread.Sleep(5);
            }
            // Checked once more after the loop, so a timeout fails here rather than at a later
            // assert.
            Assert.True(done());
        }

        /// <summary>Writes a bundle (a zip) under the test folder with the entries given (text or bytes).</summary>
        void Bundle(string name, params (string entry, object content)[] entries)
        {
            string path = Path.Combine(m_Dir, name);
            // Creates subfolders such as ui/, so bundle names can carry a path.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (var (entry, content) in entries)
                {
                    // A byte[] is written as it is. Any other content is cast to string and stored
                    // as UTF-8, so content of another type throws InvalidCastException.
                    byte[] bytes = content as byte[] ?? Encoding.UTF8.GetBytes((string)content);
                    using (Stream s = zip.CreateEntry(entry).Open())
                        s.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>What the start makes before it loads from bundles: the managers' root, the asset
        /// loader and the bundle cache in its no-update mode, over the test folder.</summary>
        void StartLoaders()
        {
            ManagerRoot.Create();
            AssetLoader.GetInstance();
            AssetBundleWWWLoader.Initialize();
            // The writable path is set before Initialize, so the cache looks for bundles in the
            // test folder.
            AssetBundleCacheManager.SetAssetBundleWritablePath(m_Dir);
            AssetBundleCacheManager.isFullGameForTest = true;
            // Initialize returns an enumerator. Only its first MoveNext runs here, so anything it
            // does after its first yield does not run.
            AssetBundleCacheManager.Initialize().MoveNext();
            AssetBundleRef.OnDeleteSelfCallback = AssetBundleCacheManager.OnDeleteAssetBundleRef;
        }

        static long Crc(byte[] data)
        {
            // SharpZipLib's CRC-32 over the whole array. Value is the checksum a download handler
            // is told to expect.
            var crc = new Crc32();
            crc.Update(data);
            return crc.Value;
        }

        [Fact]
        public void ToFileDownloadHandlerStreamsADownloadToItsFileAndChecksItsCrc()
        {
            // Seed 1 makes the data the same on every run. 300000 bytes are far more than the
            // 4096-byte buffers of the later handlers, so the body does not fit their buffer in
            // one piece.
            var data = new byte[300000];
            new System.Random(1).NextBytes(data);
            string url = Serve(new Dictionary<string, byte[]> { { "/base.ab", data } }) + "/base.ab";

            string good = Path.Combine(m_Dir, "good.tmp");
            // The handler gets a buffer from its pool, the file to write, the expected size and
            // the expected CRC. Every handler here opens its file stream before the request is
            // sent.
            var handler = new ToFileDownloadHandler(ToFileDownloadHandler.ByteArrayPool.Alloc(data.Length), good, data.Length, Crc(data));
            Assert.True(handler.OpenFileStream());
            var www = UnityWebRequest.Get(url);
            www.downloadHandler = handler;
            var op = www.SendWebRequest();
            // Right after sending, the request is not done yet; it completes only as frames are
            // stepped.
            Assert.False(op.isDone);
            StepUntil(() => op.isDone);
            // error is read only after Close(url), so the checks below see what Close leaves in
            // it.
            handler.Close(url);
            Assert.Equal(UnityWebRequest.Result.Success, www.result);
            Assert.Equal(200, www.responseCode);
            Assert.Null(handler.error);
            Assert.Equal(data, File.ReadAllBytes(good));

            // The same bytes against another CRC: the file is written, the handler reports the fault.
            var wrong = new ToFileDownloadHandler(new byte[4096], Path.Combine(m_Dir, "wrong.tmp"), data.Length, Crc(data) ^ 1);
            wrong.OpenFileStream();
            www = UnityWebRequest.Get(url);
            www.downloadHandler = wrong;
            op = www.SendWebRequest();
            StepUntil(() => op.isDone);
            wrong.Close(url);
            Assert.StartsWith("[TFDL]: crc error", wrong.error);

            // A missing page: an HTTP error with its code, and no file of the expected size.
            var missing = new ToFileDownloadHandler(new byte[4096], Path.Combine(m_Dir, "missing.tmp"), data.Length, 0);
            missing.OpenFileStream();
            // Appending ".missing" makes a path the server does not know.
            www = UnityWebRequest.Get(url + ".missing");
            www.downloadHandler = missing;
            op = www.SendWebRequest();
            StepUntil(() => op.isDone);
            missing.Close(url);
            Assert.Equal(UnityWebRequest.Result.ProtocolError, www.result);
            Assert.Equal(404, www.responseCode);
            Assert.StartsWith("[TFDL]: wrong filesize", missing.error);
        }


        /// <summary>
        /// A window prefab in the JSON form the bundles here use. A component is either a type name
        /// or a type with fields. {"ref": path} points at an object by its path under the prefab
        /// root, where an empty path is the root itself. {"asset": name} names another entry of the
        /// same bundle. Ok's ButtonType is the 7 that SimulationClickOneButton looks for, and List
        /// starts inactive.
        /// </summary>
        const string WinPrefab = """
            {"name": "Win", "components": [{"type": "UnityEngine.RectTransform", "fields": {"sizeDelta": {"x": 800, "y": 600}}},
                "UnityEngine.Canvas", "UnityEngine.UI.GraphicRaycaster",
                {"type": "Lua.VELNOZOWindowLua", "fields": {"hideType": "active", "ChildTransformArray": [{"ref": "Title"}, {"ref": "Ok"}, {"ref": "List"}]}}],
             "children": [
                {"name": "Title", "components": ["UnityEngine.RectTransform", {"type": "UnityEngine.UI.Text", "fields": {"text": "Hello"}}]},
                {"name": "Ok", "components": [{"type": "UnityEngine.RectTransform", "fields": {"sizeDelta": {"x": 100, "y": 40}, "anchoredPosition": {"x": 0, "y": -200}}},
                    "UnityEngine.UI.Image", "UnityEngine.UI.Button",
                    {"type": "Framework.SimulationButtonRaycastComponent", "fields": {"ButtonType": 7, "Window": {"ref": ""}}}]},
                {"name": "List", "active": false, "components": ["UnityEngine.RectTransform",
                    {"type": "VELNOZO.VELNOZOWidgetList", "fields": {"ItemPrefab": {"asset": "item"}, "Context": {"ref": "List"}}}]}]}
            """;

        [Fact]
        public void AWindowFromItsBundlesPrefabRunsWithItsFieldsAndTakesASimulatedClick()
        {
            Screen.width = 800;
            Screen.height = 600;
            Bundle("ui/win.ab", ("Win.prefab", WinPrefab), ("Item.prefab", """{"name": "Item", "components": ["VELNOZO.VELNOZOWidgetBase"]}"""));
            StartLoaders();
            // An EventSystem with an input module is in the scene before any click is simulated.
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
            GameObject gui = new GameObject("GUI_ROOT");
            // GUI_ROOT is inactive while its VELNOZOManager is added. Unity defers the new
            // component's Awake until the object is activated, which happens only after
            // defaultCanvas is set.
            gui.SetActive(false);
            gui.AddComponent<VELNOZOManager>().defaultCanvas = new GameObject("Canvas", typeof(Canvas)).GetComponent<Canvas>();
            gui.SetActive(true);
            GameObject prefab = null;
            // The lower-case name "win" finds the entry Win.prefab.
            ResourceHelper.LoadGameObjectFromBundle("ui/win.ab", "win", (p, assetRef) => prefab = p);
            StepUntil(() => prefab != null);
            Assert.Equal("Win", prefab.name);
            // The loaded prefab itself is not active in any hierarchy; only its clones run.
            Assert.False(prefab.activeInHierarchy);

            // The clone is active and enabled at once, and its kill time is 0 unless it is set.
            VELNOZOWindowLua win = UIManager.CreateWindow(prefab, 0, "ui/win.ab");
            Assert.Equal("Win(Clone)", win.name);
            Assert.True(win.isActiveAndEnabled);
            Assert.Equal(0f, win.WindowKillTime);
            // Child index 0 is the first ChildTransformArray entry, Title, so its Text holds the
            // "Hello" from the prefab data.
            Assert.Equal("Hello", win.GetChildText(0).text);
            Transform list = win.GetChildTransform(2);
            Assert.False(list.gameObject.activeSelf);
            // Two items are made from ItemPrefab, the Item entry, even though List itself is
            // inactive.
            list.GetComponent<VELNOZOWidgetList>().SetListCount(2);
            Assert.Equal(2, list.childCount);

            bool clicked = false;
            win.GetChildTransform(1).GetComponent<Button>().onClick.AddListener(() => clicked = true);
            // Two frames pass after Show before the click is simulated on the button with
            // ButtonType 7.
            win.Show();
            EngineLoop.Run(2);
            Assert.True(GameInterface.SimulationClickOneButton(7));
            Assert.True(clicked);
            // With a kill time of 0, the window is gone one frame after Close. The == null test
            // uses Unity's comparison for destroyed objects.
            win.Close();
            EngineLoop.Step();
            Assert.True(win == null);

            // a window closing through its exit time no longer takes a simulated click
            win = UIManager.CreateWindow(prefab, 0, "ui/win.ab");
            // A kill time of 1 s keeps the closing window around after Close. The click below is
            // still refused one frame later.
            win.WindowKillTime = 1f;
            win.Show();
            EngineLoop.Run(2);
            win.Close();
            EngineLoop.Step();
            Assert.False(GameInterface.SimulationClickOneButton(7));
        }

        /// <summary>The first scene (GUI_ROOT, and GUIConfig from the shipped streaming assets), the loaders,
        /// and the bundle's prefab loaded through ResourceHelper.</summary>
        GameObject LoadFromFirstScene(string bundle, string asset)
        {
            // The streaming assets path is swapped only while the first scene loads and runs its
            // first frame, so GUIConfig is read from the shipped files. The original path is
            // restored afterwards.
            string streaming = Application.streamingAssetsPath;
            Application.streamingAssetsPath = StartTests.Streaming();
            Launcher.Scenes.Register("Common.TimerComponent");
            SceneManager.LoadScene(Launcher.Scenes.First);
            EngineLoop.Step();
            Application.streamingAssetsPath = streaming;
            StartLoaders();
            GameObject prefab = null;
            ResourceHelper.LoadGameObjectFromBundle(bundle, asset, (p, assetRef) => prefab = p);
            // The prefab arrives in a callback on a later frame, so frames are stepped until it is
            // set.
            StepUntil(() => prefab != null);
            return prefab;
        }

        [Fact]
        public void TheFirstScenesGUIConfigGraysATextExAndNamesTheMaterialsOfAWindowsImages()
        {
            Bundle("ui/text.ab", ("Win.prefab", """
                {"name": "Win", "components": ["UnityEngine.RectTransform", {"type": "Lua.VELNOZOWindowLua", "fields": {"ChildTransformArray": [{"ref": "Label"}, {"ref": "Icon"}]}}],
                 "children": [{"name": "Label", "components": ["UnityEngine.RectTransform", {"type": "TextEx", "fields": {"m_Text": "Hello"}}]},
                    {"name": "Icon", "components": ["UnityEngine.RectTransform", "UnityEngine.UI.Image", {"type": "VELNOZO.VELNOZOImage", "fields": {"IconImage": {"ref": "Icon"}}}]}]}
                """));
            VELNOZOWindowLua win = UIManager.CreateWindow(LoadFromFirstScene("ui/text.ab", "win"), 0, "ui/text.ab");
            EngineLoop.Step();
            TextEx label = win.GetChildTransform(0).GetComponent<TextEx>();
            Assert.Equal("Hello", label.text);
            Material normal = label.material;
            // SetGray swaps in GUIConfig's shared gray material, then swaps back to the exact
            // material held before.
            label.SetGray(true);
            Assert.Same(GUIConfig.Instance.uiGrayMat, label.material);
            label.SetGray(false);
            Assert.Same(normal, label.material);

            // The name matches a known material, so the image's material takes that name.
            win.SetChildCSImageMaterial(1, "UI-Unlit-TextUnderline");
            Assert.Equal("UI-Unlit-TextUnderline", win.GetChildImage(1).material.name);
            // A name that matches no known material leaves the image's current material. The
            // misspelt name therefore keeps "UI-Unlit-TextUnderline" from the call above.
            win.SetChildCSImageMaterial(1, "UI-Unlit-TextUnderlin");
            Assert.Equal("UI-Unlit-TextUnderline", win.GetChildImage(1).material.name);
        }

        [Fact]
        public void TheShippedGUIConfigGivesAnItemSlotItsQualityTextsFlagsAndCoolDownAClonePrefabAndASharedTween()
        {
            Bundle("ui/item.ab", ("Win.prefab", """
                {"name": "Win", "components": ["UnityEngine.RectTransform", {"type": "Lua.VELNOZOWindowLua", "fields": {"ChildTransformArray": [{"ref": "Item"}, {"ref": "Clones"}, {"ref": "Pop"}]}}],
                 "children": [{"name": "Item", "components": ["UnityEngine.RectTransform", {"type": "VELNOZO.VELNOZOItemBase", "fields": {"ChildTransformArray": [], "qualityImage": {"ref": "Item/Quality"}, "coolDownIndex": 0}}],
                    "children": [{"name": "Quality", "components": ["UnityEngine.RectTransform", "UnityEngine.UI.Image"]}]},
                  {"name": "Clones", "components": ["UnityEngine.RectTransform", {"type": "VELNOZO.UIChildCloneControl", "fields": {"mPrivotList": [{"ref": "Clones/Pivot"}]}}],
                    "children": [{"name": "Pivot", "components": ["UnityEngine.RectTransform", {"type": "VELNOZO.UIChildPrivotItem", "fields": {"Index": 0}}]}]},
                  {"name": "Pop", "components": ["UnityEngine.RectTransform", {"type": "Common.DOTweenBuilder", "fields": {"sharedTweenID": "Pop"}}]}]}
                """));
            VELNOZOWindowLua win = UIManager.CreateWindow(LoadFromFirstScene("ui/item.ab", "win"), 0, "ui/item.ab");
            VELNOZOItemBase item = win.GetChildItemBase(0);
            // Quality 1 gives the sprite "Quality1" from the shipped config, and -1 clears the
            // override sprite.
            item.SetIconQuality(1);
            Assert.Equal("Quality1", item.qualityImage.overrideSprite.name);
            item.SetIconQuality(-1);
            Assert.Null(item.qualityImage.overrideSprite);

            // runtime children from the item template, placed in its sibling order whatever the order made
            item.SetCenterText("Lv 3");
            // Index 20 fills TopLeftText, as the name list and the text check below show.
            item.SetCommonText(20, "x2");
            item.SetTopLeftFlag(2);
            item.SetCoolDown(0, 5);
            // Calling SetCoolDown twice with the same index makes only one CoolDown clone.
            item.SetCoolDown(0, 5);
            item.SetBottomLeftFlag(1);
            // The clones were made in the order CenterText, TopLeftText, TopLeftFlag, CoolDown,
            // BottomLeftFlag. They end up in the template's order, after the prefab's own Quality
            // child.
            Assert.Equal(new[] { "Quality", "CenterText(Clone)", "BottomLeftFlag(Clone)", "TopLeftFlag(Clone)", "TopLeftText(Clone)", "CoolDown(Clone)" },
                item.transform.Cast<Transform>().Select(t => t.name));
            Assert.Equal(new[] { "Lv 3", "x2" }, new[] { "CenterText(Clone)", "TopLeftText(Clone)" }.Select(n => item.transform.Find(n).GetComponent<Text>().text));
            Image flag = item.transform.Find("TopLeftFlag(Clone)").GetComponent<Image>();
            Assert.Equal("Flag2", flag.overrideSprite.name);
            // Flag -1 disables the flag image without removing it. Gray index 6 reaches the
            // top-left flag, whose ImageGray is enabled.
            item.SetTopLeftFlag(-1);
            Assert.False(flag.enabled);
            item.SetIconGrayByIndex(6, true);
            Assert.True(flag.GetComponent<ImageGray>().enabled);

            // Makes one clone named "a" under the pivot with Index 0 of child 1 (Clones); the
            // clone carries a UIChildItem.
            win.SetCreatChildClonePrefabEx(1, new[] { 0 }, new[] { 0 }, new[] { "a" });
            Assert.NotNull(win.transform.Find("Clones/Pivot/a").GetComponent<UIChildItem>());
            // After 40 frames, the shared tween "Pop" from the config has left the scale at 1.2.
            EngineLoop.Run(40);
            Assert.Equal(1.2f, win.transform.Find("Pop").localScale.x, 3);
        }

        [Fact]
        public void AUIRootPrefabsSettingsGiveGuiRootItsCanvasAndTouchMaskSoAWindowGoesUnderThatCanvas()
        {
            Bundle("ui/root.ab", ("UIRoot.prefab", """
                {"name": "UIRoot", "components": ["UnityEngine.RectTransform", "GUIRoot", {"type": "GUISettings", "fields": {"UICanvas": [{"ref": "UICanvas"}], "touchMaskButton": {"ref": "TouchMask"}}}],
                 "children": [{"name": "UICanvas", "components": ["UnityEngine.RectTransform", "UnityEngine.Canvas"]},
                    {"name": "TouchMask", "components": ["UnityEngine.RectTransform", "UnityEngine.UI.Image", "UnityEngine.UI.Button"]}]}
                """), ("Win.prefab", """{"name": "Win", "components": ["UnityEngine.RectTransform", "Lua.VELNOZOWindowLua"]}"""));
            GameObject root = LoadFromFirstScene("ui/root.ab", "uiroot");
            // SavePowerModeSet on GUI_ROOT stays disabled until a UIRoot with GUISettings is
            // cloned. One frame after the clone it is enabled and uses the TouchMask image, which
            // is kept inactive.
            SavePowerModeSet savePower = GameObject.Find("GUI_ROOT").GetComponent<SavePowerModeSet>();
            Assert.False(savePower.enabled);
            UnityEngine.Object.Instantiate(root);
            EngineLoop.Step();
            Assert.True(savePower.enabled);
            Assert.Equal("TouchMask", savePower.maskImg.name);
            Assert.False(savePower.maskImg.gameObject.activeSelf);
            GameObject win = null;
            ResourceHelper.LoadGameObjectFromBundle("ui/root.ab", "win", (p, assetRef) => win = p);
            StepUntil(() => win != null);
            // A window made after that goes under UICanvas, which itself now sits under GUI_ROOT.
            Transform canvas = UIManager.CreateWindow(win, 0, "ui/root.ab").transform.parent;
            Assert.Equal(new[] { "UICanvas", "GUI_ROOT" }, new[] { canvas.name, canvas.parent.name });
        }

        [Fact]
        public void AWindowPrefabsRootCanvasKeepsItsSavedSizeSoItsScrollerMakesOnlyTheRowsInView()
        {
            // The root keeps its saved 200 x 100 size even though it has a Canvas. Rows stretches
            // to fill it, and each cell is 25 high.
            Bundle("ui/list.ab", ("List.prefab", """
                {"name": "List", "components": [{"type": "UnityEngine.RectTransform", "fields": {"sizeDelta": {"x": 200, "y": 100}}}, "UnityEngine.Canvas",
                    {"type": "Lua.VELNOZOWindowLua", "fields": {"ChildTransformArray": [{"ref": "Rows"}]}}],
                 "children": [{"name": "Rows", "components": [
                    {"type": "UnityEngine.RectTransform", "fields": {"anchorMin": {"x": 0, "y": 0}, "anchorMax": {"x": 1, "y": 1}, "sizeDelta": {"x": 0, "y": 0}}},
                    {"type": "UnityEngine.UI.ScrollRect", "fields": {"content": {"ref": "Rows/Content"}}}, "VELNOZO.VELNOZOEnhancedScroller",
                    {"type": "Lua.EnhancedScrollerLua", "fields": {"Scroller": {"ref": "Rows"}, "CellViewPrefabs": [{"asset": "cell"}]}}],
                    "children": [{"name": "Content", "components": ["UnityEngine.RectTransform"]}]}]}
                """), ("Cell.prefab", """
                {"name": "Cell", "components": [{"type": "UnityEngine.RectTransform", "fields": {"sizeDelta": {"x": 200, "y": 25}}},
                    {"type": "Lua.EnhancedScrollerCellViewLua", "fields": {"cellIdentifier": "cell"}}]}
                """));
            VELNOZOWindowLua win = UIManager.CreateWindow(LoadFromFirstScene("ui/list.ab", "list"), 0, "ui/list.ab");
            EnhancedScrollerLua list = win.GetChildTransform(0).GetComponent<EnhancedScrollerLua>();
            Transform content = list.Scroller.ScrollRect.content;
            // 8 rows of 25 in a view 100 high: rows 0 to 3 fill the view, so the end index is 3
            // and there are 4 cell objects.
            list.InitData(8, 25f);
            Assert.Equal(new Vector2(200f, 100f), ((RectTransform)win.transform).sizeDelta);
            Assert.Equal(3, list.GetEndCellViewIndex());
            Assert.Equal(4, content.childCount);

            Transform first = list.GetActiveCellView(0).transform;
            // Jumping to row 4 shows rows 4 to 7 with still only 4 children. The cell views are
            // reused, so the first cell object now shows one of rows 4 to 7.
            list.JumpToDataIndex(4);
            Assert.Equal(7, list.GetEndCellViewIndex());
            Assert.Equal(4, content.childCount);
            Assert.Contains(first, new[] { 4, 5, 6, 7 }.Select(i => list.GetActiveCellView(i).transform));
        }

        [Fact]
        public void ABundleAndItsDependencyAreReleasedOnceTheCachedPrefabIsUnloadedAndItsLastCloneDestroyed()
        {
            Bundle("ui/box.ab", ("Box.prefab", """{"name": "Box", "children": [{"name": "Lid"}]}"""));
            Bundle("ui/common.ab", ("readme.txt", "common"));
            StartLoaders();
            // common.ab is declared a dependency of box.ab, so it loads with box.ab and is
            // released with it.
            AssetBundleCacheManager.SetDependencies("ui/box.ab", new[] { "ui/common.ab" });
            bool cached = false, again = false;
            ResourceHelper.LoadPrefab("ui/box.ab", ab => cached = true);
            // A second load of the same prefab before the first is cached is answered too.
            ResourceHelper.LoadPrefab("ui/box.ab", ab => again = true);
            StepUntil(() => cached && again);
            // The clone carries an enabled AssetRefHolderMono, which keeps the bundle loaded while
            // the clone lives.
            GameObject box = ResourceHelper.CloneGameObject("ui/box.ab", null);
            Assert.True(box.GetComponent<AssetRefHolderMono>().isActiveAndEnabled);
            // Unloading the prefab and clearing the cache is not enough while the clone lives:
            // box.ab stays loaded.
            ResourceHelper.UnloadPrefab("ui/box.ab");
            EngineLoop.Run(10);
            AssetCacheManager.Clear(false);
            Assert.Contains("ui/box.ab", AssetBundleCacheManager.ShowLoaded());

            // Destroy takes effect at the end of a frame. After the frames and another Clear, both
            // the bundle and its dependency are gone.
            UnityEngine.Object.Destroy(box);
            EngineLoop.Run(10);
            AssetCacheManager.Clear(false);
            Assert.DoesNotContain("ui/box.ab", AssetBundleCacheManager.ShowLoaded());
            Assert.DoesNotContain("ui/common.ab", AssetBundleCacheManager.ShowLoaded());
        }

        [Fact]
        public void AHexMapAndItsTileFromABundleGiveAPathThroughTheOnlyGapOfAWall()
        {
            // Ground.asset is a tile group with m_GroupID 1 and cell configs 1 and 2.
            Bundle("map/hex.ab", ("HexMap.prefab", """
                {"name": "HexMap", "components": ["UnityEngine.Grid", {"type": "IsoTilemapGame.HexagonGameMap", "fields": {
                    "mapLayerList": [{"layer": "Ground", "tilemap": {"ref": "Ground"}}], "m_MapCamera": {"ref": "Camera"}}}],
                 "children": [{"name": "Ground", "components": ["UnityEngine.Tilemaps.Tilemap"]}, {"name": "Camera", "components": ["UnityEngine.Camera"]}]}
                """), ("Ground.asset", """{"m_GroupID": 1, "cellConfigList": [{"ID": 1}, {"ID": 2}]}"""));
            // The surface table: ground (1) lets a unit pass, wall (2) does not.
            RawDataConfig.rootPath = m_Dir;
            // The table is written with the generated key and CRC of secretscentsurfaceconfig and
            // has 2 rows. In each row, the byte after the id and the 1 is 1 for id 1 and 0 for id
            // 2.
            RawTable.Write(Path.Combine(m_Dir, "config", "rawdata", "secretscentsurfaceconfig.data"), secretscentsurfaceconfig.MAXKEY, secretscentsurfaceconfig.CRC, 2, rows =>
            {
                for (int id = 1; id <= 2; id++)
                {
                    rows.WriteInt(id);
                    rows.WriteInt(1);
                    rows.WriteByte((byte)(id == 1 ? 1 : 0));
                    rows.WriteByte(0);
                    rows.WriteInt(0);
                    rows.WriteInt(0);
                    rows.WriteInt(1);
                    rows.WriteString("");
                }
            });
            // The map manager singleton is released, so this map loads into a fresh manager.
            Singleton<HexagonMapManager>.Release();
            StartLoaders();
            bool loaded = false;
            // LoadTile starts in the map's load callback, after the map is loaded, and loaded is
            // set only when both are done.
            HexagonMapManagerInterface.LoadMap("map/hex.ab", "HexMap", () => HexagonMapManagerInterface.LoadTile("map/hex.ab", "Ground", () => loaded = true));
            StepUntil(() => loaded);

            // A 5 x 3 patch of ground whose column x = 2 is a wall but for its top cell.
            for (int x = 0; x < 5; x++)
            {
                for (int y = 0; y < 3; y++)
                    HexagonMapManagerInterface.Paint(new Vector3(x, y, 0f), 1, x == 2 && y < 2 ? 2 : 1, (int)HexMapLayer.Ground, 0f);
            }
            // The path from (0, 0) to (4, 0) has to cross column 2 through the gap at (2, 2), and
            // it ends on its target.
            List<Vector3> path = HexagonMapManagerInterface.GetMovePath(Vector3.zero, new Vector3(4f, 0f, 0f), 0, (int)HexMapLayer.Ground);
            Assert.Contains(new Vector3(2f, 2f, 0f), path);
            Assert.Equal(new Vector3(4f, 0f, 0f), path[path.Count - 1]);
        }

        [Fact]
        public void SerializedFieldsThatTheDataLeavesOutGetUnitysValuesSoA3DViewWindowAndARotationBuilderRun()
        {
            Bundle("ui/view.ab", ("View.prefab", """
                {"name": "View", "components": ["UnityEngine.RectTransform", {"type": "Lua.VELNOZOWindowLua3DView", "fields": {"m_Cameras": [{"ref": "Cam"}]}}],
                 "children": [{"name": "Cam", "components": ["UnityEngine.Camera"]}]}
                """), ("Spin.prefab", """
                {"name": "Spin", "components": [{"type": "Common.DOTweenBuilder", "fields": {"mDOTweenRotation": [{"value": {"x": 0, "y": 0, "z": 90}, "duration": 0.5, "easeType": "Linear"}]}}]}
                """));
            var win = (VELNOZOWindowLua3DView)UIManager.CreateWindow(LoadFromFirstScene("ui/view.ab", "view"), 0, "ui/view.ab");
            // SetActive on the 3D view window switches its cameras with it.
            Assert.Empty(win.TweenUITransitionList);
            win.SetActive(false);
            Assert.False(win.m_Cameras[0].gameObject.activeSelf);
            win.SetActive(true);
            Assert.True(win.m_Cameras[0].gameObject.activeSelf);

            GameObject spin = null;
            ResourceHelper.LoadGameObjectFromBundle("ui/view.ab", "spin", (p, assetRef) => spin = UnityEngine.Object.Instantiate(p));
            StepUntil(() => spin != null);
            // Fields that the JSON leaves out come back as an empty string and an empty list, not
            // null.
            Assert.Equal("", spin.GetComponent<DOTweenBuilder>().sharedTweenID);
            Assert.Empty(spin.GetComponent<DOTweenBuilder>().mDOTweenScale);
            // 8 frames of 0.1 s outlast the 0.5 s Linear rotation, which leaves z at 90.
            EngineLoop.frameTime = 0.1f;
            EngineLoop.Run(8);
            Assert.Equal(90f, spin.transform.localEulerAngles.z, 3);

            // JsonUtility: a list, string or [Serializable] class left out is empty; a [NonSerialized] field stays null.
            var config = JsonUtility.FromJson<XianJie.XJSceneConfig>("""{"sceneID": 3, "islandABList": ["isle"], "isLands": [{"id": 0}]}""");
            // After Init, each island's assetBundleName comes from islandABList by the island's
            // id, so id 0 gets "isle".
            config.Init();
            Assert.Equal(("", 0), (config.sceneName, config.mapHeightInfo.Count));
            Assert.Equal("isle", config.isLands[0].assetBundleName);
            // Without Init, the island's name stays null even though the island itself is
            // deserialized.
            Assert.Null(JsonUtility.FromJson<XianJie.XJSceneConfig>("""{"isLands": [{}]}""").isLands[0].assetBundleName);
        }

        [Fact]
        public void ATilemapDissolvePlaysOnItsRenderersDefaultMaterialOrOnTheBundlesMaterialItsDataNames()
        {
            Bundle("map/fade.ab", ("Fade.prefab", """{"name": "Fade", "components": ["UnityEngine.Tilemaps.TilemapRenderer", "IsoTilemapGame.TilemapDissolve"]}"""),
                ("FadeMat.prefab", """{"name": "FadeMat", "components": [{"type": "UnityEngine.Tilemaps.TilemapRenderer", "fields": {"sharedMaterial": {"asset": "dissolve"}}}, "IsoTilemapGame.TilemapDissolve"]}"""),
                ("dissolve.mat", """{"shader": "Custom/Dissolve"}"""));
            StartLoaders();
            EngineLoop.frameTime = 0.1f;
            // Each case pairs a prefab with the material and shader its renderer should end with.
            // Fade sets no material, so the default sprite material is used; FadeMat names
            // dissolve.mat. The "(Instance)" suffix shows the renderer ends up with a copy of that
            // material.
            foreach (var (name, material, shader) in new[] { ("fade", "Sprites-Default (Instance)", "Sprites/Default"), ("fademat", "dissolve (Instance)", "Custom/Dissolve") })
            {
                GameObject fade = null;
                ResourceHelper.LoadGameObjectFromBundle("map/fade.ab", name, (p, assetRef) => fade = UnityEngine.Object.Instantiate(p));
                StepUntil(() => fade != null);
                TilemapDissolve dissolve = fade.GetComponent<TilemapDissolve>();
                dissolve.SetOption(1f, 0f, 0.1f, 0.5f);
                dissolve.SetDissolveValue(0.25f);
                bool done = false;
                // 7 frames of 0.1 s outlast the 0.5 passed to PlayDissolve, so its completion
                // callback has run before the check.
                dissolve.PlayDissolve(1f, 0.5f).OnComplete(() => done = true);
                EngineLoop.Run(7);
                Material used = fade.GetComponent<UnityEngine.Tilemaps.TilemapRenderer>().sharedMaterial;
                Assert.True(done);
                Assert.Equal((material, shader, 1f), (used.name, used.shader.name, used.GetFloat("_Edge")));
            }
        }

        [Fact]
        public void TheShaderLoadFinishesOnceItsWarmUpIsDoneAndTheShaderHelperIsSet()
        {
            // The loader waits 0.5 s and has two quality levels, each enabling one keyword and
            // disabling the other.
            Bundle("shader.ab", ("ShaderLoader.asset", """
                {"m_delay": 0.5, "Texture2D_Reapper_Noise": {"asset": "noise"}, "m_ShaderQuality": [{"enableKeyword": ["LOW"], "disableKeyword": ["HIGH"]}, {"enableKeyword": ["HIGH"], "disableKeyword": ["LOW"]}]}
                """), ("noise.png", new Texture2D(4, 4).EncodeToPNG()));
            StartLoaders();
            Singletons.Renew<CoroutineRunnerBehaviour>();
            // The bundle form holds no variant collections: the loaded asset gets two, warmed up half a second apart.
            CustomShaders.ShaderLoader asset = null;
            AssetLoader.LoadAsset<CustomShaders.ShaderLoader>(null, "shader.ab", "ShaderLoader", true, 1, (args, loader, assetRef) => asset = loader);
            StepUntil(() => asset != null);
            // The collections are set on the loaded asset before LoadShader runs, so the warm-up
            // finds them.
            asset.m_preWarmupShaders = new[] { new ShaderVariantCollection(), new ShaderVariantCollection() };
            EngineLoop.frameTime = 0.1f;
            // LoadShader returns an enumerator driven by hand. StepUntil calls MoveNext, then
            // steps a frame, until MoveNext returns false.
            var request = CustomShaders.ShaderManager.Instance.LoadShader("shader.ab");
            StepUntil(() => !request.MoveNext());
            // HIGH is enabled for the current quality, so the second entry is in effect. Its
            // collection has warmed up, and the noise texture has reached ShaderHelper.
            Assert.True(CustomShaders.ShaderHelper.GetEnabledKeywordOfCurrentQuality("HIGH"));
            Assert.True(asset.m_preWarmupShaders[1].isWarmedUp);
            Assert.Equal("noise", CustomShaders.ShaderHelper.Texture2D_Reapper_Noise?.name);
        }

        [Fact]
        public void AShaderBundleThatFailsOnALaterFrameEndsItsLoadWithoutAnException()
        {
            // The text is not a zip, so opening it as a bundle fails.
            File.WriteAllText(Path.Combine(m_Dir, "shader.ab"), "not a bundle");
            StartLoaders();
            // The failed load is tried again as a download, which the server's empty file list refuses.
            ManagerRoot.GetRoot().gameObject.AddComponent<UpdateManager>();
            var errors = new List<string>();
            // Only exception-level logs are collected; other logged errors do not fail the check.
            Application.LogCallback log = (text, trace, type) => { if (type == LogType.Exception) errors.Add(text); };
            Application.logMessageReceived += log;
            AssetLoader.LoadAssetShaders(null, "shader.ab", 4, (args, shaders, assetRef) => { });
            // The 20 frames cover the later-frame failure and the download attempt that follows
            // it.
            EngineLoop.Run(20);
            Application.logMessageReceived -= log;
            Assert.Empty(errors);
        }

        [Fact]
        public void AnAssetEntrysFieldsNameAssetsOfItsBundleSoASpriteAnimationPlaysItsFramesAndASkeletonReadsItsJson()
        {
            Bundle("ui/anim.ab", ("Anim.prefab", """
                {"name": "Anim", "components": ["UnityEngine.RectTransform", "UnityEngine.UI.Image", {"type": "SpriteAnimationPlayer", "fields": {"visualize": {"ref": ""}}}]}
                """), ("Spin.asset", """{"loop": true, "spriteFrames": [{"deltaTime": 0.1, "sprite": {"asset": "f1"}}, {"deltaTime": 0.1, "sprite": {"asset": "f2"}}]}"""),
                ("f1.png", new Texture2D(8, 8).EncodeToPNG()), ("f2.png", new Texture2D(16, 16).EncodeToPNG()),
                // The prefab and the skeleton's export share a name: each field finds the entry of its own type.
                ("Girl.prefab", """{"name": "Girl", "components": [{"type": "Spine.Unity.SkeletonGraphic", "fields": {"skeletonDataAsset": {"asset": "girl_SkeletonData"}}}]}"""),
                ("girl_SkeletonData.asset", """{"skeletonJSON": {"asset": "girl"}}"""),
                ("girl.json", """{"bones": [{"name": "root"}], "slots": [{"name": "body", "bone": "root"}], "skins": [{"name": "default", "attachments": {}}, {"name": "red", "attachments": {}}]}"""));
            StartLoaders();
            GameObject anim = null, girl = null;
            ResourceHelper.LoadGameObjectFromBundle("ui/anim.ab", "anim", (p, assetRef) => anim = UnityEngine.Object.Instantiate(p));
            ResourceHelper.LoadGameObjectFromBundle("ui/anim.ab", "girl", (p, assetRef) => girl = p);
            StepUntil(() => anim != null && girl != null);
            // FindSkin("red") finds the second skin of girl.json, which shows the skeleton was
            // read from the JSON entry.
            Assert.NotNull(girl.GetComponent<Spine.Unity.SkeletonGraphic>().skeletonDataAsset.GetSkeletonData(false).FindSkin("red"));
            Sprite f2 = null;
            // f2 is 16 px wide, which tells it apart from the 8 px f1.
            AssetLoader.LoadAssetSprite(null, "ui/anim.ab", "f2", false, true, (args, sprite, assetRef) => f2 = sprite);
            StepUntil(() => f2 != null);
            Assert.Equal(16f, f2.rect.width);

            var player = anim.GetComponent<SpriteAnimationPlayer>();
            int loops = 0;
            player.SetSpriteAniCompleteCallback(() => loops++);
            // The frames load asynchronously, so steps are taken until currentFrames is set. The
            // 0.06 s frame time is set first.
            player.Load("ui/anim.ab", "spin");
            EngineLoop.frameTime = 0.06f;
            StepUntil(() => player.currentFrames != null);
            var shown = new List<string>();
            // Eight samples, one per step, cover a full cycle of f1 f1 f2 f2 and the start of the
            // next one.
            for (int i = 0; i < 8; i++)
            {
                shown.Add(player.visualize.overrideSprite.name);
                EngineLoop.Step();
            }
            // Each frame shows for its 0.1 s (two frames of 0.06 s), then the first comes round again.
            Assert.Contains("f2 f2 f1 f1 f2", string.Join(" ", shown));
            // loops counts completed cycles, and at least one has ended.
            Assert.True(loops >= 1);
        }

        // An MP4 file's boxes as the format lays them out: "ftyp", then "moov" holding the movie
        // header "mvhd" (version, flags, times, timescale, duration, then rate, volume, matrix and
        // the next track id, left zero here).
        static byte[] Mp4(byte version, uint timescale, ulong duration)
        {
            // Each box is its big-endian 32-bit size, counting the 8-byte header, then its
            // 4-character type, then its body.
            static byte[] Box(string type, byte[] body) => BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(8 + body.Length))
                .Concat(Encoding.ASCII.GetBytes(type)).Concat(body).ToArray();
            var mvhd = new MemoryStream();
            // A version byte and three flag bytes come first. Version 1 takes 64-bit creation and
            // modification times (16 bytes), version 0 takes 32-bit ones (8 bytes).
            mvhd.Write(new byte[] { version, 0, 0, 0 });
            mvhd.Write(new byte[version == 1 ? 16 : 8]);
            mvhd.Write(BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(timescale)));
            // The duration is in timescale units: 64-bit in version 1, 32-bit in version 0,
            // big-endian in both. For example, 1000 units at 1000 per second is 1 s, and 900 at
            // 600 is 1.5 s.
            mvhd.Write(version == 1 ? BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(duration))
                : BitConverter.GetBytes(System.Buffers.Binary.BinaryPrimitives.ReverseEndianness((uint)duration)));
            // 80 zero bytes fill rate, volume, the reserved bytes, the matrix, the pre-defined
            // words and the next track id.
            mvhd.Write(new byte[80]);
            // The ftyp body holds a major brand, a minor version and one compatible brand.
            return Box("ftyp", Encoding.ASCII.GetBytes("isom\0\0\u0002\0isom")).Concat(Box("moov", Box("mvhd", mvhd.ToArray()))).ToArray();
        }

        // The game's writable paths point into the test folder; the engine's own path stays.
        void InitGamePathInTestFolder()
        {
            string persistent = Application.persistentDataPath;
            // Only the game's paths are worked out from the swapped value, and the engine's path
            // is restored right after Init.
            Application.persistentDataPath = m_Dir;
            FileSystem.GamePath.Init();
            Application.persistentDataPath = persistent;
        }

        [Fact]
        public void AWindowsVideosPrepareOnALaterFrameAndEndAtTheLengthTheirMp4Gives()
        {
            InitGamePathInTestFolder();
            // Version 1 with 1000 units per second and 1000 units, so the clip is 1 s long.
            File.WriteAllBytes(Path.Combine(m_Dir, "clip.mp4"), Mp4(1, 1000, 1000));
            File.WriteAllText(Path.Combine(m_Dir, "plain.mp4"), "no boxes");
            Bundle("ui/movie.ab", ("Movie.prefab", """
                {"name": "Movie", "components": ["UnityEngine.RectTransform", {"type": "Lua.VELNOZOWindowLua", "fields": {"ChildTransformArray": [{"ref": "Clip"}, {"ref": "Url"}]}}],
                 "children": [{"name": "Clip", "components": ["UnityEngine.RectTransform", "UnityEngine.UI.RawImage", {"type": "VideoClipPlayer", "fields": {"clip": {"asset": "intro"}, "rawImage": {"ref": "Clip"}}}]},
                    {"name": "Url", "components": ["UnityEngine.RectTransform", "UnityEngine.UI.RawImage", {"type": "VideoURLPlayer", "fields": {"rawImage": {"ref": "Url"}, "mPathType": 1}}]}]}
                """), ("intro.mp4", Mp4(0, 600, 900)));
            VELNOZOWindowLua win = UIManager.CreateWindow(LoadFromFirstScene("ui/movie.ab", "movie"), 0, "ui/movie.ab");
            var events = new List<string>();
            win.SetClipVideoPrepareAction(0, ok => events.Add("clip prepared " + ok));
            win.SetClipVideoCompleteAction(0, () => events.Add("clip end"));
            win.SetURLVideoPrepareAction(1, (key, ok) => events.Add(key + " prepared " + ok));
            win.SetURLVideoCompleteAction(1, key => events.Add(key + " end"));
            EngineLoop.frameTime = 0.1f;
            win.PlayClipVideo(0, false);
            // The URL player reads clip.mp4 from the folder that InitGamePathInTestFolder set up,
            // using path type 1 from the prefab.
            win.PlayURLVideo(1, "", "clip.mp4", false, "url");
            // Neither video prepares inside Play; both report on the next frame.
            Assert.Empty(events);
            EngineLoop.Step();
            Assert.Equal(new[] { "clip prepared True", "url prepared True" }, events);

            // Paused at 0.3 s, resumed by playing it again: it ends after the rest of its second.
            EngineLoop.Run(3);
            win.PauseURLVideo(1);
            EngineLoop.Run(10);
            win.PlayURLVideo(1, "", "clip.mp4", false, "url");
            // After 5 frames it has played 0.8 s, so it has not ended. 5 more frames reach 1.3 s.
            // The 1.5 s clip was never paused and ended before that, so its end comes first.
            EngineLoop.Run(5);
            Assert.DoesNotContain("url end", events);
            EngineLoop.Run(5);
            Assert.Equal(new[] { "clip end", "url end" }, events.Skip(2));

            // A file with no movie header plays without an end.
            win.PlayURLVideo(1, "", "plain.mp4", false, "plain");
            // 30 frames (3 s) pass with only the prepare event, because the file has no duration
            // to end at.
            EngineLoop.Run(30);
            Assert.Equal(new[] { "plain prepared True" }, events.Skip(4));
        }

        [Fact]
        public void ALocalVideoThatIsDownloadedFirstPreparesUnderItsOwnKey()
        {
            InitGamePathInTestFolder();
            byte[] mp4 = Mp4(0, 600, 900);
            string url = Serve(new Dictionary<string, byte[]> { { "/clip.mp4", mp4 } });
            // The file loader is given clip.mp4 with its exact byte count before the player asks
            // for it.
            new GameObject("loader").AddComponent<WWWFileLoader>().InitFileInfoDict(new List<WWWFileLoader.FileInfo> { new WWWFileLoader.FileInfo { filePath = "clip.mp4", fileSize = mp4.Length } });
            var image = new GameObject("Url").AddComponent<RawImage>();
            var player = image.gameObject.AddComponent<VideoURLPlayer>();
            player.rawImage = image;
            player.SetPathType(1);
            var events = new List<string>();
            player.SetPrepareAction((key, ok) => events.Add(key + " prepared " + ok));
            // Play is given the URL to download and the local name clip.mp4; the prepare callback
            // reports the last argument, "intro", as its key.
            player.Play(url + "/clip.mp4", "clip.mp4", false, "intro");
            StepUntil(() => events.Count > 0);
            Assert.Equal(new[] { "intro prepared True" }, events);
        }

        [Fact]
        public void AClipVideoStopsOverTheStillPictureItsImageShowsBeforeAnyVideo()
        {
            var image = new GameObject("Clip").AddComponent<RawImage>();
            image.texture = new Texture2D(4, 4);
            var clip = image.gameObject.AddComponent<VideoClipPlayer>();
            clip.rawImage = image;
            // The image already shows a texture before any video plays, yet Stop(false) disables
            // the RawImage.
            clip.Stop(false);
            Assert.False(image.enabled);
        }

        [Fact]
        public void AStreamVideoPlaysTheNextAddressAfterOneThatFailedToPrepare()
        {
            File.WriteAllBytes(Path.Combine(m_Dir, "clip.mp4"), Mp4(0, 600, 900));
            var image = new GameObject("Stream").AddComponent<RawImage>();
            var stream = image.gameObject.AddComponent<VideoURLStreamPlayer>();
            stream.rawImage = image;
            var events = new List<string>();
            stream.SetErrorAction(message => events.Add("error"));
            stream.SetPrepareAction((key, ok) => events.Add(key + " prepared " + ok));
            // missing.mp4 does not exist, so its prepare fails. The error action fires twice for
            // it and the prepare action not at all. The next Play, of an existing file, prepares
            // it and starts playing.
            stream.Play(Path.Combine(m_Dir, "missing.mp4"), false, "missing");
            EngineLoop.Step();
            stream.Play(Path.Combine(m_Dir, "clip.mp4"), false, "clip");
            EngineLoop.Step();
            Assert.Equal(new[] { "error", "error", "clip prepared True" }, events);
            Assert.True(stream.Player.isPlaying);
        }

        [Fact]
        public void ABundlesSceneLoadsThroughTheMapHelperAndItsObjectsRunUntilItIsUnloaded()
        {
            // A hex map scene: the map with its ground layer and camera (references by path from a
            // root), and a behaviour tree that sends message 5000 when it starts.
            Bundle("map/xj13.ab", ("xj_map_1.unity", """
                [{"name": "HexMap", "components": ["UnityEngine.Grid", {"type": "IsoTilemapGame.HexagonGameMap", "fields": {
                    "mapLayerList": [{"layer": "Ground", "tilemap": {"ref": "HexMap/Ground"}}], "m_MapCamera": {"ref": "HexMap/Camera"}}}],
                  "children": [{"name": "Ground", "components": ["UnityEngine.Tilemaps.Tilemap"]}, {"name": "Camera", "components": ["UnityEngine.Camera"]}]},
                 {"name": "Logic", "components": [{"type": "BehaviorDesigner.Runtime.BehaviorTree", "fields": {"mBehaviorSource": {"RootTask":
                    {"type": "BehaviorDesigner.Runtime.Tasks.SendGameMessage", "fields": {"Message": 5000, "nParam": 34}}}}}]}]
                """));
            // The scene is registered under a name used only here, and it makes a GameObject
            // called "first". The entry is removed once the scene has loaded.
            EngineLoop.scenes["AssetsTestScene"] = () => new GameObject("first");
            SceneManager.LoadScene("AssetsTestScene");
            EngineLoop.Step();
            EngineLoop.scenes.Remove("AssetsTestScene");
            StartLoaders();
            MessageSystem.MsgDispatcher.Clear();
            // The dispatcher is cleared and added to a fresh looper, so messages are delivered as
            // frames run.
            ApplicationSystem.Looper.Create().AddLoopAble(MessageSystem.MsgDispatcher.Instance);
            new GameObject("loader").AddComponent<SceneSystem.UnitySceneLoader>();
            Singleton<HexagonMapManager>.Release();
            var got = new List<string>();
            // The scene-loaded event carries the scene name and a second value that is expected to
            // be 1 here; message 5000 carries the tree's nParam, 34.
            MessageSystem.MsgDispatcher.AddEventListener(MessageSystem.GlobalEventType.SCENE_EVT_SCENE_LOADED, p => got.Add(p[0] + " loaded " + p[1]));
            MessageSystem.MsgDispatcher.AddEventListener(5000, p => got.Add("started " + p[0]));
            Scene first = SceneManager.GetActiveScene();

            // With false, the first scene stays the active one.
            MapHelper.LoadScenceAndAddtion("map/xj13.ab", "xj_map_1", false);
            StepUntil(() => got.Contains("xj_map_1 loaded 1") && got.Contains("started 34"));
            Assert.Equal(first, SceneManager.GetActiveScene());
            var map = GameObject.Find("HexMap").GetComponent<HexagonGameMap>();
            // The map has made its m_SOContainer child by the time the scene has loaded.
            Assert.NotNull(map.transform.Find("m_SOContainer"));
            Assert.Same(map.transform.Find("Camera").GetComponent<Camera>(), map.m_MapCamera);
            Assert.NotNull(map.GetMap(HexMapLayer.Ground));

            MapHelper.UnLoadScene("xj_map_1");
            // Unloading finishes on a later frame, so frames are stepped until the scene is no
            // longer loaded.
            StepUntil(() => !SceneManager.GetSceneByName("xj_map_1").isLoaded);
            Assert.Null(GameObject.Find("HexMap"));
            Assert.Null(GameObject.Find("Logic"));

            // Single mode: the scene replaces the first one and is the active one; a name in no
            // bundle keeps Unity's error.
            Assert.NotNull(GameObject.Find("first"));
            // A bare scene name still finds the scene in the loaded bundle after the unload.
            // Single mode leaves one scene, and it is the active one.
            SceneManager.LoadSceneAsync("xj_map_1", LoadSceneMode.Single);
            EngineLoop.Step();
            Assert.Equal(("xj_map_1", 1), (SceneManager.GetActiveScene().name, SceneManager.sceneCount));
            Assert.Null(GameObject.Find("first"));
            string error = null;
            // Keeps the text of the last log of any type.
            Application.LogCallback log = (text, trace, type) => error = text;
            Application.logMessageReceived += log;
            // A name that is in no bundle returns null from LoadSceneAsync.
            Assert.Null(SceneManager.LoadSceneAsync("xj_map_9", LoadSceneMode.Additive));
            Application.logMessageReceived -= log;
            Assert.StartsWith("Scene 'xj_map_9' couldn't be loaded", error);
        }

        /// <summary>
        /// A 44-byte PCM header followed by silence. With 16-bit samples, bytes = samples ×
        /// channels × 2, so 11025 stereo samples give 44100 bytes, which last 0.5 s at 22050 Hz.
        /// </summary>
        static byte[] Wav(int rate, short channels, int samples)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            int bytes = samples * channels * 2;
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            // The RIFF size is the file size minus 8: the 36 header bytes after it plus the data.
            w.Write(36 + bytes);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            // The fmt chunk holds its size of 16, format 1 (PCM), the channels, the sample rate,
            // the byte rate, the block align and 16 bits per sample.
            w.Write(16);
            w.Write((short)1);
            w.Write(channels);
            w.Write(rate);
            w.Write(rate * channels * 2);
            w.Write((short)(channels * 2));
            w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(bytes);
            w.Write(new byte[bytes]);
            return ms.ToArray();
        }

        // Two Ogg pages: the Vorbis identification header, then an empty last page with the granule
        // position (the sample count).
        static byte[] Ogg(int rate, byte channels, long samples)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            var ident = new MemoryStream();
            // The identification packet holds type 1, "vorbis", version 0, the channel count and
            // the little-endian rate, then 14 zero bytes for the bitrates, block sizes and
            // framing.
            ident.WriteByte(1);
            ident.Write(Encoding.ASCII.GetBytes("vorbis"));
            ident.Write(new byte[4]);
            ident.WriteByte(channels);
            ident.Write(BitConverter.GetBytes(rate));
            ident.Write(new byte[14]);
            foreach (var (granule, packet) in new[] { (0L, ident.ToArray()), (samples, new byte[0]) })
            {
                // Each page header holds the capture pattern, a zero version and header type, the
                // 64-bit granule, and 12 zero bytes for the serial number, sequence and CRC. Then
                // come one segment, whose lacing value is the packet length (under 256), and the
                // packet.
                w.Write(Encoding.ASCII.GetBytes("OggS"));
                w.Write((short)0);
                w.Write(granule);
                w.Write(new byte[12]);
                w.Write((byte)1);
                w.Write((byte)packet.Length);
                w.Write(packet);
            }
            return ms.ToArray();
        }

        [Fact]
        public void SoundsFromABundleLoadAsClipsWithTheirHeadersValuesAndPlayForTheirLength()
        {
            // The WAV has 11025 samples at 22050 Hz, so 0.5 s. The Ogg has 88200 samples at 44100
            // Hz, so 2 s.
            Bundle("sound/ui.ab", ("Click.wav", Wav(22050, 2, 11025)), ("Theme.ogg", Ogg(44100, 1, 88200)));
            StartLoaders();
            AudioClip click = null, theme = null;
            AssetLoader.LoadAsset<AudioClip>(null, "sound/ui.ab", "click", false, 1, (args, clip, assetRef) => click = clip, null);
            AssetLoader.LoadAsset<AudioClip>(null, "sound/ui.ab", "theme", false, 1, (args, clip, assetRef) => theme = clip, null);
            StepUntil(() => click != null && theme != null);
            Assert.Equal(("Click", 0.5f, 22050, 2), (click.name, click.length, click.frequency, click.channels));
            Assert.Equal(("Theme", 2f, 44100, 1), (theme.name, theme.length, theme.frequency, theme.channels));
            AudioClip[] all = null;
            AssetLoader.LoadAssetList<AudioClip>(null, "sound/ui.ab", false, (args, clips, assetRef) => all = clips);
            StepUntil(() => all != null);
            // The list comes back in entry order, click then theme, and holds the same clip
            // objects as the single loads.
            Assert.Equal(new[] { click, theme }, all);

            // With 0.1 s frames, the 0.5 s clip is still playing after 0.4 s and has stopped after
            // 0.6 s.
            EngineLoop.frameTime = 0.1f;
            AudioSource source = new GameObject("player").AddComponent<AudioSource>();
            source.clip = click;
            source.Play();
            EngineLoop.Run(4);
            Assert.True(source.isPlaying);
            EngineLoop.Run(2);
            Assert.False(source.isPlaying);
        }

        [Fact]
        public void AFightsPreloadOfABundleThatAnEarlierFightLoadedStillFinishes()
        {
            Bundle("effect/fx_hit.ab", ("Hit.prefab", """{"name": "Hit"}"""));
            StartLoaders();
            var cache = new AssetBundlePreLoadCache();
            int done = 0;
            cache.Load("fight", new List<string> { "effect/fx_hit.ab" }, () => done++);
            StepUntil(() => done == 1);
            // The fight ends and the next one preloads the same bundle, which is still cached.
            cache.Clean();
            // The same key is loaded again after Clean, and done reaches 2 only if the cached
            // bundle still calls back.
            cache.Load("fight", new List<string> { "effect/fx_hit.ab" }, () => done++);
            StepUntil(() => done == 2);
        }

        [Fact]
        public void ABundleThatTwoFightsPreloadedIsUnloadedOnceTheirCachesAreCleanedAndTheBundleCacheCleared()
        {
            Bundle("effect/fx_hit.ab", ("Hit.prefab", """{"name": "Hit"}"""));
            StartLoaders();
            var cache = new AssetBundlePreLoadCache();
            int done = 0;
            // The first fight's preload loads the bundle; the second's finds it cached.
            for (int fight = 1; fight <= 2; fight++)
            {
                cache.Load("fight", new List<string> { "effect/fx_hit.ab" }, () => done++);
                StepUntil(() => done == fight);
                cache.Clean();
            }
            // 10 frames then Clear(false), as in the prefab unload fact, leave nothing holding the
            // bundle.
            EngineLoop.Run(10);
            AssetCacheManager.Clear(false);
            Assert.DoesNotContain("effect/fx_hit.ab", AssetBundleCacheManager.ShowLoaded());
        }

        [Fact]
        public void AnAtlasBundlesSpriteListLoadedAsynchronouslyGivesTheAtlasSprites()
        {
            // The bundle holds an empty atlas entry and a loose PNG.
            Bundle("ui/icons.ab", ("icons.spriteatlas", ""), ("loose.png", new Texture2D(4, 4).EncodeToPNG()));
            StartLoaders();
            IAssetRef bundle = null;
            // A null asset name loads the bundle itself and hands back its ref.
            AssetLoader.PreLoadAsset(null, "ui/icons.ab", null, false, 1, (args, assetRef) => bundle = assetRef);
            StepUntil(() => bundle != null);
            // The stand-in reads no atlas entry: the loaded bundle's first entry is made an atlas of two sprites.
            var atlas = new UnityEngine.U2D.SpriteAtlas();
            // Reflection reaches SpriteAtlas's private m_Sprites list to add sprites named a and
            // b.
            var packed = (List<Sprite>)typeof(UnityEngine.U2D.SpriteAtlas).GetField("m_Sprites", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(atlas);
            foreach (string name in new[] { "a", "b" })
            {
                packed.Add(Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f)));
                packed[packed.Count - 1].name = name;
            }
            // AssetBundle's private m_Assets table gets the atlas as the object of the
            // icons.spriteatlas entry.
            var assets = (Dictionary<string, UnityEngine.Object[]>)typeof(AssetBundle).GetField("m_Assets", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(((AssetBundleRef)bundle).m_AssetBundle);
            assets["icons.spriteatlas"] = new UnityEngine.Object[] { atlas };

            Sprite[] sprites = null;
            // The sprites come back from the atlas, in order, not from the loose PNG.
            AssetLoader.LoadAssetAltas(null, "ui/icons.ab", false, (args, list, assetRef) => sprites = list);
            StepUntil(() => sprites != null);
            Assert.Equal(new[] { "a", "b" }, sprites.Select(s => s.name));
        }
    }
}

/*
 * Each test drives the Common library through the simulated EngineLoop, whose frames are 0.25 s
 * long, so Run(4) covers one second of game time. The constructor points
 * Application.persistentDataPath and streamingAssetsPath into a temporary folder unique to the
 * test instance, and Dispose puts the old paths back and deletes that folder. Static state such as
 * the dispatcher, the string table and the version config persists between tests, so tests that
 * rely on it reset it first. Asynchronous work is waited on by stepping frames, either a fixed
 * number or in a bounded polling loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Common;
using FileSystem;
using MessageSystem;
using NetWorkUnit;
using PoolSystem;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>The Common library's folders, files, log, messages, update loopers, strings, packets and pools, over frames of 0.25 s.</summary>
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the Guid gives each test its own folder
        /// and no test sees another's files.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "common-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the paths from before
        /// the redirection and Dispose can restore them.
        /// </summary>
        readonly string m_Persistent = Application.persistentDataPath;
        readonly string m_Streaming = Application.streamingAssetsPath;

        public CommonTests()
        {
            // The loop is reset before frameTime is set, so every test starts stepping from the
            // same state at 0.25 s per frame.
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
            Directory.CreateDirectory(m_Dir);
            // Only m_Dir exists at this point; the writable and streaming subfolders are left for
            // the code under test or the test itself to create.
            Application.persistentDataPath = Path.Combine(m_Dir, "writable");
            Application.streamingAssetsPath = Path.Combine(m_Dir, "streaming");
        }

        public void Dispose()
        {
            Application.persistentDataPath = m_Persistent;
            Application.streamingAssetsPath = m_Streaming;
            // The recursive delete removes everything a test wrote, including the redirected
            // writable and streaming folders.
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void GamePathGivesTheFoldersTheStartUses()
        {
            string bundles = Path.Combine(m_Dir, "streaming", "AssetBundles");
            // The bundle is written before GamePath.Init, so the streaming bundle path and URL are
            // checked against a file that is already there.
            Directory.CreateDirectory(bundles);
            File.WriteAllBytes(Path.Combine(bundles, "base.ab"), new byte[] { 1, 2, 3 });

            GamePath.Init();

            // The writable root ends with a separator (callers append names), and version.json goes there.
            Assert.Equal(Path.Combine(m_Dir, "writable") + Path.DirectorySeparatorChar, GamePath.writablePath);
            // sVersionConfig is static, so it is cleared to keep a config left by an earlier test
            // from affecting this write.
            AppDataModel.sVersionConfig = null;
            AppDataModel.SetResourceVersion(7);
            Assert.True(File.Exists(GamePath.writablePath + "version.json"));
            Assert.True(Directory.Exists(GamePath.writableAssetBundlePath));
            Assert.True(Directory.Exists(GamePath.logPath));
            // The streaming paths are opened as files, the URLs by web requests.
            Assert.True(File.Exists(Path.Combine(GamePath.streamingAssetsAssetBundlePath, "base.ab")));
            UnityWebRequest www = UnityWebRequest.Get(Path.Combine(GamePath.streamingAssetsAssetBundleUrl, "base.ab"));
            AsyncOperation op = www.SendWebRequest();
            // The request finishes asynchronously. Up to 200 steps with 5 ms sleeps, about a
            // second of wall time, are allowed; if it never completes, the result assert fails
            // instead of the test hanging.
            for (int i = 0; i < 200 && !op.isDone; i++)
            {
                EngineLoop.Step();
                Thread.Sleep(5);
            }
            Assert.Equal(UnityWebRequest.Result.Success, www.result);
            Assert.Equal(new byte[] { 1, 2, 3 }, www.downloadHandler.data);
            // These URLs carry the file scheme, while the matching path properties are plain paths
            // used with File.
            Assert.StartsWith("file://", GamePath.streamingAssetsUrl);
            Assert.StartsWith("file://", GamePath.writableAssetUrl);
        }

        [Fact]
        public void FileHelperSavesIntoANewFolderReadsBackAndMovesOverAFile()
        {
            string saved = Path.Combine(m_Dir, "a", "b", "c.txt");
            // Folders a and b do not exist yet, so this save must create the whole parent chain.
            FileHelper.SaveBytes(saved, System.Text.Encoding.UTF8.GetBytes("key:value"));
            Assert.Equal("key:value", FileHelper.ReadFileText(saved, true));

            string target = Path.Combine(m_Dir, "d", "c.txt");
            // The target is made to exist first, so the move below has to replace an existing
            // file.
            FileHelper.SaveBytes(target, new byte[] { 9 });
            FileHelper.MoveFile(saved, target);
            Assert.False(FileHelper.IsFileExists(saved));
            // The moved file holds "key:value", and reading the key back gives "value", so the
            // move replaced the one-byte target.
            Assert.Equal("value", PropertiesReader.LoadFormFile(target).GetString("key", null));
            // Once the source has moved, both readers give null for the missing file instead of
            // throwing.
            Assert.Null(FileHelper.ReadAllBytes(saved));
            Assert.Null(FileHelper.ReadFileText(saved, false));
        }

        [Fact]
        public void ACrcCheckOfAFileThatIsNotThereEndsWithACrcError()
        {
            // -2 marks that the callback has not run yet; the loop below stops as soon as the
            // callback stores any code.
            int code = -2;
            Helpers.ResourceHelper.FileCRC(Path.Combine(m_Dir, "missing.ab"), m_Dir, "0123", c => code = c);
            for (int i = 0; i < 200 && code == -2; i++)
            {
                EngineLoop.Step();
                Thread.Sleep(5);
            }
            Assert.Equal((int)CommonStateCode.eCRCError, code);
        }

        [Fact]
        public void CleanupDirectoryEmptiesTheFolderAFewEntriesAFrame()
        {
            string dir = Path.Combine(m_Dir, "bundles");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // Thirty files plus a subfolder make 31 entries, enough that the cleanup cannot finish
            // in the same call that starts it.
            for (int i = 0; i < 30; i++)
            {
                File.WriteAllText(Path.Combine(dir, i + ".ab"), "x");
            }
            // Renew gives a fresh runner, so coroutines from other tests do not share the frames
            // stepped here.
            Singletons.Renew<CoroutineRunnerBehaviour>();
            CoroutineRunner.StartCoroutine(FileHelper.CleanupDirectory(dir));
            // Right after StartCoroutine entries remain, which shows the folder is not emptied
            // synchronously.
            Assert.NotEmpty(Directory.GetFileSystemEntries(dir));
            EngineLoop.Run(3);
            // The folder itself is kept; only its contents are removed.
            Assert.True(Directory.Exists(dir));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void GameLoggerWritesEveryMessageToTheLogAndErrorsToTheErrorLog()
        {
            string log = Path.Combine(m_Dir, "log", "game.txt");
            string err = Path.Combine(m_Dir, "log", "err.txt");
            GameLogger.enableFileLog = true;
            GameLogger.enableErrFileLog = true;
            try
            {
                // At LoggerLevel.LOG, plain Debug.Log messages reach the log file, as the first
                // Contains below confirms.
                GameLogger.Init(log, err, LoggerLevel.LOG);
                Debug.Log("entered the map");
                Debug.LogError("no such unit");
                // The files are read only after Fini has ended logging.
                GameLogger.Fini();
            }
            finally
            {
                GameLogger.enableFileLog = false;
            }
            string logText = File.ReadAllText(log);
            Assert.Contains("entered the map", logText);
            Assert.Contains("no such unit", logText);
            string errText = File.ReadAllText(err);
            Assert.Contains("no such unit", errText);
            // The error file receives only errors, while the main log receives both messages.
            Assert.DoesNotContain("entered the map", errText);
        }

        [Fact]
        public void DispatcherAnnouncesAnActiveSceneChangeApartFromTheUnload()
        {
            // The simulated engine loads scenes by name from this table; empty actions are enough
            // because only the scene events matter here.
            EngineLoop.scenes["CommonTestFirst"] = () => { };
            EngineLoop.scenes["CommonTestNext"] = () => { };
            SceneManager.LoadScene("CommonTestFirst");
            // The load takes effect on the step, and its events fire before Clear removes every
            // listener.
            EngineLoop.Step();
            MsgDispatcher.Clear();
            List<string> got = new List<string>();
            MsgDispatcher.AddEventListener(GlobalEventType.EVT_UNITY_OnSceneUnLoaded, parms => got.Add("unloaded " + string.Join(" ", parms)));
            MsgDispatcher.AddEventListener(GlobalEventType.EVT_UNITY_OnActiveSceneChanged, parms => got.Add("active " + string.Join(" ", parms)));
            SceneManager.LoadScene("CommonTestNext");
            EngineLoop.Step();
            // The unload of the old scene is announced first, then the active change carrying both
            // the old and the new scene names.
            Assert.Equal(new[] { "unloaded CommonTestFirst", "active CommonTestFirst CommonTestNext" }, got);
        }

        /// <summary>An update target as a MonoBehaviour meets it; reading enabled once it is destroyed throws, as in Unity.</summary>
        class UpdateTarget : MonoBehaviour, IMonoBehaviourUpdate
        {
            public int updates;
            public void OnMonoBehaviourUpdate() { updates++; }
            public void OnMonoBehaviourLateUpdate() { }
            /// <summary>
            /// The interface's enabled is implemented explicitly. this == null uses Unity's
            /// overloaded equality, which is true once the object is destroyed, so a looper that
            /// reads enabled on a destroyed target gets the exception.
            /// </summary>
            bool IMonoBehaviourUpdate.enabled
            {
                get { if (this == null) throw new MissingReferenceException("The object of type 'UpdateTarget' has been destroyed but you are still trying to access it."); return enabled; }
                set { enabled = value; }
            }
        }

        [Fact]
        public void AnUpdateLooperDropsADestroyedTargetAndStillUpdatesTheOthers()
        {
            MonoBehaviourUpdateLooper looper = new GameObject("looper").AddComponent<MonoBehaviourUpdateLooper>();
            UpdateTarget gone = new GameObject("gone").AddComponent<UpdateTarget>();
            UpdateTarget kept = new GameObject("kept").AddComponent<UpdateTarget>();
            looper.AddUpdate(gone);
            looper.AddUpdate(kept);
            EngineLoop.Step();
            UnityEngine.Object.DestroyImmediate(gone.gameObject);
            EngineLoop.Run(2);
            // One step before the destroy plus two after gives 3, so the exception from the
            // destroyed target did not stop updates to the other one.
            Assert.Equal(3, kept.updates);
            UnityEngine.Object.DestroyImmediate(looper.gameObject);
            UnityEngine.Object.DestroyImmediate(kept.gameObject);
        }

        [Fact]
        public void CstringGivesTheTextOfANumberAndTheNumberWhereThereIsNone()
        {
            // Each entry is "number:text". 119 keeps its {0} slot for string.Format, and 5 has no
            // entry, so its lookup falls back to the number as text.
            CSTRING.InitCN(new TextAsset("# strings by number\n119:scene {0}\n192:full install\n"));
            Assert.Equal("scene 7", string.Format(CSTRING.GET_CN(119), 7));
            Assert.Equal("5", CSTRING.GET_CN(5));
            // With no table loaded, every lookup returns the number itself.
            CSTRING.InitCN(null);
            Assert.Equal("192", CSTRING.GET_CN(192));
        }

        [Fact]
        public void APacketReadsBackWhatWasWrittenLittleEndian()
        {
            NetPacket packet = Singleton<NetPoolManager>.Instance().GetNetPacket(1, 2, 0x01020304);
            packet.WriteInt(-5);
            packet.WriteFloat(1.5f);
            packet.WriteUShort(0xABCD);
            packet.WriteInt64(-1234567890123L);

            // The range 12..16 is bytes 12 to 15. They hold 0x01020304 lowest byte first, and
            // ReadInt from Seek(Begin, 0) returns that value first, so the stream's start lies at
            // byte 12 of GetData.
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, packet.GetData()[12..16]);
            // The writes moved the position to the end, so reading needs a seek back to the start.
            packet.Seek(NetBitStreamWhere.Begin, 0);
            Assert.Equal(0x01020304, packet.ReadInt());
            // After the int, the first two constructor arguments follow as single bytes, ahead of
            // the written values.
            Assert.Equal(1, packet.ReadByte());
            Assert.Equal(2, packet.ReadByte());
            Assert.Equal(-5, packet.ReadInt());
            Assert.Equal(1.5f, packet.ReadFloat());
            Assert.Equal(0xABCD, packet.ReadUShort());
            Assert.Equal(-1234567890123L, packet.ReadInt64());
        }

        [Fact]
        public void ASoundPlayedInTheSoundGroupTakesTheVolumeSetForItsHandle()
        {
            GameCore.SoundManager manager = new GameObject("sounds").AddComponent<GameCore.SoundManager>();
            int before = manager.transform.childCount;
            SoundGroup group = new SoundGroup();
            // The SoundGroup constructor has added a child under the manager, so index before is
            // the first channel's AudioSource.
            AudioSource first = manager.transform.GetChild(before).GetComponent<AudioSource>();
            group.SetVolume(0.5f);
            int handle = group.PlaySound("sound/none.ab", "click", GameCore.SoundEffectFilter.All);
            // The group volume set before the play is applied to the new sound.
            Assert.Equal(0.5f, first.volume);
            // The handle-specific volume then overrides the group volume of 0.5.
            group.SetVolume(handle, 0.8f);
            Assert.Equal(0.8f, first.volume);
            UnityEngine.Object.DestroyImmediate(manager.gameObject);
        }

        [Fact]
        public void ASoundGroupWithEveryChannelBusyTakesTheOneThatPlayedLongest()
        {
            GameCore.SoundManager manager = new GameObject("sounds").AddComponent<GameCore.SoundManager>();
            SoundGroup group = new SoundGroup();
            // first starts at 0 s, and after one step oldest starts at 0.25 s.
            int first = group.PlaySound("sound/none.ab", "click", GameCore.SoundEffectFilter.All);
            EngineLoop.Step();
            int oldest = group.PlaySound("sound/none.ab", "click", GameCore.SoundEffectFilter.All);
            EngineLoop.Step();
            // Channel 0 plays again half a second in, channel 1 has played since 0.25 s.
            group.StopSound(first);
            for (int i = 0; i < 9; i++)
            {
                // The nine plays restart channel 0 at 0.5 s and fill the remaining channels at the
                // same moment. Channel 1, started at 0.25 s, is then the one that has played
                // longest.
                group.PlaySound("sound/none.ab", "click", GameCore.SoundEffectFilter.All);
            }
            int taken = group.PlaySound("sound/none.ab", "click", GameCore.SoundEffectFilter.All);
            // Integer division by s_soundIndex_offset drops the per-play part of a handle, leaving
            // the channel, so equal quotients mean the same channel.
            Assert.Equal(oldest / SoundEffectInfo.s_soundIndex_offset, taken / SoundEffectInfo.s_soundIndex_offset);
            UnityEngine.Object.DestroyImmediate(manager.gameObject);
        }

        [Fact]
        public void ADepthRendererWidensItsCameraUntilItsDelayedRendererListApplies()
        {
            GameObject shadowed = new GameObject("shadowed");
            shadowed.AddComponent<MeshRenderer>();
            GameObject go = new GameObject("shadow camera");
            go.SetActive(false);
            MobileShadowMap.DepthRenderer depth = go.AddComponent<MobileShadowMap.DepthRenderer>();
            depth.m_RendererListGameObject = new[] { new MobileShadowMap.DepthRenderer.DelaySetRendererListItem { gameObject = shadowed, delay = 1 } };
            Camera camera = go.GetComponent<Camera>();
            go.SetActive(true);
            // After two frames (0.5 s) the camera is still at the wide size 20; after six frames
            // (1.5 s), past the item's delay of 1, it has narrowed to 5.
            EngineLoop.Run(2);
            Assert.Equal(20f, camera.orthographicSize);
            EngineLoop.Run(4);
            Assert.Equal(5f, camera.orthographicSize);
            UnityEngine.Object.DestroyImmediate(go);
            UnityEngine.Object.DestroyImmediate(shadowed);
        }

        static SpawnPool NewPool()
        {
            PoolSystemLocator.Provide(new SpawnPoolCreator());
            // A unique name starting with '#' keeps this pool's PoolManager entry from clashing
            // with pools from other tests.
            string name = "#pool-" + Guid.NewGuid().ToString("N");
            SpawnPool pool = new GameObject(name).AddComponent<SpawnPool>();
            Assert.Same(pool, PoolManager.GetSpawnPool(name));
            return pool;
        }

        [Fact]
        public void ASpawnPoolKeepsADespawnedInstanceAndSpawnsItAgain()
        {
            SpawnPool pool = NewPool();
            Transform prefab = new GameObject("bullet").transform;

            Transform first = pool.Spawn(prefab, new Vector3(1, 2, 3), Quaternion.identity);
            // The creator gives the PooledAsset handle for an instance, and that handle is what
            // despawns it.
            PooledAsset asset = pool.pooledAssetCreator(pool, first);
            Assert.Equal(new Vector3(1, 2, 3), first.position);
            Assert.Equal(1, pool.Count);

            asset.Despawn();
            Assert.False(first.gameObject.activeSelf);
            // A despawned instance is deactivated and moved back under the pool's transform, and
            // it no longer counts as spawned.
            Assert.Same(pool.transform, first.parent);
            Assert.Equal(0, pool.Count);

            Transform again = pool.Spawn(prefab, Vector3.zero, Quaternion.identity);
            Assert.Same(first, again);
            Assert.True(again.gameObject.activeSelf);
            Assert.Equal(Vector3.zero, again.position);
            // SpawnCount counts both spawns of the same instance, so it survives the despawn.
            Assert.Equal(2u, pool.pooledAssetCreator(pool, again).SpawnCount);
            UnityEngine.Object.DestroyImmediate(pool.gameObject);
        }

        [Fact]
        public void APrefabPoolPreloadsAndCullsDespawnedInstancesAboveItsCountAfterItsDelay()
        {
            SpawnPool pool = NewPool();
            Transform prefab = new GameObject("arrow").transform;
            var prefabPool = new PrefabPool(prefab) { prefabPoolName = "arrow", preloadAmount = 3, cullAbove = 1, cullDelay = 1, spawnCullDelay = 0 };
            pool.CreatePrefabPool(prefabPool);
            // preloadAmount creates three inactive instances under the pool right away.
            Assert.Equal(3, pool.transform.childCount);

            Transform instance = pool.Spawn(prefab);
            // Spawning reuses a preloaded instance, so the child count stays at 3.
            Assert.Equal(3, pool.transform.childCount);
            pool.Despawn(instance);
            EngineLoop.Run(3);
            // After 0.75 s no instance has been culled yet.
            Assert.Equal(3, pool.transform.childCount);
            EngineLoop.Run(3);
            // By 1.5 s the despawned instances above cullAbove have been destroyed, leaving one,
            // and the prefab pool is still registered under its name.
            Assert.Equal(1, pool.transform.childCount);
            Assert.Same(prefabPool, pool.GetPrefabPool("arrow"));
            UnityEngine.Object.DestroyImmediate(pool.gameObject);
        }
    }
}

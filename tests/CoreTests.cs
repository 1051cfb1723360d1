/*
 * Checks the game's core components by building them on bare game objects and advancing the engine
 * loop frame by frame. The constructor resets the loop and fixes each frame at 0.25 s, so Run(n)
 * moves time on by n quarter seconds and every timing assert is a count of such frames. Two
 * helpers support the tests: one clears a singleton's once-per-process flag, the other writes raw
 * table files in the game's header layout. Some tests add a component to an inactive object and
 * configure it before activating, so its enable step sees the configured values.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ApplicationSystem;
using Common;
using ConfigData;
using MessageSystem;
using PoolSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using VELNOZO;
using Xunit;

// The engine stand-in's world is static: tests that step frames must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The game's SingletonBehaviour makes its object once a process, but each test's EngineLoop.Reset
    /// destroys it: a test that uses one (CoroutineRunner) has it made again.
    /// </summary>
    static class Singletons
    {
        /// <summary>
        /// Clears the private static flag through reflection so the next use of
        /// SingletonBehaviour&lt;T&gt; makes its object again; call it before the test touches the
        /// singleton. The field name must match the private field exactly, or GetField returns null
        /// and SetValue throws.
        /// </summary>
        public static void Renew<T>() where T : MonoBehaviour
        {
            typeof(SingletonBehaviour<T>).GetField("m_HasInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }
    }

    /// <summary>A raw data file as the game's tables are written: the header, then the rows.</summary>
    static class RawTable
    {
        /// <summary>
        /// Writes the header as three zero ints, the column count, the crc string and the row
        /// count, then lets the caller's delegate write the rows into the same RawFile before
        /// EndWrite saves it to path; nothing here checks that the rows match the declared counts.
        /// </summary>
        public static void Write(string path, int columns, string crc, int rows, System.Action<RawFile> write)
        {
            // Creates the target folder first, as the path may name a folder that does not exist
            // yet; CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var file = new RawFile();
            file.StartWrite(256);
            file.WriteInt(0);
            file.WriteInt(0);
            file.WriteInt(0);
            file.WriteInt(columns);
            file.WriteString(crc);
            file.WriteInt(rows);
            write(file);
            file.EndWrite(path);
        }
    }

    /// <summary>The game's components that rest on the engine core, run over frames of 0.25 s.</summary>
    public class CoreTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset and the fixed 0.25 s frame
        /// apply before every test.
        /// </summary>
        public CoreTests()
        {
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
        }

        [Fact]
        public void FirstSceneHoldsGuiRootAndTheStartComponentNamedOnTheCommandLine()
        {
            // Registers the timer component by its full type name as the start component, the way
            // the command line names it.
            Launcher.Scenes.Register("Common.TimerComponent");
            SceneManager.LoadScene(Launcher.Scenes.First);
            // One frame lets the loaded scene build its objects before the checks.
            EngineLoop.Step();
            Assert.NotNull(GameObject.Find("GUI_ROOT"));
            Assert.NotNull(Object.FindObjectOfType<TimerComponent>());
            Assert.NotNull(UnityEngine.EventSystems.EventSystem.current);
            Assert.NotNull(HedgehogTeam.EasyTouch.EasyTouch.instance);
        }

        [Fact]
        public void LooperDrivesTheDispatcherThatDeliversDelayedMessagesOneAFrame()
        {
            const int evt = 900001;
            // Starts from a fresh dispatcher so that listeners added by earlier tests cannot add
            // to got.
            MsgDispatcher.Clear();
            ManagerRoot.Create();
            // The Looper ticks the dispatcher each frame; the delayed messages only move when it
            // does.
            Looper.Create().AddLoopAble(MsgDispatcher.Instance);
            List<object> got = new List<object>();
            MsgDispatcher.AddEventListener(evt, parms => got.Add(parms[0]));
            MsgDispatcher.SendMessageDelay(evt, "a");
            MsgDispatcher.SendMessageDelay(evt, "b");
            // Delayed sends are queued, not delivered at once: the first frame delivers "a" only,
            // the next delivers "b".
            Assert.Empty(got);
            EngineLoop.Step();
            Assert.Equal(new object[] { "a" }, got);
            EngineLoop.Step();
            Assert.Equal(new object[] { "a", "b" }, got);
        }

        [Fact]
        public void DispatcherAnnouncesALoadedSceneWithItsNameAndMode()
        {
            // Registers a builder under the scene name, so loading it makes a game object that
            // proves the scene was built.
            EngineLoop.scenes["CoreTestScene"] = () => new GameObject("in scene");
            MsgDispatcher.Clear();
            List<object[]> got = new List<object[]>();
            MsgDispatcher.AddEventListener(GlobalEventType.EVT_UNITY_OnSceneLoaded, parms => got.Add(parms));
            SceneManager.LoadScene("CoreTestScene");
            // The load completes on the next frame, when the dispatcher relays the name and the
            // mode as an int (Single here) as the event's two parameters.
            EngineLoop.Step();
            // Only the current dispatcher relays it; the one Clear replaced no longer does.
            Assert.Equal(new object[] { "CoreTestScene", (int)LoadSceneMode.Single }, Assert.Single(got));
            Assert.NotNull(GameObject.Find("in scene"));
        }

        [Fact]
        public void TimerCallsBackOnceAnIntervalUntilItsCountIsUsedUp()
        {
            TimerComponent timer = new GameObject("timer").AddComponent<TimerComponent>();
            List<uint> counts = new List<uint>();
            // Interval 0.5 s, count 3: with 0.25 s frames it first fires after two frames, and
            // each call passes the calls left, 3, 2 then 1.
            timer.StartTimer(0.5f, 3, (id, time, count) => counts.Add(count));
            EngineLoop.Run(1);
            Assert.Empty(counts);
            // 20 frames are 5 s, far past three intervals, so exactly three calls show the timer
            // stops once its count is used up.
            EngineLoop.Run(20);
            Assert.Equal(new uint[] { 3, 2, 1 }, counts);
            // A callback may stop every timer, those after it in the same frame too.
            string error = null;
            // Records any logged message, so a failure inside the timer loop after StopAllTimers
            // shows up in error instead of passing silently.
            Application.LogCallback log = (text, trace, type) => error = text;
            Application.logMessageReceived += log;
            timer.StartTimer(0.5f, 0, (id, time, count) => { counts.Add(0); timer.StopAllTimers(); });
            // This second timer would add another 0 if it still ran after the first callback
            // stopped all timers.
            timer.StartTimer(0.5f, 0, (id, time, count) => counts.Add(0));
            EngineLoop.Run(20);
            Application.logMessageReceived -= log;
            Assert.Null(error);
            Assert.Equal(new uint[] { 3, 2, 1, 0 }, counts);
        }

        [Fact]
        public void SchedulerRunsADelayedCallbackAfterItsTimeThenSleeps()
        {
            Scheduler scheduler = new GameObject("scheduler").AddComponent<Scheduler>();
            int fired = 0;
            // Delay 0.5 s: two frames reach exactly 0.5 s without firing, and the third frame, at
            // 0.75 s, fires it once.
            scheduler.AddDelayCallback(0.5f, () => fired++);
            EngineLoop.Run(2);
            Assert.Equal(0, fired);
            EngineLoop.Run(1);
            Assert.Equal(1, fired);
            // The scheduler stays enabled on the frame it fires and disables itself on the next
            // frame, with nothing left to run.
            Assert.True(scheduler.enabled);
            EngineLoop.Run(1);
            Assert.False(scheduler.enabled);
            // A callback that throws runs once, and the one added before it still runs.
            scheduler.AddDelayCallback(0f, () => fired++);
            // Both callbacks have no delay, so they run on the next frame; fired rises to 2 only
            // if the first one ran despite the second throwing.
            scheduler.AddDelayCallback(0f, () => throw new System.InvalidOperationException("callback fails"));
            EngineLoop.Run(2);
            Assert.Equal(2, fired);
            // One frame later the scheduler sleeps again, so the throwing callback was not kept to
            // run a second time.
            EngineLoop.Run(1);
            Assert.False(scheduler.enabled);
        }

        [Fact]
        public void DelayActiveObjHidesItselfAndShowsAfterItsTime()
        {
            GameObject go = new GameObject("delayed");
            // Kept inactive while the component is added, so its enable step runs only at
            // SetActive(true), after ActiveTime is 0.5 s.
            go.SetActive(false);
            go.AddComponent<DelayActiveObj>().ActiveTime = 0.5f;
            go.SetActive(true);
            // Enabling hides the object at once; it shows again after 0.5 s, two frames, and not
            // after one.
            Assert.False(go.activeSelf);
            EngineLoop.Run(1);
            Assert.False(go.activeSelf);
            EngineLoop.Run(1);
            Assert.True(go.activeSelf);
        }

        /// <summary>
        /// A minimal poolable component that only counts OnRespawn calls, so a test can tell a
        /// reused object from a new one.
        /// </summary>
        private class Pooled : MonoBehaviour, IPoolableMonoBehaviour<int>
        {
            public int respawns;
            public int poolGroup { get; set; }
            public int poolID { get; set; }
            public void OnDespawn() { }
            public void OnRespawn() { respawns++; }
            public void DeleteSelf() { }
            public void DeleteSelf(float delay) { }
        }

        /// <summary>
        /// Factory that Spawn uses to make a new object when nothing is parked for the key.
        /// </summary>
        private static Pooled NewPooled(int key)
        {
            return new GameObject("item" + key).AddComponent<Pooled>();
        }

        [Fact]
        public void PoolParksADespawnedObjectAndHandsItOutAgainReset()
        {
            TransformPool<int> pool = new GameObject("pool").AddComponent<TransformPool<int>>();
            // Nothing is parked under key 7 yet, so the factory makes the item; this first spawn
            // does not count as a respawn.
            Pooled item = pool.Spawn<Pooled>(7, NewPooled);
            item.transform.position = new Vector3(1f, 2f, 3f);
            pool.Despawn(item);
            Assert.False(item.gameObject.activeSelf);
            Assert.Same(pool.transform, item.transform.parent);

            // The same key returns the parked object, active again, its position reset to zero and
            // OnRespawn called once.
            Pooled again = pool.Spawn<Pooled>(7, NewPooled);
            Assert.Same(item, again);
            Assert.True(again.gameObject.activeSelf);
            Assert.Equal(Vector3.zero, again.transform.position);
            Assert.Equal(1, again.respawns);
        }

        [Fact]
        public void PoolDespawnWithDelayParksTheObjectWhenTheDelayIsOver()
        {
            TransformPool<int> pool = new GameObject("pool").AddComponent<TransformPool<int>>();
            Pooled item = pool.Spawn<Pooled>(1, NewPooled);
            // The move under the pool happens at once and only the deactivation waits 0.5 s: after
            // one frame the item is still active, after two it is parked.
            pool.Despawn(item, 0.5f);
            Assert.Same(pool.transform, item.transform.parent);
            EngineLoop.Run(1);
            Assert.True(item.gameObject.activeSelf);
            EngineLoop.Run(1);
            Assert.False(item.gameObject.activeSelf);
            Assert.Equal(1, pool.TransformCount);
        }

        [Fact]
        public void PoolDestroysParkedObjectsAboveItsLimitAPassEachDelay()
        {
            TransformPool<int> pool = new GameObject("pool").AddComponent<TransformPool<int>>();
            // At most one parked object is kept; with cullDelay 1 the first pass comes at the
            // fourth frame, 1 s.
            pool.cullAbove = 1;
            pool.cullDelay = 1;
            List<Pooled> items = new List<Pooled>();
            for (int i = 0; i < 4; i++)
            {
                items.Add(pool.Spawn<Pooled>(1, NewPooled));
            }
            foreach (Pooled item in items)
            {
                pool.Despawn(item);
            }
            // At 0.75 s no pass has run and all four stay; the pass at 1 s destroys two, leaving
            // 2, and the next pass by 2 s destroys one more, reaching the limit of 1.
            EngineLoop.Run(3);
            Assert.Equal(4, pool.TransformCount);
            EngineLoop.Run(1);
            Assert.Equal(2, pool.TransformCount);
            // Destroyed components compare equal to null through the engine's overloaded ==, which
            // is how FindAll counts them.
            Assert.Equal(2, items.FindAll(i => i == null).Count);
            EngineLoop.Run(4);
            Assert.Equal(1, pool.TransformCount);
            Assert.Equal(3, items.FindAll(i => i == null).Count);
        }

        [Fact]
        public void AnErrorBoxThatCannotBeMadeThrowsInTheLogHandlerAndTheLoggingCallReturns()
        {
            // The manager is added to an inactive object so its enable step runs only after
            // defaultCanvas is set.
            GameObject gui = new GameObject("GUI_ROOT");
            gui.SetActive(false);
            VELNOZOManager manager = gui.AddComponent<VELNOZOManager>();
            manager.defaultCanvas = new GameObject("Canvas", typeof(Canvas)).GetComponent<Canvas>();
            gui.SetActive(true);
            // Errors (bit 0) get a box, and the manager has no box prefab to make one from.
            manager.RegisterShowErrorBox(1);
            // Record.Exception returns null when the call throws nothing, so the exception raised
            // while making the box stays inside the log handler and LogError returns normally.
            Assert.Null(Record.Exception(() => Debug.LogError("boom")));
        }

        [Fact]
        public void AFormulaReducesTheOperationsInItsBracketsAndFunctionArguments()
        {
            // With atk = 4: max(2+3,1) is max(5,1) = 5, 1+max(atk*2,atk) is 1+max(8,4) = 9, and
            // (2^3)*2 is 8*2 = 16.
            var parser = new ExpressionParser();
            parser.AddValue("atk", 4f);
            Assert.Equal(5f, parser.GetResult("max(2+3,1)"));
            Assert.Equal(9f, parser.GetResult("1+max(atk*2,atk)"));
            // A power in brackets is reduced as any other bracketed group.
            Assert.Equal(16f, parser.GetResult("(2^3)*2"));
        }
    }
}

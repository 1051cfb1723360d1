using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ActionSystem;
using ActorSystem;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using BehaviorDesigner.Runtime;
using Common;
using ConfigData;
using EntitySystem;
using MessageSystem;
using PoolSystem;
using UnityEngine;
using Xunit;

namespace Tests
{
    public partial class ActorTests
    {
        // One node of an action asset as ActionData.ReadAction reads it: its type, its parameters
        // (tagged values), its shared-variable map, its own values by index, its children.
        static void Node(BinaryWriter w, ActionType type, object[] parameters, int[] shared, (int, object)[] own, int children)
        {
            // The type is written as a ushort and every count as a single byte, so each count here
            // must stay below 256.
            w.Write((ushort)type);
            w.Write((byte)parameters.Length);
            foreach (object p in parameters)
                ActionData.WriteValue(w, p);
            // Each shared entry is a full int; the tests put 4 where a node reads the runner's
            // slot 4 and -1 in the other positions.
            w.Write((byte)shared.Length);
            foreach (int s in shared)
                w.Write(s);
            w.Write((byte)own.Length);
            // Own values pair an index with a tagged value, e.g. (0, 0.6f) is how Wait gets its
            // 0.6 s.
            foreach ((int key, object value) in own)
            {
                w.Write(key);
                ActionData.WriteValue(w, value);
            }
            // Only the number of children is written; the children are the Node calls that follow,
            // so a Sequence given 2 takes the next two nodes.
            w.Write((byte)children);
        }

        /// <summary>
        /// Runs an action asset on an entity's main runner, then checks that a runner recycled
        /// mid-run comes back from the pool and runs a new tree to the end.
        /// </summary>
        [Fact]
        public void SequenceOnAnEntityWaitsItsTimeThenHidesTheTarget()
        {
            EngineLoop.Reset();
            // With 0.25 s frames the 0.6 s wait spans several steps, so the target stays active
            // and the runner stays Running through the first four.
            EngineLoop.frameTime = 0.25f;
            RawDataConfig.rootPath = Path.GetTempPath();

            // Sequence: Wait 0.6 s, then SetActive(the target in the runner's slot 4, false).
            var bytes = new MemoryStream();
            using (var w = new BinaryWriter(bytes))
            {
                // No default shared values here; the third test shows two slot-value pairs written
                // after this byte.
                w.Write((byte)0);
                Node(w, ActionType.Sequence, new object[0], new int[0], new (int, object)[0], 2);
                Node(w, ActionType.Wait, new object[] { false, 0f, 0f }, new[] { -1 }, new[] { (0, (object)0.6f) }, 0);
                Node(w, ActionType.SetActive, new object[0], new[] { 4, -1 }, new[] { (1, (object)false) }, 0);
                // The same trailer follows the nodes in every asset these tests write.
                w.Write(1L);
                w.Write("editor-id");
            }
            // The asset's name is the key that SetRootAction looks up below.
            Singleton<ActionGroupPool>.Instance().CreateActionDataSourceReplace(new TextAsset(bytes.ToArray()) { name = "hide_target" });

            var manager = new GameObject("EntityManager").AddComponent<EntityManager>();
            Entity entity = manager.Add3DEntity(0);
            entity.InitializeBehavior(1);
            var target = new GameObject("target");
            // The target is a child of the entity, so hiding it must leave the entity itself
            // active, which the last assert of this part checks.
            target.transform.SetParent(entity.transform, false);

            ActionRunner runner = entity.MainActionRunner;
            runner.SetRootAction("hide_target");
            // Slot 4 matches the 4 in SetActive's shared map, which is how the node finds its
            // target.
            runner.SetSharedVariable(4, target);
            // The tree advances only as EngineLoop.Step updates the entity after Enable.
            runner.Enable();

            // The entity's updates run the tree: the wait starts on the first and passes on the fourth.
            for (int i = 0; i < 4; i++)
            {
                EngineLoop.Step();
                Assert.True(target.activeSelf);
                Assert.Equal(ActionStatus.Running, runner.CurrentTaskStatus);
            }
            // The fifth step completes the sequence: SetActive hides the target and the root
            // reports Success.
            EngineLoop.Step();
            Assert.False(target.activeSelf);
            Assert.Equal(ActionStatus.Success, runner.CurrentTaskStatus);
            Assert.True(entity.gameObject.activeSelf);

            // A runner recycled to the pool mid-run starts its next tree when it is allocated again.
            ActionRunner pooled = ActionRunner.Alloc(entity);
            pooled.SetRootAction("hide_target");
            pooled.Enable();
            pooled.OnUpdate();
            ActionRunner.Recycle(pooled);
            ActionRunner reused = ActionRunner.Alloc(entity);
            // Alloc returns the very instance just recycled, so whatever the interrupted run left
            // behind must not stop the new root from starting.
            Assert.Same(pooled, reused);
            var other = new GameObject("other");
            reused.SetRootAction("hide_target");
            reused.SetSharedVariable(4, other);
            reused.Enable();
            // Each round steps the loop for time and updates the runner directly; five rounds
            // match the five steps the first runner needed.
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.Step();
                reused.OnUpdate();
            }
            Assert.False(other.activeSelf);
            Assert.Equal(ActionStatus.Success, reused.CurrentTaskStatus);
        }

        /// <summary>
        /// Starts a behavior tree from a prefab out of a zipped bundle and checks that the action
        /// tree waits for it, and that a second instance of the prefab keeps its own tasks.
        /// </summary>
        [Fact]
        public void AnActionTreeWaitsForTheBehaviorTreeThatABundlesPrefabGives()
        {
            EngineLoop.Reset();
            RawDataConfig.rootPath = Path.GetTempPath();
            // A GUID in the file name keeps repeated runs apart.
            string path = Path.Combine(Path.GetTempPath(), "tree-" + Guid.NewGuid().ToString("N") + ".ab");
            // Tree.prefab holds a BehaviorTree that does not start when enabled, whose Sequence
            // stores a pick from [3] in N and then sends message 5000 with parameter 7.
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("Tree.prefab").Open()))
                w.Write("""
                    {"name": "Tree", "components": [{"type": "BehaviorDesigner.Runtime.BehaviorTree", "fields": {"StartWhenEnabled": false,
                      "mBehaviorSource": {"RootTask": {"type": "BehaviorDesigner.Runtime.Tasks.Sequence", "fields": {"Children": [
                        {"type": "BehaviorDesigner.Runtime.Tasks.RandomArrayNumber", "fields": {"ArrayOfInteger": [3], "storeResult": {"mName": "N"}}},
                        {"type": "BehaviorDesigner.Runtime.Tasks.SendGameMessage", "fields": {"Message": 5000, "nParam": 7}}]}}}}}]}
                    """);
            GameObject prefab = AssetBundle.LoadFromFile(path).LoadAsset<GameObject>("Tree");
            // The bundle file is deleted before the prefab is instantiated, so the instances
            // cannot depend on it.
            File.Delete(path);
            // Two instances of one prefab, so the second can show that running the first does not
            // touch it.
            GameObject first = UnityEngine.Object.Instantiate(prefab), second = UnityEngine.Object.Instantiate(prefab);
            var sent = new List<string>();
            // Clear drops listeners left by other tests; each listener records its message with a
            // prefix, in the order heard.
            MsgDispatcher.Clear();
            MsgDispatcher.AddEventListener(5000, p => sent.Add("tree " + p[0]));
            MsgDispatcher.AddEventListener(5001, p => sent.Add("next " + p[0]));

            // Sequence: StartBehaviorTree(the object in the runner's slot 4, group 0, wait for
            // completion), then SendGameMessage(5001, 2).
            var bytes = new MemoryStream();
            using (var w = new BinaryWriter(bytes))
            {
                w.Write((byte)0);
                Node(w, ActionType.Sequence, new object[0], new int[0], new (int, object)[0], 2);
                Node(w, ActionType.StartBehaviorTree, new object[0], new[] { 4, -1, -1, -1 }, new[] { (1, (object)0), (2, true), (3, false) }, 0);
                // The message id and its parameter are plain parameters, not own values, giving
                // "next 2" below.
                Node(w, ActionType.SendGameMessage, new object[] { 5001, 2, false, false }, new int[0], new (int, object)[0], 0);
                w.Write(1L);
                w.Write("editor-id");
            }
            Singleton<ActionGroupPool>.Instance().CreateActionDataSourceReplace(new TextAsset(bytes.ToArray()) { name = "start_tree" });
            Entity entity = new GameObject("EntityManager").AddComponent<EntityManager>().Add3DEntity(0);
            entity.InitializeBehavior(1);
            ActionRunner runner = entity.MainActionRunner;
            runner.SetRootAction("start_tree");
            runner.SetSharedVariable(4, first);
            runner.Enable();

            // At most 10 frames, stopping once the root succeeds, so a tree that never finishes
            // fails the asserts instead of hanging.
            for (int i = 0; i < 10 && runner.CurrentTaskStatus != ActionStatus.Success; i++)
                EngineLoop.Step();
            // The order shows the wait: the behavior tree's 5000 is heard before the action's
            // 5001.
            Assert.Equal(new[] { "tree 7", "next 2" }, sent);
            // N holds 3, the only element of the array the tree picks from.
            Assert.Equal(3, first.GetComponent<BehaviorTree>().GetVariable("N").GetValue());

            BehaviorTree other = second.GetComponent<BehaviorTree>();
            Assert.Null(other.GetVariable("N"));   // its own tasks, not yet run
            // Enabled by hand because StartWhenEnabled is false in the prefab.
            other.EnableBehavior();
            for (int i = 0; i < 5; i++)
                EngineLoop.Step();
            // Exactly one more "tree 7": the second tree runs its sequence once and the first does
            // not run again.
            Assert.Equal(new[] { "tree 7", "next 2", "tree 7" }, sent);
            // Leaves no listeners that could write into this test's list later.
            MsgDispatcher.Clear();
        }

        /// <summary>
        /// Reads an action asset through ActionDataSource without a runner, checking the default
        /// shared values and that Create builds the tree with the same values twice.
        /// </summary>
        [Fact]
        public void AnActionAssetReadsItsListAndVectorValuesAndBuildsItsTreeTwice()
        {
            // Defaults: a Vector4 in slot 5, nothing in slot 6. Sequence: RandomArrayNumber(7 or 8),
            // then Wait 0.6 s.
            var bytes = new MemoryStream();
            using (var w = new BinaryWriter(bytes))
            {
                // Two default shared values follow, each a slot number then a tagged value; the
                // null one must still appear under slot 6.
                w.Write((byte)2);
                w.Write(5);
                ActionData.WriteValue(w, new Vector4(1, 2, 3, 4));
                w.Write(6);
                ActionData.WriteValue(w, null);
                Node(w, ActionType.Sequence, new object[0], new int[0], new (int, object)[0], 2);
                // A List<int> parameter goes through WriteValue's tagging and must read back as
                // the same list, 7 then 8.
                Node(w, ActionType.RandomArrayNumber, new object[] { new List<int> { 7, 8 } }, new[] { 3 }, new (int, object)[0], 0);
                // Wait's parameters here are true, 1 and 2; the test reads the 2 back as
                // randomWaitMax.
                Node(w, ActionType.Wait, new object[] { true, 1f, 2f }, new[] { -1 }, new[] { (0, (object)0.6f) }, 0);
                w.Write(1L);
                w.Write("editor-id");
            }
            ActionDataSource source = ActionDataSource.CreateTextAsset(new TextAsset(bytes.ToArray()) { name = "pick" });
            Assert.Equal(new Vector4(1, 2, 3, 4), source.defaultSharedValues[5]);
            Assert.Null(source.defaultSharedValues[6]);
            for (int i = 0; i < 2; i++)
            {
                var root = (ParentAction)source.Create();
                Assert.Equal(new List<int> { 7, 8 }, ((RandomArrayNumberAction)root.ChildActions[0]).ArrayOfInteger);
                Assert.Equal(2f, ((WaitAction)root.ChildActions[1]).randomWaitMax);
            }
        }

        /// <summary>
        /// Pads a row with count zero bytes, the empty cells around the ones a test sets.
        /// </summary>
        static void Zeros(RawFile file, int count)
        {
            for (int i = 0; i < count; i++)
                file.WriteByte(0);
        }

        /// <summary>
        /// Writes the tables and bundle a body needs, loads body 3 onto an entity, then checks the
        /// sorting order and that a refused mount logs no exception.
        /// </summary>
        [Fact]
        public void AnEntitysActorLoadsTheBodyItsTableNamesFromItsAssetBundle()
        {
            EngineLoop.Reset();
            string dir = Path.Combine(Path.GetTempPath(), "actor-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "model"));
            try
            {
                // The start's tables (EntityConfig sets up the body parts from the common table,
                // then loads the body table): the common row names one render-body tag; body 3 is
                // in model/hero.ab. The other cells are empty: strings take 2 bytes, numbers and
                // lists 4.
                RawDataConfig.rootPath = dir;
                // 38 bytes of empty cells, an int 1 and the tag string, then 90 more bytes; the
                // counts must match the table's layout or every later cell is read from the wrong
                // offset.
                RawTable.Write(Path.Combine(dir, "config", "rawdata", "commonconfig.data"), commonconfig.MAXKEY, commonconfig.CRC, 1, row =>
                {
                    Zeros(row, 38);
                    row.WriteInt(1);
                    row.WriteString("TagModel_BODY");
                    Zeros(row, 90);
                });
                // Body row: id 3, the bundle path under the root folder, then 110 bytes of empty
                // cells.
                RawTable.Write(Path.Combine(dir, "body.data"), charactermodelconfig.MAXKEY, charactermodelconfig.CRC, 1, row =>
                {
                    row.WriteInt(3);
                    row.WriteString("model/hero.ab");
                    Zeros(row, 110);
                });
                // The common table is read first, as the start does, before the table named body.
                ActorModelBuilder.SetupBodyParts();
                ActorModelBuilder.LoadBodyConfig("body");
                // The bundle: the model, whose root is its AttachmentBehavior, with a hang point
                // and a skin that it renders.
                using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, "model", "hero.ab"), ZipArchiveMode.Create))
                using (var w = new StreamWriter(zip.CreateEntry("hero.prefab").Open()))
                    w.Write("{\"name\": \"hero\", \"components\": [{\"type\": \"ActorSystem.AttachmentBehavior\", \"fields\": {\"RendererArray\": [{\"ref\": \"skin\"}]}}], \"children\": [{\"name\": \"hp_head\"}, {\"name\": \"skin\", \"components\": [\"UnityEngine.MeshRenderer\"]}]}");

                // What the start makes first: the managers' root, the asset loaders, the bundle
                // cache (in its no-update mode, over the writable folder) and the attachments' pool.
                ManagerRoot.Create();
                AssetLoader.GetInstance();
                AssetBundleWWWLoader.Initialize();
                AssetBundleCacheManager.SetAssetBundleWritablePath(dir);
                AssetBundleCacheManager.isFullGameForTest = true;
                // MoveNext runs the Initialize enumerator only as far as its first step.
                AssetBundleCacheManager.Initialize().MoveNext();
                new GameObject("[Pool]Attachments").AddComponent<SpawnPool>();
                Singletons.Renew<CoroutineRunnerBehaviour>();

                var manager = new GameObject("EntityManager").AddComponent<EntityManager>();
                int loaded = 0;
                // The callback receives the loaded body's id, so loaded stays 0 until the load
                // finishes.
                Entity entity = manager.Add3DEntity(0, id => loaded = id);
                // A 3D entity's ChangeBody loads through its IActor, the Actor.
                entity.ChangeBody(3, null, false);
                // Up to 10 frames for the bundle load, stopping as soon as the callback sets
                // loaded.
                for (int i = 0; i < 10 && loaded == 0; i++)
                    EngineLoop.Step();
                Assert.Equal(3, loaded);
                // The instantiated model sits under the actor's transform, with the (Clone) suffix
                // that Instantiate adds.
                Transform model = entity.GetActorTransform().Find("hero(Clone)");
                Assert.NotNull(model);
                Assert.True(model.gameObject.activeInHierarchy);
                Assert.NotNull(model.Find("hp_head"));
                // Its order in the sorting layer reaches the body's renderers; the layer stays.
                entity.SetSortingOrder(5);
                Renderer skin = model.Find("skin").GetComponent<Renderer>();
                Assert.Equal(5, skin.sortingOrder);
                Assert.Equal(0, skin.sortingLayerID);

                // A mount whose model has no mount point is refused, and the frames after it run clean.
                var errors = new List<string>();
                // Only exceptions are collected, so other log messages do not fail the test.
                Application.LogCallback log = (text, trace, type) => { if (type == LogType.Exception) errors.Add(text); };
                Application.logMessageReceived += log;
                entity.Mount(3, null, null, 1f, Vector3.zero);
                for (int i = 0; i < 10; i++)
                    EngineLoop.Step();
                // The handler is removed before the assert, so a failure does not leave it
                // attached.
                Application.logMessageReceived -= log;
                Assert.Empty(errors);
            }
            finally
            {
                // Resetting the static flag in finally keeps later tests out of this mode even
                // when an assert fails.
                AssetBundleCacheManager.isFullGameForTest = false;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ADragonBonesActorsLoadBodyDoesNotCallTheFinishedLoadsCallbackAgain()
        {
            EngineLoop.Reset();
            // An empty body table: the bodies loaded below are not in it, so LoadBody only keeps
            // their callbacks.
            string dir = Path.Combine(Path.GetTempPath(), "actor-tests-" + Guid.NewGuid().ToString("N"));
            // Zero rows: an empty table, with the key count and CRC taken from dbbodyconfig.
            RawTable.Write(Path.Combine(dir, "config", "rawdata", "dbbodyconfig.data"), dbbodyconfig.MAXKEY, dbbodyconfig.CRC, 0, row => { });
            // Releasing the singleton before Init makes it read this table rather than an instance
            // another test made.
            Singleton<DragonBonesConfig>.Release();
            RawDataConfig.rootPath = dir;
            Singleton<DragonBonesConfig>.Instance().Init();
            var actor = new GameObject("dragon").AddComponent<DragonBonesActor>();
            // The armature that a finished body load has built.
            typeof(DragonBonesActor).GetField("m_ArmatureComponent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(actor, new GameObject("armature").AddComponent<DragonBones.UnityArmatureComponent>());
            // A stopped animation, which the finish leaves stopped.
            actor.StopAnimationState(-1, 0f);
            int calls = 0;
            // OnAllFinish then runs the kept callback, making calls 1.
            actor.LoadBody(-1, null, false, 1f, false, () => calls++);
            actor.OnAllFinish();
            Assert.Equal(1, calls);
            // A second body load: the first load's callback has run already.
            actor.LoadBody(-1, null, false, 1f, false, null);
            // A second LoadBody with no callback must not replay the first one, so calls stays 1.
            Assert.Equal(1, calls);
            UnityEngine.Object.DestroyImmediate(actor.gameObject);
            Singleton<DragonBonesConfig>.Release();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AnAirSectorColliderIsCentredWithItsCentreAndAPolygonKeepsEveryPoint()
        {
            var parent = new GameObject("air entity").transform;
            try
            {
                // Sector [centre x, centre y, radius, angle]: 90 degrees gives the centre, then 8
                // segments of arc from -45 to 45 degrees.
                var fan = (PolygonCollider2D)obdeRex.ColliderModule.CreateColliderModule((int)obdeRex.eColliderType.Sector, new[] { 0f, 0f, 2f, 90f }, parent, 0).Collider;
                // A 90 degree sector gives 10 points: the centre, then 9 arc points bounding 8
                // segments, their angles measured with Atan2 from the centre at the origin.
                Vector2[] points = fan.points;
                Assert.Equal(10, points.Length);
                Assert.Equal(Vector2.zero, points[0]);
                Assert.Equal(-45.0, Mathf.Atan2(points[1].y, points[1].x) * Mathf.Rad2Deg, 3);
                Assert.Equal(45.0, Mathf.Atan2(points[9].y, points[9].x) * Mathf.Rad2Deg, 3);

                // Four points as eight values keep all four.
                var polygon = (PolygonCollider2D)obdeRex.ColliderModule.CreateColliderModule((int)obdeRex.eColliderType.Polygon, new[] { 0f, 0f, 1f, 0f, 1f, 1f, 0f, 1f }, parent, 0).Collider;
                // The eight values are read as x, y pairs in order.
                Assert.Equal(new[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(1f, 1f), new Vector2(0f, 1f) }, polygon.points);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(parent.gameObject);
            }
        }

        [Fact]
        public void AnAirEntitysTwoDColliderLeadsBackToItsEntity()
        {
            EngineLoop.Reset();
            var entity = new GameObject("air entity").AddComponent<obdeRex.MonsterEntity>();
            entity.OnRespawn();
            // A circle with values [0, 0, 1], made for the entity.
            var collider = obdeRex.EntityCollider2D.CreateCollider2D((int)obdeRex.eColliderType.Circle, new[] { 0f, 0f, 1f }, entity, 0);
            try
            {
                // A trigger hands over the other's Collider2D; it must resolve to the entity.
                Assert.Same(entity, obdeRex.EntityCollider2D.GetBaseEntity(collider.GetComponent<Collider2D>()));
            }
            finally
            {
                // The collider is recycled before its entity is destroyed.
                collider.OnRecycle();
                UnityEngine.Object.DestroyImmediate(entity.gameObject);
            }
        }

        [Fact]
        public void AnAirUnitsDOTweenRotationRunsItsOwnCallbackNotTheMoveOne()
        {
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
            var unit = new GameObject("air unit").AddComponent<obdeRex.MoveableEntity>();
            unit.OnRespawn();
            bool rotated = false, moved = false;
            unit.SetMoveFinishAction(() => moved = true);
            // 0.5 s at 0.25 s per frame takes two frames; four steps leave room for the completion
            // callback.
            unit.DoLocalRotationByDotween(new Vector3(0f, 90f, 0f), DG.Tweening.Ease.Linear, 0.5f, 0f, () => rotated = true);
            for (int i = 0; i < 4; i++)
                EngineLoop.Step();
            Assert.True(rotated);
            // The move-finish action set earlier must not fire when the rotation ends.
            Assert.False(moved);
            UnityEngine.Object.DestroyImmediate(unit.gameObject);
        }

        [Fact]
        public void AMonsterInsideItsForbiddenRingIsPushedAwayFromItsTarget()
        {
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
            var map = new GameObject("air map").AddComponent<obdeRex.AirMapManager>();
            map.SetMoveCameraBorder(-100f, 100f, 100f, -100f);
            var target = new GameObject("target").AddComponent<obdeRex.MonsterEntity>();
            target.OnRespawn();
            var monster = new GameObject("monster").AddComponent<obdeRex.MonsterEntity>();
            monster.OnRespawn();
            monster.transform.position = new Vector3(-0.5f, 0f, 0f);
            monster.CanMove = true;
            monster.MoveSpeed = 4f;
            monster.BindEntity(target.GUID);
            // Place ring 5, forbidden ring 2: half a unit west of its target, it is pushed west to
            // the forbidden ring's edge.
            monster.EnablePlaceCheck(0.1f, 5f, 2f);
            for (int i = 0; i < 4; i++)
                EngineLoop.Step();
            // At speed 4 and 0.25 s frames, four steps allow up to 4 units, more than the 1.5 from
            // -0.5 to -2; the check allows 1e-4 for float error.
            Assert.True(Vector3.Distance(new Vector3(-2f, 0f, 0f), monster.transform.position) < 1e-4f, monster.transform.position.ToString());
            foreach (var o in new Component[] { map, target, monster })
                UnityEngine.Object.DestroyImmediate(o.gameObject);
        }
    }
}

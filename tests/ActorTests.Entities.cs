using System.IO;
using ActionSystem;
using Common;
using ConfigData;
using EntitySystem;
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
            w.Write((ushort)type);
            w.Write((byte)parameters.Length);
            foreach (object p in parameters)
                ActionData.WriteValue(w, p);
            w.Write((byte)shared.Length);
            foreach (int s in shared)
                w.Write(s);
            w.Write((byte)own.Length);
            foreach ((int key, object value) in own)
            {
                w.Write(key);
                ActionData.WriteValue(w, value);
            }
            w.Write((byte)children);
        }

        [Fact]
        public void SequenceOnAnEntityWaitsItsTimeThenHidesTheTarget()
        {
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
            RawDataConfig.rootPath = Path.GetTempPath();

            // Sequence: Wait 0.6 s, then SetActive(the target in the runner's slot 4, false).
            var bytes = new MemoryStream();
            using (var w = new BinaryWriter(bytes))
            {
                w.Write((byte)0);
                Node(w, ActionType.Sequence, new object[0], new int[0], new (int, object)[0], 2);
                Node(w, ActionType.Wait, new object[] { false, 0f, 0f }, new[] { -1 }, new[] { (0, (object)0.6f) }, 0);
                Node(w, ActionType.SetActive, new object[0], new[] { 4, -1 }, new[] { (1, (object)false) }, 0);
                w.Write(1L);
                w.Write("editor-id");
            }
            Singleton<ActionGroupPool>.Instance().CreateActionDataSourceReplace(new TextAsset(bytes.ToArray()) { name = "hide_target" });

            var manager = new GameObject("EntityManager").AddComponent<EntityManager>();
            Entity entity = manager.Add3DEntity(0);
            entity.InitializeBehavior(1);
            var target = new GameObject("target");
            target.transform.SetParent(entity.transform, false);

            ActionRunner runner = entity.MainActionRunner;
            runner.SetRootAction("hide_target");
            runner.SetSharedVariable(4, target);
            runner.Enable();

            // The entity's updates run the tree: the wait starts on the first and passes on the fourth.
            for (int i = 0; i < 4; i++)
            {
                EngineLoop.Step();
                Assert.True(target.activeSelf);
                Assert.Equal(ActionStatus.Running, runner.CurrentTaskStatus);
            }
            EngineLoop.Step();
            Assert.False(target.activeSelf);
            Assert.Equal(ActionStatus.Success, runner.CurrentTaskStatus);
            Assert.True(entity.gameObject.activeSelf);
        }
    }
}

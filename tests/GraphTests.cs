/*
 * Builds fight graphs, fight report graphs and behavior trees in code and checks what they export
 * or do. Graph nodes are joined by connecting a named output port to a named input port, and each
 * graph's GenLuaConfig walks those connections to build its text, so the expected strings depend
 * on which links survive. The behavior tree tests put the game's tasks under a BehaviorTree
 * component, step the engine loop and read the tree's status and shared variables.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FightState;
using FightStateReport;
using UnityEngine;
using XNode;
using Xunit;

namespace Tests
{
    public class FightGraphTests
    {
        /// <summary>
        /// Joins a node's exit output to another node's enter input, the links the fight graph
        /// export follows.
        /// </summary>
        private static void Link(Node from, Node to)
        {
            from.GetOutputPort("exit").Connect(to.GetInputPort("enter"));
        }

        [Fact]
        public void FightGraphExportsItsNodesAsSequenceAndParallelSteps()
        {
            var graph = ScriptableObject.CreateInstance<FightGraph>();
            graph.name = "skill_1";
            var entry = graph.AddNode<EntryNode>();
            var shake = graph.AddNode<CameraShakeNode>();
            var twinkle = graph.AddNode<EntityTwinkleNode>();
            var aim = graph.AddNode<TargetToEffectNode>();
            var lens = graph.AddNode<UIEffectNode>();
            aim.EffectID = 5;
            lens.EffectID = 6;
            shake.duration = 0.5f;
            shake.strength = new Vector3(1, 2, 0);
            shake.fadeOut = true;
            // Entry is linked to twinkle and to shake, then shake to twinkle replaces the first
            // link, leaving entry, shake, twinkle, and aim and lens side by side after twinkle.
            Link(entry, twinkle);
            Link(entry, shake);
            Link(shake, twinkle);   // twinkle's input keeps one link (Override): shake comes before it
            Link(twinkle, aim);
            Link(twinkle, lens);

            Assert.Equal("镜头震动[战]", shake.tag);
            // Only the link to shake is left on entry's exit, as twinkle's Override input dropped
            // the link from entry.
            Assert.Equal(1, entry.GetOutputPort("exit").ConnectionCount);
            // The export opens with the graph's name, nests each node's step by the links, carries
            // shake's duration, strength and fadeOut as 0.5, 1, 2, 0 and true, and lists the
            // effect IDs 5 and 6 of aim and lens.
            Assert.Equal("[\"skill_1\"] = {3,{{10,{1,0.5,1,2,0,10,90,true}},{3,{{18,{}},{4,{{58,{}},{53,{}},}}}},},effectList={5,6,}}", graph.GenLuaConfig());

            // Copy makes new node objects whose graph field points to the copy, and the copy
            // exports the same text.
            var copy = (FightGraph)graph.Copy();
            Assert.NotSame(graph.nodes[0], copy.nodes[0]);
            Assert.Same(copy, copy.nodes[0].graph);
            Assert.Equal(graph.GenLuaConfig(), copy.GenLuaConfig());
        }

        [Fact]
        public void ReportGraphReadsItsConnectedNodes()
        {
            var graph = ScriptableObject.CreateInstance<FightReportGraph>();
            // The number before the underscore becomes the config key, [1203].
            graph.name = "1203_boss";
            var report = graph.AddNode<ReportNode>();
            var stage = graph.AddNode<StageNode>();
            var left = graph.AddNode<TeamNode>();
            var right = graph.AddNode<TeamNode>();
            var monster = graph.AddNode<MonsterNode>();
            var prop = graph.AddNode<EntityPropNode>();
            stage.AttackPosType = StagePosType.OnePos;
            stage.DefendPosType = StagePosType.OnePos;
            monster.monsterID = 77;
            monster.hp = 10;
            monster.max_hp = 12;
            prop.attrType = entityAttr.attack;
            prop.Value = 9;
            // The report's Stage, Attak and Defend ports take the stage and the two teams; only
            // the defending team gets a unit, the monster with one property node.
            report.GetOutputPort("Stage").Connect(stage.GetInputPort("enter"));
            report.GetOutputPort("Attak").Connect(left.GetInputPort("enter"));
            report.GetOutputPort("Defend").Connect(right.GetInputPort("enter"));
            right.GetOutputPort("entites").Connect(monster.GetInputPort("enter"));
            monster.GetOutputPort("props").Connect(prop.GetInputPort("enter"));

            string config = graph.GenLuaConfig();

            Assert.StartsWith("[1203] = '[[3,3,0,20,", config);
            // A team with no units exports a single entry with id -1; the monster exports its id
            // 77 and its props, the attack of 9 from the property node, then pairs for hp 10 and
            // max_hp 12.
            Assert.Contains("[{\"id\":-1}],[{\"id\":77,\"prop\":[[1,9],[403,10],[3,12]]}]", config);

            // A property change names the unit whose attribute changes.
            var change = graph.AddNode<ChangePropAction>();
            change.dstID = EntityPos.Left1_1;
            change.value = 5;
            Assert.Equal($"[16,405,5,{(int)EntityPos.Left1_1}]", change.GenConfig());
            // A buff gives its level and its rounds.
            var buff = graph.AddNode<AddBuffAction>();
            buff.Level = 2;
            buff.Round = 3;
            Assert.StartsWith($"[{(int)fightActionType.ADD_BUFF},0,0,2,3,", buff.GenConfig());
        }
    }

    public class BehaviorTreeTests
    {
        [Fact]
        public void TreeRunsAnExternalTreeOfTheGameTasksToItsEnd()
        {
            // The tree picks N1 from {7}, then repeats picking "go" into S1 until its 0.1 s
            // timeout, then hides marker when done.
            var marker = new GameObject("marker");
            var picked = new SharedInt { Name = "N1" };
            var root = new Sequence();
            root.AddChild(new RandomArrayNumber { ArrayOfInteger = new List<int> { 7 }, storeResult = picked });
            var repeat = new RepeaterUntilTimeout { waitTime = 0.1f };
            repeat.AddChild(new RandomArrayString { ArrayOfInteger = new List<string> { "go" }, storeResult = new SharedString { Name = "S1" } });
            root.AddChild(repeat);
            root.AddChild(new SetActiveOnComplete { targetGameObject = marker, active = false });
            var ebt = ScriptableObject.CreateInstance<ExternalBehaviorTree>();
            ebt.RootTask = root;
            ebt.Init();

            var tree = new GameObject("actor").AddComponent<BehaviorTree>();
            // StartWhenEnabled false keeps the tree from starting on its own, so S1 can be set to
            // "none" first and EnableBehavior starts it.
            tree.StartWhenEnabled = false;
            int ends = 0;
            tree.OnBehaviorEnd += b => ends++;
            tree.ExternalBehavior = ebt;
            tree.SetVariableValue("S1", "none");
            tree.EnableBehavior();
            // After one frame the repeater is still within its timeout, so the tree runs, while N1
            // and S1 already hold 7 and "go", replacing "none".
            EngineLoop.Step();

            Assert.Equal(TaskStatus.Running, tree.ExecutionStatus);
            Assert.Equal(7, tree.GetVariable("N1").GetValue());
            Assert.Equal("go", tree.GetVariable("S1").GetValue());
            Assert.Equal(0, picked.Value);   // the component runs its own copy of the tree
            Assert.True(marker.activeSelf);

            // Steps up to 30 frames until the tree stops running; the repeater's timeout ends it,
            // then the last task hides marker and OnBehaviorEnd fires once.
            for (int i = 0; i < 30 && tree.ExecutionStatus == TaskStatus.Running; i++)
            {
                EngineLoop.Step();
            }
            Assert.Equal(TaskStatus.Success, tree.ExecutionStatus);
            Assert.False(marker.activeSelf);
            Assert.Equal(1, ends);
        }

        [Fact]
        public void ATaskShowsTheSceneObjectThatAnEarlierTaskHid()
        {
            // Builds the ThisMapOnly/LOD2/SkyTexture hierarchy; with isShow false a fresh tree's
            // first frame hides SkyTexture, and with true the next tree shows it again.
            var sky = new GameObject("SkyTexture");
            var lod = new GameObject("LOD2");
            lod.transform.SetParent(new GameObject("ThisMapOnly").transform, false);
            sky.transform.SetParent(lod.transform, false);
            foreach (bool show in new[] { false, true })
            {
                var tree = new GameObject("scene").AddComponent<BehaviorTree>();
                tree.RootTask = new ShowSceneObjects { isShow = show };
                EngineLoop.Step();
                Assert.Equal(show, sky.activeSelf);
            }
        }

        [Fact]
        public void SelectorFallsBackUntilTheSentEventArrives()
        {
            // The first branch passes only once "hit" has been received, storing its argument in
            // who and 3 in N; otherwise the Selector falls back to the second branch, which stores
            // 9.
            var onEvent = new Sequence();
            onEvent.AddChild(new HasReceivedEvent { eventName = "hit", storedValue1 = new SharedString { Name = "who" } });
            onEvent.AddChild(new RandomArrayNumber { ArrayOfInteger = new List<int> { 3 }, storeResult = new SharedInt { Name = "N" } });
            var root = new Selector();
            root.AddChild(onEvent);
            root.AddChild(new RandomArrayNumber { ArrayOfInteger = new List<int> { 9 }, storeResult = new SharedInt { Name = "N" } });
            var tree = new GameObject("waiter").AddComponent<BehaviorTree>();
            tree.RootTask = root;

            EngineLoop.Step();   // started by StartWhenEnabled; no event yet: the second branch runs
            Assert.Equal(TaskStatus.Success, tree.ExecutionStatus);
            Assert.Equal(9, tree.GetVariable("N").GetValue());

            // The tree has ended with Success, so EnableBehavior restarts it, and the event sent
            // just before lets the first branch pass.
            tree.SendEvent("hit", "me");
            tree.EnableBehavior();
            EngineLoop.Step();
            Assert.Equal(3, tree.GetVariable("N").GetValue());
            Assert.Equal("me", tree.GetVariable("who").GetValue());

            tree.EnableBehavior();
            // DisableBehavior(true) pauses rather than stops, keeping the status Running; the
            // plain call then stops it, leaving Inactive.
            tree.DisableBehavior(true);
            EngineLoop.Step();   // paused: nothing runs
            Assert.Equal(TaskStatus.Running, tree.ExecutionStatus);
            tree.DisableBehavior();
            Assert.Equal(TaskStatus.Inactive, tree.ExecutionStatus);
        }
    }
}

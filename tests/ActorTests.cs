/*
 * Checks actor behaviour through xUnit facts: a pose stack ordered by priority, moving a model
 * between named clocks kept by a TimeKeeper, and a global LOD level applied to the renderers a
 * RendererLOD lists. The two static helpers build the clock fixtures. Clock adds a ClockController
 * to the keeper's own GameObject and registers it under an id. AnimatedBody puts an Animator on a
 * child of the model, so a clock's timeScale can be read back as animator.speed. The clock facts
 * destroy their model and keeper when they finish.
 */
using ActorSystem;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The game's actors, entities and action trees.</summary>
    public partial class ActorTests
    {
        [Fact]
        public void HighestPriorityPoseIsShownAndAPushAtTheSamePriorityOnlyChangesItsPose()
        {
            // PushPose takes a priority, a pose id and a height, and returns true when the pushed
            // pose becomes the shown one. The first push (priority 1, pose 5, height 0.5) is shown
            // because nothing else is shown yet.
            var poses = new ModelPoseManager();
            Assert.True(poses.PushPose(1, 5, 0.5f));
            // A lower priority waits behind the shown pose.
            Assert.False(poses.PushPose(0, 6, 0f));
            // Pose 6 at priority 0 is kept but not shown, so the current pose is still 5.
            Assert.Equal(5, poses.currentPoseID);
            // The same priority again: the pose changes, its height stays.
            Assert.True(poses.PushPose(1, 7, 2f));
            Assert.Equal(7, poses.currentPoseID);
            // heightOffset keeps 0.5 from the first push at priority 1, not the 2 of the second
            // push.
            Assert.Equal(0.5f, poses.heightOffset);
            // Popping it shows the pose waiting behind.
            Assert.True(poses.PopPose(1));
            // Only the entry at priority 1 is removed, which brings back pose 6 from priority 0.
            Assert.Equal(6, poses.currentPoseID);
            // Nothing was pushed at priority 3, so popping it returns false.
            Assert.False(poses.PopPose(3));
        }

        /// <summary>
        /// Sets the id that models name in SetTimeController, then registers the clock with the
        /// keeper.
        /// </summary>
        static ClockController Clock(TimeKeeper keeper, string clockID)
        {
            var clock = keeper.gameObject.AddComponent<ClockController>();
            clock.clockID = clockID;
            keeper.AddClock(clock);
            return clock;
        }

        /// <summary>
        /// The Animator sits on a child rather than on the model, so these facts show that a
        /// clock's scale reaches animators below the model.
        /// </summary>
        static Animator AnimatedBody(GameObject model)
        {
            var animator = new GameObject("body").AddComponent<Animator>();
            animator.transform.SetParent(model.transform, false);
            return animator;
        }

        [Fact]
        public void AModelMovedToAnotherClockLeavesTheOldOne()
        {
            var keeper = new GameObject("TimeKeeper").AddComponent<TimeKeeper>();
            var fight = Clock(keeper, "fight");
            var ui = Clock(keeper, "ui");
            var model = new GameObject("model");
            var animator = AnimatedBody(model);

            // Binding to "ui" after "fight" moves the model's TimeController out of fight's list
            // rather than adding it to a second list.
            model.SetTimeController("fight");
            model.SetTimeController("ui");
            var controller = model.GetComponent<TimeController>();
            Assert.DoesNotContain(controller, fight.m_TimeController);
            Assert.Contains(controller, ui.m_TimeController);
            // A scale change on the clock the model left does not touch the animator, which keeps
            // the default speed of 1. The new clock's scale of 3 does reach it.
            fight.timeScale = 2f;
            Assert.Equal(1f, animator.speed);
            ui.timeScale = 3f;
            Assert.Equal(3f, animator.speed);
            UnityEngine.Object.DestroyImmediate(model);
            UnityEngine.Object.DestroyImmediate(keeper.gameObject);
        }

        [Fact]
        public void AModelHiddenAndShownAgainFollowsItsClockOnlyWhileShown()
        {
            var keeper = new GameObject("TimeKeeper").AddComponent<TimeKeeper>();
            var fight = Clock(keeper, "fight");
            var model = new GameObject("model");
            var animator = AnimatedBody(model);

            model.SetTimeController("fight");
            var controller = model.GetComponent<TimeController>();
            // Deactivating the model takes its controller off the clock's list and reactivating
            // puts it back. The speed of 2 below comes through only because the model is active
            // again.
            model.SetActive(false);
            Assert.DoesNotContain(controller, fight.m_TimeController);
            model.SetActive(true);
            Assert.Contains(controller, fight.m_TimeController);
            fight.timeScale = 2f;
            Assert.Equal(2f, animator.speed);
            UnityEngine.Object.DestroyImmediate(model);
            UnityEngine.Object.DestroyImmediate(keeper.gameObject);
        }

        [Fact]
        public void AGlobalLODLevelSwitchesEveryRendererThatItsEntriesName()
        {
            // A model whose LOD 1 hides both of its parts.
            var model = new GameObject("model");
            var head = new GameObject("head").AddComponent<MeshRenderer>();
            var body = new GameObject("body").AddComponent<MeshRenderer>();
            var lod = model.AddComponent<Rendering.RendererLOD>();
            // Both entries target level 1 with m_enable false and no materials, so switching to
            // that level should turn both renderers off.
            foreach (MeshRenderer part in new[] { head, body })
                lod.m_config.Add(new Rendering.RendererLODConfig { m_renderer = part, m_materials = new Material[0], m_enable = false, m_LODLevel = 1 });
            // Level 1 matches the m_LODLevel of both entries, so both renderers are disabled.
            Framework.GameInterface.SetGlobalLOD(1);
            Assert.False(head.enabled);
            Assert.False(body.enabled);
            UnityEngine.Object.DestroyImmediate(model);
        }
    }
}

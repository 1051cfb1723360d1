using System.Collections.Generic;
using Common;
using DG.Tweening;
using UIFramework;
using UnityEngine;
using VELNOZO;
using Xunit;

namespace Tests
{
    /// <summary>The game's UI tweening code (DoTweenHelper, DOTweenSequence, tips, toasts) on the DOTween
    /// stand-in, run over frames of 0.25 s.</summary>
    public class DOTweenUITests
    {
        public DOTweenUITests()
        {
            EngineLoop.Reset();
            DOTween.Clear();
            EngineLoop.frameTime = 0.25f;
        }

        [Fact]
        public void DoScaleGrowsAPopupFromNearZeroAndCallsStartAndCompleteOnce()
        {
            GameObject popup = new GameObject("popup");
            int started = 0, completed = 0;
            DoTweenHelper tween = DoTweenHelper.DoScale(popup, new Vector3(2, 2, 2), 1f, () => started++, () => completed++);
            tween.SetEase(Ease.Linear);
            // DoScale starts from 0.01 rather than zero; linear over 1 s to 2, at 0.5 s the scale
            // is 0.01 + (2 - 0.01) * 0.5 = 1.005.
            Assert.Equal(0.01f, popup.transform.localScale.x, 4);
            EngineLoop.Run(2);
            Assert.Equal(1.005f, popup.transform.localScale.x, 3);
            Assert.Equal(1, started);
            Assert.Equal(0, completed);
            // Three more frames make 1.25 s, past the 1 s end, so the scale is exactly 2 and each
            // callback ran once.
            EngineLoop.Run(3);
            Assert.Equal(new Vector3(2, 2, 2), popup.transform.localScale);
            Assert.Equal(1, started);
            Assert.Equal(1, completed);
        }

        [Theory]
        [InlineData(LoopType.Restart, 0.5f, 1f)]
        [InlineData(LoopType.Yoyo, 0.5f, 0f)]
        [InlineData(LoopType.Incremental, 1.5f, 2f)]
        public void LoopsReplayRestartYoyoOrAddUp(LoopType loopType, float midSecondLoop, float end)
        {
            GameObject go = new GameObject("mover");
            int completed = 0;
            // Moves x from 0 to 1 over 1 s; with two loops the whole tween lasts 2 s.
            DoTweenHelper tween = DoTweenHelper.DOMove(go, Vector3.zero, new Vector3(1, 0, 0), 1f, null, () => completed++);
            tween.SetEase(Ease.Linear);
            tween.SetLoops(2, loopType);
            // Six frames are 1.5 s, halfway through the second loop: Restart replays from 0 to
            // 0.5, Yoyo runs back from 1 to 0.5, Incremental continues from 1 to 1.5.
            EngineLoop.Run(6);
            Assert.Equal(midSecondLoop, go.transform.localPosition.x, 3);
            Assert.Equal(0, completed);
            // Nine frames are 2.25 s, past the end: Restart ends at 1, Yoyo at 0, Incremental at
            // 2, and complete fires once, only after the last loop.
            EngineLoop.Run(3);
            Assert.Equal(end, go.transform.localPosition.x, 3);
            Assert.Equal(1, completed);
        }

        [Fact]
        public void DOPathFollowsItsWaypointsAtEvenSpeed()
        {
            Transform t = new GameObject("walker").transform;
            Vector3[] path = { new Vector3(2, 0, 0), new Vector3(2, 2, 0) };
            // The walker starts at the origin, so the path is 2 units along x then 2 along y: 4
            // units in 2 s, or 2 units a second at even speed.
            DoTweenHelper.DOPath(t, path, 2f).SetEase(Ease.Linear);
            // At 0.5 s it has gone 1 unit, at 1.5 s 3 units (the corner plus 1 up), and at 2 s it
            // stands on the last waypoint.
            EngineLoop.Run(2);
            Assert.Equal(new Vector3(1, 0, 0), t.position);
            EngineLoop.Run(4);
            Assert.Equal(new Vector3(2, 1, 0), t.position);
            EngineLoop.Run(2);
            Assert.Equal(new Vector3(2, 2, 0), t.position);
        }

        [Fact]
        public void ControlsByIdPauseResumeJumpCompleteAndKill()
        {
            float value = 0;
            int completed = 0, killed = 0;
            // SetAutoKill(false) keeps the tween alive after Complete, so Rewind and Kill can
            // still find it by id.
            DOTween.To(() => value, x => value = x, 10f, 1f).SetEase(Ease.Linear).SetId("bar").SetAutoKill(false).OnKill(() => killed++);
            // SetOnComplete returns whether a tween with that id exists.
            Assert.True(DoTweenHelper.SetOnComplete("bar", () => completed++));
            Assert.False(DoTweenHelper.SetOnComplete("none", () => completed++));
            EngineLoop.Run(1);
            // After one frame value is 2.5; Pause returns the count of tweens it paused, and the
            // two paused frames leave value unchanged.
            Assert.Equal(1, DoTweenHelper.Pause("bar"));
            EngineLoop.Run(2);
            Assert.Equal(2.5f, value, 3);
            Assert.False(DoTweenHelper.IsTweening("none"));
            // Play resumes at 0.25 s, so one more frame reaches 0.5 s and value 5.
            Assert.Equal(1, DoTweenHelper.Play("bar"));
            EngineLoop.Run(1);
            Assert.Equal(5f, value, 3);
            // Goto jumps to 0.2 s of the 1 s tween: 10 * 0.2 = 2.
            DoTweenHelper.Goto("bar", 0.2f, false);
            Assert.Equal(2f, value, 3);
            DoTweenHelper.Complete("bar", true);
            Assert.Equal(10f, value);
            Assert.Equal(1, completed);
            DoTweenHelper.Rewind("bar", true);
            Assert.Equal(0f, value);
            // Kill with complete true first sets the end value 10 and fires OnComplete a second
            // time, then OnKill once; afterwards the id no longer tweens.
            Assert.Equal(1, DoTweenHelper.Kill("bar", true));
            Assert.Equal(10f, value);
            Assert.Equal(2, completed);
            Assert.Equal(1, killed);
            Assert.False(DoTweenHelper.IsTweening("bar"));
        }

        [Fact]
        public void DOTweenSequenceJoinsAndAppendsItsEntriesOnOneTimeline()
        {
            GameObject go = new GameObject("sequenced");
            DOTweenSequence sequence = go.AddComponent<DOTweenSequence>();
            // The move and the rotation set no duration and take 1 s each here; the scale joins
            // the move, so both start at 0, while the rotation is appended after the move ends at
            // 1 s.
            sequence.mDOTweens = new List<DOTweenType>
            {
                new DOTweenType { type = AnimType.LocalMove, value = new Vector3(4, 0, 0), easeType = Ease.Linear },
                new DOTweenType { type = AnimType.Scale, endVlaue = 3f, duration = 0.5f, easeType = Ease.Linear, isJoinLast = true },
                new DOTweenType { type = AnimType.LocalRotate, value = new Vector3(0, 0, 90), easeType = Ease.Linear },
            };
            int completed = 0;
            sequence.InitAnimation(() => completed++, Vector3.one);
            // At 0.5 s the move is halfway to 4 and the 0.5 s scale has just reached 3.
            EngineLoop.Run(2);
            Assert.Equal(2f, go.transform.localPosition.x, 3);
            Assert.Equal(3f, go.transform.localScale.x, 3);
            // At 1.5 s the move has ended and the rotation, started at 1 s, is halfway to 90; the
            // sequence ends at 2 s, when complete fires once.
            EngineLoop.Run(4);
            Assert.Equal(4f, go.transform.localPosition.x, 3);
            Assert.Equal(45f, go.transform.localEulerAngles.z, 2);
            Assert.Equal(0, completed);
            EngineLoop.Run(2);
            Assert.Equal(90f, go.transform.localEulerAngles.z, 2);
            Assert.Equal(1, completed);
        }

        [Fact]
        public void PlayChildDOTweenRebuildsTheChildTweenToTheNewEndValue()
        {
            var widget = new GameObject("widget", typeof(RectTransform)).AddComponent<VELNOZOWidgetBase>();
            GameObject child = new GameObject("child");
            widget.ChildTransformArray = new Transform[] { child.transform };
            DOTweenAnimation anim = child.AddComponent<DOTweenAnimation>();
            // Runs the components' first frame before the animation fields are set.
            EngineLoop.Step();
            anim.isValid = true;
            anim.animationType = DOTweenAnimation.AnimationType.LocalMove;
            anim.easeType = Ease.Linear;
            anim.endValueV3 = new Vector3(1, 0, 0);
            // Asks the child at index 0 to move to (4,0,0) instead of the end set on the
            // component; at 0.5 s x is 2, halfway to 4 in 1 s, where the old end of 1 would give
            // 0.5.
            widget.PlayChildDOTween(0, null, new Vector3(4, 0, 0), 0, 1);
            EngineLoop.Run(2);
            Assert.Equal(2f, child.transform.localPosition.x, 3);
        }

        [Fact]
        public void TipsFaderFadesInHoldsFadesOutAndHidesItself()
        {
            GameObject tip = new GameObject("tip");
            // Added while inactive so the fader's enable step runs at SetActive(true), with
            // mCanvasGroup already set.
            tip.SetActive(false);
            VELNOZOTipsFader fader = tip.AddComponent<VELNOZOTipsFader>();
            fader.mCanvasGroup = tip.AddComponent<CanvasGroup>();
            tip.SetActive(true);
            Assert.Equal(0f, fader.mCanvasGroup.alpha);
            // Enabling drops alpha to 0, and the fade in is done by 0.5 s.
            EngineLoop.Run(2);
            Assert.Equal(1f, fader.mCanvasGroup.alpha);
            // It holds at full alpha until 3.5 s, fades out over the next two frames and
            // deactivates the object at 4 s, when alpha is 0.
            EngineLoop.Run(12);
            Assert.Equal(1f, fader.mCanvasGroup.alpha);
            Assert.True(tip.activeSelf);
            EngineLoop.Run(1);
            Assert.True(fader.mCanvasGroup.alpha < 1f);
            EngineLoop.Run(1);
            Assert.Equal(0f, fader.mCanvasGroup.alpha);
            Assert.False(tip.activeSelf);
        }

        [Fact]
        public void TipsFaderHiddenMidwayFadesInAgainAndHidesItselfWhenShownAgain()
        {
            GameObject tip = new GameObject("tip");
            tip.SetActive(false);
            VELNOZOTipsFader fader = tip.AddComponent<VELNOZOTipsFader>();
            fader.mCanvasGroup = tip.AddComponent<CanvasGroup>();
            tip.SetActive(true);
            // Hidden at 1 s, during the hold; showing it again restarts the cycle, so alpha is
            // full again after 0.5 s and the tip hides 4 s after the second show, 16 frames in
            // all.
            EngineLoop.Run(4);
            tip.SetActive(false);
            tip.SetActive(true);
            EngineLoop.Run(2);
            Assert.Equal(1f, fader.mCanvasGroup.alpha);
            EngineLoop.Run(14);
            Assert.False(tip.activeSelf);
        }

        [Fact]
        public void ToastSlidesInAtItsSpeedWaitsAndSlidesOutThenIsDestroyed()
        {
            GameObject toast = new GameObject("toast");
            RectTransform rect = toast.AddComponent<RectTransform>();
            RectTransform content = new GameObject("content").AddComponent<RectTransform>();
            content.sizeDelta = new Vector2(100, 40);
            VELNOZOToast component = toast.AddComponent<VELNOZOToast>();
            component.contentRectTransform = content;
            component.speed = 80f;
            component.delay = 0.5f;
            // The slide in reaches y = 0 by the second frame, the toast holds there for the 0.5 s
            // delay (two frames), then slides out and is destroyed within two more frames.
            EngineLoop.Run(1);
            Assert.Equal(10f, rect.anchoredPosition.y, 3);
            EngineLoop.Run(1);
            Assert.Equal(0f, rect.anchoredPosition.y);
            EngineLoop.Run(2);
            Assert.Equal(0f, rect.anchoredPosition.y);
            EngineLoop.Run(2);
            // toast == null uses the engine's overloaded equality, which is true once the object
            // is destroyed.
            Assert.True(toast == null);
        }
    }
}

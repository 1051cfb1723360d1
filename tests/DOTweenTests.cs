using System.Collections.Generic;
using DG.Tweening;
using TweenExt;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The game's tweening code on the DOTween stand-in, run over frames of 0.25 s.</summary>
    public class DOTweenTests
    {
        /// <summary>
        /// Engine and tween state are static, so each test starts from a reset loop with no tweens.
        /// At 0.25 s a frame, four steps make one second.
        /// </summary>
        public DOTweenTests()
        {
            EngineLoop.Reset();
            DOTween.Clear();
            EngineLoop.frameTime = 0.25f;
        }

        [Fact]
        public void TweenerManagerKillsItsTweensWhenItsObjectIsDisabled()
        {
            GameObject go = new GameObject("mover");
            TweenerManager manager = go.AddComponent<TweenerManager>();
            bool killed = false;
            // This is a linear 1 s move to x = 8, so two 0.25 s steps give t = 0.5 and x = 4.
            Tween move = go.transform.DOMove(new Vector3(8, 0, 0), 1f).SetEase(Ease.Linear).OnKill(() => killed = true);
            manager.AddTween(move);
            EngineLoop.Run(2);
            Assert.Equal(4f, go.transform.position.x, 3);
            // Disabling the object makes the manager kill its tweens at once, so OnKill has fired
            // before any further step.
            go.SetActive(false);
            Assert.True(killed);
            // Later frames leave x at 4, which shows the killed tween no longer moves the object.
            EngineLoop.Run(2);
            Assert.Equal(4f, go.transform.position.x, 3);
        }

        [Fact]
        public void ClearingChildTweensKillsTheTweensOfEveryLeafChild()
        {
            GameObject root = new GameObject("root");
            var killed = new List<string>();
            foreach (string name in new[] { "a", "b" })
            {
                GameObject child = new GameObject(name);
                child.transform.SetParent(root.transform, false);
                child.AddComponent<TweenerManager>().AddTween(child.transform.DOMove(Vector3.one, 1f).OnKill(() => killed.Add(name)));
            }
            EngineLoop.Step();
            TweenerManager.ClearChildTween(root.transform);
            // The kill callbacks fire in child order, a before b.
            Assert.Equal(new[] { "a", "b" }, killed);
        }

        [Fact]
        public void TweenFloatReportsEasedValuesThenTheEndAndFinishes()
        {
            TweenFloat tween = new GameObject("float").AddComponent<TweenFloat>();
            tween.Duration = 1f;
            tween.EaseFunc = Ease.InQuad;
            List<float> values = new List<float>();
            int finished = 0;
            tween.SetCallbacks(v => values.Add(v), () => finished++);
            tween.StartTween(0f, 16f);
            EngineLoop.Run(2);
            // InQuad gives 16·t², so at t = 0.25 and t = 0.5 the reported values are 1 and 4.
            Assert.Equal(new[] { 1f, 4f }, values);
            // Four more steps pass the 1 s duration: the last value is exactly 16, the finish
            // callback runs once and the component disables itself.
            EngineLoop.Run(4);
            Assert.Equal(16f, values[values.Count - 1]);
            Assert.Equal(1, finished);
            Assert.False(tween.enabled);
        }
    }
}

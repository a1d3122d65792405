// Stand-in for DOTween (namespace DG.Tweening): the tweens that the game's scripts make, run for real.
// A tween goes linearly from the value at its start to its end value over its duration, a Yoyo loop
// comes back, and the engine stand-in advances every tween by Time.deltaTime each frame.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum LoopType { Restart, Yoyo }

    public class Tween
    {
        private readonly float duration;
        private readonly Action<float> apply; // sets the value at a position from 0 (start) to 1 (end)
        private float elapsed;
        private int loops = 1;
        private LoopType loopType;

        internal Tween(float duration, Action<float> apply)
        {
            this.duration = duration;
            this.apply = apply;
            DOTween.tweens.Add(this);
        }

        public Tween SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        /// <summary>Returns true once the last loop has ended.</summary>
        internal bool Advance(float deltaTime)
        {
            elapsed = Math.Min(elapsed + deltaTime, duration * loops);
            int loop = Math.Min((int)(elapsed / duration), loops - 1);
            float position = elapsed / duration - loop;
            apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - position : position);
            return elapsed >= duration * loops;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static void Update(float deltaTime) => tweens.RemoveAll(tween => tween.Advance(deltaTime));
    }

    public static class ShortcutExtensions
    {
        public static Tween DOFade(this Image target, float endValue, float duration)
        {
            float start = target.color.a;
            return new Tween(duration, t =>
            {
                Color color = target.color;
                color.a = start + (endValue - start) * t;
                target.color = color;
            });
        }

        public static Tween DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 start = target.localScale;
            return new Tween(duration, t => target.localScale = Vector3.Lerp(start, new Vector3(endValue, endValue, endValue), t));
        }
    }
}

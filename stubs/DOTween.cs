// Stand-in for the DOTween tween library (DG.Tweening namespace): tweens and sequences that move
// their values over their duration as the engine stand-in's frames pass, with relative values,
// loops (Restart and Yoyo), completion callbacks and safe mode. Easing is linear.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo }

    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public abstract class Tween
    {
        internal float duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool relative, killed, complete, begun;
        internal TweenCallback onComplete;

        public bool IsPlaying() => !killed && !complete;

        public void Kill()
        {
            killed = true;
            DOTween.active.Remove(this);
        }

        public float Duration(bool includeLoops = true) => includeLoops && loops > 1 ? duration * loops : duration;

        /// <summary>Sets the tween to a time within one pass.</summary>
        internal abstract void Goto(float time);

        internal void Advance(float deltaTime)
        {
            elapsed += deltaTime;
            if (loops >= 0 && elapsed >= duration * loops)
            {
                Goto(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : duration);
                complete = true;
                DOTween.active.Remove(this);
                onComplete?.Invoke();
                return;
            }
            int loop = duration > 0f ? (int)(elapsed / duration) : 0;
            float time = elapsed - loop * duration;
            Goto(loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - time : time);
        }
    }

    public class Tweener : Tween
    {
        internal Action begin;
        internal Action<float> apply;

        internal override void Goto(float time)
        {
            if (!begun)
            {
                begun = true;
                begin();
            }
            apply(duration > 0f ? Mathf.Clamp(time / duration, 0f, 1f) : 1f);
        }

        internal static Tweener Make(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            var t = new Tweener { duration = duration };
            Vector3 from = Vector3.zero, to = endValue;
            t.begin = () =>
            {
                from = getter();
                to = t.relative ? from + endValue : endValue;
            };
            t.apply = ratio => setter(from + (to - from) * ratio);
            return DOTween.Add(t);
        }

        internal static Tweener Make(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make(() => new Vector3(getter(), 0, 0), v => setter(v.x), new Vector3(endValue, 0, 0), duration);
        }
    }

    public class Sequence : Tween
    {
        private readonly List<(float at, Tween tween)> _items = new List<(float, Tween)>();
        private float _lastStart;

        public Sequence Append(Tween t) { _lastStart = duration; return Insert(duration, t); }
        public Sequence Join(Tween t) => Insert(_lastStart, t);

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.active.Remove(t);
            _items.Add((atPosition, t));
            duration = Math.Max(duration, atPosition + t.Duration());
            return this;
        }

        /// <summary>
        /// Each nested tween plays a single pass here, clamped to its own duration, and its
        /// OnComplete never fires; in DOTween a nested tween's loops play out and its callbacks
        /// fire as the sequence passes them.
        /// </summary>
        internal override void Goto(float time)
        {
            foreach (var (at, tween) in _items)
            {
                if (time >= at) tween.Goto(Math.Min(time - at, tween.duration));
                else if (tween.begun) tween.Goto(0f);
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        internal static bool safeMode;

        /// <summary>
        /// Only the safe-mode flag is kept here; the recycling and log arguments are ignored,
        /// unlike DOTween, which applies them.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour)
        {
            safeMode = useSafeMode;
        }

        public static Sequence Sequence() => Add(new Sequence());

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Tweener.Make(getter, setter, endValue, duration);
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Tweener.Make(() => startValue, setter, endValue, duration);
        }

        internal static T Add<T>(T t) where T : Tween
        {
            active.Add(t);
            return t;
        }

        /// <summary>Called by the engine stand-in's frame.</summary>
        internal static void Update(float deltaTime)
        {
            foreach (Tween t in active.ToArray())
            {
                if (t.killed) continue;
                // Safe mode stops a tween that fails (its target is missing, say) and goes on.
                try { t.Advance(deltaTime); }
                catch (Exception) when (safeMode) { t.Kill(); }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            t.relative = isRelative;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => DOTween.To(() => target.position, v => target.position = v, endValue, duration);

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
            => Tweener.Make(() => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), endValue, duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
            => Tweener.Make(() => target.position.y, y => target.position = new Vector3(target.position.x, y, target.position.z), endValue, duration);

        /// <summary>
        /// Tweens the local Euler angles component by component here, while DOTween's DORotate
        /// tweens the world rotation.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
            => DOTween.To(() => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration);

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
            => Tweener.Make(() => target.localScale.y, y => target.localScale = new Vector3(target.localScale.x, y, target.localScale.z), endValue, duration);

        /// <summary>Shakes the scale around where it started, fading out, and ends where it started.</summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            // The elasticity argument is ignored here, unlike DOTween, where it sets how far the
            // shake swings back past the start.
            Vector3 start = Vector3.zero;
            var t = DOTween.Add(new Tweener { duration = duration });
            t.begin = () => start = target.localScale;
            t.apply = ratio => target.localScale = ratio >= 1f ? start
                : start + punch * (Mathf.Sin(ratio * vibrato * Mathf.PI) * (1f - ratio));
            return t;
        }

        /// <summary>Moves the local position by the given amount, adding to what other tweens do.</summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration)
        {
            Vector3 applied = Vector3.zero;
            var t = DOTween.Add(new Tweener { duration = duration });
            t.begin = () => applied = Vector3.zero;
            t.apply = ratio =>
            {
                Vector3 now = byValue * ratio;
                target.localPosition += now - applied;
                applied = now;
            };
            return t;
        }
    }
}

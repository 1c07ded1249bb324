// Stand-in for DOTween (Demigiant): the tween types. A tween runs on the engine's frames (Engine.Tick),
// starts by itself at the next tick (autoplay), fires OnComplete at its end and is then killed (autokill).
// A tween appended/joined to a Sequence belongs to it and no longer runs alone.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode { Fast }

    public abstract class Tween
    {
        internal float duration;
        internal float delay;
        internal float elapsedDelay;
        internal float position;            // time played, 0..duration (delay not included)
        internal bool isPlaying = true;
        internal bool killed;
        internal bool completed;
        internal int version;               // bumped by Restart, so an update interrupted by it stops
        internal Sequence owner;
        internal TweenCallback onComplete;

        internal Tween() { TweenManager.Add(this); }

        // Advances a tween that runs alone (not in a sequence).
        internal void Advance(float dt)
        {
            if (killed || !isPlaying) return;
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
            }
            int v = version;
            position = Math.Min(position + dt, duration);
            if (!Goto(position)) { DoKill(); return; }
            if (killed || version != v) return;
            if (position >= duration)
            {
                completed = true;
                Fire(onComplete);
                if (!killed && version == v) DoKill();   // autokill
            }
        }

        // Puts the tween at time pos; false when its target is gone (the tween must stop).
        internal abstract bool Goto(float pos);
        // Back to the start values (only what has already been started).
        internal abstract void Rewind();
        // Jumps to the end values without callbacks of nested tweens.
        internal abstract void GotoEnd();

        internal void DoKill(bool complete = false)
        {
            if (killed) return;
            if (complete && !completed)
            {
                GotoEnd();
                completed = true;
                Fire(onComplete);
            }
            killed = true;
            isPlaying = false;
            TweenManager.Remove(this);
        }

        // A callback that throws is logged, as Unity logs it, and the tweens go on.
        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception e) { Engine.LogException(e); }
        }

        internal void DoRestart(bool includeDelay, float changeDelayTo)
        {
            if (killed) return;
            if (changeDelayTo >= 0) delay = changeDelayTo;
            elapsedDelay = includeDelay ? 0f : delay;
            Rewind();
            position = 0f;
            completed = false;
            isPlaying = true;
            version++;
        }
    }

    // A tween of one value; `apply` gets the time fraction 0..1 (eased unless the tween says not).
    public class Tweener : Tween
    {
        readonly Func<bool> alive;            // null: no target to watch (DOTween.To)
        readonly Action startup;              // reads the start value, once, when the tween first plays
        readonly Action<float> apply;
        readonly bool eased;
        bool started;

        internal Tweener(float duration, Func<bool> alive, Action startup, Action<float> apply, bool eased = true)
        {
            this.duration = Math.Max(0f, duration);
            this.alive = alive;
            this.startup = startup;
            this.apply = apply;
            this.eased = eased;
        }

        internal bool TargetAlive { get { return alive == null || alive(); } }

        internal override bool Goto(float pos)
        {
            if (!TargetAlive) return false;
            if (!started) { started = true; startup?.Invoke(); }
            float p = duration <= 0f ? 1f : Math.Clamp(pos / duration, 0f, 1f);
            if (eased && p < 1f) p = 1f - (1f - p) * (1f - p);   // OutQuad, DOTween's default ease
            apply(p);
            return true;
        }

        internal override void Rewind()
        {
            if (started && TargetAlive) apply(0f);
        }

        internal override void GotoEnd()
        {
            Goto(duration);
        }
    }

    public class Sequence : Tween
    {
        internal readonly List<Tween> tweens = new List<Tween>();
        internal readonly List<float> startTimes = new List<float>();
        internal float lastInsertTime;

        internal Sequence() { }

        internal void Insert(Tween t, float at)
        {
            if (t == null || t.killed || t.owner != null || t == this) return;
            TweenManager.Remove(t);
            t.owner = this;
            at += t.delay;                      // a nested tween's delay becomes a gap in the sequence
            t.delay = t.elapsedDelay = 0f;
            lastInsertTime = at;
            tweens.Add(t);
            startTimes.Add(at);
            duration = Math.Max(duration, at + t.duration);
        }

        internal override bool Goto(float pos)
        {
            int v = version;
            for (int i = 0; i < tweens.Count; i++)
            {
                Tween t = tweens[i];
                if (t.killed || t.completed || pos < startTimes[i]) continue;
                t.position = Math.Min(pos - startTimes[i], t.duration);
                if (!t.Goto(t.position)) { t.killed = true; continue; }   // target gone: drop it, keep the rest
                if (t.position >= t.duration)
                {
                    t.completed = true;
                    Fire(t.onComplete);
                    if (killed || version != v) return true;           // restarted or killed from the callback
                }
            }
            return true;
        }

        internal override void Rewind()
        {
            for (int i = tweens.Count - 1; i >= 0; i--)
            {
                Tween t = tweens[i];
                if (t.killed) continue;
                t.Rewind();
                t.position = 0f;
                t.completed = false;
            }
        }

        internal override void GotoEnd()
        {
            for (int i = 0; i < tweens.Count; i++)
            {
                Tween t = tweens[i];
                if (t.killed || t.completed) continue;
                t.position = t.duration;
                if (!t.Goto(t.duration)) t.killed = true;
                else t.completed = true;
            }
        }
    }

    // Runs the tweens that play alone, once per engine frame; forgets them all when the engine resets.
    internal static class TweenManager
    {
        static readonly List<Tween> active = new List<Tween>();

        static TweenManager()
        {
            Engine.Tick += Update;
            Engine.Cleared += Clear;
        }

        internal static void Add(Tween t) { active.Add(t); }
        internal static void Remove(Tween t) { active.Remove(t); }

        static void Update(float dt)
        {
            foreach (Tween t in active.ToArray())
                if (!t.killed && t.owner == null) t.Advance(dt);
        }

        static void Clear()
        {
            foreach (Tween t in active.ToArray()) { t.killed = true; t.isPlaying = false; }
            active.Clear();
        }
    }
}

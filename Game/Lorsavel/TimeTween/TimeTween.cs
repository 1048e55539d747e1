/*
 * Tween puts a hidden GameObject carrying a TweenRunner into the scene; the runner's Update adds
 * each frame's deltaTime, passes the clamped fraction to onUpdate, and on reaching 1 calls
 * onComplete and destroys its own object.
 */
using System;
using UnityEngine;

namespace Lorsavel.TimeTween
{
    public static class TimeTween
    {
        /// <summary>
        /// Each frame calls onUpdate with the elapsed part of seconds, from 0 to 1 and ending on 1,
        /// then onComplete once.
        /// </summary>
        public static void Tween(float seconds, Action<float> onUpdate, Action onComplete)
        {
            var runner = new GameObject { hideFlags = HideFlags.HideInHierarchy }.AddComponent<TweenRunner>();
            runner.seconds = seconds;
            runner.onUpdate = onUpdate;
            runner.onComplete = onComplete;
        }

        class TweenRunner : MonoBehaviour
        {
            internal float seconds;
            internal Action<float> onUpdate;
            internal Action onComplete;
            float _elapsed;

            void Update()
            {
                _elapsed += Time.deltaTime;
                // Min caps the last frame at exactly 1 even when elapsed overshoots; for example,
                // seconds 2 with 0.5 s frames gives 0.25, 0.5, 0.75, then 1.
                float percentage = Math.Min(1, _elapsed / seconds);
                onUpdate(percentage);
                if (percentage < 1)
                    return;

                onComplete();
                // Destroying the host object stops further Updates, so onComplete cannot run
                // twice.
                Destroy(gameObject);
            }
        }
    }
}

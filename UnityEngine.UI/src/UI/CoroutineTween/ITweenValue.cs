/*
 * Contract for a tweened value: timing comes from duration and ignoreTimeScale, progress goes in
 * through TweenValue, and ValidTarget reports on its target.
 */
using UnityEngine;

namespace UnityEngine.UI.CoroutineTween
{
    internal interface ITweenValue
    {
        void TweenValue(float floatPercentage);

        bool ignoreTimeScale { get; }

        float duration { get; }

        bool ValidTarget();
    }
}

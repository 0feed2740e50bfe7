/*
 * Declares four enumerations of glow settings: selective or fullscreen type, three modes, two
 * quality levels and two blur curves.
 */
using UnityEngine;

namespace MKGlowSystem
{
    public enum MKGlowType
    {
        Selective,
        Fullscreen
    }

    public enum MKGlowMode
    {
        High,
        Normal,
        Mobile
    }

    public enum MKGlowQuality
    {
        Low,
        High
    }

    public enum GlowBlurCurve
    {
        Default,
        Gauss
    }
}

public static class AdsProfiler
{
    /// <summary>
    /// Whether the game shows ads; true unless something turns ads off.
    /// </summary>
    public static bool AdsEnabled = true;
}

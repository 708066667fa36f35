using UnityEngine;

public static class ScreenUtils
{
    /// <summary>
    /// Pixels per dp: 160 dpi is the baseline. A device that reports no dpi counts pixels as dp.
    /// </summary>
    public static float DpxRatio()
    {
        return Screen.dpi != 0 ? Screen.dpi / 160.0f : 1;
    }

    /// <summary>
    /// Pixels per canvas unit, as the scene's Canvas scales it.
    /// </summary>
    public static float ScaleRatio()
    {
        return Object.FindObjectOfType<Canvas>().scaleFactor;
    }
}

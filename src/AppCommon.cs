using UnityEngine;

public class AppCommon
{
    // The screen's shorter side against 1024 pixels, so a bar keeps its share of the screen either way round.
    public static float scaleBase
    {
        get { return Mathf.Min(Screen.width, Screen.height) / 1024f; }
    }
}

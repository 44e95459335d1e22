using UnityEngine;

public class Device
{
    public static bool isLandscape
    {
        get { return Screen.width > Screen.height; }
    }
}

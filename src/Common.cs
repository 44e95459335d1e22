using UnityEngine;

public class Common
{
    // Half the view's width, as orthographicSize is half its height.
    public static float GetCameraWorldSizeWidth(Camera cam)
    {
        return cam.orthographicSize * cam.aspect;
    }

    // The whole view.
    public static Vector2 GetWorldSize(Camera cam)
    {
        return new Vector2(GetCameraWorldSizeWidth(cam) * 2, cam.orthographicSize * 2);
    }

    public static float ScreenToWorldWidth(Camera cam, float w)
    {
        return w * GetWorldSize(cam).x / Screen.width;
    }

    public static float ScreenToWorldHeight(Camera cam, float h)
    {
        return h * GetWorldSize(cam).y / Screen.height;
    }

    // num distinct indexes below total, in random order.
    public static int[] RandomIndex(int total, int num)
    {
        int[] ary = new int[total];
        for (int i = 0; i < total; i++)
        {
            ary[i] = i;
        }
        int[] ret = new int[num];
        for (int i = 0; i < num; i++)
        {
            int j = Random.Range(i, total);
            ret[i] = ary[j];
            ary[j] = ary[i];
        }
        return ret;
    }
}

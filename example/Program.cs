// Does the engine's part: sets the screen, makes the main camera and the shot, and prints each
// page that the shot shows for a device.
using System;
using UnityEngine;

public class Program
{
    public static int Main(string[] args)
    {
        int width = 0;
        int height = 0;
        if (args.Length < 3 || args.Length > 4 || !int.TryParse(args[1], out width) || !int.TryParse(args[2], out height)
            || width <= 0 || height <= 0 || (args.Length == 4 && args[3] != "hd"))
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- NAME WIDTH HEIGHT [hd]");
            return 2;
        }
        Screen.SetResolution(width, height, false);
        new GameObject("Main Camera").AddComponent<Camera>();
        ShotLianLianLe shot = new GameObject("Shot").AddComponent<ShotLianLianLe>();
        shot.deviceInfo = new ShotDeviceInfo();
        shot.deviceInfo.name = args[0];
        shot.deviceInfo.isIconHd = args.Length == 4;
        for (int i = 0; i < shot.totalShot; i++)
        {
            shot.ShowPage(i);
            Console.WriteLine("page " + i);
            PrintChild(shot.transform, 1);
        }
        return 0;
    }

    // Every object under parent, indented by depth.
    static void PrintChild(Transform parent, int depth)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform t = parent.GetChild(i);
            string line = new string(' ', depth * 2) + t.gameObject.name + (t.gameObject.activeSelf ? " active" : " inactive") + " at " + t.position;
            SpriteRenderer spRender = t.GetComponent<SpriteRenderer>();
            if (spRender != null)
            {
                line += " size " + new Vector2(spRender.bounds.size.x, spRender.bounds.size.y) + " " + spRender.sprite.texture.name;
                if (spRender.material != null)
                {
                    line += " shader " + spRender.material.shader.name;
                }
            }
            TextMesh tmesh = t.GetComponent<TextMesh>();
            if (tmesh != null)
            {
                line += " text \"" + tmesh.text + "\"";
            }
            Console.WriteLine(line);
            PrintChild(t, depth + 1);
        }
    }
}

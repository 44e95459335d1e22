// Stands in for Unity's engine: the camera, the screen and where the game's files lie.
using System;
using System.IO;

namespace UnityEngine
{
    public class Camera : Component
    {
        // The camera made last is the main one.
        public Camera()
        {
            main = this;
        }

        public static Camera main { get; private set; }

        public float orthographicSize { get; set; } = 5;

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        // The Assets folder beside the binaries.
        public static string dataPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Assets"); }
        }

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }
    }

    public static class Resources
    {
        // A texture from Assets/Resources; the path is given without its extension.
        public static T Load<T>(string path) where T : Object
        {
            string file = Application.dataPath + "/Resources/" + path;
            string[] files = Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*");
            Texture2D tex = new Texture2D(0, 0);
            tex.LoadImage(File.ReadAllBytes(files[0]));
            tex.name = path;
            return tex as T;
        }
    }
}

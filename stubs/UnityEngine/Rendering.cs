// Stands in for Unity's engine: textures, sprites and what draws them. Nothing renders here; sizes are computed.
using System.IO;
using StbImageSharp;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }
        public int height { get; private set; }

        // Takes the size from PNG or JPEG data.
        public bool LoadImage(byte[] data)
        {
            ImageInfo? info = ImageInfo.FromStream(new MemoryStream(data));
            if (info == null)
            {
                return false;
            }
            width = info.Value.Width;
            height = info.Value.Height;
            return true;
        }
    }

    public enum SpriteMeshType
    {
        FullRect
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100, 0, SpriteMeshType.FullRect, new Vector4(0, 0, 0, 0));
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            Sprite sp = new Sprite();
            sp.texture = texture;
            sp.rect = rect;
            sp.pixelsPerUnit = pixelsPerUnit;
            return sp;
        }
    }

    public enum SpriteDrawMode
    {
        Simple,
        Sliced
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public class SpriteRenderer : Component
    {
        Vector2 sizeSliced;

        public Sprite sprite { get; set; }
        public Material material { get; set; }
        public SpriteDrawMode drawMode { get; set; }

        // Simple mode draws the sprite at its own size in units; Sliced mode at the size that was set.
        public Vector2 size
        {
            get
            {
                if (drawMode == SpriteDrawMode.Sliced)
                {
                    return sizeSliced;
                }
                return new Vector2(sprite.rect.width / sprite.pixelsPerUnit, sprite.rect.height / sprite.pixelsPerUnit);
            }
            set { sizeSliced = value; }
        }

        // The world box: the size through the world scale.
        public Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                Bounds b = new Bounds();
                b.size = new Vector3(size.x * System.Math.Abs(scale.x), size.y * System.Math.Abs(scale.y), 0);
                return b;
            }
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }
    }

    public enum TextAnchor
    {
        MiddleCenter
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public int fontSize { get; set; }
        public TextAnchor anchor { get; set; }
    }
}

// Stand-in for the Unity engine (UnityEngine.Material, Texture2D, Sprite, TextAsset, AudioClip, AnimationCurve): asset types.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        internal Dictionary<string, object> values = new Dictionary<string, object>();

        internal Material()
        {
            isAsset = true;
        }

        public Color color
        {
            get { return values.TryGetValue("_Color", out object c) ? (Color)c : new Color(1, 1, 1, 1); }
            set { values["_Color"] = value; }
        }

        public void SetTexture(string name, Texture value)
        {
            values[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            values[name] = value;
        }

        public void SetColor(string name, Color value)
        {
            values[name] = value;
        }
    }

    public class Texture : Object
    {
        internal Texture()
        {
        }
    }

    public sealed class Texture2D : Texture
    {
        readonly int width, height;
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            // Coordinates outside the texture are dropped in this stub, while Unity clamps or
            // repeats them according to the texture's wrap mode.
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                pixels[y * width + x] = color;
            }
        }

        /// <summary>
        /// This is empty in the stub, while Unity uploads the changed pixels to the GPU here.
        /// </summary>
        public void Apply()
        {
        }

        /// <summary>The pixels as raw RGBA bytes (not a real PNG).</summary>
        public byte[] EncodeToPNG()
        {
            byte[] bytes = new byte[pixels.Length * 4];
            for (int i = 0; i < pixels.Length; i++)
            {
                Color c = pixels[i];
                bytes[i * 4] = (byte)(Math.Clamp(c.r, 0f, 1f) * 255);
                bytes[i * 4 + 1] = (byte)(Math.Clamp(c.g, 0f, 1f) * 255);
                bytes[i * 4 + 2] = (byte)(Math.Clamp(c.b, 0f, 1f) * 255);
                bytes[i * 4 + 3] = (byte)(Math.Clamp(c.a, 0f, 1f) * 255);
            }
            return bytes;
        }
    }

    public sealed class Sprite : Object
    {
        internal Sprite()
        {
            isAsset = true;
        }
    }

    public class TextAsset : Object
    {
        readonly string m_Text;

        internal TextAsset(string text)
        {
            m_Text = text;
            isAsset = true;
        }

        public string text => m_Text;
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip()
        {
            isAsset = true;
        }

        /// <summary>
        /// Always 0 in this stub, while Unity gives the clip's length in seconds.
        /// </summary>
        public float length => 0f;
    }

    [Serializable]
    public class AnimationCurve
    {
        /// <summary>The curve's keys live in engine assets that are not in the repository, so it is constant 1.</summary>
        public float Evaluate(float time)
        {
            return 1f;
        }
    }
}

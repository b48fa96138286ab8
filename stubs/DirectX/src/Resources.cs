// Stand-in for Managed DirectX Direct3D resources (vertex and index buffers, vertex formats,
// textures, sprites and fonts): plain objects that take the views' data and draw nothing.
using System;
using System.Drawing;

namespace Microsoft.DirectX.Direct3D
{
    public class VertexBuffer
    {
        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
        {
        }

        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
        }
    }

    public class IndexBuffer
    {
        public IndexBuffer(Type typeIndexType, int numberIndices, Device device, Usage usage, Pool pool)
        {
        }

        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
        }
    }

    public sealed class CustomVertex
    {
        public struct PositionColored
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse;
            public Vector3 Position;
            public int Color;
        }

        public struct PositionTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Texture1;
            public Vector3 Position;
            public float Tu;
            public float Tv;
        }
    }

    [Flags]
    public enum VertexFormats { Position = 1, Diffuse = 2, Texture1 = 4 }

    [Flags]
    public enum Usage { WriteOnly = 1, Dynamic = 2 }

    public enum Pool { Default }

    public enum LockFlags { None }

    public class Texture
    {
    }

    public static class TextureLoader
    {
        /// <summary>
        /// Always gives an empty texture without opening srcFile, unlike Managed DirectX, which
        /// loads the image and throws when the file cannot be read.
        /// </summary>
        public static Texture FromFile(Device device, string srcFile)
        {
            return new Texture();
        }
    }

    public enum SpriteFlags { AlphaBlend }

    public class Sprite
    {
        public Sprite(Device device)
        {
        }

        public void Begin(SpriteFlags flags)
        {
        }

        public void End()
        {
        }
    }

    public class Font
    {
        public Font(Device device, System.Drawing.Font font)
        {
        }

        /// <summary>Draws nothing; returns the height of the text drawn, 0.</summary>
        public int DrawText(Sprite sprite, string text, int x, int y, Color color)
        {
            return 0;
        }
    }
}

// Stand-in for Managed DirectX Direct3D (Microsoft.DirectX.Direct3D.Device and its settings): a
// renderer, so a plain device whose calls run and draw nothing. It keeps the state the views set
// and read back (transforms, render states, material, buffers).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public class Device
    {
        /// <summary>
        /// This stub ignores every argument and never fails, unlike Direct3D, which builds the
        /// device on the given window and throws when it cannot.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            Transform = new Transforms();
            RenderState = new RenderStates();
        }

        public Transforms Transform { get; private set; }
        public RenderStates RenderState { get; private set; }
        public Material Material { get; set; }
        public VertexFormats VertexFormat { get; set; }
        public IndexBuffer Indices { get; set; }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        public void Present()
        {
        }

        public void SetTexture(int stage, Texture texture)
        {
        }

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
        }

        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex, int numVertices, int startIndex, int primCount)
        {
        }

        public void DrawUserPrimitives(PrimitiveType primitiveType, int primitiveCount, object vertexStreamZeroData)
        {
        }
    }

    public class Transforms
    {
        public Matrix View = Matrix.Identity;
        public Matrix Projection = Matrix.Identity;
    }

    public class RenderStates
    {
        /// <summary>
        /// A new device here starts with Cull.None, lighting off and Point fill, unlike Direct3D,
        /// where they start as counter-clockwise culling, lighting on and solid fill.
        /// </summary>
        public Cull CullMode { get; set; }
        public bool Lighting { get; set; }
        public FillMode FillMode { get; set; }
    }

    public class PresentParameters
    {
        public bool Windowed { get; set; }
        public DepthFormat AutoDepthStencilFormat { get; set; }
        public bool EnableAutoDepthStencil { get; set; }
        public PresentInterval PresentationInterval { get; set; }
        public SwapEffect SwapEffect { get; set; }
    }

    public struct Material
    {
        public Color Diffuse { get; set; }
        public Color Specular { get; set; }
        public float SpecularSharpness { get; set; }
    }

    public enum DeviceType { Hardware }

    public enum CreateFlags { SoftwareVertexProcessing }

    public enum DepthFormat { D16 }

    public enum PresentInterval { Immediate }

    public enum SwapEffect { Discard }

    [Flags]
    public enum ClearFlags { Target = 1, ZBuffer = 2 }

    public enum Cull { None }

    public enum FillMode { Point, Solid }

    public enum PrimitiveType { PointList, TriangleList }
}

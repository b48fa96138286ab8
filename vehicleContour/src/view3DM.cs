/*
 * Shows a measured vehicle contour as coloured points in Direct3D over a textured ground grid,
 * with mouse orbit, pan and wheel zoom plus four preset camera buttons. The constructors create
 * the device on panel1, load textures, the legend sprite and font, and build the ground mesh from
 * the size of ground.png. When enableDisplay is set, a timer then redraws on every tick.
 * displayVehicle3D runs the data path: init_data resets defaults, readData parses the header and
 * per-line point lists into flat left and right buffers with per-point exceed flags,
 * VehicleVertexDecleration turns these into coloured vertices, and Render draws ground, points and
 * legend. Camera state lives in cameraPosition and cameraTarget; handlers and buttons change those
 * fields, and SetUpCamera rebuilds view and projection from them after each Render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace vehicleContour
{
    /// <summary>
    /// Form whose panel1 hosts the Direct3D device; scene, camera and contour state all sit in the
    /// fields below and are read by Render on each frame.
    /// </summary>
    public class view3DM : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        #region "绘制超宽部分及pintu"
        /// <summary>
        /// Sprite and font draw the text legend in Render after the 3D scene.
        /// </summary>
        private Sprite sprite;
        private Texture showPicture;
        private Texture showPictureFire;
        private int leftmaxwidthcount = 0;
        private int rightmaxwidthcount = 0;
        private int maxheightcount = 0;
        int frameCount = 10;
        #endregion

        private Microsoft.DirectX.Direct3D.Device device = null;
        private Microsoft.DirectX.DirectInput.Device keyboard = null;
         private Microsoft.DirectX.DirectInput.Device mouseDevice = null;
        /// <summary>
        /// Starting eye point, 20000 units behind and 5000 above the origin; the wheel, drag
        /// handlers, buttons and displayVehicle3D all rewrite it, and SetUpCamera reads it.
        /// </summary>
        private Vector3 cameraPosition=new Vector3(0f, 5000f, -20000f);
        private Vector3 cameraTarget = new Vector3(0, 0f, 0f);
        private Vector3 cameraUpVector = new Vector3(0, 1f, 0f);
        float angleY = 0.01f;
        /// <summary>
        /// MouseDown sets one of these according to the button, and MouseUp clears both;
        /// panel1_MouseMove acts on whichever one is set.
        /// </summary>
        bool isRotateByMouse = false;
        bool isMoveByMouse = false;
        private System.Drawing.Font currentFont;

        private Microsoft.DirectX.Direct3D.Font myfont;

        #region "车轮廓相关参数"
        /// <summary>
        /// Start values only: VertexDecleration overwrites both counts from the ground.png size,
        /// and IndicesDeclaration and Render size their buffers and draw calls from the new values.
        /// </summary>
        private int xCount = 5;
        private int yCount = 4;
         private float cellHeight = 1;
         private float cellWidth = 1.5f;

         /// <summary>
         /// Flat triples, one per kept point: lateral x, height y, then distance along the vehicle;
         /// readData shifts the third value by half of vehicleLength before returning.
         /// </summary>
         List<float> databufferLeft = new List<float>();
         List<float> databufferRight = new List<float>();
        
         /// <summary>
         /// One entry per triple, so entry i belongs to point i of databufferLeft (or
         /// databufferRight) and VehicleVertexDecleration can index both lists by vertex number.
         /// </summary>
         List<Boolean> dataLeftExcedWidth = new List<bool>();
         List<Boolean> dataLeftExcedHeight = new List<bool>();
         List<Boolean> dataRightExcedWidth = new List<bool>();
         List<Boolean> dataRightExcedHeight = new List<bool>();

        #region "车厢保留部分"
        List<float> databufferLeftMaxWidth = new List<float>();
        List<float> databufferRightMaxWidth = new List<float>();
        List<float> databufferMaxHeight = new List<float>();
        List<float> databufferLeftTriangle = new List<float>();
        List<float> databufferRightTriangle = new List<float>();
        #endregion

        /// <summary>
        /// Built from the buffers by VehicleVertexDecleration; they stay null until a file is
        /// loaded, which is why Render draws them only when enableRender is set.
        /// </summary>
        private CustomVertex.PositionColored[] verticesLeft;
        private CustomVertex.PositionColored[] verticesRight;

        #region "要保留的货厢部分"
        private CustomVertex.PositionColored[] verticesLeftMaxWidth;
        private CustomVertex.PositionColored[] verticesRightMaxWidth;
        private CustomVertex.PositionColored[] verticesMaxHeight;
        #endregion

        private int arryCount = 0;

        private CustomVertex.PositionTextured[] vertices2;
        private VertexBuffer vertexBuffer;
        private VertexBuffer vertexBufferLeft;
        private VertexBuffer vertexBufferRight;
        private IndexBuffer indexBuffer;
        private int[] indices;
        private IndexBuffer indexBufferLeft;
        private int[] indicesLeft;
        private IndexBuffer indexBufferRight;
        private int[] indicesRight;        
        private Microsoft.DirectX.Direct3D.Texture texture;
        private Microsoft.DirectX.Direct3D.Texture textureVehicle;
        private Microsoft.DirectX.Direct3D.Material material;

        List<Single> databufferbottom = new List<float>();
        List<Single> databufferside = new List<float>();

        private int mouseLastX = 0, mouseLastY = 0;
        #endregion
       
        /// <summary>
        /// Defaults for values a file header can replace; init_data resets width, startlength and
        /// vehicleLength before every read, while the other fields keep whatever an earlier file
        /// set.
        /// </summary>
        int width = 4643;
        int startlength = 21960;
        int vehicleLength = 15000;
        int leftheight = 0;
        int rightheight = 0;
        int leftbeforeright = 0;

        /// <summary>
        /// Set true only by a successful displayVehicle3D; Render draws the contour points only
        /// while it is true.
        /// </summary>
        Boolean enableRender = false;
        public Boolean enableDisplay = false;
        int maxwidthleftlength = 0;
        int maxwidthrightlength = 0;
        int maxheightlength = 0;
        /// <summary>
        /// Header fields 13 to 17 fill these; clzl picks the colouring scheme (1, 2, 3, or all
        /// black otherwise) in VehicleVertexDecleration and the extra legend lines in Render.
        /// </summary>
        int gstart = 0;
        int qend = 0;
        int xstart = 0;
        int hxstart = 0;
        int clzl = 0;

        #region "构造函数"
        /// <summary>
        /// Always sets enableDisplay, so this constructor always starts the redraw timer when
        /// Direct3D comes up.
        /// </summary>
        public view3DM()
        {
            // Must run before InitializeDirect3D, because the device is created on panel1.
            InitializeComponent();
            enableDisplay = true;
            if (!InitializeDirect3D())
            {
                MessageBox.Show("can't start Direct3D!", "Error");
            }
            else
            {
                InitializeKeyboard();
                InitialMouse();
                InitialSprite();
                this.Show();
                // VertexDecleration sets xCount and yCount, and IndicesDeclaration sizes its index
                // buffer from them, so the two calls must keep this order.
                VertexDecleration();
                IndicesDeclaration();
                
                // Spins on the UI thread until the form reports Created; no messages are pumped
                // while it waits.
                while (!this.Created)
                { }

                if (this.Created)
                {

                    // This first frame is drawn before SetUpCamera, so it uses the device's
                    // starting transforms; every later frame uses the camera set just after it.
                    Render();
                    SetUpCamera();
                    Application.DoEvents();
                } 
                // timer1 has no Interval set in InitializeComponent, so it ticks at the WinForms
                // default.
                if(enableDisplay)
                timer1.Start();
            }
        }

        /// <summary>
        /// Same setup as the default constructor, except that the caller decides whether the timer
        /// runs; with false, frames are drawn only by displayVehicle3D and the buttons.
        /// </summary>
        public view3DM(Boolean enable_display)
        {
            InitializeComponent();
            enableDisplay = enable_display;
            if (!InitializeDirect3D())
            {
                MessageBox.Show("can't start Direct3D!", "Error");
            }
            else
            {
                InitializeKeyboard();
                InitialMouse();
                InitialSprite();
                this.Show();
                VertexDecleration();
                IndicesDeclaration();
                
                while (!this.Created)
                { }

                if (this.Created)
                {

                    Render();
                    SetUpCamera();
                    Application.DoEvents();
                } 
                if(enableDisplay)
                timer1.Start();
            }
        }
        #endregion

        #region "地面绘制算法"
        /// <summary>
        /// Builds the ground vertex grid; the vertex count and spacing come from the pixel size of
        /// ground.png, which LoadTexturesAndMaterials also loads as the texture.
        /// </summary>
        public void VertexDecleration()
        {
            String file = Application.StartupPath + "\\ground.png";
            Bitmap map = new Bitmap(file.Replace('\\', '/'));
            // Example: a 201 by 101 image gives xCount 100 and yCount 50; cellWidth is then 201 /
            // 100 = 2 by integer division, and cellHeight is 101 / 50 = 2.
            xCount = (map.Width-1)/2;
            yCount = (map.Height-1)/2;

            this.cellWidth = map.Width / xCount;
            this.cellHeight = map.Height / yCount;
            this.vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionTextured),
             (int)(xCount + 1) * (int)(yCount + 1), device, Usage.Dynamic |
             Usage.WriteOnly, CustomVertex.PositionColored.Format, Pool.Default);
            vertices2 = new CustomVertex.PositionTextured[(int)((xCount + 1) * (yCount + 1))];
            for (int i = 0; i < yCount + 1; i++)
            {
                for (int j = 0; j < xCount + 1; j++)
                {
                    // Centres the grid on the origin at height 0. With the numbers above, x runs
                    // from -5000 to 5000 and z from 5000 down to -5000, so row 0 lies at the far
                    // +z edge.
                    this.vertices2[j + i * ((int)(xCount + 1))].Position = new Vector3(
                    (j - (xCount / 2))* cellWidth*50, 0, (-i + (yCount / 2))* cellHeight*50
                     );
                    //在纹理上的位置（坐标跟屏幕一样，左上角为原点）
                    this.vertices2[j + i * ((int)(xCount + 1))].Tu = (float)j / (float)(xCount + 1);
                    this.vertices2[j + i * ((int)(xCount + 1))].Tv = (float)i / (float)(yCount + 1);
                }
            }
            // Uploaded once; the ground mesh is not rebuilt after construction.
            vertexBuffer.SetData(vertices2, 0, LockFlags.None);
           
        }
        #endregion

        #region "车轮廓绘制算法"
        /// <summary>
        /// Turns the flat buffers into coloured point vertices. It must run after readData, because
        /// it undoes readData's shift using the same startlength and vehicleLength.
        /// </summary>
        public void VehicleVertexDecleration()
        {
            verticesLeft = new CustomVertex.PositionColored[databufferLeft.Count / 3];
            for (int i = 0; i < databufferLeft.Count / 3; i++)
            {
                // Recovers the raw position from the line's first field. readData stored
                // startlength - raw - vehicleLength/2, so subtracting that from startlength and
                // removing vehicleLength/2 gives raw back. Example: startlength 19780,
                // vehicleLength 14000 and raw 5000 give a stored 7780, and 19780 - 7780 - 7000 =
                // 5000.
                float clchangdu = startlength - databufferLeft[i * 3 + 2] - vehicleLength / 2;
                // Swaps the axes: distance along the vehicle goes to scene X, height stays Y and
                // lateral offset goes to Z, so the vehicle lies along X.
                verticesLeft[i].Position = new Vector3(databufferLeft[i * 3 + 2],
                    databufferLeft[i * 3 + 1],
                  databufferLeft[i * 3]
                 );
                // Exceed flags win over the scheme colours: both flags give blue, width alone
                // yellow, height alone red. These match the legend colours in Render.
                if (dataLeftExcedWidth[i] && dataLeftExcedHeight[i])
                    verticesLeft[i].Color = System.Drawing.Color.Blue.ToArgb();
                else if (dataLeftExcedWidth[i])
                    verticesLeft[i].Color = System.Drawing.Color.Yellow.ToArgb();
                else if (dataLeftExcedHeight[i])
                    verticesLeft[i].Color = System.Drawing.Color.Red.ToArgb();
                else if (clzl == 1)
                {
                    // Scheme 1: black before hxstart, dim gray from hxstart on.
                    if (clchangdu < hxstart)
                        verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();
                    else
                        verticesLeft[i].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                else if (clzl == 2)
                {
                    // Scheme 2: positions strictly within 30 of xstart are green, and this band
                    // wins over the gstart test; other points are black before gstart and dim gray
                    // after.
                    if (Math.Abs(clchangdu - xstart) < 30)
                        verticesLeft[i].Color = System.Drawing.Color.Green.ToArgb();
                    else if (clchangdu < gstart)
                        verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();
                    else
                        verticesLeft[i].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                else if (clzl == 3)
                {
                    // Scheme 3: black only past qend.
                    if (clchangdu > qend)
                        verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();
                    else
                        verticesLeft[i].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                else
                    verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();
            }
            // The right side follows the same rules, reading its own flag lists.
            verticesRight = new CustomVertex.PositionColored[databufferRight.Count / 3];
            for (int j = 0; j < databufferRight.Count / 3; j++)
            {
                float clchangdu = startlength - databufferRight[j * 3 + 2] - vehicleLength / 2;
                verticesRight[j].Position = new Vector3(
                    databufferRight[j * 3 + 2],
                    databufferRight[j * 3 + 1],
                  databufferRight[j * 3]);

                if (dataRightExcedWidth[j] && dataRightExcedHeight[j])
                    verticesRight[j].Color = System.Drawing.Color.Blue.ToArgb();
                else if (dataRightExcedWidth[j])
                    verticesRight[j].Color = System.Drawing.Color.Yellow.ToArgb();
                else if (dataRightExcedHeight[j])
                    verticesRight[j].Color = System.Drawing.Color.Red.ToArgb();
                else if (clzl == 1)
                {
                    if (clchangdu < hxstart)
                        verticesRight[j].Color = System.Drawing.Color.Black.ToArgb();
                    else
                        verticesRight[j].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                else if (clzl == 2)
                {
                    if (Math.Abs(clchangdu - xstart) < 30)
                        verticesRight[j].Color = System.Drawing.Color.Green.ToArgb();
                    else if (clchangdu < gstart)
                        verticesRight[j].Color = System.Drawing.Color.Black.ToArgb();
                    else
                        verticesRight[j].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                else if (clzl == 3)
                {
                    if (clchangdu > qend)
                        verticesRight[j].Color = System.Drawing.Color.Black.ToArgb();
                    else
                        verticesRight[j].Color = System.Drawing.Color.DimGray.ToArgb();
                }
                else
                    verticesRight[j].Color = System.Drawing.Color.Black.ToArgb();
            }
        }
        #endregion

        #region "创建地面网格的索引值，索引为用三角形绘制对于顶点集合的组合，点共享可以达到节省内存的目的"
        /// <summary>
        /// Two triangles per grid cell over a row stride of xCount + 1. Example with xCount 2: cell
        /// (0,0) uses vertices 0 and 1 from the top row and 3 and 4 from the next, giving triangles
        /// 0,3,1 and 1,3,4.
        /// </summary>
        public void IndicesDeclaration()
        {
            // 6 * xCount * yCount Int32 indices, six for each cell.
            this.indexBuffer = new IndexBuffer(typeof(System.Int32), 6 * (int)xCount * (int)yCount, device, Usage.WriteOnly, Pool.Default);
            indices = new int[6 * (int)xCount * (int)yCount];
            for (int i = 0; i < yCount; i++)
            {
                for (int j = 0; j < xCount; j++)
                {
                    this.indices[6 * (j + (i * (int)xCount))] = j + (i * (int)(xCount + 1));
                    this.indices[6 * (j + (i * (int)xCount)) + 1] = j + ((i + 1) * (int)(xCount + 1));
                    this.indices[6 * (j + (i * (int)xCount)) + 2] = j + (i * (int)(xCount + 1)) + 1;
                    this.indices[6 * (j + (i * (int)xCount)) + 3] = j + (i * (int)(xCount + 1)) + 1;
                    this.indices[6 * (j + (i * (int)xCount)) + 4] = j + ((i + 1) * (int)(xCount + 1));
                    this.indices[6 * (j + (i * (int)xCount)) + 5] = j + ((i + 1) * (int)(xCount + 1)) + 1;
                }
            }
            indexBuffer.SetData(indices, 0, LockFlags.None);
        }
        #endregion

        #region "创建车厢索引值"
        public void VehicleIndicesDeclaration()
        {
        }
        #endregion
       
        #region "导入车轮廓结果文件,读取文件"
        /// <summary>
        /// Returns false and turns off point drawing when the file is missing or readData rejects
        /// it; older vertex arrays are kept but not drawn.
        /// </summary>
        public Boolean displayVehicle3D(string nameoffile)
        {            
            if (init_data(nameoffile))
            {
                enableRender = true;
                // Places the camera back along Z in proportion to vehicleLength, which readData
                // has just set; 14000 / 0.7 gives Z = -20000.
                this.cameraPosition.Z = (-(Int32)(vehicleLength / 0.7));
                // Must follow init_data, since it reads the buffers and the startlength and
                // vehicleLength that readData left behind.
                VehicleVertexDecleration();
                VehicleIndicesDeclaration();
                Render();
                SetUpCamera();
                Application.DoEvents();
                return true;
            }
            else
            {
                enableRender = false;
                // Fixed fallback distance when no contour is loaded.
                this.cameraPosition.Z = (-10000);
                return false;
            }
        }
        #endregion

        #region "初始化Texture和材质"
        /// <summary>
        /// White diffuse material, plus the ground texture and color.png, both read from the
        /// application's startup folder.
        /// </summary>
        void LoadTexturesAndMaterials()
        {
            //init the colors and propertie of our square
            material = new Microsoft.DirectX.Direct3D.Material();
            material.Diffuse = Color.White;
            material.Specular = Color.LightGray;
            material.SpecularSharpness = 15.0f;
            device.Material = material;
            texture = TextureLoader.FromFile(device, Application.StartupPath+"\\ground.png");
            textureVehicle = TextureLoader.FromFile(device, Application.StartupPath + "\\color.png");
        }
        #endregion

        #region "初始化Sprite、图片和字体"
        /// <summary>
        /// Does nothing when no device exists; otherwise loads delivery.png, fire.jpg and a
        /// 12-point Times New Roman font used by the legend.
        /// </summary>
        public void InitialSprite()
        {
            if (device != null)
            {
                sprite = new Sprite(device);
                String imagepath = Application.StartupPath + "\\delivery.png";
                showPicture = TextureLoader.FromFile(device, imagepath);
                imagepath = Application.StartupPath + "\\fire.jpg";
                showPictureFire = TextureLoader.FromFile(device, imagepath);
                this.currentFont = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Regular);
                this.myfont = new Microsoft.DirectX.Direct3D.Font(device, currentFont);
            }
        }
        #endregion

        #region "创建键盘和鼠标实例"
        public void InitializeKeyboard()
        {
            keyboard = new Microsoft.DirectX.DirectInput.Device(SystemGuid.Keyboard);
            // Background non-exclusive access lets the device be read while the form is not in
            // front, and leaves the keyboard to other windows.
            keyboard.SetCooperativeLevel(this, CooperativeLevelFlags.Background | CooperativeLevelFlags.NonExclusive);
            keyboard.Acquire();
        }
        public void InitialMouse()
        {
            mouseDevice = new Microsoft.DirectX.DirectInput.Device(SystemGuid.Mouse);
            // Absolute axis mode makes the mouse device report positions instead of movement
            // deltas.
            mouseDevice.Properties.AxisModeAbsolute = true;
            mouseDevice.SetCooperativeLevel(this, CooperativeLevelFlags.Background | CooperativeLevelFlags.NonExclusive);
            mouseDevice.Acquire();
        }
        #endregion

        #region "鼠标事件"
        /// <summary>
        /// Zooms by scaling the camera's offset from the target. One wheel notch forward (Delta
        /// 120) gives 0.94, moving 6% closer; one notch back gives 1.06.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            float scale = -(float)e.Delta / 2000f + 1;
            cameraPosition.Subtract(cameraTarget);
            cameraPosition.Scale(scale);
            cameraPosition.Add(cameraTarget);
            // Later frames still show this zoom, because it is stored in cameraPosition and
            // SetUpCamera rebuilds the view from that field.
            Matrix view = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = view;
        }

        private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isRotateByMouse)
            {
                Matrix view = device.Transform.View;
                //在y轴方向旋转
                float angleY = 2 * (e.X - mouseLastX) * 1.0f / this.Width;
                cameraPosition.Subtract(cameraTarget);
                // (M12, M22, M32) is the camera's up axis in world space, so a horizontal drag
                // orbits the eye around the screen's vertical through the target.
                Vector4 vNew = Vector3.Transform(cameraPosition, Matrix.RotationQuaternion(Quaternion.RotationAxis(new Vector3(view.M12, view.M22, view.M32), angleY)));
                cameraPosition.X = vNew.X + cameraTarget.X;
                cameraPosition.Y = vNew.Y + cameraTarget.Y;
                cameraPosition.Z = vNew.Z + cameraTarget.Z;
                
                //在x轴方向旋转
                float angleX = 2 * (e.Y - mouseLastY) * 1.0f / this.Height;
                cameraPosition.Subtract(cameraTarget);
                vNew = Vector3.Transform(cameraPosition, Matrix.RotationQuaternion(Quaternion.RotationAxis(new Vector3(view.M11, view.M21, view.M31), angleX)));
                cameraPosition.X = vNew.X + cameraTarget.X;
                cameraPosition.Y = vNew.Y + cameraTarget.Y;
                cameraPosition.Z = vNew.Z + cameraTarget.Z;

                Matrix newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
                device.Transform.View = newView;
                // Storing the pointer position makes each event apply only the movement since the
                // previous one.
                mouseLastX = e.X;
                mouseLastY = e.Y;
            }
            else if (isMoveByMouse)
            {
                Matrix view = device.Transform.View;
                //在水平方向偏移
                float distance = 5f;//每移动一个像素，在场景中移动的距离
                // Shift = -5 * (dx * right - dy * up), applied equally to target and eye so the
                // viewing direction stays the same. Example: dx 10, dy 0 and right (1,0,0) move
                // both by 50 toward -X.
                cameraTarget.X += -distance * ((e.X - mouseLastX) * view.M11 - (e.Y - mouseLastY) * view.M12);
                cameraTarget.Y += -distance * ((e.X - mouseLastX) * view.M21 - (e.Y - mouseLastY) * view.M22);
                cameraTarget.Z += -distance * ((e.X - mouseLastX) * view.M31 - (e.Y - mouseLastY) * view.M32);
                cameraPosition.X += -distance * ((e.X - mouseLastX) * view.M11 - (e.Y - mouseLastY) * view.M12);
                cameraPosition.Y += -distance * ((e.X - mouseLastX) * view.M21 - (e.Y - mouseLastY) * view.M22);
                cameraPosition.Z += -distance * ((e.X - mouseLastX) * view.M31 - (e.Y - mouseLastY) * view.M32);
                
                Matrix newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
                device.Transform.View = newView;
                mouseLastX = e.X;
                mouseLastY = e.Y;
            }
        }
        #endregion
        #region "鼠标按键"

        /// <summary>
        /// Left button starts orbiting and right button starts panning; other buttons are ignored.
        /// The press position is stored so the first move measures from it.
        /// </summary>
        private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.mouseLastX = e.X;
                this.mouseLastY = e.Y;
                this.isRotateByMouse = true;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.mouseLastX = e.X;
                this.mouseLastY = e.Y;
                this.isMoveByMouse = true;
            }
        }

        /// <summary>
        /// Releasing any button ends both modes.
        /// </summary>
        private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isRotateByMouse = false;
            isMoveByMouse = false;
        }
        #endregion
        
        #region "获取3D面板Direct3d设备实例"
        public Boolean InitializeDirect3D()
        {
            // set our presentation parameters
            try
            {
                Microsoft.DirectX.Direct3D.PresentParameters presentParams = new Microsoft.DirectX.Direct3D.PresentParameters();
                presentParams.Windowed = true;
                // A 16-bit depth buffer, cleared every frame in Render; Immediate presents without
                // waiting for vertical retrace.
                presentParams.AutoDepthStencilFormat = Microsoft.DirectX.Direct3D.DepthFormat.D16;
                presentParams.EnableAutoDepthStencil = true;
                presentParams.PresentationInterval = Microsoft.DirectX.Direct3D.PresentInterval.Immediate;
                presentParams.SwapEffect = Microsoft.DirectX.Direct3D.SwapEffect.Discard;

                // create our device
                device = new Microsoft.DirectX.Direct3D.Device(0,
                    Microsoft.DirectX.Direct3D.DeviceType.Hardware,panel1,
                    Microsoft.DirectX.Direct3D.CreateFlags.SoftwareVertexProcessing,
                      presentParams
                      );

                LoadTexturesAndMaterials();
                return true;
            }
            catch (Microsoft.DirectX.DirectXException ee)
            {
                // On a DirectXException the message is shown and false is returned; the
                // constructors then skip input, sprite and mesh setup, and Render returns early
                // while device is null.
                MessageBox.Show(ee.ToString(), "Error");
                return false;
            }
        }
        #endregion
        
        #region "3D面板关联的按钮"
        /// <summary>
        /// Side preset: camera raised 5000 and set back along -Z, keeping the current target.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Matrix view = device.Transform.View;

            cameraPosition.Z = (-(Int32)(vehicleLength / 0.7));
            cameraPosition.Y = 5000;
            cameraPosition.X = 0;


            // This view serves the Render just below; SetUpCamera then sets the same view from the
            // fields.
            Matrix newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = newView;
            Render();
            SetUpCamera();
            Application.DoEvents();
        }

        /// <summary>
        /// Starts from a level view along -Z, then turns the eye up over the target for the top
        /// preset.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Matrix view = device.Transform.View;

            cameraPosition.X = 0;
            cameraPosition.Y = 0;
            cameraPosition.Z = (-(Int32)(vehicleLength / 0.7));


            Matrix newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = newView;

            view = device.Transform.View;

            // Gives the position vector a quarter turn about the camera right axis and then adds
            // the target; with the target at the origin, (0, 0, -D) ends on the Y axis at distance
            // D.
            Vector4 vNew = Vector3.Transform(cameraPosition, Matrix.RotationQuaternion(Quaternion.RotationAxis(new Vector3(view.M11, view.M21, view.M31), (float)(Math.PI / 2f))));

            cameraPosition.X = vNew.X + cameraTarget.X;
            cameraPosition.Y = vNew.Y + cameraTarget.Y;
            cameraPosition.Z = vNew.Z + cameraTarget.Z;

            newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = newView;
            Render();
            SetUpCamera();
            Application.DoEvents();
        }

        /// <summary>
        /// Front preset: the eye sits on -X, so it looks along the vehicle's length, which
        /// readData's axes put on X.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Matrix view = device.Transform.View;

            cameraPosition.X = (-(Int32)(vehicleLength / 0.7));
            cameraPosition.Y = 5000;
            cameraPosition.Z = 0;

            Matrix newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = newView;
            Render();
            SetUpCamera();
            Application.DoEvents();
        }

        /// <summary>
        /// Reset preset: same eye as button1, and it also moves the target back to the origin,
        /// undoing any panning.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Matrix view = device.Transform.View;

            cameraPosition.Z = (-(Int32)(vehicleLength / 0.7));
            cameraPosition.Y = 5000;
            cameraPosition.X = 0;

            this.cameraTarget = new Vector3(0, 0, 0);

            Matrix newView = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = newView;
            Render();
            SetUpCamera();
            Application.DoEvents();
        }
       #endregion

        /// <summary>
        /// Each tick redraws, reapplies the camera from the fields, then processes pending
        /// messages.
        /// </summary>
        private void aniTimer_Tick(object sender, EventArgs e)
        {
            Render();
            SetUpCamera();
            Application.DoEvents();
        }

        public void SetUpCamera()
        {
            Matrix view = Matrix.LookAtLH(cameraPosition, cameraTarget, cameraUpVector);
            // 45-degree field of view with the aspect ratio taken from the panel; anything closer
            // than 1 or farther than 35000 is clipped.
            device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 4, ((float)panel1.Width) / ((float)panel1.Height), 1.0f, 35000f);
            device.Transform.View = view;
        }

        private void view3D_Load(object sender, System.EventArgs e)
        {
           
        }

        #region "绘制函数"
        /// <summary>
        /// Any exception is swallowed, so a failed frame is simply not shown. Ground is drawn every
        /// frame, contour points only when enableRender is set, and the legend on every frame.
        /// </summary>
        public void Render()
        {
            try
            {
                if (device == null)
                    return;
                device.Clear(Microsoft.DirectX.Direct3D.ClearFlags.ZBuffer | Microsoft.DirectX.Direct3D.ClearFlags.Target, Color.LightSteelBlue, 1.0f, 0);
                device.BeginScene();
                ////背面裁剪
                device.RenderState.CullMode = Cull.None;
                //关闭光照
                device.RenderState.Lighting = false;
                //填充模式为实心
                device.RenderState.FillMode = FillMode.Solid;
                #region "画地面三角形"
                device.VertexFormat = CustomVertex.PositionTextured.Format;
                device.SetTexture(0, texture);
                device.SetStreamSource(0, vertexBuffer, 0);

                device.Indices = indexBuffer;
                // Vertex count is (xCount + 1) * (yCount + 1), and the primitive count
                // indices.Length / 3 equals 2 * xCount * yCount triangles.
                device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, ((int)(xCount + 1) * (int)(yCount + 1)), 0, indices.Length / 3);
                #endregion
                device.SetStreamSource(0, vertexBuffer, 0);
                if (enableRender)
                {
                    // Point fill with the texture unbound lets each PositionColored point show its
                    // own colour; DrawUserPrimitives reads the arrays directly, not a vertex
                    // buffer.
                    device.RenderState.FillMode = FillMode.Point;
                    device.VertexFormat = CustomVertex.PositionColored.Format;
                    device.SetTexture(0, null);
                    #region "绘制车厢颜色"
                    device.DrawUserPrimitives(PrimitiveType.PointList, verticesLeft.Count(), verticesLeft);
                    device.DrawUserPrimitives(PrimitiveType.PointList, verticesRight.Count(), verticesRight);
                    #endregion

                }
                device.EndScene();

                sprite.Begin(SpriteFlags.AlphaBlend );
                #region "绘制绘图板"

                // Legend entries match the exceed colours in VehicleVertexDecleration; the clzl
                // branches add the lines for that scheme.
                myfont.DrawText(sprite, "----(超宽部分)", 20, 40, Color.Yellow);
                myfont.DrawText(sprite, "----(超高部分)", 20, 60, Color.Red);
                myfont.DrawText(sprite, "----(超宽超高部分)", 20, 80, Color.Blue);
                if (clzl == 1)
                {
                    myfont.DrawText(sprite, "----(货厢部分)", 20, 80, Color.Black);
                }
                else if (clzl == 2)
                {
                    myfont.DrawText(sprite, "----(挂车部分)", 20, 80, Color.Black);
                    myfont.DrawText(sprite, "----(牵引销位置)", 20, 100, Color.Green);
                }
                else if (clzl == 3)
                {
                    myfont.DrawText(sprite, "----(牵引车部分)", 20, 80, Color.Black);
                }
                #endregion
                sprite.End();


                device.Present();
            }
            catch
            {
            }

        }
        #endregion

        #region "//////////////////////////////读文件部分///////////////////////////////////////"
        #region "读取文件并初始全局变量"
        public Boolean init_data(string filename)
        {
            if (File.Exists(filename))
            {
                // Resets these so a file without a header is read with these values and not those
                // of a previous file.
                vehicleLength = 13000;
                startlength = 19780;
                width = 5280;
                return this.readData(filename);
}
            else
                return false;
        }
        #endregion
        #region "解析文件"
        public Boolean stringToBool(String s)
        {
            // Only the exact string "1" counts as true.
            return s == "1";
        }
        public float stringTofloatLX(string s)
        {
            // Lateral position from the left reading, measured in from the left edge. Example with
            // width 5280: "300" gives -2640 + 300 = -2340. An empty entry gives 0, which the x
            // range test in readData drops; a non-integer throws.
            if (s != "")
                return -width / 2 + int.Parse(s);
            else
                return 0;
        }
        public float stringTofloatLY(string s)
        {
            // Height is leftheight minus the reading, so a larger reading means a lower point.
            if (s != "")
                return leftheight - int.Parse(s);
            else
                return 0;
        }
        public float stringTofloatRX(string s)
        {
            // Mirror of the left case: with width 5280, "300" gives 2640 - 300 = 2340.
            if (s != "")
                return width / 2 - (int.Parse(s));
            else
                return 0;
        }
        public float stringTofloatRY(string s)
        {
            // Same as the left height, but measured from rightheight.
            if (s != "")
                return rightheight - int.Parse(s);
            else
                return 0;
        }
        #endregion

        #region "读取车轮廓数据文件"
        /// <summary>
        /// Loads one contour file into the point buffers and flag lists. It returns false only for
        /// sensorXH 4; other malformed input throws.
        /// </summary>
        public Boolean readData(string filename)
        {
            int qigh = 0, ggstart = 180, xxwfront = 180;
            // Opened with FileMode.Open; it is closed both at the sensorXH 4 return and at the
            // end.
            FileStream fileStream = new FileStream(filename, FileMode.Open);
            StreamReader reader = new StreamReader(fileStream);
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            int sensorXH = 1;
            string line = reader.ReadLine();

            // The header is optional: "background;key:value;..." read by position. 1 is width, 2
            // leftheight, 3 rightheight, 4 start length, 5 leftbeforeright, 6 sensorXH (1 when absent or
            // unparsable), 7 qigh (0 likewise). Without a header the first line is read as data.
            if (line.Contains("background"))
            {
                width = Int32.Parse(line.Split(';')[1].Split(':')[1]);
                leftheight = Int32.Parse(line.Split(';')[2].Split(':')[1]);
                rightheight = Int32.Parse(line.Split(';')[3].Split(':')[1]);
                // Stored 1000 lower: a header value of 20780 gives startlength 19780.
                startlength = Int32.Parse(line.Split(';')[4].Split(':')[1]) - 1000;
                leftbeforeright = Int32.Parse(line.Split(';')[5].Split(':')[1]);

                try
                {
                    sensorXH = Int32.Parse(line.Split(';')[6].Split(':')[1]);
                }
                catch
                {
                    sensorXH = 1;
                }
                try
                {
                    qigh = Int32.Parse(line.Split(';')[7].Split(':')[1]);
                }
                catch
                {
                    qigh = 0;
                }
                // Fields 8 to 17 are read only when the header has at least 18 parts. Parse
                // failures in fields 8 and 9 are ignored, while fields 10 to 17 must parse or the
                // read throws.
                if (!(line.Split(';').Count() < 18))
                {
                    try
                    {
                        ggstart = Int32.Parse(line.Split(';')[8].Split(':')[1]);
                        xxwfront = Int32.Parse(line.Split(';')[9].Split(':')[1]);
                    }
                    catch
                    { }
                    maxwidthleftlength = Int32.Parse(line.Split(';')[10].Split(':')[1]);
                    maxwidthrightlength = Int32.Parse(line.Split(';')[11].Split(':')[1]);
                    maxheightlength = Int32.Parse(line.Split(';')[12].Split(':')[1]);
                    gstart = Int32.Parse(line.Split(';')[13].Split(':')[1]);
                    qend = Int32.Parse(line.Split(';')[14].Split(':')[1]);
                    xstart = Int32.Parse(line.Split(';')[15].Split(':')[1]);
                    hxstart = Int32.Parse(line.Split(';')[16].Split(':')[1]);
                    clzl = Int32.Parse(line.Split(';')[17].Split(':')[1]);
                }
                line = reader.ReadLine();
            }
            // Returns before the buffers are cleared, so the previous contour stays in them.
            if (sensorXH == 4)
            {
                reader.Close();
                fileStream.Close();
                return false;
            }
            int i;
            List<int> lastleftwidthqigao = new List<int>();
            List<int> lastleftwidth = new List<int>();
            List<int> lastleftqigao = new List<int>();
            // Clearing here makes each successful read replace the previous contour instead of
            // appending to it.
            databufferLeft.Clear();
            databufferRight.Clear();
            dataLeftExcedWidth.Clear();
            dataLeftExcedHeight.Clear();
            dataRightExcedWidth.Clear();
            dataRightExcedHeight.Clear();
            Boolean leftexcedwidth = false, leftexcedheight = false;
            float distancewithlastfile = startlength;
            //从文件中读取车轮廓数据
            do
            {
                // Data line layout: field 0 is "key:position", fields 1 to 4 are comma lists of
                // left x, left y, right x and right y, and optional fields 5 and 6 hold "Y" exceed
                // flags.
                String[] itemsInOneLine = line.Split(';');
                String zero = itemsInOneLine[0];
                // Distance along the vehicle is startlength minus the position value.
                float indistence = startlength - Int32.Parse(zero.Split(':')[1]);
                float indistenceshow = startlength - Int32.Parse(zero.Split(':')[1]) - leftbeforeright;
                String[] left_x = itemsInOneLine[1].Split(',');
                String[] left_y = itemsInOneLine[2].Split(',');
                String[] right_x = itemsInOneLine[3].Split(',');
                String[] right_y = itemsInOneLine[4].Split(',');
                // Flags are read only from lines with at least 7 fields; shorter lines reuse the
                // previous line's flags, or false at the start. Points on both sides take these
                // same flags.
                if (!(itemsInOneLine.Count() < 7))
                {
                    leftexcedwidth = itemsInOneLine[5] == "Y";
                    leftexcedheight = itemsInOneLine[6] == "Y";
                }
                float[] fleftx = Array.ConvertAll<string, float>(left_x, stringTofloatLX);
                float[] flefty = Array.ConvertAll<string, float>(left_y, stringTofloatLY);
                float[] frightx = Array.ConvertAll<string, float>(right_x, stringTofloatRX);
                float[] frighty = Array.ConvertAll<string, float>(right_y, stringTofloatRY);
                int leftcount = fleftx.Count();
                int rightcount = frightx.Count();
                for (int m = 0; m <= leftcount - 1; m++)
                {
                    // Keeps left points strictly between -width/2 + 100 and 0, which is (-2540, 0)
                    // for width 5280. Each kept point reads flefty[m], so the y list must be at
                    // least as long as the x list.
                    if (fleftx[m] > (-width / 2 + 100) && fleftx[m] < 0)
                    {
                        databufferLeft.Add(fleftx[m]);
                        databufferLeft.Add(flefty[m]);
                        databufferLeft.Add(indistence);
                        dataLeftExcedWidth.Add(leftexcedwidth);
                        dataLeftExcedHeight.Add(leftexcedheight);
                    }
                }
                for (int m = 0; m <= rightcount - 1; m++)
                {
                    // Right points must lie strictly within (0, width/2 - 100), which is (0, 2540)
                    // for width 5280.
                    if (frightx[m] > 0 && frightx[m] < (width / 2 - 100))
                    {
                        databufferRight.Add(frightx[m]);
                        databufferRight.Add(frighty[m]);
                        databufferRight.Add(indistence);
                        dataRightExcedWidth.Add(leftexcedwidth);
                        dataRightExcedHeight.Add(leftexcedheight);
                    }
                }
                // The loop ends at end of file or at the first blank line; anything after a blank
                // line is ignored.
                line = reader.ReadLine();
            } while (line != null && line != "");
            //获取车辆轮廓长度
            int max = 0;
            // Takes the maximum over every value in the left buffer (x, y and distance alike),
            // truncated to int and starting from 0, so an empty buffer gives vehicleLength 0.
            foreach (float d in databufferLeft)
            {
                int dd = (int)(d);
                if (dd > max)
                    max = dd;
            }
            vehicleLength = max;



            #region "转换现场小坐标系转为坐标系原点为中轴线头顶的坐标系"
            for (int i1 = 0; i1 < databufferLeft.Count; i1 = i1 + 3)
            {
                // Centres the contour along its length by subtracting vehicleLength / 2 in integer
                // division from each distance; 15001 subtracts 7500.
                databufferLeft[i1 + 2] = (float)(databufferLeft[i1 + 2] - vehicleLength / 2);
            }

            for (int i1 = 0; i1 < databufferRight.Count; i1 = i1 + 3)
            {
                databufferRight[i1 + 2] = (float)(databufferRight[i1 + 2] - vehicleLength / 2);
            }
            #endregion

            // Both reader and stream are closed and disposed before returning true.
            reader.Close();
            reader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns timer1, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel1 fills the client area and holds the four buttons, receives the
        /// mouse handlers, and timer1 ticks into aniTimer_Tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 333);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(517, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(64, 28);
            this.button4.TabIndex = 3;
            this.button4.TabStop = false;
            this.button4.Text = "还原";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(113, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(49, 28);
            this.button3.TabIndex = 2;
            this.button3.TabStop = false;
            this.button3.Text = "前视";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(58, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(49, 28);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "俯视";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(49, 28);
            this.button1.TabIndex = 0;
            this.button1.TabStop = false;
            this.button1.Text = "侧视";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.aniTimer_Tick);
            // 
            // view3DM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 333);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "view3D";
            this.Text = "3D viewer";
            this.Load += new System.EventHandler(this.view3D_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

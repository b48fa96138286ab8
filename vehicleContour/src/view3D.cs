/*
 * Shows a Direct3D window on panel1 that draws a textured ground grid and, once a contour data
 * file is loaded, the vehicle's left and right sides as colored point clouds with a text legend.
 * The constructor creates the device (with ground texture and material), the DirectInput keyboard
 * and mouse, the sprite and font, and the ground vertex and index buffers, then draws once and may
 * start timer1, whose ticks call Render and SetUpCamera again. displayVehicle3D runs init_data and
 * readData to fill databufferLeft and databufferRight, VehicleVertexDecleration turns those into
 * colored vertices, and Render draws them while enableRender is true. Mouse handlers and view
 * buttons only change cameraPosition and cameraTarget, which SetUpCamera turns into the view
 * matrix after each Render.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using System.Linq;

namespace vehicleContour
{
    public partial class view3D : Form
    {
        //创建一个设备接口
        private Microsoft.DirectX.Direct3D.Device device = null;
        private Sprite sprite;//绘制二维图片和文本
        private Texture showPicture;//二维图片

        /// <summary>
        /// Loaded from fire.jpg by InitialSprite alongside showPicture.
        /// </summary>
        private Texture showPictureFire;//二维图片
        private const int frameCount = 10;
        private Microsoft.DirectX.DirectInput.Device keyboard = null;//键盘操作设备
        private Microsoft.DirectX.DirectInput.Device mouseDevice = null;//鼠标操作设备

        private System.Drawing.Font currentFont;
        private Microsoft.DirectX.Direct3D.Font myfont;//DX需要自身的字体类型

        /// <summary>
        /// Built by VehicleVertexDecleration, one vertex per stored triple in the matching
        /// databuffer; Render draws them as point lists only while enableRender is true.
        /// </summary>
        private CustomVertex.PositionColored[] verticesLeft, verticesRight;
        private CustomVertex.PositionColored[] verticesLeftMaxWidth, verticesRightMaxWidth;
        private CustomVertex.PositionColored[] verticesMaxHeight;
        /// <summary>
        /// Ground grid vertices, (xCount + 1) * (yCount + 1) of them in row-major order, filled by
        /// VertexDecleration and copied into vertexBuffer.
        /// </summary>
        private CustomVertex.PositionTextured[] vertices2;//网格的顶点
        //顶点缓冲
        private VertexBuffer vertexBuffer, vertexBufferLeft, vertexBufferRight;
        //索引缓冲
        private IndexBuffer indexBuffer = null;
        /// <summary>
        /// Kept after IndicesDeclaration so Render can pass indices.Length / 3 as the triangle
        /// count.
        /// </summary>
        private int[] indices = null;
        private IndexBuffer indexBufferLeft;
        private int[] indicesLeft;
        private IndexBuffer indexBufferRight;
        private int[] indicesRight;

        //材料
        private Texture texture = null;
        private Texture textureVehicle = null;//车辆表面的着色
        private Material material;

        //可视锥的信息
        private Vector3 cameraPosition = new Vector3(0, 5000, -20000);//相机的原始坐标
        /// <summary>
        /// Point the camera orbits and zooms toward; right-drag panning moves it together with
        /// cameraPosition, and only button4 resets it to the origin.
        /// </summary>
        private Vector3 cameraTarget = new Vector3(0, 0, 0);//相机目标位置
        /// <summary>
        /// Fixed up vector used by SetUpCamera; the other view updates pass their own (0, 1, 0).
        /// </summary>
        private Vector3 cameraUpVector = new Vector3(0, 1, 0);//相机的正上方向

        private float angleY = 0.01f;

        //记录鼠标位置并处理鼠标事件
        private int mouseLastX;
        private int mouseLastY;
        /// <summary>
        /// Set by a left-button press and cleared on any button release; while set,
        /// panel1_MouseMove orbits the camera.
        /// </summary>
        private bool isRotateByMouse = false;
        /// <summary>
        /// Set by a right-button press; checked only when rotation is not active, so holding both
        /// buttons rotates.
        /// </summary>
        private bool isMoveByMouse = false;

        //网格的基本信息
        private int xCount = 5;//读取网格的X方向的值
        /// <summary>
        /// These defaults are replaced by VertexDecleration from the size of ground.png before any
        /// buffer is built.
        /// </summary>
        private int yCount = 4;//读取网格的Y方向的值
        private float cellHeight = 1f;//网格Y单位长度
        private float cellWidth = 1.5f;//网格X方向单位长度

        //车辆轮廓
        List<float> databufferLeft = new List<float>();
        /// <summary>
        /// Flat list of (lateral x, height y, length position) triples, one per kept right-side
        /// point, rebuilt by readData.
        /// </summary>
        List<float> databufferRight = new List<float>();

        List<float> databufferLeftMaxWidth = new List<float>();
        List<float> databufferRightMaxWidth = new List<float>();
        List<float> databufferMaxHeight = new List<float>();
        List<float> databufferLeftTriangle = new List<float>();
        List<float> databufferRightTriangle = new List<float>();
        int leftmaxwidthcount = 0;
        int rightmaxwidthcount = 0;
        int maxheightcount = 0;
        int arryCount = 0;
        //地坪
        List<float> databufferbottom = new List<float>();
        List<float> databufferside = new List<float>();

        //车辆属性
        int width = 4643; //车厢宽度
        /// <summary>
        /// Reference from which each data line's position value is subtracted; init_data resets it
        /// to 19780 and a header overrides it with field 4 minus 1000.
        /// </summary>
        int startlength = 21960;//车辆轮廓起始位置
        int vehicleLength = 15000;//车辆长度
        int leftheight = 0;//左侧距地高度
        int rightheight = 0;//右侧距地高度
        /// <summary>
        /// Read from header field 5 by readData.
        /// </summary>
        int leftbeforeright = 0;//左侧轮距中心距离

        /// <summary>
        /// Set true by displayVehicle3D only after a file loads and before its Render call, so
        /// Render draws verticesLeft and verticesRight only once they are built.
        /// </summary>
        bool enableRender = false;
        /// <summary>
        /// Decides whether the constructor starts timer1; the parameterless constructor sets it to
        /// true.
        /// </summary>
        public bool enableDisplay = false;

        //最宽位置内外轮廓线位置，最大高度位置位次，以及车型的属性
        int maxwidthleftlength = 0, maxwidthrightlength = 0, maxheightlength = 0;
        /// <summary>
        /// Header fields 13 to 17; clzl picks the coloring scheme and legend (1, 2 or 3, anything
        /// else plain black), and gstart, qend, xstart and hxstart are the boundaries that scheme
        /// compares against.
        /// </summary>
        int gstart = 0, qend = 0, xstart = 0, hxstart = 0, clzl = 0;

        #region Constructor & Private Method

        /// <summary>
        /// Builds the window with enableDisplay forced to true, so the redraw timer starts whenever
        /// Direct3D comes up.
        /// </summary>
        public view3D()
        {
            InitializeComponent();
            enableDisplay = true;
            // If the device cannot be created the constructor returns here, leaving input devices,
            // sprite and ground buffers uncreated and timer1 stopped.
            if (!InitializeDirect3D())
            {
                MessageBox.Show("can't start Direct3D!", "Error");
                return;
            }
            InitializeKeyboard();
            InitialMouse();
            InitialSprite();
            this.Show();
            // VertexDecleration must run first: it sets xCount and yCount from ground.png, and
            // IndicesDeclaration sizes its buffer by them.
            VertexDecleration();
            IndicesDeclaration();
            while (!Created) { }
            if (Created)
            {
                // This first frame is drawn before SetUpCamera has assigned any view or
                // projection; the camera set next takes effect from the following Render.
                Render();
                SetUpCamera();
                Application.DoEvents();
            }
            if (enableDisplay)
                this.timer1.Start();
        }

        /// <summary>
        /// Same start-up sequence as the parameterless constructor, except that enable_display
        /// decides whether timer1 starts; without the timer the scene redraws only on
        /// displayVehicle3D, button clicks or explicit Render calls.
        /// </summary>
        public view3D(bool enable_display)
        {
            InitializeComponent();
            enableDisplay = enable_display;
            if (!InitializeDirect3D())
            {
                MessageBox.Show("can't start Direct3D!", "Error");
                return;
            }
            InitializeKeyboard();
            InitialMouse();
            InitialSprite();
            this.Show();
            VertexDecleration();
            IndicesDeclaration();
            while (!Created) { }
            if (Created)
            {
                Render();
                SetUpCamera();
                Application.DoEvents();
            }
            if (enableDisplay)
                this.timer1.Start();
        }

        //地坪顶点信息设置   
        public void VertexDecleration()
        {
            // ground.png sets the grid density and is also the texture LoadTexturesAndMaterials
            // puts on it; the file must sit beside the executable.
            string filename = Application.StartupPath + "\\ground.png";

            Bitmap temp = new Bitmap(filename.Replace('\\', '/'));
            // Roughly one grid cell per two pixels: a 101 x 81 image gives xCount 50 and yCount
            // 40. An image narrower or shorter than 3 pixels makes the count 0 and the next
            // division throws DivideByZeroException.
            xCount = (temp.Width - 1) / 2;
            yCount = (temp.Height - 1) / 2;
            // Integer division happens before the float assignment: width 101 over xCount 50 gives
            // cellWidth 2, not 2.02.
            cellWidth = temp.Width / xCount;
            cellHeight = temp.Height / yCount;

            // Dynamic, write-only buffer in the default pool holding one vertex per grid corner.
            vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionTextured), (xCount + 1) * (yCount + 1), device, Usage.Dynamic | Usage.WriteOnly, CustomVertex.PositionColored.Format, Pool.Default); //顶点缓冲对，保存所有顶点的数据

            vertices2 = new CustomVertex.PositionTextured[(xCount + 1) * (yCount + 1)];//网格的顶点描述信息，实际数据
            //定义网格每个顶点的坐标
            for (int i = 0; i < yCount + 1; i++)
            {
                for (int j = 0; j < xCount + 1; j++)
                {
                    // Centres the grid on the origin in the XZ plane at height 0, scaled 50 units
                    // per cell unit: with xCount 50 and cellWidth 2, column 0 sits at x = -2500
                    // and column 50 at x = 2500; row 0 has the largest z.
                    vertices2[j + i * (xCount + 1)].Position = new Vector3((j - xCount / 2) * cellWidth * 50, 0, (-i + yCount / 2) * cellHeight * 50); //定义顶点位置  
                    // Texture coordinates divide by count + 1, so the last column reaches xCount /
                    // (xCount + 1), just short of the texture's right edge.
                    vertices2[j + i * (xCount + 1)].Tu = (float)j / (float)(xCount + 1);//x纹理坐标
                    vertices2[j + i * (xCount + 1)].Tv = (float)i / (float)(yCount + 1);//y纹理坐标
                }
            }

            // Copies the whole array from offset 0; Render binds this buffer as stream 0 for the
            // ground.
            vertexBuffer.SetData(vertices2, 0, 0); //lock vb and fill
        }

        

        /// <summary>
        /// Turns the flat triples from readData into colored vertices: each (lateral, height,
        /// length) triple becomes a Vector3 with length on X, height on Y and lateral on Z. It must
        /// run after readData, whose shift of the length coordinate it undoes to get ox for the
        /// color tests.
        /// </summary>
        public void VehicleVertexDecleration()
        {
            verticesLeft = new CustomVertex.PositionColored[databufferLeft.Count/3];
            for (int i = 0; i < databufferLeft.Count/3; i++)
            {
                // Undoes readData's shift: the stored length is startlength - p - vehicleLength /
                // 2, so ox comes back to p, the position value read from the data line, in the
                // same units as the header marker positions.
                float ox=startlength- databufferLeft[i * 3 + 2] - vehicleLength / 2;
                verticesLeft[i].Position = new Vector3(databufferLeft[i * 3 + 2], databufferLeft[i * 3+1], databufferLeft[i*3]);//得到顶点的具体坐标信息
                // Tests run in order, so the widest-position match wins over the highest-position
                // match and both win over the clzl scheme. Example: maxwidthleftlength 15000,
                // maxheightlength 15010, ox 15020 gives yellow.
                if(Math.Abs( ox- maxwidthleftlength)<30)
                   verticesLeft[i].Color = System.Drawing.Color.Yellow.ToArgb();//顶点的颜色信息
               else if(Math.Abs(ox - maxheightlength) < 30)
                    verticesLeft[i].Color = System.Drawing.Color.Red.ToArgb();//顶点的颜色信息
               else if(clzl==1)
                {
                    // clzl 1: points before hxstart are black, the rest dim gray, matching the
                    // legend's black entry.
                    if (ox < hxstart)
                        verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
                   else
                        verticesLeft[i].Color = System.Drawing.Color.DimGray.ToArgb();//顶点的颜色信息
                }
               else if (clzl == 2)
                {
                    // clzl 2: points within 30 of xstart are green, matching the legend's
                    // pin-position line; otherwise black before gstart and dim gray from it on.
                    if(Math.Abs(ox-xstart)< 30)//牵引销位置
                     verticesLeft[i].Color = System.Drawing.Color.Green.ToArgb();
                 else if(ox< gstart)
                        verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
                    else
                        verticesLeft[i].Color = System.Drawing.Color.DimGray.ToArgb();//顶点的颜色信息
                }
               else if (clzl == 3)
                {
                    // clzl 3 reverses the split: black only after qend.
                    if (ox > qend)
                        verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
                    else
                        verticesLeft[i].Color = System.Drawing.Color.DimGray.ToArgb();//顶点的颜色信息
                }
                else
                verticesLeft[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
            }
            // The right side repeats the left-side rules but tests maxwidthrightlength for the
            // yellow band.
            verticesRight = new CustomVertex.PositionColored[databufferRight.Count / 3];
            for (int i = 0; i < databufferRight.Count / 3; i++)
            {
                float ox= startlength - databufferRight[i * 3 + 2] - vehicleLength / 2;
                verticesRight[i].Position = new Vector3(databufferRight[i * 3 + 2], databufferRight[i * 3 + 1], databufferRight[i * 3]);//得到顶点的具体坐标信息
                if (Math.Abs(ox - maxwidthrightlength) < 30)
                    verticesRight[i].Color = System.Drawing.Color.Yellow.ToArgb();//顶点的颜色信息
                else if (Math.Abs(ox - maxheightlength) < 30)
                    verticesRight[i].Color = System.Drawing.Color.Red.ToArgb();//顶点的颜色信息
                else if (clzl == 1)
                {
                    if (ox < hxstart)
                        verticesRight[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
                    else
                        verticesRight[i].Color = System.Drawing.Color.DimGray.ToArgb();//顶点的颜色信息
                }
                else if (clzl == 2)
                {
                    if (Math.Abs(ox - xstart) < 30)
                        verticesRight[i].Color = System.Drawing.Color.Green.ToArgb();
                    else if (ox < gstart)
                        verticesRight[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
                    else
                        verticesRight[i].Color = System.Drawing.Color.DimGray.ToArgb();//顶点的颜色信息
                }
                else if (clzl == 3)
                {
                    if (ox > qend)
                        verticesRight[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
                    else
                        verticesRight[i].Color = System.Drawing.Color.DimGray.ToArgb();//顶点的颜色信息
                }
                else
                    verticesRight[i].Color = System.Drawing.Color.Black.ToArgb();//顶点的颜色信息
            }
        }

        //地坪顶点信息设置   
        public void IndicesDeclaration()
        {
            // Six indices per cell, two triangles each; it reads xCount and yCount, so
            // VertexDecleration must have run.
            indexBuffer = new IndexBuffer(typeof(int), 6 * xCount * yCount, device, Usage.WriteOnly, Pool.Default); //建立索引缓冲区， 每六个索引为一个方格
            indices = new int[6 * xCount * yCount];//顶点的顺序
            //使用前两个三角形拼成一个正方形区域
            for (int i = 0; i < yCount; i++)
            {
                for (int j = 0; j < xCount; j++)//逐行逐列绘制
                {
                    // For cell (i, j) with a = j + i * (xCount + 1) as its top-left corner, the
                    // triangles are (a, a + xCount + 1, a + 1) and (a + 1, a + xCount + 1, a +
                    // xCount + 2). Example with xCount 2, cell (0, 0): 0, 3, 1 and 1, 3, 4.
                    indices[6 * (j + i * xCount)] = j + i * (xCount + 1);
                    indices[6 * (j + i * xCount) + 1] = j + (i + 1) * (xCount + 1);
                    indices[6 * (j + i * xCount) + 2] = j + i * (xCount + 1) + 1;
                    //前两个三角形
                    indices[6 * (j + i * xCount) + 3] = j + i * (xCount + 1) + 1;
                    indices[6 * (j + i * xCount) + 4] = j + (i + 1) * (xCount + 1);
                    indices[6 * (j + i * xCount) + 5] = j + (i + 1) * (xCount + 1) + 1;
                }
            }
            indexBuffer.SetData(indices, 0, 0);     
        }

        public void VehicleIndicesDeclaration()
        {
        }

        // 根据名字初始化数据
        public bool displayVehicle3D(String nameoffile) 
        {     
            // init_data returns false only when the file is missing or header field 6 is 4; other
            // bad content throws out of this method.
            if (init_data(nameoffile))
            {
                enableRender = true;
                //地面坐标位置
                cameraPosition.Z = -(int)((float)vehicleLength / 0.7);
                // Vertices are built before Render because enableRender is already true and Render
                // will draw verticesLeft and verticesRight.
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
                // On failure the vehicle is hidden and the camera pulled back to a fixed -10000,
                // applied at the next SetUpCamera.
                cameraPosition.Z = -10000;
               return false;
            }       
        }

        #endregion

        #region Implimentation
        
        //纹理初始化
        private void LoadTexturesAndMaterials()
        {
            // White diffuse and light gray specular material set on the device; Render turns
            // lighting off.
            material = new Material();
            material.Diffuse = Color.White;
            material.Specular = Color.LightGray;
            material.SpecularSharpness = 15f;
            device.Material = material;

            // Both textures come from files beside the executable; this runs inside
            // InitializeDirect3D's try block.
            texture = TextureLoader.FromFile(device, Application.StartupPath + "\\ground.png");
            textureVehicle = TextureLoader.FromFile(device, Application.StartupPath + "\\color.png");
        }

        //初始化二维界面显示
        public void InitialSprite()
        {
            // Does nothing without a device, leaving sprite and myfont null.
            if (device != null)
            {
                sprite = new Sprite(device);
                String showname = Application.StartupPath + "\\delivery.png";
                showPicture = TextureLoader.FromFile(device, showname);

                String showname1 = Application.StartupPath + "\\fire.jpg";
                showPictureFire = TextureLoader.FromFile(device, showname1);

                currentFont = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular);
                // Direct3D font built from a 12 pt Times New Roman GDI font; Render uses it
                // through sprite for the legend.
                myfont = new Microsoft.DirectX.Direct3D.Font(device, currentFont);
            }

        }

        //初始化键盘操作
        public void InitializeKeyboard()
        {
            keyboard = new Microsoft.DirectX.DirectInput.Device(SystemGuid.Keyboard);
            // Background and non-exclusive: input is read whether or not the window has focus, and
            // other applications keep the keyboard.
            keyboard.SetCooperativeLevel(this, CooperativeLevelFlags.Background | CooperativeLevelFlags.NonExclusive);
            keyboard.Acquire();
        }

        //初始化鼠标操作
        public void InitialMouse()
        {
            mouseDevice = new Microsoft.DirectX.DirectInput.Device(SystemGuid.Mouse);
            // Absolute axis mode reports positions instead of movement since the last read.
            mouseDevice.Properties.AxisModeAbsolute = true;  //以绝对方式获得鼠标位置 
            mouseDevice.SetCooperativeLevel(this, CooperativeLevelFlags.Background | CooperativeLevelFlags.NonExclusive);
            mouseDevice.Acquire();
        }

        //滚轮消息处理
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            //向上滚轮，减小物体与视点的距离
            base.OnMouseWheel(e);
            float a;
            // One wheel notch up (Delta 120) gives a = 0.94, moving the camera 6% closer to
            // cameraTarget; a notch down gives 1.06. Scaling acts on the offset from the target,
            // hence subtract, scale, add.
            a = (-e.Delta / 2000f) + 1;//测试采用的缩放比例
            cameraPosition.Subtract(cameraTarget);
            cameraPosition.Scale(a);
            cameraPosition.Add(cameraTarget);
            //重新设置相机变换矩阵
            Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0f, 1f, 0f));
            // Only the view is set and nothing redraws here; the change shows at the next timer
            // tick or button press, where SetUpCamera rebuilds the view from the same fields.
            device.Transform.View = rotationMatrix;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            //预定义绕相机朝向方向的旋转事件
            if (isRotateByMouse)
            {
                //产生视图矩阵
                Matrix View = device.Transform.View;

                float a;
                //绕上方向旋转，计算水平方向的偏移量
                a = 2 * (e.X - mouseLastX) / (float)this.Width;
                // The orbit works on the offset from cameraTarget, so the target stays fixed and
                // the camera circles it.
                cameraPosition.Subtract(cameraTarget);
                Vector4 tempPosition = Vector3.Transform(cameraPosition, Matrix.RotationQuaternion(Quaternion.RotationAxis(new Vector3(View.M12, View.M22, View.M32), a)));
                cameraPosition.X = tempPosition.X + cameraTarget.X;
                cameraPosition.Y = tempPosition.Y + cameraTarget.Y;
                cameraPosition.Z = tempPosition.Z + cameraTarget.Z;

                //绕右方向旋转，计算竖直方向的偏移量
                float angleHorizonOffset = 2 * (e.Y - mouseLastY) / (float)this.Height;
                cameraPosition.Subtract(cameraTarget);
                tempPosition = Vector3.Transform(cameraPosition, Matrix.RotationQuaternion(Quaternion.RotationAxis(new Vector3(View.M11, View.M21, View.M31), angleHorizonOffset)));
                cameraPosition.X = tempPosition.X + cameraTarget.X;
                cameraPosition.Y = tempPosition.Y + cameraTarget.Y;
                cameraPosition.Z = tempPosition.Z + cameraTarget.Z;

                //更新视图矩阵
                Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
                device.Transform.View = rotationMatrix;

                //记录鼠标位置
                mouseLastX = e.X;
                mouseLastY = e.Y;
            }
            //预定义平移的事件
            else if (isMoveByMouse)
            {
                Matrix View = device.Transform.View;

                // Pan step: each pixel of drag moves both target and camera 5 units along the
                // camera's right and up axes.
                float offset = 5f;
                // The minus on the horizontal term and plus on the vertical (screen y grows
                // downward) move the camera opposite to the drag, so the scene follows the cursor;
                // a 10-pixel drag right moves both points 50 units toward the camera's left.
                cameraTarget.X = cameraTarget.X + offset * (-(e.X - mouseLastX) * View.M11 + (e.Y - mouseLastY) * View.M12);
                cameraTarget.Y = cameraTarget.Y + offset * (-(e.X - mouseLastX) * View.M21 + (e.Y - mouseLastY) * View.M22);
                cameraTarget.Z = cameraTarget.Z + offset * (-(e.X - mouseLastX) * View.M31 + (e.Y - mouseLastY) * View.M32);
                cameraPosition.X = cameraPosition.X + offset * (-(e.X - mouseLastX) * View.M11 + (e.Y - mouseLastY) * View.M12);
                cameraPosition.Y = cameraPosition.Y + offset * (-(e.X - mouseLastX) * View.M21 + (e.Y - mouseLastY) * View.M22);
                cameraPosition.Z = cameraPosition.Z + offset * (-(e.X - mouseLastX) * View.M31 + (e.Y - mouseLastY) * View.M32);

                Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
                device.Transform.View = rotationMatrix;

                mouseLastX = e.X;
                mouseLastY = e.Y;
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseLastX = e.X;
                mouseLastY = e.Y;
                isRotateByMouse = true;
            }

            if (e.Button == MouseButtons.Right)
            {
                mouseLastX = e.X;
                mouseLastY = e.Y;
                isMoveByMouse = true;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends both rotate and pan.
            isRotateByMouse = false;
            isMoveByMouse = false;
        }

        //初始化device对象
        public bool InitializeDirect3D()
        {
            PresentParameters parms = null;

            try
            {
                parms = new PresentParameters();
                // Windowed device with a 16-bit depth buffer, presenting immediately without
                // waiting for vertical retrace, and the back buffer discarded after each Present.
                parms.Windowed = true;
                parms.AutoDepthStencilFormat = DepthFormat.D16;
                parms.EnableAutoDepthStencil = true;
                parms.PresentationInterval = PresentInterval.Immediate;
                parms.SwapEffect = SwapEffect.Discard;//在Direct3D设备Present方法被调用后处理是如何得缓冲区

                // Renders into panel1 rather than the form, on adapter 0 with the hardware
                // rasterizer and software vertex processing.
                device = new Microsoft.DirectX.Direct3D.Device(0, Microsoft.DirectX.Direct3D.DeviceType.Hardware, panel1, CreateFlags.SoftwareVertexProcessing, new PresentParameters[] { parms });
                // Textures load inside the try, so a DirectXException while loading them also
                // makes this return false.
                LoadTexturesAndMaterials();
                return true;
            }
            catch (DirectXException e)
            {
                // Shows the full exception text; the constructor then shows its own message as
                // well.
                MessageBox.Show(e.ToString(), "Error");
                return false;
            }
        }


        //侧视按钮，按钮采用panel量化后的坐标，而非点通过e获得的
        private void button1_Click(object sender, EventArgs e)
        {
            //产生视图矩阵
            Matrix View = device.Transform.View;
            // Side view: camera on -Z at about 1.43 times vehicleLength and 5000 up, keeping the
            // current cameraTarget, so any panning is kept.
            cameraPosition.Z = -(int)((float)vehicleLength / 0.7);
            cameraPosition.Y = 5000;
            cameraPosition.X = 0;
            Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = rotationMatrix;
            Render();
            SetUpCamera();
            Application.DoEvents();

        }
        //俯视按钮
        private void button2_Click(object sender, EventArgs e)
        {
            //产生视图矩阵
            Matrix View = device.Transform.View;
            // Starts level with the target on the -Z side before the quarter turn below.
            cameraPosition.X = 0;
            cameraPosition.Y = 0;
            cameraPosition.Z = -(int)((float)vehicleLength / 0.7);
            Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = rotationMatrix;

            // Re-reads the view just set so M11, M21, M31 give that camera's right axis, which for
            // a camera on -Z looking at the origin is +X.
            View = device.Transform.View;
            //向后转动
            Vector4 tempPosition = Vector3.Transform(cameraPosition, Matrix.RotationQuaternion(Quaternion.RotationAxis(new Vector3(View.M11, View.M21, View.M31), (float)Math.PI / 2)));
            // The rotated position is treated as an offset from cameraTarget; with the target at
            // the origin, a quarter turn about +X takes (0, 0, -d) to (0, d, 0), placing the
            // camera straight above.
            cameraPosition.X = tempPosition.X + cameraTarget.X;
            cameraPosition.Y = tempPosition.Y + cameraTarget.Y;
            cameraPosition.Z = tempPosition.Z + cameraTarget.Z;

            rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = rotationMatrix;


            Render();
            SetUpCamera();
            Application.DoEvents();
        }
        //前视按钮
        private void button3_Click(object sender, EventArgs e)
        {
            //产生视图矩阵
            Matrix View = device.Transform.View;
            // Front view: camera on -X, along the vehicle's length since VehicleVertexDecleration
            // puts length on X, at 5000 up.
            cameraPosition.X = -(int)((float)vehicleLength / 0.7);
            cameraPosition.Y = 5000;
            cameraPosition.Z = 0;
            Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = rotationMatrix;

            Render();
            SetUpCamera();
            Application.DoEvents();
        }
        //还原按钮
        private void button4_Click(object sender, EventArgs e)
        {
            //产生视图矩阵
            Matrix View = device.Transform.View;
            // Restores the start-up side view and also recentres cameraTarget, undoing any
            // panning.
            cameraPosition.Z = -(int)((float)vehicleLength / 0.7);
            cameraPosition.Y = 5000;
            cameraPosition.X = 0;
            cameraTarget = new Vector3(0, 0, 0);//相机目标位置
            Matrix rotationMatrix = Matrix.LookAtLH(cameraPosition, cameraTarget, new Vector3(0, 1, 0));
            device.Transform.View = rotationMatrix;
            Render();
            SetUpCamera();
            Application.DoEvents();
        }

        private void aniTimer_Tick(object sender, EventArgs e)
        {
            // Runs every Interval of timer1, which the designer leaves at the WinForms default of
            // 100 ms; Render draws with the transforms already on the device, then SetUpCamera
            // applies the current camera.
            Render();
            SetUpCamera();
            Application.DoEvents();
        }

        private void view3D_Load(object sender, EventArgs e)
        {
        }

        //摄像头设置（透视等等）
        public void SetUpCamera()
        {
            //采用摄像头矩阵
            Matrix cameraView = Matrix.LookAtLH(cameraPosition, cameraTarget, cameraUpVector);

            //采用透视投影矩阵
            device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 4, panel1.Width / (float)panel1.Height, 1, 35000);
            // Projection uses a 45-degree vertical field of view, panel1's aspect ratio, near
            // plane 1 and far plane 35000, so geometry farther than 35000 units is clipped; the
            // view is rebuilt from cameraPosition, cameraTarget and cameraUpVector, replacing
            // whatever the handlers set.
            device.Transform.View = cameraView;
        }

        //渲染
        public void Render()
        {
            // Tracks whether BeginScene succeeded so the catch can close the scene; any exception
            // skips Present for this frame and is not rethrown.
            bool sceneBegun = false;
            try{
            if (device == null)
                return;

            //设置背景色
            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.LightSteelBlue, 1.0f, 0);
            device.BeginScene();
            sceneBegun = true;

            // No culling, so the ground also shows from below; lighting is off so texture and
            // vertex colors show unlit.
            device.RenderState.CullMode = Cull.None;//不剔除背面
            device.RenderState.Lighting = false;

            //画案点线面操作
            device.RenderState.FillMode = FillMode.Solid;
            device.VertexFormat = CustomVertex.PositionTextured.Format;
            device.SetTexture(0, texture);//将顶点的纹理加在了图元上
            device.SetStreamSource(0, vertexBuffer, 0);
            device.Indices = indexBuffer;//绘制画网格
            // Ground: (xCount + 1) * (yCount + 1) vertices and indices.Length / 3 triangles.
            device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, (xCount + 1) * (yCount + 1), 0, indices.Length / 3);

            device.SetStreamSource(0, vertexBuffer, 0);

            //vehicle rendering
            if (enableRender)
            {
                // Vehicle: the point arrays are passed directly each frame with no texture, so
                // each point takes its vertex color.
                device.RenderState.FillMode = FillMode.Point;

                device.VertexFormat = CustomVertex.PositionColored.Format;
                device.SetTexture(0, null);
                device.DrawUserPrimitives(PrimitiveType.PointList, verticesLeft.Count(), verticesLeft);
                device.DrawUserPrimitives(PrimitiveType.PointList, verticesRight.Count(), verticesRight);
            }
            device.EndScene();
            sceneBegun = false;

            ////二维图片的显示
            sprite.Begin(SpriteFlags.AlphaBlend);
            // The yellow and red legend lines are always drawn; the others depend on clzl and
            // match the colors VehicleVertexDecleration assigns.
            myfont.DrawText(sprite, "----(最宽位置)", 20, 40, System.Drawing.Color.Yellow);
            myfont.DrawText(sprite, "----(最高位置)", 20, 60, System.Drawing.Color.Red);
            if (clzl == 1)
            {
                myfont.DrawText(sprite, "----(货厢部分)", 20, 80, System.Drawing.Color.Black);
            }
            else if (clzl == 2)
            {
                myfont.DrawText(sprite, "----(挂车部分)", 20, 80, System.Drawing.Color.Black);
                myfont.DrawText(sprite, "----(牵引销位置)", 20, 100, System.Drawing.Color.Green);
            }
            else if (clzl == 3)
            {
                myfont.DrawText(sprite, "----(牵引车部分)", 20, 80, System.Drawing.Color.Black);
            }
            sprite.End();

                // Shows the back buffer in panel1.
                device.Present();
        }catch{
            if (sceneBegun)
            {
                try { device.EndScene(); } catch { }
            }
        }
        }

        #endregion

        public bool init_data(string filename)
        {
            if (File.Exists(filename))
            {

                // Defaults for files without these values; readData overwrites width and
                // startlength from a header line and replaces vehicleLength from the data.
                vehicleLength = 13000;
                startlength = 19780;
                width = 5280;
                return readData(filename);
            }
            else
            {
                return false;
            }
        }

        //待使用函数1
        public bool stringToBool(String s)
        {
            // Only the exact string "1" is true; null and anything else is false.
            if (s == "1")
                return true;
            else
                return false;
        }

        //转化lx，lx单位为mm
        public float stringTofloatLX(String s)
        {
            // Left lateral offset from the box centre: width 4643 and input 500 give -2321 + 500 =
            // -1821 (width / 2 is integer division). An empty string gives 0, which readData's
            // left-side filter then drops; a non-integer throws FormatException.
            if (s != "")
                return (-width / 2 + int.Parse(s));
            else
                return 0;
        }

        //转化ly，ly单位为mm
        public float stringTofloatLY(String s)
        {
            // Height relative to leftheight: input 1200 with leftheight 0 gives -1200.
            if (s != "")
                return (leftheight - int.Parse(s));
            else
                return 0;
        }

        //转化rx，rx单位为mm
        public float stringTofloatRX(String s)
        {
            // Mirror of the left conversion: width 4643 and input 500 give 2321 - 500 = 1821;
            // empty gives 0, which the right-side filter drops.
            if (s != "")
                return (width / 2 - int.Parse(s));
            else
                return 0;
        }

        //转化ry，ry单位为mm
        public float stringTofloatRY(String s)
        {
            // Same as the left height but measured against rightheight.
            if (s != "")
                return (rightheight - int.Parse(s));
            else
                return 0;
        }

        //读取data文件的数据
        public bool readData(String filename)
        {
            // Parses one contour file: an optional header line first, then one line per position.
            // It leaves databufferLeft and databufferRight holding triples whose length coordinate
            // is centred; parse errors throw out of the method, and the finally block closes the
            // file either way.
            int x_left = 0, x_right = 0;
            int leftRectifyData = 0, rightRectifyData = 0;

            FileStream fs = new FileStream(filename, FileMode.Open);
            StreamReader reader = new StreamReader(fs);
            try
            {
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            int a1xis_center_2_weld = 1;//默认为1
            // The first line is read once here; if it is not a header it is processed as data
            // below.
            String line = reader.ReadLine();

            //实际车长、宽、起始位置、左右轮距中心距离等参数
            // background:left_height:0;height_dif:0;rotate_centre:19780;axis_centre_2_posiBeforeW:90;axis_centre_2_posiBeforeH:90;a1xis_center_2_weld:0;max_width_position:0;max_poss_position:0;Ready4Measure:1;XDistance:200;XPosition:18102;qXPosition:15556;HXDistance:100;HXPosition:15600;CLZL:1
            if (line.Contains("background"))
            {
                // Each header value is the text after ':' in a semicolon-separated field, taken by
                // position, not by name: field 1 is width, 2 leftheight, 3 rightheight, 4
                // startlength, 5 leftbeforeright. A missing field or non-number throws.
                width = int.Parse(line.Split(";".ToCharArray())[1].Split(":".ToCharArray())[1]);
                leftheight = int.Parse(line.Split(";".ToCharArray())[2].Split(":".ToCharArray())[1]);
                rightheight = int.Parse(line.Split(";".ToCharArray())[3].Split(":".ToCharArray())[1]);
                // Example: a field 4 value of 19780 gives startlength 18780.
                startlength = int.Parse(line.Split(";".ToCharArray())[4].Split(":".ToCharArray())[1]) - 1000;
                leftbeforeright = int.Parse(line.Split(";".ToCharArray())[5].Split(":".ToCharArray())[1]);
                try  //highlightlocator为最后一位
                {
                    // Field 6 falls back to 1 when absent or not a number; the value 4 stops the
                    // load below.
                    a1xis_center_2_weld = int.Parse(line.Split(";".ToCharArray())[6].Split(":".ToCharArray())[1]);
                }
                catch
                {
                    a1xis_center_2_weld = 1;
                }
                try  //没有此项时，默认高度
                {
                    leftRectifyData = int.Parse(line.Split(";".ToCharArray())[7].Split(":".ToCharArray())[1]);
                 }
                 catch
                 {
                     leftRectifyData = 0;
                 }
                // Only headers with 18 or more fields carry the marker positions and clzl;
                // otherwise these keep their values from an earlier file, or their initial 0.
                if (line.Split(";".ToCharArray()).Count() >= 18)
                {
                    //牌照高度设置，防止未设置情况下语法错误
                    try
                    {
                        leftRectifyData = int.Parse(line.Split(";".ToCharArray())[8].Split(":".ToCharArray())[1]);//8
                       rightRectifyData = int.Parse(line.Split(";".ToCharArray())[9].Split(":".ToCharArray())[1]);
                    }
                    catch { }
                    // Unlike fields 8 and 9, fields 10 to 17 have no guard, so a non-number there
                    // throws.
                    maxwidthleftlength = int.Parse(line.Split(";".ToCharArray())[10].Split(":".ToCharArray())[1]);
                    maxwidthrightlength = int.Parse(line.Split(";".ToCharArray())[11].Split(":".ToCharArray())[1]);
                    maxheightlength = int.Parse(line.Split(";".ToCharArray())[12].Split(":".ToCharArray())[1]);

                    gstart = int.Parse(line.Split(";".ToCharArray())[13].Split(":".ToCharArray())[1]);
                    qend = int.Parse(line.Split(";".ToCharArray())[14].Split(":".ToCharArray())[1]);
                    xstart = int.Parse(line.Split(";".ToCharArray())[15].Split(":".ToCharArray())[1]);
                    hxstart = int.Parse(line.Split(";".ToCharArray())[16].Split(":".ToCharArray())[1]);
                    clzl = int.Parse(line.Split(";".ToCharArray())[17].Split(":".ToCharArray())[1]);
                  
                }
                // Moves past the header to the first data line.
                line = reader.ReadLine();
            }

            //为4时不进行数据录入和车辆图像的浏览
            if (a1xis_center_2_weld == 4)
            {
                // Returns before the buffers are cleared, so the previous vehicle's data stays in
                // them.
                return false;
            }

            List<int> data_leftMaxWidth = new List<int>();
            List<int> data_rightMaxWidth = new List<int>();
            List<int> data_MaxHeight = new List<int>();

            // Cleared here so each load replaces rather than appends.
            databufferLeft.Clear();
            databufferRight.Clear();


            float lastx = startlength;
            // Stops at end of file or at the first empty line; later lines are ignored.
            while (!(((line) == null) || (line == "")))//一行一行地读且
            {
                //获得行的内容
                String[] list = line.Split(";".ToCharArray());
                // Field 0 is name:value, where the value is the position p along the vehicle.
                String str = list[0];//当前帧的高度值

                //两侧围的x，y分开了，重新进行数据分割和处理
                //高度值
                float height = startlength - int.Parse(str.Split(":".ToCharArray())[1]);
                //波门左移，获得与轮廓包覆的数据
                float height1 = startlength - int.Parse(str.Split(":".ToCharArray())[1])- leftbeforeright;

                // Fields 1 to 4 are comma lists of left x, left y, right x and right y, converted
                // by the stringTofloat helpers; a y list shorter than its x list throws
                // IndexOutOfRangeException in the loops below.
                String[] listx_left1 = list[1].Split(",".ToCharArray());
                String[] listy_left1 = list[2].Split(",".ToCharArray());
                String[] listx_right1 = list[3].Split(",".ToCharArray());
                String[] listy_right1 = list[4].Split(",".ToCharArray());
                float[] x_left1 = Array.ConvertAll<String, float>(listx_left1, stringTofloatLX);
                float[] y_left1 = Array.ConvertAll<String, float>(listy_left1, stringTofloatLY);
                float[] x_right1 = Array.ConvertAll<String, float>(listx_right1, stringTofloatRX);
                float[] y_right1 = Array.ConvertAll<String, float>(listy_right1, stringTofloatRY);

                //左右侧数据轮廓长度
              
                    //左侧
                    x_left = x_left1.Count(); //个数由左侧决定
                    x_right = x_right1.Count();

                    //使用原图片片中部分作为显示使用
                    for (int i = 0; i <= x_left - 1; i++)
                    {
                        // Keeps left points strictly between -width / 2 + 100 and 0: with width
                        // 5280 that is (-2540, 0), dropping empty entries (converted to 0) and
                        // points within 100 of the wall.
                        if ((x_left1[i] > -width / 2 + 100) && (x_left1[i] < 0.00))
                        {
                            databufferLeft.Add(x_left1[i]);
                            databufferLeft.Add(y_left1[i]);
                            databufferLeft.Add(height);
                        }

                        }
                    //右侧
                     for (int i = 0; i <= x_right - 1; i++)
                     {
                        // The right side keeps (0, width / 2 - 100), e.g. (0, 2540) for width
                        // 5280.
                        if ((x_right1[i] > 0.00) && (x_right1[i] < width / 2 - 100))
                        {
                            databufferRight.Add(x_right1[i]);
                            databufferRight.Add(y_right1[i]);
                           databufferRight.Add(height);
                        }
                     }

                line = reader.ReadLine();
            }
            // Scans every stored value, x, y and length alike, converting each to int; the
            // largest, or 0 if none is positive, becomes vehicleLength.
            int max_lenth=0;
            foreach (int i in databufferLeft)   // 遍历数组all
            {
                if(i>max_lenth)
                    max_lenth= i;                        // 在 foreach 中，对循环整形变量 i 进行修改无效，不会影响到 all 数组本身的值
            }
            vehicleLength = max_lenth;

            //通过对描点数据进行偏移，将车长度由原点坐标（反光镜往车尾方向）的表示方式调整为以中心坐标系（反光镜往车头为正，往车尾为负）
            //车长的一半 - 反光镜距离车头的距离
            for (int i = 0; i < databufferLeft.Count;i+=3)
            {
                // Centres the length coordinate: with vehicleLength 14000, 3780 becomes 3780 -
                // 7000 = -3220. VehicleVertexDecleration adds the same half back to recover p.
                databufferLeft[i + 2] =(float)(databufferLeft[i+ 2]-vehicleLength/2);
            }
            for (int i = 0; i < databufferRight.Count; i += 3)
            {
                databufferRight[i + 2] = (float)(databufferRight[i + 2] - vehicleLength / 2);
            }

            // Closed here on success; the finally block closes again on every path, including the
            // early return and exceptions.
            reader.Close();
            reader.Dispose();
            fs.Close();
            fs.Dispose();
            return true;
            }
            finally
            {
                reader.Close();
                fs.Close();
            }
        }


    }
}

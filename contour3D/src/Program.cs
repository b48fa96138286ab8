/*
 * Reads a text file named by the first command-line argument and shows its contents as two 3D
 * point clouds in a FreeGLUT window, blue for the left side and green for the right. Main loads
 * the file through readData and init_data before any window exists, then registers the callbacks
 * and hands control to the GLUT loop. The keyboard, special-key, mouse and wheel handlers change
 * shared static fields: translation, rotation angles, camera offsets and the spin flag. drawings
 * reads those fields each frame. The camera matrix is set in reshape and set again by the camera
 * keys, so drawings never rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Tao.OpenGl;
using Tao.FreeGlut;

namespace contour3D
{
    sealed class Program
    {
        //parameters 
        private static float X = 0;
        private static float Y = 0;
        private static float Z = 0;

        //parameters of rotation
        private static float rotX = 0;
        /// <summary>
        /// rotX, rotY and rotZ are angles in degrees, applied about the X, Y and Z axes in that
        /// order on every frame.
        /// </summary>
        private static float rotY = 0;
        private static float rotZ = 0;

        /// <summary>
        /// These offsets move the gluLookAt eye away from its base point (0, 0, 15). The eye always
        /// looks at the origin with +Y as up.
        /// </summary>
        private static float rotLx = 0;
        private static float rotLy = 0;
        private static float rotLz = 0;

        /// <summary>
        /// The button and position are stored when a mouse button event arrives, and drag motion is
        /// measured from that stored point.
        /// </summary>
        private static int old_x;
        private static int old_y;
        private static int mousePressed;

        private static bool lines = true;

        //rotation or not
        private static bool rotation = false;

        // 2D array for drawings
        private static float[,] arrayleft;
        /// <summary>
        /// Each row holds one point as (x, y, z), copied from the matching flat buffer by
        /// init_data.
        /// </summary>
        private static float[,] arrayright;

        /// <summary>
        /// Each count is the number of rows to draw, equal to the buffer length divided by 3.
        /// </summary>
        private static int vertexarraycountLeft;
        private static int vertexarraycountRight;
        

        //data buffers for left and right side
        static List<float> databufferLeft = new List<float>();
        /// <summary>
        /// These are flat lists of x, y, z triples appended by readData, where z is the speed value
        /// of the source line.
        /// </summary>
        static List<float> databufferRight = new List<float>();
        
        /// <summary>
        /// Main sets this from args[0] before readData opens it.
        /// </summary>
        public static string filename;
        /// <summary>
        /// The model transform is pushed and later popped, so each frame starts again from the
        /// camera-only modelview instead of stacking rotations.
        /// </summary>
        private static void drawings()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT |Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glPushMatrix();
            Gl.glRotatef(rotX, 1.0f, 0.0f, 0.0f);
            Gl.glRotatef(rotY, 0.0f, 1.0f, 0.0f);
            Gl.glRotatef(rotZ, 0.0f, 0.0f, 1.0f);
            
            // Auto-spin adds 0.2 degrees per frame to each angle. The rotations above were already
            // issued, so the increase shows in the next frame.
            if (rotation)
            {
                rotX += 0.2f;
                rotY += 0.2f;
                rotZ += 0.2f;
            }
            
            // The translation comes after the rotations, so it moves the clouds along the rotated
            // axes, not the screen axes.
            Gl.glTranslatef(X, Y, Z);

            Gl.glPointSize(1);
            Gl.glBegin(Gl.GL_POINTS);
           
            Gl.glColor3f(0f, 0f, 1f);
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                Gl.glVertex3f(arrayleft[i, 0], arrayleft[i, 1], arrayleft[i, 2]);
            }
            Gl.glEnd();
            Gl.glBegin(Gl.GL_POINTS);
            Gl.glColor3f(0f, 1f, 0f);
            for (int j = 0; j < vertexarraycountRight; j++)
            {
                Gl.glVertex3f(arrayright[j, 0], arrayright[j, 1], arrayright[j, 2]);
            }
            Gl.glEnd();

            // Asking for another redisplay on every frame keeps the scene redrawing continuously,
            // which the auto-spin needs.
            Glut.glutPostRedisplay();
           

            Gl.glPopMatrix();
            Glut.glutSwapBuffers();
        }

        /// <summary>
        /// This needs a current GL context, so Main calls it only after glutCreateWindow. It sets a
        /// black background and depth testing with LEQUAL.
        /// </summary>
        private static void init()
        {
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glClearColor(0.0f, 0.0f, 0.0f, 0.0f);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glClearDepth(1f);
            Gl.glEnable(Gl.GL_DEPTH_TEST);
            Gl.glDepthFunc(Gl.GL_LEQUAL);
            Gl.glHint(Gl.GL_PERSPECTIVE_CORRECTION_HINT, Gl.GL_NICEST);
        }

        /// <summary>
        /// Sets a 75-degree vertical field of view with near 0.1 and far 500, then resets the
        /// modelview to the camera built from the current rotL offsets.
        /// </summary>
        private static void reshape(int w, int h)
        {
            Gl.glViewport(0, 0, w, h);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            Glu.gluPerspective(75.0, (float)w / (float)h, 0.1f, 500);

            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();

            Glu.gluLookAt(rotLx, rotLy, 15.0f+rotLz, 0, 0, 0, 0, 1, 0);
        }
        /// <summary>
        /// Lowercase keys lower an angle and uppercase keys raise it: 2 degrees for x/y/z and 90
        /// degrees for b/n/m. The camera keys j/k/l rebuild the modelview at once, because drawings
        /// only pushes on top of it.
        /// </summary>
        public static void keyboard(byte key, int x, int y)
        {
            switch (key)
            {
                case (byte) 'x':
                    rotX -= 2.0f;
                    break;
                case (byte)'X':
                    rotX += 2.0f;
                    break;
                case (byte)'y':
                    rotY -= 2.0f;
                    break;
                case (byte)'Y':
                    rotY += 2.0f;
                    break;
                case (byte)'z':
                    rotZ -= 2.0f;
                    break;
                case (byte)'Z':
                    rotZ += 2.0f;
                    break;
                case (byte)'j':
                    rotLx -= 2.0f;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0 + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                case (byte)'J':
                    rotLx += 2.0f;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0 + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                case (byte)'k':
                    rotLy -= 2.0f;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0 + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                case (byte)'K':
                    rotLy += 2.0f;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0 + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                case (byte)'l':
                    // Moving closer is allowed only while rotLz + 14 >= 0. Starting from 0, the
                    // steps go -2, ..., -14, then -16. At -16 the test gives -2 and stops, so the
                    // eye's z reaches at least -1.
                    if ((rotLz + 14.0f) >= 0.0f) rotLz -= 2.0f;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0 + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                case (byte)'L':
                    rotLz += 2.0f;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0 + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                case (byte)'b':
                    rotX -= 90.0f;
                    break;
                case (byte)'B':
                    rotX += 90.0f;
                    break;
                case (byte)'n':
                    rotY -= 90.0f;
                    break;
                case (byte)'N':
                    rotY += 90.0f;
                    break;
                case (byte)'m':
                    rotZ -= 90.0f;
                    break;
                case (byte)'M':
                    rotZ += 90.0f;
                    break;
                // 'o' and 'P' stop the spin and return every translation, angle and camera offset
                // to zero, restoring the start view.
                case (byte)'P':
                case (byte)'o':
                    rotation = false;
                    X = 0;
                    Y = 0;
                    Z = 0;
                    rotX = 0;
                    rotY = 0;
                    rotZ = 0;
                    rotLx = 0;
                    rotLy = 0;
                    rotLz = 0;
                    Gl.glMatrixMode(Gl.GL_MODELVIEW);
                    Gl.glLoadIdentity();
                    Glu.gluLookAt(rotLx, rotLy, 15.0f + rotLz, 0, 0, 0, 0, 1, 0);
                    break;
                default: 
                    break;
            }

            Glut.glutPostRedisplay();
        }
        /// <summary>
        /// Arrow keys move the clouds 2 units and Page Up/Down move them along Z. Codes 1 and 2 are
        /// GLUT's F1 and F2, and F2 turns auto-spin on or off.
        /// </summary>
        private static void specialKey(int key, int x, int y)
        {
            switch (key)
            {
                case Glut.GLUT_KEY_LEFT:
                    X -= 2.0f;
                    break;
                case Glut.GLUT_KEY_RIGHT:
                    X += 2.0f;
                    break;
                case Glut.GLUT_KEY_UP:
                    Y += 2.0f;
                    break;
                case Glut.GLUT_KEY_DOWN:
                    Y -= 2.0f;
                    break;
                case Glut.GLUT_KEY_PAGE_UP:
                    Z -= 2.0f;
                    break;
                case Glut.GLUT_KEY_PAGE_DOWN:
                    Z += 2.0f;
                    break;
                case 1:
                    lines = !lines;
                    break;
                case 2:
                    rotation = !rotation;
                    break;
                default: break;
            }
            Glut.glutPostRedisplay();
        }

        /// <summary>
        /// State is ignored, so a release also overwrites the stored button and position.
        /// </summary>
        private static void processMouseButton(int button, int state, int x, int y)
        {
            mousePressed = button; old_x = x; old_y = y;
        }
        /// <summary>
        /// A drag sets X and Y outright instead of adding to them. Integer division by 15 gives
        /// steps, for example 40 pixels right gives X = 2. Y is negated because window y grows
        /// downward.
        /// </summary>
        private static void processMouseActiveMotion(int x, int y)
        {
            if (mousePressed == Glut.GLUT_LEFT_BUTTON)
            {
                X = (x - old_x) / 15;
                Y = -(y - old_y) / 15; ;
            }
            Glut.glutPostRedisplay();
        }
        /// <summary>
        /// The wheel direction is added to Z, so each notch moves the clouds one unit along the
        /// rotated Z axis.
        /// </summary>
        private static void processMouseWheel(int wheel, int direction, int x, int y)
        {
            Z += direction;
            Glut.glutPostRedisplay();
        }
        /// <summary>
        /// Copies the flat buffers into row arrays after reading, so the drawing loops index by
        /// point.
        /// </summary>
        private static void init_data()
        {
            readData();
            vertexarraycountLeft = databufferLeft.Count / 3;
            vertexarraycountRight = databufferRight.Count / 3;
            arrayleft = new float[vertexarraycountLeft, 3];
            arrayright = new float[vertexarraycountRight, 3];
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                arrayleft[i, 0] = databufferLeft[i*3];
                arrayleft[i, 1] = databufferLeft[i*3+1];
                arrayleft[i, 2] = databufferLeft[i*3+2];
            }
            for (int j = 0; j < vertexarraycountRight; j++)
            {
                arrayright[j, 0] = databufferRight[j*3];
                arrayright[j, 1] = databufferRight[j*3+1];
                arrayright[j, 2] = databufferRight[j*3+2];
            }
        }

        /// <summary>
        /// args[0] must be present. The data is loaded before glutInit, so a bad file fails before
        /// any window opens.
        /// </summary>
        static void Main(string[] args)
        {
            filename = args[0];
            init_data();
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_RGBA | Glut.GLUT_DOUBLE);
            Glut.glutInitWindowSize(1000, 1000);
            Glut.glutCreateWindow("3D contour of vehicle diaplay window");
            init();

            Glut.glutReshapeFunc(new Glut.ReshapeCallback(reshape));
            Glut.glutDisplayFunc(new Glut.DisplayCallback(drawings));
            Glut.glutKeyboardFunc(new Glut.KeyboardCallback(keyboard));
            Glut.glutSpecialFunc(new Glut.SpecialCallback(specialKey));
            Glut.glutMouseFunc(new Glut.MouseCallback(processMouseButton));
            Glut.glutMotionFunc(new Glut.MotionCallback(processMouseActiveMotion));
            Glut.glutMouseWheelFunc(new Glut.MouseWheelCallback(processMouseWheel));

            Glut.glutMainLoop();
        }

        /// <summary>
        /// Each line holds a "name:value" speed field, then four comma lists separated by ';', each
        /// with at least 181 integers. The do-while loop needs a first line, and it stops at end of
        /// file or at the first empty line.
        /// </summary>
        private static void readData()
        {
            FileStream aFile = new FileStream(filename, FileMode.Open);
            StreamReader sr = new StreamReader(aFile);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string buffer = "";
            string theLine = sr.ReadLine();
            do 
                {
                    // each loop shows one line in the file
                    string[] splitedLine = theLine.Split(';');
                    // the first part is the speed
                    string speedPart = splitedLine[0];
                 
                    // Integer division comes before the float scale. For example, 3300 gives
                    // (500)/5 = 100, then 100/500 = 0.2.
                    float speed = (Int32.Parse(speedPart.Split(':')[1])-2800)/5/500.0f;
                    float[] LeftLeft = new float[181];
                    float[] LeftRight = new float[181];
                    float[] RightLeft = new float[181];
                    float[] RightRight = new float[181];

                    
                    for (int p = 0; p <= 180; p++)
                    {
                        // Each sample is shifted and scaled into roughly -1..1. LeftLeft 1500
                        // gives 1500/5 - 200 = 100, so 0.2. LeftRight 2500 gives (1500)/5 - 300 =
                        // 0. RightLeft 1000 gives 300 - 200 = 100, so 0.2.
                        LeftLeft[p] = (Int32.Parse(splitedLine[1].Split(',')[p])/5-200)/500.0f;
                        LeftRight[p] = ((4000-Int32.Parse(splitedLine[2].Split(',')[p]))/5-300)/500.0f;
                        RightLeft[p] = (300-Int32.Parse(splitedLine[3].Split(',')[p])/5)/500.0f;
                        RightRight[p] = ((4000-Int32.Parse(splitedLine[4].Split(',')[p]))/5-300)/500.0f;   

                        // A point is kept only when its x is above -1 and its y is below 1. Each
                        // line adds at most 181 points per side, all at the same z equal to speed.
                        if (LeftLeft[p] > -1.0f && LeftRight[p]<1.0f)
                        {
                            databufferLeft.Add(LeftLeft[p]);
                            databufferLeft.Add(LeftRight[p]);
                            databufferLeft.Add(speed);
                        }
                        if (RightLeft[p] > -1.0f && RightRight[p]<1.0f)
                        { 
                            databufferRight.Add(RightLeft[p]); 
                            databufferRight.Add(RightRight[p]);
                            databufferRight.Add(speed);
                        }

                    }
                   
                    // read next line to buffer, if it's null or empty, end the loop
                    theLine = sr.ReadLine();
                    
                  } while (theLine != null && theLine != "");
            // The reader and the underlying file stream are closed once the loop ends.
            sr.Close();
            sr.Dispose();
            aFile.Close();
            aFile.Dispose();
            Console.Write(buffer);
        }
        
    }
}

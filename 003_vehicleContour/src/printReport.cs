using System;
using System.Collections.Generic;
using System.Drawing;
using SYS_MODEL;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Emgu.CV;
using Emgu.CV.Structure;
namespace vehicleContour
{
    public partial class printReport
    {
        private  List<Stream> m_streams;
        private  int m_currentPageIndex;
        float[,] arrayleft;
        float[,] arrayright;
        float[,] arrayleftTop;
        float[,] arrayrightTop;
        float[,] arrayleftHeight;
        float[,] arrayrightHeight;
        /// <summary>
        /// Each count pairs with the same-suffixed point array above.
        /// </summary>
        int vertexarraycountLeft;
        int vertexarraycountRight;
        int vertexarraycountLeftTop;
        int vertexarraycountRightTop;
        int vertexarraycountLeftHeight;
        int vertexarraycountRightHeight;
       public Image<Bgr, Byte> img1;
       public Image<Bgr, Byte> img2;
       public Image<Bgr, Byte> img3;
        /// <summary>
        /// Signature fits a MatchEvaluator, so it can drive Regex.Replace; each matched value gets
        /// "±" in front, e.g. "0.5" becomes "±0.5".
        /// </summary>
        string OutPutMatch(System.Text.RegularExpressions.Match match)
        {
            return "±" + match.Value;
        }
    }
}

/*
 * Part of the printReport class; holds a regex helper that puts a plus-minus sign in front of
 * matched text.
 */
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
        /// <summary>
        /// Its signature fits the MatchEvaluator delegate, so Regex.Replace can call it once per
        /// match.
        /// </summary>
        string OutPutMatch(System.Text.RegularExpressions.Match match)
        {
            // A match "0.5" becomes "±0.5"; an empty match gives just "±".
            return "±" + match.Value;
        }
    }
}

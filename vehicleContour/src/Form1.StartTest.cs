/*
 * Starts one networked test for the plate shown on the form: it sets the inspector weight, then
 * runs startprocessNet on a new thread with the responder's name and ID, or replies -1 when no
 * plate is loaded.
 */
using System.Windows.Forms;
using SYS_MODEL;
using System.Threading;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
          private void startTest(string respondName, string respondID)
         {
             // While the flag is set, a call does nothing, not even a reply.
             if ( isstartThRunning == false)
             {   
                 clhp = labelPlate.Text;
                 // If the label still shows this fixed caption, no plate is loaded.
                 if (clhp != "车辆号牌")
                 {
                     carTested = carOnNet;
                     // The weight is 0 only when ZBZL is set outside network mode; all other cases
                     // use 60.
                     if (carTested.ZBZL)
                     {
                         if (workModeInNet == false)
                         {
                             vehicleprofile.jkyname = "";
                             vehicleprofile.jkyweight = 0;
                         }
                         else
                         {
                             vehicleprofile.jkyname = "";
                             vehicleprofile.jkyweight = 60;
                         }
                     }
                     else
                     {
                         vehicleprofile.jkyname = "";
                         vehicleprofile.jkyweight = 60;
                     }
                     Thread th = new Thread(new ParameterizedThreadStart(startprocessNet));
                     // The worker gets name and ID as one semicolon-joined string, such as "A;7".
                     th.Start(respondName + ";" + respondID);
                     isstartThRunning = true;
                     isReadingFile = false;
                 }
                 else
                 {
                     ini.cDll.SendMess(2, respondName + ";" + respondID + ";-1;没有待检车辆;");
                 }
             }
         }
    }
}

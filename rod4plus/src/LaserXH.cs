/*
 * Enumerations shared by the laser code: the laser type, the parameter setParaValue targets, the
 * scan direction Gtek uses to mirror x, a SICK revision and the mounting position.
 */
using System.Windows.Forms;
namespace rod4plus
{
    public enum LASERXH
    {
        RODPLUS,
        SICK,
        LZR,
        RSL,
        GTEK,
        LIDAR_TCP,
        LIDAR_485
    };
    public enum ParaType
    {
        STARTINDEX,
        ENDINDEX,
        RESOLUTION,
        LEANINDEX
    };
    public enum Direction
    {
        DIR_LEFT,
        DIR_RIGHT
    };
    public enum SICKREVOLUTION
    { 
        SICKREV_50,//32和33的版本
        SICKREV_25//30和34的版本
    }
    public enum LaserPosition
     {
         LASERLEFT,
         LASERRIGHT,
         LASERFRONT
     }
}

using rod4plus;

namespace configIni
{
    /// <summary>
    /// 激光雷达型号 as the main program names them. Each has the value of the rod4plus LASERXH
    /// member stored in [laserdata] LEFTXH/RIGHTXH/FRONTXH, so a LaserInfo.laserXh casts to it.
    /// </summary>
    public enum LaserXh
    {
        Rod = (int)LASERXH.RODPLUS,
        Sick = (int)LASERXH.SICK,
        Lzr = (int)LASERXH.LZR,
        RSLI = (int)LASERXH.RSL,
        GaoTe = (int)LASERXH.GTEK,
        M哲光雷 = (int)LASERXH.LIDAR_TCP,
        科埃斯 = (int)LASERXH.LIDAR_485
    }
}

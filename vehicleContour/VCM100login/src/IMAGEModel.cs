namespace SYS_MODEL
{
    /// <summary>
    /// 图片: the photo paths of one record. LSH is "-2" when a lookup found no row.
    /// </summary>
    public class IMAGEModel
    {
        public string LSH { get; set; }
        public string IMAGEFRONTDIR { get; set; }
        public string IMAGEBACKDIR { get; set; }
    }
}

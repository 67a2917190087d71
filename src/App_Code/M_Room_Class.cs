/*
 * Holds one Room_Class row, with properties named like its columns.
 */
namespace ZoomLa.Model
{
    /// <summary>
    /// 物品分类
    /// </summary>
    public class M_Room_Class
    {
        public int id { get; set; }
        public string classname { get; set; }
        public int classnum { get; set; }
    }
}

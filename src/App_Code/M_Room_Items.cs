/*
 * Holds one Room_Items row; B_Room_Items reads and writes each property under the column of the
 * same name, using doubles for Price, Rank and Point and integers for the other numbers.
 */
namespace ZoomLa.Model
{
    /// <summary>
    /// 物品
    /// </summary>
    public class M_Room_Items
    {
        public int id { get; set; }
        public string OrnamentName { get; set; }
        public string OrnamentSrc { get; set; }
        public double Price { get; set; }
        public double Rank { get; set; }
        public double Point { get; set; }
        public int OrderID { get; set; }
        public int Shelves { get; set; }
        public int Validity { get; set; }
        public int ObjectClass { get; set; }
        public string ItemInfo { get; set; }
    }
}

/*
 * Lists every Room_Decorative row through SqlHelper; this class only reads that table.
 */
using System.Data;

namespace ZoomLa.BLL
{
    /// <summary>
    /// 会员装修的房屋（由会员端写入）
    /// </summary>
    public class B_Room_Decorative
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Room_Decorative");
        }
    }
}

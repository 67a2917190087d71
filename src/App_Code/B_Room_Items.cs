/*
 * Maps Room_Items rows to and from M_Room_Items for list, lookup, insert, update and delete, each
 * as a single parameterised statement run through SqlHelper on its own connection. GetInsert and
 * GetUpdate bind the same eleven parameters from GetParameters. The model's fields and the column
 * names must therefore stay in step in three places: GetSelect, both SQL strings and the parameter
 * array.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    /// <summary>
    /// 物品
    /// </summary>
    public class B_Room_Items
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Room_Items");
        }

        /// <summary>
        /// On no match the model keeps its defaults: id 0, null strings and zero numbers.
        /// </summary>
        public M_Room_Items GetSelect(int id)
        {
            M_Room_Items model = new M_Room_Items();
            DataTable dt = SqlHelper.ExecuteTable("SELECT * FROM Room_Items WHERE id=@id", new SqliteParameter("@id", id));
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.id = id;
                model.OrnamentName = row["OrnamentName"].ToString();
                model.OrnamentSrc = row["OrnamentSrc"].ToString();
                model.Price = Convert.ToDouble(row["Price"]);
                model.Rank = Convert.ToDouble(row["Rank"]);
                model.Point = Convert.ToDouble(row["Point"]);
                model.OrderID = DataConverter.CLng(row["OrderID"]);
                model.Shelves = DataConverter.CLng(row["Shelves"]);
                model.Validity = DataConverter.CLng(row["Validity"]);
                model.ObjectClass = DataConverter.CLng(row["ObjectClass"]);
                model.ItemInfo = row["ItemInfo"].ToString();
            }
            return model;
        }

        public void GetInsert(M_Room_Items model)
        {
            SqlHelper.ExecuteSql("INSERT INTO Room_Items (OrnamentName, OrnamentSrc, Price, Rank, Point, OrderID, Shelves, Validity, ObjectClass, ItemInfo) VALUES (@OrnamentName, @OrnamentSrc, @Price, @Rank, @Point, @OrderID, @Shelves, @Validity, @ObjectClass, @ItemInfo)", GetParameters(model));
        }

        /// <summary>
        /// The WHERE clause uses model.id, so the model must carry the id of a stored row, such as
        /// one read by GetSelect.
        /// </summary>
        public void GetUpdate(M_Room_Items model)
        {
            SqlHelper.ExecuteSql("UPDATE Room_Items SET OrnamentName=@OrnamentName, OrnamentSrc=@OrnamentSrc, Price=@Price, Rank=@Rank, Point=@Point, OrderID=@OrderID, Shelves=@Shelves, Validity=@Validity, ObjectClass=@ObjectClass, ItemInfo=@ItemInfo WHERE id=@id", GetParameters(model));
        }

        /// <summary>
        /// Deletes the single item whose id matches; an id with no row leaves the table unchanged.
        /// </summary>
        public void DeleteByGroupID(int id)
        {
            SqlHelper.ExecuteSql("DELETE FROM Room_Items WHERE id=@id", new SqliteParameter("@id", id));
        }

        private SqliteParameter[] GetParameters(M_Room_Items model)
        {
            return new SqliteParameter[]
            {
                new SqliteParameter("@id", model.id), new SqliteParameter("@OrnamentName", model.OrnamentName), new SqliteParameter("@OrnamentSrc", model.OrnamentSrc),
                new SqliteParameter("@Price", model.Price), new SqliteParameter("@Rank", model.Rank), new SqliteParameter("@Point", model.Point),
                new SqliteParameter("@OrderID", model.OrderID), new SqliteParameter("@Shelves", model.Shelves), new SqliteParameter("@Validity", model.Validity),
                new SqliteParameter("@ObjectClass", model.ObjectClass), new SqliteParameter("@ItemInfo", model.ItemInfo)
            };
        }
    }
}

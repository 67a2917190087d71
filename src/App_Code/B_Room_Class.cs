/*
 * Reads and writes Room_Class rows through SqlHelper, mapping them to and from M_Room_Class. Every
 * statement is parameterised, and each call opens its own connection, so calls share nothing.
 */
using System.Data;
using Mono.Data.Sqlite;
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    /// <summary>
    /// 物品分类
    /// </summary>
    public class B_Room_Class
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Room_Class");
        }

        /// <summary>
        /// A model is returned even when no row matches; it then keeps id 0, a null classname and
        /// classnum 0.
        /// </summary>
        public M_Room_Class GetSelect(int id)
        {
            M_Room_Class model = new M_Room_Class();
            DataTable dt = SqlHelper.ExecuteTable("SELECT * FROM Room_Class WHERE id=@id", new SqliteParameter("@id", id));
            if (dt.Rows.Count > 0)
            {
                model.id = id;
                model.classname = dt.Rows[0]["classname"].ToString();
                // CLng turns a null or non-integer column into 0 rather than throwing.
                model.classnum = DataConverter.CLng(dt.Rows[0]["classnum"]);
            }
            return model;
        }

        public void GetInsert(M_Room_Class model)
        {
            SqlHelper.ExecuteSql("INSERT INTO Room_Class (classname, classnum) VALUES (@classname, @classnum)", GetParameters(model));
        }

        public void GetUpdate(M_Room_Class model)
        {
            SqlHelper.ExecuteSql("UPDATE Room_Class SET classname=@classname, classnum=@classnum WHERE id=@id", GetParameters(model));
        }

        public void DeleteByGroupID(int id)
        {
            SqlHelper.ExecuteSql("DELETE FROM Room_Class WHERE id=@id", new SqliteParameter("@id", id));
        }

        private SqliteParameter[] GetParameters(M_Room_Class model)
        {
            return new SqliteParameter[] { new SqliteParameter("@id", model.id), new SqliteParameter("@classname", model.classname), new SqliteParameter("@classnum", model.classnum) };
        }
    }
}

/*
 * AccessRulo has an empty body; WriteErrMsg replaces the response with a script alert and stops
 * the request.
 */
using System.Web;

namespace ZoomLa.Common
{
    public class function
    {
        /// <summary>
        /// 访问规则：本模块除管理员登录（B_Admin.CheckIsLogin）外没有其他规则
        /// </summary>
        public static void AccessRulo()
        {
        }

        /// <summary>
        /// 显示错误信息并结束请求
        /// </summary>
        public static void WriteErrMsg(string msg)
        {
            HttpResponse response = HttpContext.Current.Response;
            // Clear drops anything already buffered, so the script is the whole reply.
            response.Clear();
            response.Write("<script>alert('" + msg + "');history.back();</script>");
            response.End();
        }
    }
}

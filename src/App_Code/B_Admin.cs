/*
 * Sends a request that is not forms-authenticated to the configured forms login page, carrying the
 * current URL so that sign-in can return to it.
 */
using System.Web;
using System.Web.Security;

namespace ZoomLa.BLL
{
    /// <summary>
    /// 管理员：登录账号在 web.config 的 credentials 中
    /// </summary>
    public class B_Admin
    {
        /// <summary>
        /// 管理员未登录时转到登录页并结束请求
        /// </summary>
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (!context.Request.IsAuthenticated)
            {
                // For example, /AddClass.aspx becomes ?ReturnUrl=%2fAddClass.aspx, and true ends
                // the request here.
                context.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl), true);
            }
        }
    }
}

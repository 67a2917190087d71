/// <summary>
/// 前台页面基类
/// </summary>
public class CustomerPageAction : System.Web.UI.Page
{
}

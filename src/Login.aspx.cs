/*
 * Checks the entered name and password against the configured credentials. On success it issues a
 * non-persistent forms cookie and redirects to ReturnUrl; otherwise it shows an error.
 */
using System;
using System.Web.Security;

public partial class manage_Room_Login : System.Web.UI.Page
{
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(UserName.Text, PassWord.Text))
        {
            FormsAuthentication.RedirectFromLoginPage(UserName.Text, false);
        }
        else
        {
            LblMsg.Text = "用户名或密码错误！";
        }
    }
}

/*
 * Creates or edits one item-class record through B_Room_Class. An edit request (menu=edit) loads
 * the record by the ID query value, fills both text boxes and adds a hidden ClassID field. The
 * submit handler reads that field from the post to choose between update and insert, then a script
 * alert redirects to ClassManage.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ZoomLa.BLL;
using ZoomLa.Model;
using ZoomLa.Common;
public partial class manage_Room_AddClass : CustomerPageAction
{
    B_Room_Class cll = new B_Room_Class();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                if (Request.QueryString["menu"] == "edit")
                {
                    LblTitle.Text = "修改物品分类";
                    int id = DataConverter.CLng(Request.QueryString["ID"]);
                    M_Room_Class cm=cll.GetSelect(id);
                    classname.Text = cm.classname;
                    classnum.Text = cm.classnum.ToString();
                    // This field is created only on the first edit request, so the submit handler
                    // reads its value from Request.Form rather than from a control.
                    HiddenField Hfield = new HiddenField();
                    Hfield.ID = "ClassID";
                    Hfield.Value = cm.id.ToString();
                    form1.Controls.Add(Hfield);
                }
            }

        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        int classid = 0;
        if (Request.Form["ClassID"] != null)
        {
            classid = DataConverter.CLng(Request.Form["ClassID"]);
        }
        // If no ClassID is posted, classid stays 0 and the else branch inserts a new record.
        if (classid > 0)
        {
            // The stored record is loaded first so that its other columns keep their values
            // through the update.
            M_Room_Class cm=cll.GetSelect(classid);
            cm.classname=classname.Text;
            cm.classnum=DataConverter.CLng(classnum.Text);
            cm.id = classid;
            cll.GetUpdate(cm);
            Response.Write("<script>alert('更新成功！');location.href='ClassManage.aspx';</script>");
        }
        else
        {   
            M_Room_Class cm = new M_Room_Class();
            cm.classname = classname.Text;
            cm.classnum=DataConverter.CLng(classnum.Text);
            cll.GetInsert(cm);
            Response.Write("<script>alert('添加成功！');location.href='ClassManage.aspx';</script>");
        }
    }
}

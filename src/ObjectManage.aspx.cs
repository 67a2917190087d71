/*
 * Lists items ten per page and deletes them, one at a time through a menu/id query or in bulk
 * through posted Item values, and shows each item's class name through ObjectClassname. Page_Load
 * deletes before it reloads, so the repeater reflects the change. Page_list pages the rows and
 * builds the first, previous, next and last links the same way as the class list.
 */
using System;
using System.Data;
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
public partial class manage_Room_ObjectManage : CustomerPageAction
{
    private B_Room_Items tll = new B_Room_Items();
    private B_Room_Class cll = new B_Room_Class();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the presence of menu is checked; its value is ignored.
        if (Request.QueryString["menu"] != null)
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            tll.DeleteByGroupID(id);
        }
        DataTable dt = tll.Select_All();
        Page_list(dt, "id desc");
    }
    public void Page_list(DataTable dt, string order)
    {
        int currentpage;
        // A posted dropdown choice overrides the CurrentPage query. A missing value converts to 0
        // and is clamped to page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            currentpage = System.Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currentpage = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        if (currentpage <= 0)
        {
            currentpage = 1;
        }

        PagedDataSource objPds1 = new PagedDataSource();
        dt.DefaultView.Sort = order;
        objPds1.DataSource = dt.DefaultView;
        objPds1.AllowPaging = true;
        objPds1.PageSize = 10;
        objPds1.CurrentPageIndex = currentpage - 1;

        Repeater1.DataSource = objPds1;
        Repeater1.DataBind();
        
        //***分页条
        Allnum.Text = dt.DefaultView.Count.ToString();
        // With 21 rows PageCount is 3. On page 2 the previous link is 1, the next link is 3, and
        // both links are enabled.
        int allpage = objPds1.PageCount;
        //上一页
        int prevpage = currentpage - 1;
        //下一页
        int nextpage = currentpage + 1;
        int endpage = allpage;
        //总共有多少页
        if (allpage <= currentpage)
        {
            nextpage = allpage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        //已经是第一页了
        if (prevpage <= 0)
        {
            prevpage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The links use Currentpage, which QueryString matches case-insensitively against
        // CurrentPage.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + prevpage.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextpage.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + endpage.ToString() + ">尾页</a>";
        Nowpage.Text = currentpage.ToString();
        PageSize.Text = allpage.ToString();
        pagess.Text = objPds1.PageSize.ToString();

        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= allpage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        //删除批量
        if (Request.Form["Item"] != null)
        {
            // Same-named checkboxes post as one comma-joined string. For example, "5,9" deletes 5
            // and then 9, while a single value without a comma takes the else branch.
            string itemid = Request.Form["Item"];
            if (itemid != "")
            {
                if (itemid.IndexOf(",") > -1)
                {
                    string[] tmp;
                    tmp = itemid.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    //使用循环遍历数组
                    int id;
                    foreach (string str in tmp)
                    {
                        id = DataConverter.CLng(str);
                        tll.DeleteByGroupID(id);
                    }
                }
                else
                {
                    int id = DataConverter.CLng(itemid);
                    tll.DeleteByGroupID(id);
                }
            }
        }
        // The alert and redirect run even when no Item value was posted.
        Response.Write("<script>alert('删除成功！');location.href='ObjectManage.aspx';</script>");
    }

    /// <summary>
    /// Makes one B_Room_Class lookup per call, so a page of ten rows makes up to ten queries. It
    /// returns the classname of the record it finds.
    /// </summary>
    protected string ObjectClassname(string objectclass)
    {
        int id = DataConverter.CLng(objectclass);
        M_Room_Class cm = cll.GetSelect(id);
        return cm.classname;
    }
}

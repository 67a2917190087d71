/*
 * Adds or edits one item record through B_Room_Items, with its class chosen from a dropdown filled
 * from B_Room_Class. On the first request the dropdown is bound to id/classname with an empty
 * placeholder at the top. A non-empty menu query switches the page to edit mode: it loads the item
 * by the ID query, fills every input and adds a hidden ID field. The submit handler updates when
 * that hidden field is posted and inserts otherwise, then a script alert redirects to
 * ObjectManage.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.Common;
using ZoomLa.BLL;
using ZoomLa.Model;

public partial class manage_Room_Object : CustomerPageAction
{
    B_Room_Items ill = new B_Room_Items();
    B_Room_Class cll = new B_Room_Class();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            DataTable dt = cll.Select_All();
            ObjectClass.DataSource = dt;
            ObjectClass.DataValueField = "id";
            ObjectClass.DataTextField = "classname";
            ObjectClass.DataBind();
            // The placeholder is inserted after DataBind, because binding rebuilds the item list.
            // Its empty value is what the submit handler tests to detect a missing class.
            ListItem t1 = new ListItem();
            t1.Text = "请选择分类";
            t1.Value = "";
            ObjectClass.Items.Insert(0, t1);
            if (Request.QueryString["menu"] != null)
            {
                string tmp = Request.QueryString["menu"];
                // menu=edit, or any other non-empty text, opens edit mode. A menu parameter that
                // is present but empty shows the add title.
                if (tmp != "")
                {
                    LblTitle.Text = "修改物品";
                    int id = DataConverter.CLng(Request.QueryString["ID"]);
                    M_Room_Items oinfo = ill.GetSelect(id);
                    OrnamentName.Text = oinfo.OrnamentName;
                    OrnamentSrc.Text = oinfo.OrnamentSrc;
                    Price.Text = oinfo.Price.ToString();
                    Rank.Text = oinfo.Rank.ToString();
                    Point.Text = oinfo.Point.ToString();
                    OrderID.Text = oinfo.OrderID.ToString();
                    Shelves.Checked = oinfo.Shelves == 1 ? true : false;
                    Validity.Text = oinfo.Validity.ToString();
                    ItemInfo.Text = oinfo.ItemInfo;
                    HiddenField Hfield = new HiddenField();
                    Hfield.ID = "ID";
                    Hfield.Value = id.ToString();
                    // This is set after the placeholder is inserted, so the stored class id must
                    // match one of the bound id values.
                    ObjectClass.SelectedValue = oinfo.ObjectClass.ToString();
                    form1.Controls.Add(Hfield);
                }
                else
                {
                    LblTitle.Text = "添加物品";
                }
            }
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {

        if (ObjectClass.SelectedValue == "")
        {
            function.WriteErrMsg("分类不能为空!");
        }
        // Edit mode is recognised only by the posted ID field, which exists only when the page was
        // opened for editing.
        if (Request.Form["ID"] != null)
        {
            //修改
            int id = DataConverter.CLng(Request.Form["ID"]);
            // The stored item is loaded first so that its columns not on this form keep their
            // values through the update.
            M_Room_Items minfo = ill.GetSelect(id);
            minfo.OrnamentName = OrnamentName.Text;
            minfo.OrnamentSrc = OrnamentSrc.Text;
            minfo.Price = DataConverter.CDouble(Price.Text);
            minfo.Rank = DataConverter.CDouble(Rank.Text);
            minfo.Point = DataConverter.CDouble(Point.Text);
            minfo.OrderID = DataConverter.CLng(OrderID.Text);
            minfo.Shelves = Shelves.Checked ? 1 : 0;
            minfo.Validity = DataConverter.CLng(Validity.Text);
            minfo.ObjectClass = DataConverter.CLng(ObjectClass.SelectedValue);
            minfo.ItemInfo = ItemInfo.Text;
            ill.GetUpdate(minfo);
            Response.Write("<script>alert('更新成功！');location.href='ObjectManage.aspx';</script>");
        }
        else
        {
            //添加
            M_Room_Items minfo = new M_Room_Items();
            // This branch assigns the same fields as the edit branch, so a new field needs to be
            // set in both branches.
            minfo.OrnamentName = OrnamentName.Text;
            minfo.OrnamentSrc = OrnamentSrc.Text;
            minfo.Price = DataConverter.CDouble(Price.Text);
            minfo.Rank = DataConverter.CDouble(Rank.Text);
            minfo.Point = DataConverter.CDouble(Point.Text);
            minfo.OrderID = DataConverter.CLng(OrderID.Text);
            minfo.Shelves = Shelves.Checked ? 1 : 0;
            minfo.Validity = DataConverter.CLng(Validity.Text);
            minfo.ObjectClass = DataConverter.CLng(ObjectClass.SelectedValue);
            minfo.ItemInfo = ItemInfo.Text;
            ill.GetInsert(minfo);
            Response.Write("<script>alert('添加成功！');location.href='ObjectManage.aspx';</script>");
        }
    }
}

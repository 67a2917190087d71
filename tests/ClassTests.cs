/*
 * Drives the class pages over HTTP on the shared Site and checks the outcome in the database
 * through site.Sql: the sign-in gate, add and edit, paging, and deletion by link and by
 * checkboxes.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class ClassTests(Site site)
{
    string AddClasses(int count)
    {
        // The recursive CTE yields i = 1..count, so count 3 inserts 分类1/1, 分类2/2 and 分类3/3 after
        // emptying the table. The smallest id is read back rather than assumed.
        site.Sql($"DELETE FROM Room_Class; WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < {count}) INSERT INTO Room_Class (classname, classnum) SELECT '分类' || i, i FROM n;");
        return site.Sql("SELECT min(id) FROM Room_Class");
    }

    [Fact]
    public async Task AddClassNeedsTheAdminSignIn()
    {
        var visitor = site.Browser();
        var response = await visitor.Get("AddClass.aspx");
        // The Browser does not follow redirects, so the 302 and its Location are visible.
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.StartsWith("/Login.aspx", response.Headers.Location.OriginalString);
        // The empty __VIEWSTATE replaces whatever hidden field the redirect response held; this
        // post must add no row.
        await visitor.Post("AddClass.aspx", "__VIEWSTATE", "", "classname", "访客分类", "classnum", "1", "EBtnSubmit", "提交");
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Room_Class WHERE classname = '访客分类'"));
        response = await visitor.Post("Login.aspx", "UserName", "admin", "PassWord", "wrong", "EBtnSubmit", "登录");
        Assert.Contains("用户名或密码错误", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task AdminAddsThenEditsAClass()
    {
        var admin = site.Browser();
        var response = await admin.Post("Login.aspx?ReturnUrl=%2fAddClass.aspx", "UserName", "admin", "PassWord", "admin123", "EBtnSubmit", "登录");
        // A good sign-in redirects straight to ReturnUrl, and the cookie stays in this Browser for
        // later requests.
        Assert.Equal("/AddClass.aspx", response.Headers.Location.OriginalString);
        site.Sql("DELETE FROM Room_Class");
        response = await admin.Post("AddClass.aspx", "classname", "沙发", "classnum", "3", "EBtnSubmit", "提交");
        Assert.Contains("添加成功", await response.Content.ReadAsStringAsync());
        string id = site.Sql("SELECT id FROM Room_Class WHERE classname = '沙发' AND classnum = 3");
        Assert.Contains("修改物品分类", await admin.Text("AddClass.aspx?menu=edit&ID=" + id));
        response = await admin.Post("AddClass.aspx?menu=edit&ID=" + id, "classname", "桌子", "classnum", "5", "EBtnSubmit", "提交");
        Assert.Contains("更新成功", await response.Content.ReadAsStringAsync());
        // sqlite3 joins columns with |, and this is the only row, since the table was emptied
        // above.
        Assert.Equal(id + "|桌子|5", site.Sql("SELECT * FROM Room_Class"));
    }

    [Fact]
    public async Task ClassManageShowsTenClassesAPage()
    {
        int first = int.Parse(AddClasses(11));
        var admin = site.Browser();
        string page = await admin.Text("ClassManage.aspx");
        Assert.Contains("<span id=\"Allnum\">11</span>", page);
        Assert.Contains("<span id=\"PageSize\">2</span>", page);
        // With eleven classes, Allnum shows 11 and PageSize shows 2. Page one starts with the
        // newest id, first + 10, and page two holds only first.
        Assert.Equal((first + 10).ToString(), Browser.Shown(page)[0]);
        Assert.Equal(new[] { first.ToString() }, Browser.Shown(await admin.Text("ClassManage.aspx?CurrentPage=2")));
        // A postback from DropDownList1 with value 2 must show the same second page as the query
        // string does.
        var response = await admin.Post("ClassManage.aspx", "__EVENTTARGET", "DropDownList1", "DropDownList1", "2");
        Assert.Equal(new[] { first.ToString() }, Browser.Shown(await response.Content.ReadAsStringAsync()));
    }

    [Fact]
    public async Task ClassesAreDeletedByLinkAndByCheckboxes()
    {
        int first = int.Parse(AddClasses(3));
        var admin = site.Browser();
        Assert.Equal(2, Browser.Shown(await admin.Text($"ClassManage.aspx?menu=del&id={first}")).Length);
        var response = await admin.Post("ClassManage.aspx", "Item", (first + 1).ToString(), "Item", (first + 2).ToString(), "Button3", "批量删除");
        Assert.Contains("删除成功", await response.Content.ReadAsStringAsync());
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Room_Class"));
    }
}

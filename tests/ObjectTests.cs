/*
 * Tests the item pages through the shared Site. An item needs a class, an added item is listed
 * with its class name and can be edited, and items can be deleted by link and by checkboxes.
 */
using Xunit;

[Collection("site")]
public class ObjectTests(Site site)
{
    /// <summary>
    /// last_insert_rowid runs in the same sqlite3 call, so it returns this insert's id.
    /// </summary>
    string AddClass(string name) => site.Sql($"INSERT INTO Room_Class (classname, classnum) VALUES ('{name}', 1); SELECT last_insert_rowid();");

    /// <summary>
    /// Posts the full item form from a fresh Browser; Shelves "on" is a ticked checkbox, which is
    /// stored as 1.
    /// </summary>
    Task<HttpResponseMessage> Save(string path, string objectClass, string name, string price, string validity) =>
        site.Browser().Post(path, "ObjectClass", objectClass, "OrnamentName", name, "OrnamentSrc", "/img/1.png", "Price", price, "Rank", "1", "Point", "2",
            "OrderID", "3", "Validity", validity, "Shelves", "on", "ItemInfo", "说明", "EBtnSubmit", "提交");

    [Fact]
    public async Task ItemWithoutAClassIsRefused()
    {
        var response = await Save("Object.aspx?menu=", "", "无分类物品", "10", "7");
        Assert.Contains("分类不能为空", await response.Content.ReadAsStringAsync());
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Room_Items WHERE OrnamentName = '无分类物品'"));
    }

    [Fact]
    public async Task ItemIsAddedListedWithItsClassAndEdited()
    {
        site.Sql("DELETE FROM Room_Items");
        string lamps = AddClass("灯具"), furniture = AddClass("家具");
        var response = await Save("Object.aspx?menu=", lamps, "台灯", "30", "7");
        Assert.Contains("添加成功", await response.Content.ReadAsStringAsync());
        string id = site.Sql("SELECT id FROM Room_Items");
        // The list resolves ObjectClass to the class name.
        Assert.Contains($"<td>{id}</td><td>台灯</td><td>灯具</td><td>30</td>", await site.Browser().Text("ObjectManage.aspx"));
        response = await Save("Object.aspx?menu=edit&ID=" + id, furniture, "落地灯", "49.5", "30");
        Assert.Contains("更新成功", await response.Content.ReadAsStringAsync());
        // This is the whole row in column order: REAL columns print as 1.0 and 2.0, and the class
        // is now furniture.
        Assert.Equal($"{id}|落地灯|/img/1.png|49.5|1.0|2.0|3|1|30|{furniture}|说明", site.Sql("SELECT * FROM Room_Items"));
    }

    [Fact]
    public async Task ItemsAreDeletedByLinkAndByCheckboxes()
    {
        site.Sql("DELETE FROM Room_Items; INSERT INTO Room_Items (OrnamentName, ObjectClass) VALUES ('a', 0), ('b', 0), ('c', 0);");
        int first = int.Parse(site.Sql("SELECT min(id) FROM Room_Items"));
        var admin = site.Browser();
        // Deleting by link returns the list without that row, which leaves two checkboxes.
        Assert.Equal(2, Browser.Shown(await admin.Text($"ObjectManage.aspx?menu=del&id={first}")).Length);
        var response = await admin.Post("ObjectManage.aspx", "Item", (first + 1).ToString(), "Item", (first + 2).ToString(), "Button3", "批量删除");
        Assert.Contains("删除成功", await response.Content.ReadAsStringAsync());
        Assert.Equal("0", site.Sql("SELECT count(*) FROM Room_Items"));
    }
}

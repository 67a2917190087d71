/*
 * Fetches RoomGuid.aspx and checks that each module link appears with its href followed directly
 * by its label.
 */
using Xunit;

[Collection("site")]
public class GuideTests(Site site)
{
    [Fact]
    public async Task GuideLinksTheModulePages()
    {
        string page = await site.Browser().Text("RoomGuid.aspx");
        foreach (string link in new[] { "ClassManage.aspx\">物品分类管理", "AddClass.aspx\">添加物品分类", "ObjectManage.aspx\">物品管理", "Object.aspx?menu=\">添加物品", "HouseManage.aspx\">房屋管理" })
        {
            Assert.Contains(link, page);
        }
    }
}

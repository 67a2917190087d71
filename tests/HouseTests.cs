/*
 * Checks that the house list shows ten rows per page, newest first.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class HouseTests(Site site)
{
    [Fact]
    public async Task HousesAreListedNewestFirstTenAPage()
    {
        site.Sql("DELETE FROM Room_Decorative; WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 12) INSERT INTO Room_Decorative (UserName, HouseName) SELECT '会员' || i, '房屋' || i FROM n;");
        string page = await site.Browser().Text("HouseManage.aspx");
        // The backreference \1 requires the house number to equal the member number; twelve rows
        // should show 12 down to 3.
        var houses = Regex.Matches(page, "<td>会员(\\d+)</td><td>房屋\\1</td>").Select(m => m.Groups[1].Value);
        Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(i => i.ToString()), houses);
        Assert.Contains("<span id=\"PageSize\">2</span>", page);
    }
}

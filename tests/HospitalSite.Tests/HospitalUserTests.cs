/*
 * Tests the admin user pages through Browser. It checks adding with a password stored as its MD5
 * hex, search by id, name and state, edit with and without a new password, and delete. It also
 * checks paging across pages and sizes, escaped quotes in searches, and that a sw not made by the
 * site never becomes a condition.
 */
using System.Security.Cryptography;
using System.Text;

namespace HospitalSite.Tests;

public class HospitalUserTests
{
    static readonly string Token = Guid.NewGuid().ToString("N")[..8];

    static Browser Search(string id = "", string name = "", string isUse = null)
    {
        var b = new Browser();
        b.Get("Admin/HospitalUser.aspx");
        // Empty text boxes add no condition, so Search() lists every user.
        b.Post("btnSel", ("txtId", id), ("txtTitle", name), ("RadioControl1$rblRadio", isUse));
        return b;
    }

    [Fact]
    public void AddSearchEditAndDisableAUser()
    {
        Browser.Add("HospitalUserEdit.aspx", ("txtTitle", "user" + Token), ("txtpwd", "secret"));
        var row = Assert.Single(Search(name: "user" + Token).Rows);
        // The list shows this lowercase hex digest of the UTF-8 password.
        static string Md5(string pwd) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(pwd)));
        Assert.Equal(new[] { "user" + Token, Md5("secret"), "1" }, row[1..4]);
        var id = row[0];

        Assert.Single(Search(id: id).Rows);
        Assert.Single(Search(name: "user" + Token, isUse: "1").Rows);
        Assert.Empty(Search(name: "user" + Token, isUse: "0").Rows);

        var b = Search(id: id);
        b.Post(b.RowButton(id, "ImbtnEdit"));
        // Clicking edit redirects to the edit page for that id.
        Assert.Contains("HospitalUserEdit.aspx?Id=" + id, b.Url);
        Assert.Equal("user" + Token, b.Value("txtTitle"));
        Assert.Contains("value=\"修改\"", b.Html);
        Assert.Equal("1", b.Value("RadioControl3$rblRadio"));
        b.Post("btnIn", ("txtTitle", "renamed" + Token), ("txtpwd", "other"));
        Assert.Equal("修改成功！", b.Alert);
        Assert.Equal(new[] { "renamed" + Token, Md5("other") }, Search(id: id).Rows[0][1..3]);
        // An empty password box keeps the stored hash.
        Browser.Edit("HospitalUser.aspx", id, ("txtpwd", ""));   // 不填密码时保留原密码
        Assert.Equal(Md5("other"), Search(id: id).Rows[0][2]);

        b = Search(id: id);
        b.Post(b.RowButton(id, "ImbtnDelete"));
        // Deleting a user keeps the row and sets its state cell to "0".
        Assert.Equal("0", Assert.Single(b.Rows)[3]);
    }

    [Fact]
    public void EmptyFieldsAddNoConditionAndAQuoteDoesNotBreakTheSearch()
    {
        var b = Search();
        b.Post("Paging1$btnLast");
        Assert.Contains(b.Rows, r => r[1] == "admin");
        b = Search(name: "o'neil");
        Assert.Empty(b.Rows);
        // The backslash and quote are escaped, so the search returns no rows and no error page.
        Assert.Empty(Search(id: "\\'", name: "o\\'neil").Rows);
        // A search with no records still shows page 1 of 1.
        Assert.Equal("1/1/0", b.Paging);
    }

    [Fact]
    public void PagesThroughMoreRowsThanOnePageHolds()
    {
        for (int i = 0; i < 12; i++) Browser.Add("HospitalUserEdit.aspx", ("txtTitle", $"page{Token}-{i:00}"), ("txtpwd", "p"));
        var b = Search(name: "page" + Token);
        // Twelve rows at the default ten per page give "1/2/12".
        Assert.Equal("1/2/12", b.Paging);
        Assert.Equal($"page{Token}-11", b.Rows[0][1]);   // 新的在前
        Assert.False(b.Enabled("Paging1$btnFirst") || b.Enabled("Paging1$btnPre"));
        Assert.True(b.Enabled("Paging1$btnNext") && b.Enabled("Paging1$btnLast"));

        b.Post("Paging1$btnNext");
        Assert.Equal(("2/2/12", 2), (b.Paging, b.Rows.Count));
        Assert.False(b.Enabled("Paging1$btnNext") || b.Enabled("Paging1$btnLast"));
        b.Post("Paging1$btnPre");
        Assert.Equal(("1/2/12", $"page{Token}-11"), (b.Paging, b.Rows[0][1]));
        b.Post("Paging1$btnLast");
        Assert.Equal("2/2/12", b.Paging);
        b.Post("Paging1$btnFirst");
        Assert.Equal("1/2/12", b.Paging);

        b.Post("Paging1$btnPageSize", ("Paging1$txtPageSize", "5"));
        Assert.Equal(("1/3/12", 5), (b.Paging, b.Rows.Count));
        b.Post("Paging1$btnGo", ("Paging1$txtPageNum", "3"));
        // Newest first at five per page: page 1 holds -11 to -07, page 2 holds -06 to -02, and
        // page 3 starts with -01.
        Assert.Equal(("3/3/12", $"page{Token}-01"), (b.Paging, b.Rows[0][1]));
        b.Post("Paging1$btnGo", ("Paging1$txtPageNum", "9"));
        // A page number past the last still shows page 3.
        Assert.Equal("3/3/12", b.Paging);
    }

    // 网址里的 sw 只有本站加密生成的才用作查询条件，别的文字不会成为 SQL
    [Theory]
    [InlineData("ChinaDoctor")]
    [InlineData("Doctors")]
    [InlineData("H_New")]
    [InlineData("HospitalMessage")]
    [InlineData("HospitalOffic")]
    [InlineData("HospitalUser")]
    [InlineData("ImportantCase")]
    [InlineData("OnlineConsult")]
    [InlineData("Science")]
    [InlineData("ScienceField")]
    public void ListTakesNoSqlFromTheUrl(string list)
    {
        // sw=abc fails to unprotect, so each list opens on page 1 with no condition from the URL.
        Assert.StartsWith("1/", Browser.Open(list + ".aspx?sw=abc&cpn=1&pz=10").Paging);
    }
}

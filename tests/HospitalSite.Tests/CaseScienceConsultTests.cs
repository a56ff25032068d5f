/*
 * Tests three article-style list and edit pages and the consultation pages through Browser. MySQL
 * is reached directly to insert consultations and to read stored columns. A random token tags this
 * run's rows, so searches match only them. The article theory adds rows, then searches, pages,
 * edits, returns and deletes. The consultation tests insert rows, then search, reply and check
 * which columns the reply changed.
 */
using MySqlConnector;

namespace HospitalSite.Tests;

public class CaseScienceConsultTests
{
    /// <summary>
    /// The token is the first 8 hex characters of a fresh GUID, made once for this class.
    /// </summary>
    static readonly string Token = Guid.NewGuid().ToString("N")[..8];
    static readonly string Db = Environment.GetEnvironmentVariable("HOSPITAL_DB") ?? "Server=127.0.0.1;Database=Hospital;User ID=hospital;Password=hospital";

    // 咨询来自前台网站（不在本项目中），测试用 SQL 插入
    static object Sql(string sql)
    {
        using var conn = new MySqlConnection(Db);
        conn.Open();
        // With "insert ...; select last_insert_id()", the scalar is the new row's id.
        return new MySqlCommand(sql, conn).ExecuteScalar();
    }

    /// <summary>
    /// doctor is written unquoted, so "NULL" stores no doctor and a number stores that doctor's id.
    /// </summary>
    static string AddConsult(string name, string sex, string isReply, string doctor) => Sql(
        "insert into OnLineConsult (CName, Sex, Age, Phone, Email, DiseaseTime, ContinueTime, DiseaseDes, Cure, IsReply, ReplayDoctor, IsUse) " +
        $"values ('{name}', '{sex}', '35', '138', 'a@b.c', '2026-11', '3天', '头痛', '休息', '{isReply}', {doctor}, '1'); select last_insert_id()").ToString();

    [Theory]
    [InlineData("ImportantCase")]
    [InlineData("Science")]
    [InlineData("ScienceField")]
    public void AddSearchPageEditAndDeleteArticles(string list)
    {
        // The title holds # and &, which mean something in a URL, together with the token.
        string title = list + "#&" + Token;
        Browser.Add(list + "Edit.aspx", ("txtTitle", title + "甲"), ("txtViewUser", "4"), ("FCKeditor1", "<p>正文</p>"));
        Browser.Add(list + "Edit.aspx", ("txtTitle", title + "乙"), ("RadioControl3$rblRadio", "0"));
        Browser.Add(list + "Edit.aspx", ("txtTitle", title + "丙"));
        // The order box rejects a non-digit value with IsNumber's message, and nothing is added.
        Assert.Equal("排序只能填数字！", Browser.Open(list + "Edit.aspx", "btnIn", ("txtTitle", title + "戊"), ("txtViewUser", "四")).Alert);
        var row = Assert.Single(Browser.Open(list + ".aspx", "btnSel", ("txtTitle", title + "甲")).Rows);
        // The cells after the id are title, order, state and body. An unset state shows as "1".
        Assert.Equal(new[] { title + "甲", "4", "1", "<p>正文</p>" }, row[1..5]);
        var id = row[0];
        Assert.Single(Browser.Open(list + ".aspx", "btnSel", ("txtId", id), ("RadioControl1$rblRadio", "1")).Rows);
        // 乙 alone was saved with state 0.
        Assert.Equal(title + "乙", Assert.Single(Browser.Open(list + ".aspx", "btnSel", ("txtTitle", title), ("RadioControl1$rblRadio", "0")).Rows)[1]);

        var b = Browser.Open(list + ".aspx", "btnSel", ("txtTitle", title));
        b.Post("Paging1$btnPageSize", ("Paging1$txtPageSize", "2"));
        b.Post("Paging1$btnNext");
        // Three rows at two per page give 2 pages. Page 2 holds the oldest, 甲, because newest rows
        // come first.
        Assert.Equal(("2/2/3", title + "甲"), (b.Paging, Assert.Single(b.Rows)[1]));
        // 从编辑页回到列表时带着原来的查询条件和页码
        b.Post(b.RowButton(id, "ImbtnEdit"));
        Assert.Contains("value=\"修改\"", b.Html);
        b.Post("btnReturn");
        Assert.Equal(("2/2/3", title + "甲"), (b.Paging, Assert.Single(b.Rows)[1]));
        // A bare edit page has no cpn, so return goes to the plain list.
        Assert.EndsWith("Admin/" + list + ".aspx", Browser.Open(list + "Edit.aspx", "btnReturn").Url);   // 添加时只回到列表页

        b = Browser.Edit(list + ".aspx", id, ("txtTitle", title + "丁"), ("RadioControl3$rblRadio", "0"));
        // b.Html is the form before the edit, so these are the original values.
        Assert.Equal((title + "甲", "4", "<p>正文</p>", "1"),
            (b.Value("txtTitle"), b.Value("txtViewUser"), b.Value("FCKeditor1"), b.Value("RadioControl3$rblRadio")));
        // The order box was not posted as changed, so it keeps 4 while the title and state change.
        Assert.Equal(new[] { title + "丁", "4", "0" }, Browser.Open(list + ".aspx", "btnSel", ("txtId", id)).Rows[0][1..4]);
        Browser.Delete(list + ".aspx", id);
    }

    [Fact]
    public void ListSearchReadReplyAndDeleteConsultations()
    {
        var doctor = Sql($"insert into Doctor (DName, IsUse) values ('赵{Token}', '1'); select last_insert_id()").ToString();
        // asked has sex 0, no reply and no doctor. replied has sex 1, is replied and has the new
        // doctor.
        var asked = AddConsult("问" + Token, "0", "0", "NULL");
        var replied = AddConsult("答" + Token, "1", "1", doctor);

        (string, string)[] byDoctor = [("txtTitle", Token), ("txtReplyUser", "赵" + Token)];
        // The doctor-name search keeps only the consultation linked to that doctor.
        Assert.Equal(replied, Assert.Single(Browser.Open("OnlineConsult.aspx", "btnSel", byDoctor).Rows)[0]);
        // The three radio filters, set to asked's values, exclude replied.
        Assert.Equal(asked, Assert.Single(Browser.Open("OnlineConsult.aspx", "btnSel", ("txtTitle", Token), ("RadioControl3$rblRadio", "0"), ("RadioControl2$rblRadio", "0"), ("RadioControl1$rblRadio", "1")).Rows)[0]);
        var row = Assert.Single(Browser.Open("OnlineConsult.aspx", "btnSel", ("txtId", asked)).Rows);
        Assert.Equal(new[] { asked, "问" + Token, "0", "35", "138", "a@b.c", "2026-11", "3天", "头痛", "0", "", "", "1" }, row[..13]);

        var b = Browser.Open("OnlineConsult.aspx", "btnSel", ("txtId", asked));
        b.Post(b.RowButton(asked, "ImbtnEdit"));
        // The edit page shows the asker's stored answers, with RadioControl1 as sex.
        Assert.Equal(("问" + Token, "0", "35", "138", "a@b.c", "2026-11", "3天", "头痛", "休息"),
            (b.Value("txtTitle"), b.Value("RadioControl1$rblRadio"), b.Value("txtAge"), b.Value("txtPhone"), b.Value("txtEmail"),
             b.Value("txtDiseaseTime"), b.Value("txtContinueTime"), b.Value("txtDiseaseDes"), b.Value("txtCure")));
        b.Post("btnIn", ("FCKeditor1", "<p>多喝水</p>"));
        Assert.Equal("回复成功！", b.Alert);
        b.Follow();
        Assert.Equal(asked, Assert.Single(b.Rows)[0]);
        // The reply stores its text, sets IsReply to 1, leaves ReplayDoctor at 0 and stamps
        // ReplayTime within the last five minutes; the comparison yields 1.
        Assert.Equal("多喝水|1|0|1", Sql($"select concat_ws('|', ReplyContent, IsReply, ReplayDoctor, timestampdiff(minute, ReplayTime, now()) < 5) from OnLineConsult where Id={asked}"));

        Browser.Delete("OnlineConsult.aspx", asked);
    }

    [Fact]
    public void ReplyLeavesTheAskersFieldsAsTheyWere()
    {
        var id = AddConsult("留" + Token, "1", "0", "NULL");
        string Asker() => Sql($"select concat_ws('|', CName, Sex, Age, Phone, Email, DiseaseTime, ContinueTime, DiseaseDes, Cure, IsUse) from OnLineConsult where Id={id}").ToString();
        var before = Asker();
        // The edit page is opened directly with an empty sw, page 1 and 10 rows.
        var b = Browser.Open($"OnlineConsultEdit.aspx?Id={id}&sw=&cpn=1&pz=10");
        b.Post("btnIn", ("txtTitle", "改"), ("txtAge", "99"), ("FCKeditor1", "好"));
        // Posting new name and age values alongside the reply leaves every asker column unchanged.
        Assert.Equal(before, Asker());
    }

    [Fact]
    public void DoctorNameThatMatchesNoDoctorFindsNothing()
    {
        AddConsult("无" + Token, "1", "0", "NULL");
        Assert.Single(Browser.Open("OnlineConsult.aspx", "btnSel", ("txtTitle", "无" + Token)).Rows);
        // A doctor name that matches no doctor empties the list rather than being ignored.
        Assert.Empty(Browser.Open("OnlineConsult.aspx", "btnSel", ("txtTitle", "无" + Token), ("txtReplyUser", "没有这个医生" + Token)).Rows);
    }
}

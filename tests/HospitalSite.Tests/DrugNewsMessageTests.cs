/*
 * Tests the drug, news and hospital-message admin pages end to end through Browser. Each test adds
 * records, then checks list cells, several search conditions at once, paging, edit and delete. The
 * Edit helper's form holds the values from before each change, and a fresh search shows them after
 * it. A per-class random token keeps this run's rows apart.
 */
namespace HospitalSite.Tests;

public class DrugNewsMessageTests
{
    static readonly string Token = Guid.NewGuid().ToString("N")[..8];

    [Fact]
    public void AddSearchPageEditAndDeleteDrugs()
    {
        var b = Browser.Open("ChinaDoctorEdit.aspx");
        Assert.Contains("../UserImage/tsyl14.jpg", b.Html);
        // The bytes start like a GIF; the saved path keeps the ~/UserImage/ prefix.
        b.Upload("btnUpload", "pic_upload", ("herb.gif", "GIF89a"u8.ToArray()));
        var path = b.Value("drugImg");
        Assert.StartsWith("~/UserImage/", path);
        b.Post("btnIn", ("txtDName", "当归" + Token), ("txtContent", "补血"), ("txtEffect", "活血"), ("txtUsage", "煎服"),
            ("txtBuyURL", "http://shop/1"), ("txtViewUser", "9"), ("FCKeditor1", "<p>根</p>"));
        Assert.Equal("添加成功！", b.Alert);
        Browser.Add("ChinaDoctorEdit.aspx", ("txtDName", "黄芪" + Token), ("txtContent", "补气"), ("RadioControl2$rblRadio", "0"));
        Browser.Add("ChinaDoctorEdit.aspx", ("txtDName", "人参" + Token), ("txtContent", "补气"));
        Assert.Equal("排序只能填数字！", Browser.Open("ChinaDoctorEdit.aspx", "btnIn", ("txtDName", "甘草" + Token), ("txtViewUser", "九")).Alert);

        b = Browser.Open("ChinaDoctor.aspx", "btnSel", ("txtDName", "当归" + Token));
        var row = Assert.Single(b.Rows);
        // The cells are name, picture, content, effect, usage, body, buy link, order and state.
        Assert.Equal(new[] { "当归" + Token, path, "补血", "活血", "煎服", "<p>根</p>", "http://shop/1", "9", "1" }, row[1..10]);
        var id = row[0];
        // On the list, content is searched through txtDContent; on the edit page it is txtContent.
        Assert.Single(Browser.Open("ChinaDoctor.aspx", "btnSel", ("txtId", id), ("txtDContent", "补血"), ("RadioControl2$rblRadio", "1")).Rows);
        Assert.Empty(Browser.Open("ChinaDoctor.aspx", "btnSel", ("txtId", id), ("txtDContent", "补气")).Rows);

        b = Browser.Open("ChinaDoctor.aspx", "btnSel", ("txtDName", Token));
        b.Post("Paging1$btnPageSize", ("Paging1$txtPageSize", "2"));
        // With two per page, the newest, 人参, opens page 1 of 2.
        Assert.Equal(("1/2/3", "人参" + Token), (b.Paging, b.Rows[0][1]));
        b.Post("Paging1$btnNext");
        Assert.Equal(("2/2/3", "当归" + Token), (b.Paging, Assert.Single(b.Rows)[1]));

        b = Browser.Edit("ChinaDoctor.aspx", id, ("txtDName", "川芎" + Token), ("txtEffect", "行气"));
        Assert.Equal(("当归" + Token, "煎服", "http://shop/1", "<p>根</p>", path),
            (b.Value("txtDName"), b.Value("txtUsage"), b.Value("txtBuyURL"), b.Value("FCKeditor1"), b.Value("drugImg")));
        row = Browser.Open("ChinaDoctor.aspx", "btnSel", ("txtId", id)).Rows[0];
        // Effect changes to 行气; content, which was not posted as changed, keeps 补血.
        Assert.Equal(("川芎" + Token, "行气", "补血"), (row[1], row[4], row[3]));
        Browser.Delete("ChinaDoctor.aspx", id);
    }

    [Fact]
    public void AddSearchEditAndDeleteNews()
    {
        Browser.Add("H_NewEdit.aspx", ("txtTitle", "义诊" + Token), ("txtSubHead", "周末"), ("txtViewUser", "2"),
            ("RadioControl1$rblRadio", "1"), ("FCKeditor1", "<h1>通知</h1>"));
        Browser.Add("H_NewEdit.aspx", ("txtTitle", "旧闻" + Token), ("RadioControl1$rblRadio", "0"), ("RadioControl3$rblRadio", "0"));
        var row = Assert.Single(Browser.Open("H_New.aspx", "btnSel", ("txtTitle", "义诊" + Token)).Rows);
        // The cells are title, subheading, order, then the two radio values and the body.
        Assert.Equal(new[] { "义诊" + Token, "周末", "2", "1", "1", "<h1>通知</h1>" }, row[1..7]);
        var id = row[0];

        // 多个条件同时查询，以及“最新”和状态的筛选
        Assert.Single(Browser.Open("H_New.aspx", "btnSel", ("txtId", id), ("txtTitle", "义诊"), ("RadioControl2$rblRadio", "1"), ("RadioControl1$rblRadio", "1")).Rows);
        // Conditions are joined with and, so the right id with the other title finds nothing.
        Assert.Empty(Browser.Open("H_New.aspx", "btnSel", ("txtId", id), ("txtTitle", "旧闻")).Rows);
        // Only 旧闻 was saved with both radios at 0, so either filter set to 0 finds it alone.
        Assert.Equal("旧闻" + Token, Assert.Single(Browser.Open("H_New.aspx", "btnSel", ("txtTitle", Token), ("RadioControl2$rblRadio", "0")).Rows)[1]);
        Assert.Equal("旧闻" + Token, Assert.Single(Browser.Open("H_New.aspx", "btnSel", ("txtTitle", Token), ("RadioControl1$rblRadio", "0")).Rows)[1]);

        var b = Browser.Edit("H_New.aspx", id, ("txtTitle", "停诊" + Token), ("RadioControl1$rblRadio", "0"));
        Assert.Equal(("义诊" + Token, "周末", "<h1>通知</h1>", "1", "1"),
            (b.Value("txtTitle"), b.Value("txtSubHead"), b.Value("FCKeditor1"), b.Value("RadioControl1$rblRadio"), b.Value("RadioControl3$rblRadio")));
        row = Browser.Open("H_New.aspx", "btnSel", ("txtId", id)).Rows[0];
        // row[4] shows the radio set to 0 by the edit, and the subheading is unchanged.
        Assert.Equal(("停诊" + Token, "0", "周末"), (row[1], row[4], row[2]));
        Browser.Delete("H_New.aspx", id);
    }

    [Fact]
    public void AddSearchByTextEditAndDeleteHospitalMessages()
    {
        // A message has only body text and state.
        Browser.Add("HospitalMessageEdit.aspx", ("FCKeditor1", "<p>门诊时间" + Token + "</p>"), ("RadioControl3$rblRadio", "0"));
        // The title box searches inside the body, so a fragment of it finds the row.
        var row = Assert.Single(Browser.Open("HospitalMessage.aspx", "btnSel", ("txtTitle", "门诊时间" + Token)).Rows);
        Assert.Equal(new[] { "<p>门诊时间" + Token + "</p>", "0" }, row[1..3]);
        var id = row[0];

        var b = Browser.Edit("HospitalMessage.aspx", id, ("FCKeditor1", "急诊" + Token), ("RadioControl3$rblRadio", "1"));
        Assert.Equal(("<p>门诊时间" + Token + "</p>", "0"), (b.Value("FCKeditor1"), b.Value("RadioControl3$rblRadio")));
        Assert.Empty(Browser.Open("HospitalMessage.aspx", "btnSel", ("txtTitle", "门诊时间" + Token)).Rows);
        // After the edit, only the new text matches; the cells are id, body and state.
        Assert.Equal(new[] { id, "急诊" + Token, "1" }, Browser.Open("HospitalMessage.aspx", "btnSel", ("txtId", id), ("txtTitle", "急诊")).Rows[0][0..3]);
        Browser.Delete("HospitalMessage.aspx", id);
    }
}

/*
 * Covers the department and doctor admin pages: picture upload and its refusals, add, search with
 * several conditions, edit and delete, and the department drop-down filter. Departments are added
 * first through their own page, because a doctor stores a department id. A per-class random token
 * keeps this run's rows apart.
 */
namespace HospitalSite.Tests;

public class DepartmentDoctorTests
{
    static readonly string Token = Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// These are the bytes uploaded as a picture file below.
    /// </summary>
    static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR4nGP4z8DwHwAFAAH/iZk9HQAAAABJRU5ErkJggg==");

    // 添加一个科室，返回其编号
    static string AddDepartment(string name)
    {
        Browser.Add("HospitalOfficeEdit.aspx", ("txtOName", name), ("txtViewUser", "5"), ("FCKeditor1", "<p>介绍</p>"));
        // The new department's id is the first cell of its only matching row.
        return Assert.Single(Browser.Open("HospitalOffic.aspx", "btnSel", ("txtOName", name)).Rows)[0];
    }

    [Fact]
    public void AddSearchEditAndDeleteADepartmentWithItsPicture()
    {
        var b = Browser.Open("HospitalOfficeEdit.aspx");
        // Before any upload, the edit page shows this default picture.
        Assert.Contains("../UserImage/yygk4.jpg", b.Html);
        b.Upload("btnUpload", "pic_upload", ("heart.png", Png));
        var path = b.Value("hospitalOfficeImg");
        // The saved name is 40 hex characters with the uploaded file's extension, under
        // ~/UserImage/.
        Assert.Matches("^~/UserImage/[0-9a-f]{40}\\.png$", path);
        var shown = new Browser();
        // A new Browser without a session fetches the file with "~/" stripped. Send fails the test
        // unless it is served.
        shown.Get(path[2..]);
        Assert.Contains(path[2..], b.Html);
        // The same page posts, so the hidden picture path is saved with the record.
        b.Post("btnIn", ("txtOName", "心内科" + Token), ("txtViewUser", "7"), ("RadioControl3$rblRadio", "0"), ("FCKeditor1", "<p>心脏</p>"));
        Assert.Equal("添加成功！", b.Alert);

        var row = Assert.Single(Browser.Open("HospitalOffic.aspx", "btnSel", ("txtOName", "心内科" + Token)).Rows);
        // The cells are name, order, state and picture path.
        Assert.Equal(new[] { "心内科" + Token, "7", "0", path }, row[1..5]);
        var id = row[0];
        Assert.Single(Browser.Open("HospitalOffic.aspx", "btnSel", ("txtId", id), ("RadioControl1$rblRadio", "0")).Rows);
        Assert.Empty(Browser.Open("HospitalOffic.aspx", "btnSel", ("txtId", id), ("RadioControl1$rblRadio", "1")).Rows);

        b = Browser.Open("HospitalOffic.aspx", "btnSel", ("txtId", id));
        b.Post(b.RowButton(id, "ImbtnEdit"));
        Assert.Equal(("心内科" + Token, "7", "<p>心脏</p>", path, "0"),
            (b.Value("txtOName"), b.Value("txtViewUser"), b.Value("FCKeditor1"), b.Value("hospitalOfficeImg"), b.Value("RadioControl3$rblRadio")));
        // A non-digit order is refused, and the edit page is shown again to post once more.
        b.Post("btnIn", ("txtOName", "外科" + Token), ("RadioControl3$rblRadio", "1"), ("txtViewUser", "七"));
        Assert.Equal("排序只能填数字！", b.Alert);
        b.Post("btnIn", ("txtOName", "外科" + Token), ("RadioControl3$rblRadio", "1"), ("txtViewUser", "7"));
        Assert.Equal("修改成功！", b.Alert);
        b.Follow();
        Assert.Equal(id, Assert.Single(b.Rows)[0]);
        Assert.Equal(new[] { "外科" + Token, "7", "1" }, Browser.Open("HospitalOffic.aspx", "btnSel", ("txtId", id)).Rows[0][1..4]);

        b = Browser.Open("HospitalOffic.aspx", "btnSel", ("txtId", id));
        b.Post(b.RowButton(id, "ImbtnDelete"));
        // The delete response already lists no row, and a fresh search confirms it.
        Assert.Empty(b.Rows);
        Assert.Empty(Browser.Open("HospitalOffic.aspx", "btnSel", ("txtId", id)).Rows);
    }

    [Fact]
    public void UploadRefusesOtherFilesNoFileAndFilesOver8M()
    {
        var b = Browser.Open("DoctorsEdit.aspx");
        // A .txt name is refused by type.
        b.Upload("btnUpload", "pic_upload", ("notes.txt", "text"u8.ToArray()));
        Assert.Contains("要上传的文件类型不对！请重新选择！", b.Html);
        // A part with no bytes and an empty name counts as no file chosen.
        b.Upload("btnUpload", "pic_upload", null);
        Assert.Contains("请选择要上传的图片！", b.Html);
        // 8,200,000 bytes named .jpg are refused for size.
        b.Upload("btnUpload", "pic_upload", ("big.jpg", new byte[8200000]));
        Assert.Contains("文件大小超出8M！请重新选择！", b.Html);
        // After three refusals, no picture path is set.
        Assert.Equal("", b.Value("doctorImg"));
    }

    [Fact]
    public void AddSearchEditAndDeleteADoctor()
    {
        var office = AddDepartment("儿科" + Token);
        var other = AddDepartment("眼科" + Token);
        var b = Browser.Open("DoctorsEdit.aspx");
        // Drop-down options use the department id as value and its name as text.
        Assert.Contains($"<option value=\"{office}\">儿科{Token}</option>", b.Html);
        b.Upload("btnUpload", "pic_upload", ("face.jpg", Png));
        var path = b.Value("doctorImg");
        b.Post("btnIn", ("txtDName", "张" + Token), ("txtDuty", "主任"), ("txtPosition", "主任医师"), ("txtGoodAt", "小儿肺炎"),
            ("txtWorkTime", "周一上午"), ("txtViewUser", "3"), ("DDLControl1$ddlOffic", office), ("RadioControl1$rblRadio", "0"),
            ("RadioControl2$rblRadio", "1"), ("FCKeditor1", "<b>名医</b>"));
        Assert.Equal("添加成功！", b.Alert);

        var row = Assert.Single(Browser.Open("Doctors.aspx", "btnSel", ("txtDName", "张" + Token)).Rows);
        // office appears as an id in the list, not as a name.
        Assert.Equal(new[] { "张" + Token, path, "主任", "主任医师", "小儿肺炎", office, "0", "周一上午", "3", "1" }, row[1..11]);
        var id = row[0];
        (string, string)[] all = [("txtId", id), ("txtDuty", "主任"), ("txtPosition", "医师"), ("txtGoodAt", "肺炎"),
            ("DDLControl1$ddlOffic", office), ("RadioControl1$rblRadio", "0"), ("RadioControl2$rblRadio", "1")];
        // Partial text such as 医师 and 肺炎 matches as like-searches, combined with the exact id,
        // department and radios.
        Assert.Single(Browser.Open("Doctors.aspx", "btnSel", all).Rows);
        Assert.Empty(Browser.Open("Doctors.aspx", "btnSel", ("txtDName", "张" + Token), ("RadioControl1$rblRadio", "1")).Rows);

        b = Browser.Edit("Doctors.aspx", id, ("txtDName", "李" + Token), ("DDLControl1$ddlOffic", other));
        Assert.Equal((office, "0", "1", "主任医师", "<b>名医</b>", path),
            (b.Value("DDLControl1$ddlOffic"), b.Value("RadioControl1$rblRadio"), b.Value("RadioControl2$rblRadio"),
             b.Value("txtPosition"), b.Value("FCKeditor1"), b.Value("doctorImg")));
        row = Browser.Open("Doctors.aspx", "btnSel", ("txtId", id)).Rows[0];
        // row[6] is the department, now moved to other; row[3] keeps 主任.
        Assert.Equal(("李" + Token, other, "主任"), (row[1], row[6], row[3]));

        Browser.Delete("Doctors.aspx", id);
    }

    [Fact]
    public void DepartmentFilterIgnoresTheFirstItemAndNarrowsToTheChosenOne()
    {
        var office = AddDepartment("骨科" + Token);
        Browser.Add("DoctorsEdit.aspx", ("txtDName", "王" + Token), ("DDLControl1$ddlOffic", office));
        // Value 0 is the drop-down's first item and adds no condition.
        Assert.Single(Browser.Open("Doctors.aspx", "btnSel", ("txtDName", "王" + Token), ("DDLControl1$ddlOffic", "0")).Rows);
        Assert.Single(Browser.Open("Doctors.aspx", "btnSel", ("txtDName", "王" + Token), ("DDLControl1$ddlOffic", office)).Rows);
        var other = AddDepartment("皮肤科" + Token);
        // A department with no doctors gives an empty list.
        Assert.Empty(Browser.Open("Doctors.aspx", "btnSel", ("txtDName", "王" + Token), ("DDLControl1$ddlOffic", other)).Rows);
    }
}

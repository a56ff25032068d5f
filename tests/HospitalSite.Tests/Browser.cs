/*
 * Drives the admin site over HTTP the way a browser would. Each Browser keeps its own cookies, so
 * its requests share one server session. After every request it stores the final URL, body and
 * content type. Post and Upload rebuild the form from the stored HTML by regex, override the named
 * fields and send it back to the stored URL. Add, Edit and Delete chain Open, Post and Follow.
 * Rows, Alert, Paging and RowButton read results out of the HTML.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;

namespace HospitalSite.Tests;

// 像浏览器一样访问网站：保存 Cookie，回发表单时带上页面的全部字段（含 __VIEWSTATE 等隐藏字段）和所点的按钮
public class Browser
{
    /// <summary>
    /// The trailing slash is forced so that relative paths such as "Admin/Doctors.aspx" resolve
    /// beneath the base. Without it, Uri resolution would replace the last path segment.
    /// </summary>
    public static readonly string BaseUrl = (Environment.GetEnvironmentVariable("HOSPITAL_URL") ?? "http://127.0.0.1:8080").TrimEnd('/') + "/";
    /// <summary>
    /// The handler follows redirects by itself. A new Browser starts with no cookies and so with no
    /// session.
    /// </summary>
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(BaseUrl) };
    /// <summary>
    /// These hold the last response. Post and Upload send to Url, so they act on the page last
    /// loaded.
    /// </summary>
    public string Url = "";
    public string Html = "";
    public string ContentType = "";

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    // 打开后台页面，给了按钮时再填好字段点它
    public static Browser Open(string page, string button = null, params (string Name, string Value)[] values)
    {
        var b = new Browser();
        b.Get("Admin/" + page);
        if (button != null) b.Post(button, values);
        return b;
    }

    // 回发当前页的表单；button 为图片按钮时用 "名称.x"
    public string Post(string button, params (string Name, string Value)[] values) => Upload(button, null, null, values);

    public string Upload(string button, string fileField, (string Name, byte[] Data)? file, params (string Name, string Value)[] values)
    {
        // Starting from the page's own fields keeps __VIEWSTATE and every value the test does not
        // name.
        var fields = Fields();
        foreach (var (n, v) in values) fields[n] = v;
        // ASP.NET recognises an image button by posted click coordinates, so "G$ImbtnEdit.x" also
        // sets "G$ImbtnEdit.y". A submit button posts its value attribute instead, read from the
        // HTML with name written before value. An empty name posts no button.
        if (button.EndsWith(".x")) { fields[button] = "1"; fields[button[..^1] + "y"] = "1"; }
        else if (button != "") fields[button] = Regex.Match(Html, $"name=\"{Regex.Escape(button)}\" value=\"([^\"]*)\"").Groups[1].Value;
        HttpContent content;
        // With no file field the form is URL-encoded; with one it becomes multipart.
        if (fileField == null) content = new FormUrlEncodedContent(fields);
        else
        {
            var form = new MultipartFormDataContent();
            foreach (var f in fields) form.Add(new StringContent(f.Value), f.Key);
            // A null file still sends the part, with no bytes and an empty file name.
            var data = new ByteArrayContent(file?.Data ?? []);
            data.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            data.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = $"\"{fileField}\"", FileName = $"\"{file?.Name}\"" };
            form.Add(data);
            content = form;
        }
        return Send(new HttpRequestMessage(HttpMethod.Post, Url) { Content = content });
    }

    string Send(HttpRequestMessage request)
    {
        var response = client.Send(request);
        // After a followed redirect this is the final address. For example, clicking a row's edit
        // button ends on the edit page.
        Url = response.RequestMessage.RequestUri.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        ContentType = response.Content.Headers.ContentType?.MediaType;
        // A non-success status fails the test, showing the URL, the status code and the body.
        Assert.True(response.IsSuccessStatusCode, $"{Url}: {(int)response.StatusCode}\n{Html}");
        return Html;
    }

    // 在编辑页添加一条记录
    public static Browser Add(string page, params (string, string)[] values)
    {
        var b = Open(page, "btnIn", values);
        Assert.Equal("添加成功！", b.Alert);
        return b;
    }

    // 提示弹出后页面脚本转到的网址（location.href），像浏览器一样打开它
    public string Follow() => Get(new Uri(new Uri(Url), Regex.Match(Html, @"location\.href='([^']*)'").Groups[1].Value).ToString());

    // 点某行的编辑按钮，修改后提示成功，回到仍按编号查询的列表
    public static Browser Edit(string list, string id, params (string, string)[] values)
    {
        // Searching by id puts the row on the list and gives the edit page the list's query, page
        // and size to return to.
        var b = Open(list, "btnSel", ("txtId", id));
        b.Post(b.RowButton(id, "ImbtnEdit"));
        // The form as loaded is put back into Html at the end. Callers can then read the values
        // from before the change, while Url stays on the list.
        var form = b.Html;
        b.Post("btnIn", values);
        Assert.Equal("修改成功！", b.Alert);
        b.Follow();
        Assert.Equal(id, Assert.Single(b.Rows)[0]);
        b.Html = form;
        return b;
    }

    public static void Delete(string list, string id)
    {
        var b = Open(list, "btnSel", ("txtId", id));
        b.Post(b.RowButton(id, "ImbtnDelete"));
        Assert.Empty(Open(list, "btnSel", ("txtId", id)).Rows);
    }

    /// <summary>
    /// Reads only double-quoted name="value" pairs and decodes entities. For a repeated attribute,
    /// the first value is kept.
    /// </summary>
    static Dictionary<string, string> Attrs(string tag) =>
        Regex.Matches(tag, "([\\w$:-]+)=\"([^\"]*)\"").GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));

    // 表单当前的字段：文本框、隐藏字段、选中的单选项、下拉框所选项、多行文本框
    public Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input([^>]*)>"))
        {
            var a = Attrs(m.Groups[1].Value);
            var type = a.GetValueOrDefault("type", "text");
            // Unchecked radios are skipped, so each radio group posts only its checked option.
            if (!a.ContainsKey("name") || type is "submit" or "image" or "file" || (type == "radio" && !a.ContainsKey("checked"))) continue;
            fields[a["name"]] = a.GetValueOrDefault("value", "");
        }
        foreach (Match m in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(m.Groups[2].Value, "<option([^>]*)>").Select(o => Attrs(o.Groups[1].Value)).ToList();
            // With nothing selected, the first option stands, as in a browser. A select with no
            // options posts nothing.
            var chosen = options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.FirstOrDefault();
            if (chosen != null) fields[Attrs(m.Groups[1].Value)["name"]] = chosen["value"];
        }
        foreach (Match m in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
            fields[Attrs(m.Groups[1].Value)["name"]] = WebUtility.HtmlDecode(m.Groups[2].Value);
        return fields;
    }

    public string Value(string name) => Fields().GetValueOrDefault(name);

    // 页面弹出的提示
    public string Alert => Regex.Match(Html, @"alert\('([^']*)'\)").Groups[1].Value;

    // GridView1 的数据行，每行为各单元格的文字
    public List<string[]> Rows => Regex.Matches(Html, "<tr>(.*?)</tr>", RegexOptions.Singleline)
        .Select(r => Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
            .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
        .Where(cells => cells.Length > 0).ToList();

    // 编号为 id 的行里名为 button 的图片按钮（如 ImbtnEdit、ImbtnDelete），用于 Post
    public string RowButton(string id, string button)
    {
        // The first cell is matched with its closing tag included, so id 1 does not pick the row
        // for 12. First throws when no row has the id.
        var row = Regex.Matches(Html, "<tr>(.*?)</tr>", RegexOptions.Singleline).First(r => r.Groups[1].Value.TrimStart().StartsWith($"<td>{id}</td>"));
        // Appending ".x" makes Post treat the result as an image button.
        return Regex.Match(row.Value, $"name=\"([^\"]*\\${button})\"").Groups[1].Value + ".x";
    }

    // 分页控件显示的 当前页/总页数/记录数，以及各按钮是否可用
    public string Paging => string.Join("/", new[] { "lblCurrentPage", "lblPageCount", "lblRecordCount" }
        .Select(l => Regex.Match(Html, $"Paging1_{l}\">(\\d+)<").Groups[1].Value));

    public bool Enabled(string button) => !Regex.Match(Html, $"<input[^>]*name=\"{Regex.Escape(button)}\"[^>]*>").Value.Contains("disabled");
}

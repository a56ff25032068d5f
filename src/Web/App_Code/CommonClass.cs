/*
 * Shared helpers for the admin pages. AddStr builds one SQL condition at a time, ending in " and
 * ", for the caller to join. ProtectWhere and UnprotectWhere carry a finished condition through
 * the list URL as sw. The other helpers show alerts and redirect by registering startup script.
 * IsNumber checks the order box.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// 页面公用方法
/// </summary>
public class CommonClass
{
    //拼接一个查询条件，后跟 " and "；值为空时不加条件
    //type "1"：模糊查询；""：等于该值；"0"：下拉框所选的 Id，"0"（请选择）时不加条件
    public static string AddStr(string field, string value, string type)
    {
        // Example: AddStr("Id", "0", "0") gives "", so the drop-down's first item filters nothing.
        if (value == "" || (type == "0" && value == "0"))
            return "";
        // Backslashes and quotes are doubled so they stay literal inside the quoted value. For
        // example, o'neil becomes o''neil.
        value = value.Replace("\\", "\\\\").Replace("'", "''");
        if (type == "1")
            return field + " like '%" + value + "%' and ";
        if (type == "0")
            return field + "=" + value + " and ";
        return field + "='" + value + "' and ";
    }

    //查询条件放进网址（sw）前加密并签名；读回时解不开的（不是本站生成的）不用，网址里的文字不会成为 SQL
    public static string ProtectWhere(string sqlWhere)
    {
        // The purpose string "sw" must match in UnprotectWhere. Otherwise unprotecting fails.
        return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(Encoding.UTF8.GetBytes(sqlWhere), "sw"));
    }

    public static string UnprotectWhere(string sw)
    {
        try
        {
            return Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(sw), "sw"));
        }
        catch (Exception)
        {
            // Text that does not decode or verify, including text not made by ProtectWhere, gives
            // an empty condition.
            return "";
        }
    }

    //绑定数据到 GridView
    public static void BindDatas(GridView gridView, DataTable dt)
    {
        gridView.DataSource = dt;
        gridView.DataBind();
    }

    //弹出提示框
    public static void ShowMessage(string msg, Page page)
    {
        page.ClientScript.RegisterStartupScript(page.GetType(), "message", "alert('" + msg + "');", true);
    }

    public static void ShowMeg(string msg, Page page)
    {
        ShowMessage(msg, page);
    }

    //已登记的提示弹出后再转到 url（Response.Redirect 会立即结束响应，提示就弹不出来）
    public static void Redirect(string url, Page page)
    {
        // Uses its own script key, so it runs after a "message" alert registered on the same page
        // instead of replacing it.
        page.ClientScript.RegisterStartupScript(page.GetType(), "redirect", "location.href='" + url + "';", true);
    }

    //回到列表页：带上进入修改页时列表的查询条件、页码和每页条数（sw、cpn、pz）；添加时没有这些，只回到列表页
    public static string ListUrl(string list, HiddenField sw, HiddenField cpn, HiddenField pz)
    {
        // An empty cpn marks a page opened for adding, so no query is carried back.
        if (cpn.Value == "")
            return list;
        return list + "?sw=" + sw.Value + "&cpn=" + cpn.Value + "&pz=" + pz.Value;
    }

    //排序框：空或整数时为 true；否则提示，不保存
    public static bool IsNumber(string value, Page page)
    {
        int n;
        if (value == "" || int.TryParse(value, out n))
            return true;
        ShowMessage("排序只能填数字！", page);
        return false;
    }
}

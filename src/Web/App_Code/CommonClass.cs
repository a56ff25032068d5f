using System;
using System.Data;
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
        if (value == "" || (type == "0" && value == "0"))
            return "";
        value = value.Replace("'", "''");
        if (type == "1")
            return field + " like '%" + value + "%' and ";
        if (type == "0")
            return field + "=" + value + " and ";
        return field + "='" + value + "' and ";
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
}

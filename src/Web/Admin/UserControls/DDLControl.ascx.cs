/*
 * Fills a list of H_Offic rows once on first load, unless a page takes over binding through
 * IsUpdate. Pages then read or pick an Id by its string value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DAL;

/// <summary>
/// 科室下拉框：第一项为“请选择”（值 "0"）
/// </summary>
public partial class Admin_UserControls_DDLControl : System.Web.UI.UserControl
{
    //页面已自己绑定并选好值时设为 true
    public bool IsUpdate { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        // With IsUpdate set, the page must call BindData before SetSelectDDL, or there are no
        // items to select.
        if (!IsPostBack && !IsUpdate)
            BindData();
    }

    public void BindData()
    {
        ddlOffic.DataSource = H_OfficService.GetAllH_Offic();
        ddlOffic.DataBind();
        // The placeholder goes in after binding, so it stays at index 0, which ResetSelectDDL
        // relies on.
        ddlOffic.Items.Insert(0, new ListItem("请选择", "0"));
    }

    public string GetSelectDDL()
    {
        return ddlOffic.SelectedValue;
    }

    public void SetSelectDDL(int id)
    {
        ddlOffic.ClearSelection();
        // An Id that is not in the list leaves nothing selected by this call.
        ListItem item = ddlOffic.Items.FindByValue(id.ToString());
        if (item != null)
            item.Selected = true;
    }

    public void ResetSelectDDL()
    {
        ddlOffic.SelectedIndex = 0;
    }
}

/*
 * Shows a two-option radio list whose labels are reapplied from Text1 and Text0 on every load.
 * DefaultValue is chosen only on a first load without IsUpdate. Pages read and write the selection
 * as "1", "0" or "".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// 单选控件：值为 "1" 和 "0" 的两项，文字在页面标记里设置（Text1、Text0）
/// </summary>
public partial class Admin_UserControls_RadioControl : System.Web.UI.UserControl
{
    public string Text1 { get; set; }
    public string Text0 { get; set; }

    //首次加载时默认选中的值，为空时不选
    public string DefaultValue { get; set; }

    //页面已自己选好值时设为 true，首次加载时不再选默认值
    public bool IsUpdate { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Items[0] and Items[1] must exist in the markup, or the indexer throws.
        rblRadio.Items[0].Text = Text1;
        rblRadio.Items[1].Text = Text0;
        if (!IsPostBack && !IsUpdate && !string.IsNullOrEmpty(DefaultValue))
            SetRadio(DefaultValue);
    }

    //所选的值，未选时为 ""
    public string GetRadio()
    {
        return rblRadio.SelectedValue;
    }

    public void SetRadio(string value)
    {
        rblRadio.ClearSelection();
        // A value that matches neither item leaves nothing selected, so GetRadio then returns "".
        ListItem item = rblRadio.Items.FindByValue(value);
        if (item != null)
            item.Selected = true;
    }

    public void ResetRadio()
    {
        rblRadio.ClearSelection();
    }

    public void ResetRadioNo()
    {
        // Clears the selection the same way ResetRadio does.
        rblRadio.ClearSelection();
    }
}

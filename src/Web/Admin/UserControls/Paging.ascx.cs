/*
 * Pages through a table. The buttons only change currentPageNum and raise their event. The host
 * page's handler then calls GetData, which counts matching rows, clamps the page into range and
 * reads one page. After that, SetBtnPagingState refreshes the labels and buttons. Page number,
 * size, filter and count live in ViewState and survive postbacks, while TableName is not kept
 * there.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DAL;

/// <summary>
/// 分页用户控件：按 sqlWhere 查询 TableName 表（在页面标记里设置），新的记录在前
/// </summary>
public partial class Admin_UserControls_Paging : System.Web.UI.UserControl
{
    public delegate void DelegateFirstPage(object sender, EventArgs e);
    public delegate void DelegateNextPage(object sender, EventArgs e);
    public delegate void DelegatePrePage(object sender, EventArgs e);
    public delegate void DelegateLastPage(object sender, EventArgs e);
    public delegate void DelegateGetPage(object sender, EventArgs e);
    public delegate void DelegatePageSize(object sender, EventArgs e);

    public event DelegateFirstPage FirstClick;
    public event DelegateNextPage EventNextClick;
    public event DelegatePrePage EventPreClick;
    public event DelegateLastPage EventLastClick;
    public event DelegateGetPage EventGetClick;
    public event DelegatePageSize EventPageSizeClick;

    //要分页的表
    public string TableName { get; set; }

    //查询条件
    public string sqlWhere
    {
        // Inserted word for word after "where" in both queries; an empty value means no filter.
        get { return ViewState["sqlWhere"] == null ? "" : ViewState["sqlWhere"].ToString(); }
        set { ViewState["sqlWhere"] = value; }
    }

    //当前页
    public int currentPageNum
    {
        get { return ViewState["currentPageNum"] == null ? 1 : (int)ViewState["currentPageNum"]; }
        set { ViewState["currentPageNum"] = value; }
    }

    //每页记录数
    public int pageSize
    {
        get { return ViewState["pageSize"] == null ? 10 : (int)ViewState["pageSize"]; }
        set { ViewState["pageSize"] = value; }
    }

    //符合条件的记录数
    private int recordCount
    {
        get { return ViewState["recordCount"] == null ? 0 : (int)ViewState["recordCount"]; }
        set { ViewState["recordCount"] = value; }
    }

    private int pageCount
    {
        // Ceiling division on the last stored count: 23 records at size 10 give 3 pages, and 0
        // records still give 1.
        get { return Math.Max(1, (recordCount + pageSize - 1) / pageSize); }
    }

    //取当前页的数据
    public DataTable GetData()
    {
        string where = sqlWhere == "" ? "" : " where " + sqlWhere;
        // The count comes first so that the clamp below sees the current total.
        recordCount = Convert.ToInt32(DBHelper.GetDataTable("select count(*) from `" + TableName + "`" + where).Rows[0][0]);
        // Clamps stale or typed page numbers. With 3 pages, 5 becomes 3 and 0 becomes 1, so btnPre
        // on page 1 lands back on 1.
        currentPageNum = Math.Max(1, Math.Min(currentPageNum, pageCount));
        // MySQL limit offset,count: page 3 at size 10 reads limit 20,10.
        return DBHelper.GetDataTable("select * from `" + TableName + "`" + where + " order by Id desc limit "
            + (currentPageNum - 1) * pageSize + "," + pageSize);
    }

    //设置按钮状态
    public void SetBtnPagingState()
    {
        // Uses the recordCount stored by the last GetData, so call this after GetData.
        lblCurrentPage.Text = currentPageNum.ToString();
        lblPageCount.Text = pageCount.ToString();
        lblRecordCount.Text = recordCount.ToString();
        txtPageNum.Text = currentPageNum.ToString();
        txtPageSize.Text = pageSize.ToString();
        btnFirst.Enabled = btnPre.Enabled = currentPageNum > 1;
        btnNext.Enabled = btnLast.Enabled = currentPageNum < pageCount;
    }

    protected void btnFirst_Click(object sender, EventArgs e)
    {
        currentPageNum = 1;
        if (FirstClick != null) FirstClick(this, e);
    }

    protected void btnPre_Click(object sender, EventArgs e)
    {
        currentPageNum--;
        if (EventPreClick != null) EventPreClick(this, e);
    }

    protected void btnNext_Click(object sender, EventArgs e)
    {
        currentPageNum++;
        if (EventNextClick != null) EventNextClick(this, e);
    }

    protected void btnLast_Click(object sender, EventArgs e)
    {
        // pageCount comes from the count stored by the previous GetData.
        currentPageNum = pageCount;
        if (EventLastClick != null) EventLastClick(this, e);
    }

    //转到输入的页
    protected void btnGo_Click(object sender, EventArgs e)
    {
        int num;
        // Non-numeric input keeps the current page; out-of-range numbers are clamped later by
        // GetData.
        if (int.TryParse(txtPageNum.Text, out num))
            currentPageNum = num;
        if (EventGetClick != null) EventGetClick(this, e);
    }

    //改变每页记录数，回到第一页
    protected void btnPageSize_Click(object sender, EventArgs e)
    {
        int size;
        // Non-numbers and sizes of 0 or less keep the old size, so the division in pageCount never
        // sees zero.
        if (int.TryParse(txtPageSize.Text, out size) && size > 0)
            pageSize = size;
        // Runs even when the new size was rejected.
        currentPageNum = 1;
        if (EventPageSizeClick != null) EventPageSizeClick(this, e);
    }
}

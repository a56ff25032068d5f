/*
 * Lists ScienceField records in GridView1, paged by the Paging1 user control, which holds the
 * filter, page number and page size. On the first request the grid is filled only when sw, cpn and
 * pz are present, as in the link back from the edit page; otherwise it stays empty until a search.
 * A search builds a where string, stores it in Paging1 and rebinds from page 1. Every paging event
 * simply rebinds from Paging1's state. Row commands either open the edit page with that state in
 * the URL, or delete the record and rebind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ScienceField : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            if (Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {
                // sw is written with CommonClass.ProtectWhere when GridView1_RowCommand builds the
                // edit link, and is read back here with UnprotectWhere.
                this.Paging1.sqlWhere = CommonClass.UnprotectWhere(Request.QueryString["sw"].ToString());
                // Convert.ToInt32 throws FormatException if cpn or pz is not numeric.
                this.Paging1.currentPageNum = Convert.ToInt32(Request.QueryString["cpn"].ToString());
                this.Paging1.pageSize = Convert.ToInt32(Request.QueryString["pz"].ToString());
                BindData();
            }
        }
        // Handlers are attached on every request, since event wiring done in code does not survive
        // postbacks.
        this.btnSel.Click += new EventHandler(btnSel_Click);
        this.btnIn.Click += new EventHandler(btnIn_Click);
        this.Paging1.FirstClick += new Admin_UserControls_Paging.DelegateFirstPage(Paging1_FirstClick);
        this.Paging1.EventNextClick += new Admin_UserControls_Paging.DelegateNextPage(Paging1_EventNextClick);
        this.Paging1.EventPreClick += new Admin_UserControls_Paging.DelegatePrePage(Paging1_EventPreClick);
        this.Paging1.EventLastClick += new Admin_UserControls_Paging.DelegateLastPage(Paging1_EventLastClick);
        this.Paging1.EventGetClick += new Admin_UserControls_Paging.DelegateGetPage(Paging1_EventGetClick);
        this.Paging1.EventPageSizeClick += new Admin_UserControls_Paging.DelegatePageSize(Paging1_EventPageSizeClick);

    }
    #region 查询按钮
    void btnSel_Click(object sender, EventArgs e)
    {
        #region 拼接字符串
        System.Text.StringBuilder strQuery = new System.Text.StringBuilder();
        String ID = txtId.Value;
        string Title = txtTitle.Value;
        string IsUse = RadioControl1.GetRadio();
        strQuery.Append(CommonClass.AddStr("Id", ID, ""));
        strQuery.Append(CommonClass.AddStr("FTitle", Title, "1"));
        strQuery.Append(CommonClass.AddStr("IsUse", IsUse, ""));
        // " 1=1" is always appended, so the where text is never empty, even when every search
        // field is blank.
        strQuery.Append(" 1=1");
        #endregion
        this.Paging1.sqlWhere = strQuery.ToString();
        // The page number is reset to 1 for each new filter, so the results are not requested from
        // a page number set under the old filter.
        this.Paging1.currentPageNum = 1;
        this.BindData();
        // Clear runs after binding: the search boxes empty, but the filter stays in
        // Paging1.sqlWhere for later paging.
        Clear();
    }
    #endregion

    #region 初始化设置GridView数据
    public void BindData()
    {
        // Paging1 fetches the rows for its current sqlWhere, page number and page size, then
        // updates its button states before the grid is bound.
        DataTable dt = this.Paging1.GetData();
        this.Paging1.SetBtnPagingState();
        CommonClass.BindDatas(this.GridView1, dt);
    }
    #endregion

    #region 分页用户控件事件集合包含：首页、下一页、上一页、末页、转到指定页、改变每页记录数
    /// <summary>
    /// Each paging handler only rebinds; the position and size that GetData uses come from
    /// Paging1's own state.
    /// </summary>
    void Paging1_FirstClick(object sender, EventArgs e)
    {
        this.BindData();
    }

    void Paging1_EventNextClick(object sender, EventArgs e)
    {
        this.BindData();
    }

    void Paging1_EventPreClick(object sender, EventArgs e)
    {
        this.BindData();
    }

    void Paging1_EventGetClick(object sender, EventArgs e)
    {
        this.BindData();
    }

    void Paging1_EventLastClick(object sender, EventArgs e)
    {
        this.BindData();
    }

    void Paging1_EventPageSizeClick(object sender, EventArgs e)
    {
        this.BindData();
    }
    #endregion

    #region 添加按钮
    void btnIn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ScienceFieldEdit.aspx");
    }
    #endregion

    #region 清空所有查询框
    public void Clear()
    {
        txtId.Value = "";
        txtTitle.Value="";
        RadioControl1.ResetRadio();
    }
    #endregion
   
    #region 为删除按钮添加一个确认对话框
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Cells[7] is fixed, so the delete button must stay in the eighth column; otherwise
            // FindControl returns null and the next line throws.
            ImageButton btnDelete = e.Row.Cells[7].FindControl("ImbtnDelete") as ImageButton;
            // When confirm returns false, the browser cancels the click, so no postback and no
            // delete happen.
            btnDelete.Attributes.Add("onclick", "return confirm('确定要删除吗?')");
        }
        
    }
    #endregion

    #region 删除或者修改某行数据
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument is converted before the command name is checked, so every row command
        // must carry a numeric id.
        int Id = Convert.ToInt32(e.CommandArgument);

        // Any command other than "Edit" is treated as a delete.
        if (e.CommandName == "Edit")
        {
            string sqlWhere = this.Paging1.sqlWhere;
            string curentPageNum = this.Paging1.currentPageNum.ToString();//cpn
            string pageSize = this.Paging1.pageSize.ToString();
            // The current filter, page number and page size travel in the URL so the edit page can
            // send the user back to the same view.
            Response.Redirect("ScienceFieldEdit.aspx?Id=" + Id + "&sw=" + CommonClass.ProtectWhere(sqlWhere) + "&cpn=" + curentPageNum + "&pz=" + pageSize + "");
        }
        else
        {
            // The grid is rebound only when the delete reports at least one affected row.
            if (DAL.ScienceFieldService.DeleteScienceFieldById(Id) > 0)
            {
                BindData();
            }
        }

    }
    #endregion
}

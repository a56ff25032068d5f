/*
 * Lists hospital messages in a paged grid and lets an admin search, add, edit and delete them.
 * Paging1 stores the filter, current page and page size. Searching, paging and successful deletes
 * all end in BindData, which binds Paging1's current page of rows to GridView1. Edit links carry
 * that state to HospitalMessageEdit.aspx, and a first GET with sw, cpn and pz restores the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DAL;

public partial class Admin_HospitalMessage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All three parameters must be present on a first GET for the view to be restored;
        // otherwise nothing is bound on first load.
        if (!IsPostBack && Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
        {
            Paging1.sqlWhere = CommonClass.UnprotectWhere(Request.QueryString["sw"].ToString());
            // cpn and pz go through Convert.ToInt32, which throws when they are not integers.
            Paging1.currentPageNum = Convert.ToInt32(Request.QueryString["cpn"].ToString());
            Paging1.pageSize = Convert.ToInt32(Request.QueryString["pz"].ToString());
            BindData();
        }
        // Event wiring is repeated on every request because attached handlers do not survive a
        // postback; control events fire after Page_Load, so they still find these handlers.
        btnSel.Click += new EventHandler(btnSel_Click);
        btnIn.Click += new EventHandler(btnIn_Click);
        Paging1.FirstClick += new Admin_UserControls_Paging.DelegateFirstPage(Paging1_FirstClick);
        Paging1.EventNextClick += new Admin_UserControls_Paging.DelegateNextPage(Paging1_EventNextClick);
        Paging1.EventPreClick += new Admin_UserControls_Paging.DelegatePrePage(Paging1_EventPreClick);
        Paging1.EventLastClick += new Admin_UserControls_Paging.DelegateLastPage(Paging1_EventLastClick);
        Paging1.EventGetClick += new Admin_UserControls_Paging.DelegateGetPage(Paging1_EventGetClick);
        Paging1.EventPageSizeClick += new Admin_UserControls_Paging.DelegatePageSize(Paging1_EventPageSizeClick);
    }
    //查询
    private void btnSel_Click(object sender, EventArgs e)
    {
        StringBuilder sqlWhere = new StringBuilder();
        string fID = txtId.Value;
        string fTitle = txtTitle.Value;//标题
        sqlWhere.Append(CommonClass.AddStr("Id", fID, ""));
        // The title box filters the Description column, not a title column; with Id it forms the
        // whole filter, which ends in " 1=1".
        sqlWhere.Append(CommonClass.AddStr("Description", fTitle, "1"));
        sqlWhere.Append(" 1=1");
        Paging1.sqlWhere = sqlWhere.ToString();
        // A new search resets to page 1, because the old page may be beyond the end of the new
        // result.
        Paging1.currentPageNum = 1;
        BindData();
        // Clear has an empty body here, so the search boxes keep their text after a search.
        Clear(); 
    }

    //填充数据
    public void BindData()
    {
        // With no arguments passed, the rows depend only on the filter, page and size Paging1
        // holds when BindData runs.
        DataTable dt = Paging1.GetData();
        //设置按钮状态
        Paging1.SetBtnPagingState();
        //绑定到GridView控件里
        CommonClass.BindDatas(GridView1, dt);
    }

    #region 分页相关
    /// <summary>
    /// The paging handlers only rebind; Paging1 must have updated its page or size before raising
    /// these events.
    /// </summary>
    private void Paging1_FirstClick(object sender, EventArgs e)
    {
        BindData();
    }
    private void Paging1_EventNextClick(object sender, EventArgs e)
    {
        BindData();
    }
    private void Paging1_EventPreClick(object sender, EventArgs e)
    {
        BindData();
    }
    private void Paging1_EventGetClick(object sender, EventArgs e)
    {
        BindData();
    }
    private void Paging1_EventLastClick(object sender, EventArgs e)
    {
        BindData();
    }
    private void Paging1_EventPageSizeClick(object sender, EventArgs e)
    {
        BindData();
    }
    #endregion

    //添加
    private void btnIn_Click(object sender, EventArgs e)
    {
        Response.Redirect("HospitalMessageEdit.aspx");
    }

    public void Clear()
    {
        
    }

    //定义控件行为
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The delete button is looked up in cell index 5, so GridView1 must keep it in its
            // sixth column; a missing control gives null here and an exception on the next line.
            ImageButton ImbtnDelete = e.Row.Cells[5].FindControl("ImbtnDelete") as ImageButton;
            // If the user cancels the confirm, onclick returns false and no postback or delete
            // follows.
            ImbtnDelete.Attributes.Add("onclick", "return confirm('确定要删除吗?')");
        }
    }
    //处理事件
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        //获取被选中项的Id
        int ID = Convert.ToInt32(e.CommandArgument);
        //获取被选中项的操作
        string cmdName = e.CommandName;
        // Any command name other than "Edit" deletes the message whose Id is in CommandArgument.
        if (cmdName == "Edit")
        {
            // The current filter, page and size go into the edit URL so the edit page can return
            // to this exact view; only the filter is wrapped with ProtectWhere.
            string sw = Paging1.sqlWhere;
            string cpn, pz;
            cpn = Paging1.currentPageNum.ToString();
            pz = Paging1.pageSize.ToString();
            // 跳转到编辑:
            Response.Redirect("HospitalMessageEdit.aspx?Id=" + ID + "&sw=" + CommonClass.ProtectWhere(sw) + "&cpn=" + cpn + "&pz=" + pz);
        }
        else
        {
            // A delete count of 0 skips the refresh, so the grid is rebound only after a row was
            // actually removed.
            int num = HospitalMegService.DeleteHospitalMegById(ID);
            // 刷新
            if(num>0)
            {
                BindData();
            }
        }
    }
}

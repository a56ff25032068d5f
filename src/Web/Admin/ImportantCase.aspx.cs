/*
 * Shows ImportantCase records in a paged grid, filtered by Id, ITitle and IsUse. btnSel_Click
 * builds the where string, stores it on Paging1 and resets the inputs. BindData fetches the
 * current page from Paging1 and binds it to GridView1, and each pager event rebinds. Edit passes
 * the filter, page and page size to ImportantCaseEdit.aspx, and Page_Load restores them from the
 * query string when the list is reopened.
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
using Tools;
using BLL;
using Models;

public partial class Admin_ImportantCase : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The restore runs only on the first request, and only when sw, cpn and pz are all
            // present; a non-numeric cpn or pz makes Convert.ToInt32 throw.
            if (Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {
                Paging1.sqlWhere = CommonClass.UnprotectWhere(Request.QueryString["sw"].ToString());
                Paging1.currentPageNum = Convert.ToInt32(Request.QueryString["cpn"].ToString());
                Paging1.pageSize = Convert.ToInt32(Request.QueryString["pz"].ToString());
                this.BindData();
            }
        }
        // Attached on every request, postbacks included, since delegates added in code are not
        // kept between requests.
        this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
        this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
        Paging1.FirstClick += new Admin_UserControls_Paging.DelegateFirstPage(Paging1_FirstClick);
        Paging1.EventNextClick += new Admin_UserControls_Paging.DelegateNextPage(Paging1_EventNextClick);
        Paging1.EventPreClick += new Admin_UserControls_Paging.DelegatePrePage(Paging1_EventPreClick);
        Paging1.EventLastClick += new Admin_UserControls_Paging.DelegateLastPage(Paging1_EventLastClick);
        Paging1.EventGetClick += new Admin_UserControls_Paging.DelegateGetPage(Paging1_EventGetClick);
        Paging1.EventPageSizeClick += new Admin_UserControls_Paging.DelegatePageSize(Paging1_EventPageSizeClick);
    }
    private void btnSel_Click(object sender, EventArgs e)
    {
        StringBuilder strWhere = new StringBuilder();
        string ID = this.txtId.Value;
        string strTitle = this.txtTitle.Value;
        string strIsUse = RadioControl1.GetRadio();



        strWhere.Append(CommonClass.AddStr("Id", ID, ""));
        // ITitle is the only field given "1" as the third AddStr argument, and the where string
        // always ends with " 1=1".
        strWhere.Append(CommonClass.AddStr("ITitle", strTitle, "1"));
        strWhere.Append(CommonClass.AddStr("IsUse", strIsUse, ""));

        strWhere.Append(" 1=1");
        Paging1.sqlWhere = strWhere.ToString();
        // A new search always starts on page 1.
        Paging1.currentPageNum = 1;
        this.BindData();
        // Clearing the inputs does not affect paging, because the filter has already been copied
        // into Paging1.sqlWhere.
        this.Clear();
    }
    public void BindData()
    {
        DataTable dt = Paging1.GetData();
        Paging1.SetBtnPagingState();
        CommonClass.BindDatas(this.GridView1, dt);
    }
    private void Paging1_FirstClick(Object sender, EventArgs e)
    {
        this.BindData();
    }
    private void Paging1_EventNextClick(Object sender, EventArgs e)
    {
        this.BindData();
    }
    private void Paging1_EventPreClick(Object sender, EventArgs e)
    {
        this.BindData();
    }
    private void Paging1_EventGetClick(Object sender, EventArgs e)
    {
        this.BindData();
    }
    private void Paging1_EventLastClick(Object sender, EventArgs e)
    {
        this.BindData();
    }
    private void Paging1_EventPageSizeClick(Object sender, EventArgs e)
    {
        this.BindData();
    }
    private void btnIn_Click(object sender, EventArgs e)//触发添加事件
    {
        Response.Redirect("ImportantCaseEdit.aspx");
    }

    public void Clear()
    {
        this.txtId.Value = "";
        this.txtTitle.Value = "";        
        RadioControl1.ResetRadio();
    }
    /// <summary>
    /// 数据绑定
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The delete button must stay in cell index 7 of each data row, or FindControl finds
        // nothing and the next line fails.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            ImageButton ImbtnDelete = e.Row.Cells[7].FindControl("ImbtnDelete") as ImageButton;
            ImbtnDelete.Attributes.Add("onclick", "return confirm('确定要删除吗?')");
        }
    }

    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The argument is parsed before the name check, so every row command needs a numeric id;
        // any command other than Edit deletes, and the grid is rebound only when the delete
        // returns more than zero.
        int Id = Convert.ToInt32(e.CommandArgument);
        if (e.CommandName == "Edit")
        {
            string strWhere = Paging1.sqlWhere;
            string CurPage = Paging1.currentPageNum.ToString();
            string pageSize = Paging1.pageSize.ToString();
            Response.Redirect("ImportantCaseEdit.aspx?Id=" + Id + "&sw=" + CommonClass.ProtectWhere(strWhere) + "&cpn=" + CurPage + "&pz=" + pageSize);
        }
        else
        {
            if (ImportantCaseManager.DeleteImportantCaseById(Id) > 0)
                this.BindData();
        }

    }
}

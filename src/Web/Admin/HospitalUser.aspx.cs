/*
 * Lists hospital user accounts in a GridView through the Paging1 user control, which holds the
 * WHERE text, current page and page size and fetches the rows. A search builds a filter from the
 * Id, UserName and IsUse inputs and restarts at page one, while each paging event rebinds. Edit
 * links carry the list state to HospitalUserEdit.aspx, and Page_Load restores that state on
 * return. Other row commands call ModifyHospitalUserIsUse rather than deleting the account.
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
using System.Web.Compilation;

using DAL;

public partial class Admin_HospitalUser : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {


            // Rows are bound on first load only when sw, cpn and pz are all present, as when
            // returning from the edit page.
            if (Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {

                // sw is decoded with UnprotectWhere; non-integer cpn or pz makes Convert.ToInt32
                // throw FormatException.
                Paging1.sqlWhere = CommonClass.UnprotectWhere(Request.QueryString["sw"].ToString());
                Paging1.currentPageNum = Convert.ToInt32(Request.QueryString["cpn"].ToString());
                Paging1.pageSize = Convert.ToInt32(Request.QueryString["pz"].ToString());
                this.BindData();

            }
        }
        // Handlers are attached on every request because the wiring is not kept between requests.
        this.btnSel.Click += new EventHandler(btnSel_Click);
        this.btnIn.Click += new EventHandler(btnIn_Click);

        this.Paging1.FirstClick += new Admin_UserControls_Paging.DelegateFirstPage(Paging1_FirstClick);
        this.Paging1.EventNextClick += new Admin_UserControls_Paging.DelegateNextPage(Paging1_EventNextClick);
        this.Paging1.EventPreClick += new Admin_UserControls_Paging.DelegatePrePage(Paging1_EventPreClick);
        this.Paging1.EventLastClick += new Admin_UserControls_Paging.DelegateLastPage(Paging1_EventLastClick);
        this.Paging1.EventGetClick += new Admin_UserControls_Paging.DelegateGetPage(Paging1_EventGetClick);
        this.Paging1.EventPageSizeClick += new Admin_UserControls_Paging.DelegatePageSize(Paging1_EventPageSizeClick);

    }

    //按条件查询
    private void btnSel_Click(object sender, EventArgs e)
    {
        StringBuilder strBul = new StringBuilder();

        string id = txtId.Value;
        string title = txtTitle.Value;

        string isUse = RadioControl1.GetRadio();
        strBul.Append(CommonClass.AddStr("Id", id, ""));

        // The title box filters the UserName column and is passed "1" as the third argument,
        // unlike Id and IsUse.
        strBul.Append(CommonClass.AddStr("UserName", title, "1"));
        strBul.Append(CommonClass.AddStr("IsUse", isUse, ""));
        // 1=1 is always true and narrows nothing.
        strBul.Append(" 1=1");
        Paging1.sqlWhere = strBul.ToString();
        // A new search always restarts at page 1.
        Paging1.currentPageNum = 1;
        this.BindData();
        // The inputs are cleared after binding; the filter lives on in Paging1.sqlWhere.
        this.Clear();

    }

    //数据查询
    //绑定数据
    public void BindData()
    {

        // Fetches rows for the current filter and page, refreshes the paging buttons, then binds
        // the grid.
        DataTable dtb = Paging1.GetData();
        Paging1.SetBtnPagingState();
        CommonClass.BindDatas(this.GridView1, dtb);

    }

    //分页效果
    private void Paging1_FirstClick(object sender, EventArgs e)
    {
        // All paging events rebind from the paging control's current state.
        this.BindData();

    }

    protected void Paging1_EventNextClick(object sender, EventArgs e)
    {
        this.BindData();

    }

    protected void Paging1_EventPreClick(object sender, EventArgs e)
    {
        this.BindData();
    }

    protected void Paging1_EventGetClick(object sender, EventArgs e)
    {
        this.BindData();

    }

    protected void Paging1_EventLastClick(object sender, EventArgs e)
    {
        this.BindData();


    }

    protected void Paging1_EventPageSizeClick(object sender, EventArgs e)
    {
        this.BindData();

    }


    //添加
    private void btnIn_Click(object sender, EventArgs e)
    {
        // Opening the edit page with no query string puts it in add mode.
        Response.Redirect("HospitalUserEdit.aspx");

    }

    //清除条件
    public void Clear()
    {
        // Only the title and radio are reset here; txtId keeps its value.
        txtTitle.Value = "";
        RadioControl1.ResetRadio();
    }

    #region 为删除按钮添加确定框

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Cells[5] must stay the column holding ImbtnDelete; if the user cancels the confirm
        // dialog, no postback is sent.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            (e.Row.Cells[5].FindControl("ImbtnDelete") as ImageButton).Attributes.Add("onclick", "return confirm('确定要删除吗?')");
        }

    }

    #endregion

    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        // The argument is converted before the command name is checked, so a non-numeric value
        // throws for any command.
        int id = Convert.ToInt32(e.CommandArgument);


        if (e.CommandName == "Edit")
        {
            string sw, cpn, pz;
            sw = Paging1.sqlWhere;
            cpn = Paging1.currentPageNum.ToString();
            pz = Paging1.pageSize.ToString();

            // The filter is encoded with ProtectWhere and travels with the page number and size,
            // so the edit page can return to this view.
            Response.Redirect("HospitalUserEdit.aspx?Id=" + id + "&sw=" + CommonClass.ProtectWhere(sw) + "&cpn=" + cpn + "&pz=" + pz);
        }
        else
        {
            // Any command other than Edit goes through ModifyHospitalUserIsUse, and the grid is
            // rebound only when it reports more than zero rows.
            if (HospitalUserService.ModifyHospitalUserIsUse(id) > 0)
            {
                this.BindData();

            }

        }



    }



}

/*
 * Edit form for one science record; adding and modifying share the same form. A first GET with Id,
 * sw, cpn and pz loads the record, stores the list's filter, page and size in hidden fields and
 * captions the button "修改". Any other first load captions it "添加". btnIn_Click reads that caption
 * to choose add or modify. A successful modify redirects back to Science.aspx at the same list
 * position.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;
using DAL;
using Models;

public partial class Admin_ScienceEdit : System.Web.UI.Page
{
    /// <summary>
    /// Id holds a value only during the first GET that loads a record; after a postback it is ""
    /// again, so saving takes the Id from txtId.
    /// </summary>
    string Id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //进行判断
            if (Request.QueryString["Id"] != null && Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {
                // The query string is not sent again on postback, so the list state is kept in
                // hidden fields for the save and return paths.
                HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                HFpageSize.Value = Request.QueryString["pz"].ToString();
                Id = Request.QueryString["Id"].ToString();

                //赋值到控件里进行修改
                Set();
                // The caption is also the mode switch read by btnIn_Click, so "修改" here means the
                // next save modifies.
                btnIn.Text = "修改";
            }
            else
            {
                btnIn.Text = "添加";
            }
        }
        btnIn.Click += new EventHandler(btnIn_Click);
        btnReturn.Click += new EventHandler(btnReturn_Click);
    }

    //添加/修改
    private void btnIn_Click(object sender, EventArgs e)
    {
        string fId = txtId.Value;
        string fTitle = txtTitle.Value;//标题
        string fViewUser = txtViewUser.Value;//排序
        string fIsUse = RadioControl3.GetRadio();//是否常用,false no; true yes
        string fDescription = FCKeditor1.Value;//内容
        Science perscience = new Science();
        perscience.STitle = fTitle;
        // When IsNumber returns false the handler stops and saves nothing.
        if (!CommonClass.IsNumber(fViewUser, this))
            return;
        // A blank sort value is stored as 1000; "7" is stored as 7.
        perscience.ViewUser = (fViewUser == "") ? (int)1000 : Convert.ToInt32(fViewUser);
        perscience.IsUse = fIsUse;
        perscience.Description = fDescription;
        // The record is stamped with the logged-in user's Id, or 0 when the session holds none.
        perscience.InUser = (Session["User_Id"] == null ? 0 : Convert.ToInt32(Session["User_Id"]));
        perscience.InTime = System.DateTime.Now;
        if (btnIn.Text == "添加")
        {
            // After a successful add the page shows a message and stays put, leaving the inputs
            // filled.
            if (ScienceService.AddScience(perscience) > 0)
            {
                CommonClass.ShowMessage("添加成功！",this);
            }
            else
            {
                CommonClass.ShowMessage("添加失败！",this);
            }
        }
        else
        {
            // A blank txtId is passed to the modify call as Id 0.
            perscience.Id = (fId == "" ? (int)0 : Convert.ToInt32(fId));
            if (ScienceService.ModifyScience(perscience) > 0)
            {
                CommonClass.ShowMessage("修改成功！", this);
                // A successful modify returns to the list at the filter, page and size saved in
                // the hidden fields.
                CommonClass.Redirect(CommonClass.ListUrl("Science.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
            }
            else
            {
                CommonClass.ShowMessage("修改失败！", this);
            }
        }
    }
	
	//返回
    private void btnReturn_Click(object sender, EventArgs e)
    {
        // In add mode the hidden fields were never filled from a query string, so the return URL
        // uses whatever values the markup gives them.
        Response.Redirect(CommonClass.ListUrl("Science.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));
    }
    
    #region 方法
    //赋值方法
    private void Set()
    {
        // Set needs the Id assigned in Page_Load, so it runs only after that line.
        Science perscience = ScienceService.GetScienceById(Id);
        txtId.Value = Id.ToString();

        txtTitle.Value = perscience.STitle.ToString();
        txtViewUser.Value = perscience.ViewUser.ToString();
        FCKeditor1.Value = perscience.Description.ToString();
        // IsUpdate is turned on before SetRadio so the radio control treats the value as a stored
        // record's.
        RadioControl3.IsUpdate = true;
        RadioControl3.SetRadio(perscience.IsUse.ToString());
    }
    private void Clear()
    {
        txtId.Value = "";
        txtTitle.Value = "";
        txtViewUser.Value = "";
    }
    #endregion
}

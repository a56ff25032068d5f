/*
 * Lets an admin reply to an online consultation. The page only works in reply mode: without Id and
 * the list state in the query string it goes straight back to OnlineConsult.aspx. Set shows the
 * patient's details and any earlier reply. Saving writes the reply text, a replied flag, the
 * replying user and the time through ModifyOnLineConsult, then returns to the list with its filter
 * and paging.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using BLL;
using Models;
using DAL;
using Tools;

public partial class Admin_OnlineConsultEdit : System.Web.UI.Page
{
  
    protected void Page_Load(object sender, EventArgs e)
    {

        if (IsPostBack == false)
        {
            // If any of the four parameters is missing, the page sends the user back to the list.
            if (Request.QueryString["Id"] != null && Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {

                HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                HFpageSize.Value = Request.QueryString["pz"].ToString();

                // The id is kept only for this request; the reply handler reads it from txtId
                // instead.
                Id = Request.QueryString["Id"].ToString();
                this.Set();
                btnIn.Text = "回复";

            }
            else
            {
                Response.Redirect("OnlineConsult.aspx");
            }


        }
        // Handlers are attached on every request because the wiring is not kept between requests.
        this.btnIn.Click += new EventHandler(btnIn_Click);
        this.btnReturn.Click += new EventHandler(btnReturn_Click);

    }
    //回复咨询
    private void btnIn_Click(object sender, EventArgs e)
    {

        string Id1 = txtId.Value;
     
        OnLineConsult model = new OnLineConsult();
                                                                                                                  
        // Only the paragraph tags are removed and their text is kept, so "<p>Rest</p><p>Drink</p>"
        // is stored as "RestDrink".
        model.ReplyContent = FCKeditor1.Value.Replace("<p>", "").Replace("</p>", "");
        // Marks the consultation as answered with the string "1".
        model.IsReply = "1";
        // The replier is the logged-in user from session, or 0 when no User_Id is stored.
        model.ReplayDoctor = Session["User_Id"] == null ? 0 : Convert.ToInt32(Session["User_Id"]);
        model.ReplayTime = DateTime.Now;
        // The caption is set to 回复 on every valid load, so this branch is the only path.
        if (btnIn.Text == "回复")
        {
            // An empty id becomes 0.
            model.Id = Id1 == "" ? 0 : Convert.ToInt32(Id1);

            if (OnLineConsultService.ModifyOnLineConsult(model) > 0)
            {
                CommonClass.ShowMeg("回复成功！", this);
                 

                // Only a successful update returns to the list with its saved filter and paging.
                CommonClass.Redirect(CommonClass.ListUrl("OnlineConsult.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
               

            }
            else
            {
                CommonClass.ShowMeg("修改失败！", this);
                
            }

        }

    }

    //返回
    private void btnReturn_Click(object sender, EventArgs e)
    {
        // Returns to the list without saving.
        Response.Redirect(CommonClass.ListUrl("OnlineConsult.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));

    }


    //修改
    private void Set()
    {
        // Loads the consultation and copies each shown field with ToString, including the
        // patient's sex into the radio control.
        OnLineConsult model = OnLineConsultService.GetOnLineConsultById(Id);
       
        txtId.Value = Id.ToString();
        txtTitle.Value = model.CName.ToString();
        RadioControl1.IsUpdate = true;
        RadioControl1.SetRadio(model.Sex.ToString());
        txtAge.Value = model.Age.ToString();
        txtPhone.Value = model.Phone.ToString();
        txtEmail.Value = model.Email.ToString();
        txtDiseaseTime.Value = model.DiseaseTime.ToString();
        txtContinueTime.Value = model.ContinueTime.ToString();
        // The editor is preloaded with the stored reply, so a second reply starts from the earlier
        // text.
        FCKeditor1.Value = model.ReplyContent.ToString();
        txtDiseaseDes.Value = model.DiseaseDes.ToString();
        txtCure.Value = model.Cure.ToString();


    }


    //清除条件
    private void Clear()
    {
        

    }

    //当前咨询Id

    private string Id = "";

}

/*
 * Adds or edits one H_new record. On the first request, an Id together with the list's sw, cpn and
 * pz values puts the page into edit mode: Set loads the record into the form, and the list state
 * goes into hidden fields so it survives postbacks. btnIn_Click builds a record from the form and
 * adds or modifies it depending on the button's text. A successful edit, or btnReturn_Click, sends
 * the user back to H_New.aspx with the saved list state.
 */
using System;
using Models;
using DAL;
using BLL;
using Tools;

    public partial class Admin_H_NewEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Filled only on the first request in edit mode; on postbacks it is empty again, so
        /// btnIn_Click reads the id from txtId, which Set fills.
        /// </summary>
        private string Id = "";
        protected void Page_Load(object sender, EventArgs e)
        {
                       
            if (!IsPostBack)
            {
                if (Request.QueryString["Id"] != null && Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
                {
                    HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                    HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                    HFpageSize.Value = Request.QueryString["pz"].ToString();
                    Id = Request.QueryString["Id"].ToString();
                    Set();
                    // btnIn_Click uses this button text as the mode flag, so these labels must
                    // match the literal it compares against.
                    this.btnIn.Text = "修改";
                }
                else
                {
                    this.btnIn.Text = "添加";
                }
            }
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);


        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            string strId = this.txtId.Value;
            string strTitle = this.txtTitle.Value;
            string strSubHead = this.txtSubHead.Value;
            string strViewUser = this.txtViewUser.Value;
            string strIsNew = RadioControl1.GetRadio();
            string strIsUse = RadioControl3.GetRadio();
            string strMainBody = this.FCKeditor1.Value;
            Models.H_new H_Data = new Models.H_new();
            H_Data.Title = strTitle;
            H_Data.SubHead = strSubHead;
            // A value that fails the IsNumber check stops the save before anything is written.
            if (!CommonClass.IsNumber(strViewUser, this))
                return;
            // An empty view count becomes 100; for example, "" gives 100 and "25" gives 25.
            H_Data.ViewUser = strViewUser == "" ? 100 : Convert.ToInt32(strViewUser);
            H_Data.IsNew = strIsNew;
            H_Data.IsUse = strIsUse;
            H_Data.MainBody = strMainBody;
            // Without a User_Id in the session, the record is stored with InUser 0.
            H_Data.InUser = Session["User_Id"] == null ? 0 : Convert.ToInt32(Session["User_Id"]);
            H_Data.InTime = System.DateTime.Now;//得到别是内容创建日期时间
            if (this.btnIn.Text == "添加")
            {
                if (H_newService.AddH_new(H_Data) > 0)
                {
                    CommonClass.ShowMeg("添加成功！", this);
                }
                else
                    CommonClass.ShowMeg("添加失败！", this);
            }
            else
            {
                // An empty txtId gives Id 0.
                H_Data.Id = strId == "" ? 0 : Convert.ToInt32(strId);
                if (H_newService.ModifyH_new(H_Data) > 0)
                {
                    CommonClass.ShowMeg("修改成功！", this);
                    // Only a successful modify returns to the list; after a successful add the
                    // form stays open.
                    CommonClass.Redirect(CommonClass.ListUrl("H_New.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
                }
                else
                    CommonClass.ShowMeg("修改失败！", this);
            }
        }

        
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Response.Redirect(CommonClass.ListUrl("H_New.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));
        }

        private void Set()
        {
            Models.H_new H_Data = H_newService.GetH_newById(Id);
            this.txtId.Value = Id.ToString();
            this.txtTitle.Value = H_Data.Title.ToString();
            this.txtSubHead.Value = H_Data.SubHead.ToString();
            this.txtViewUser.Value = H_Data.ViewUser.ToString();
            this.FCKeditor1.Value = H_Data.MainBody.ToString();
            RadioControl1.IsUpdate = true;//控制只执行一次
            RadioControl1.SetRadio(H_Data.IsNew.ToString());
            RadioControl3.IsUpdate = true;//控制只执行一次
            RadioControl3.SetRadio(H_Data.IsUse.ToString());
        }

        private void Clear()
        {
            this.txtId.Value = "";
            this.txtTitle.Value = "";
            this.txtSubHead.Value = "";
            this.txtViewUser.Value = "";
           
        }
    }

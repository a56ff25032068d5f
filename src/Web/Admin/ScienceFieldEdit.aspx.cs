/*
 * Adds or edits one ScienceField record made of a title, a view count, an IsUse choice and a
 * rich-text description. The first request enters edit mode when Id, sw, cpn and pz are all
 * present; it then loads the record through Set and keeps the list state in hidden fields across
 * postbacks. btnIn_Click builds the record from the form and adds or modifies it depending on the
 * button text. A successful edit, or the return button, goes back to ScienceField.aspx with that
 * list state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Tools;
using Models;
using BLL;
using DAL;
public partial class Admin_ScienceFieldEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Filled only on the first request in edit mode; postbacks take the id from txtId, which
        /// Set fills.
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
                    // btnIn_Click uses this text as the mode flag, so it must match the literal
                    // compared there.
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
            string strViewUser = this.txtViewUser.Value;
            string strIsUse = RadioControl3.GetRadio();
            string strMainBody = this.FCKeditor1.Value;
            Models.ScienceField H_Data = new Models.ScienceField();
            H_Data.FTitle = strTitle;
            // A value that fails the IsNumber check ends the handler before any save.
            if (!CommonClass.IsNumber(strViewUser, this))
                return;
            // An empty view count becomes 1000 here; for example, "" gives 1000 and "40" gives 40.
            H_Data.ViewUser = strViewUser == "" ? 1000 : Convert.ToInt32(strViewUser);
            H_Data.IsUse = strIsUse;
            H_Data.Description = strMainBody;
            // A missing User_Id in the session stores InUser as 0.
            H_Data.InUser = Session["User_Id"] == null ? 0 : Convert.ToInt32(Session["User_Id"]);
            H_Data.InTime = System.DateTime.Now;//得到别是内容创建日期时间
            if (this.btnIn.Text == "添加")
            {
                if (DAL.ScienceFieldService.AddScienceField(H_Data) > 0)
                {
                    CommonClass.ShowMessage("添加成功！", this);
                }
                else
                    CommonClass.ShowMessage("添加失败！", this);
            }
            else
            {
                // An empty txtId gives Id 0.
                H_Data.Id = strId == "" ? 0 : Convert.ToInt32(strId);
                if (DAL.ScienceFieldService.ModifyScienceField(H_Data) > 0)
                {
                    CommonClass.ShowMessage("修改成功！", this);
                    // Only a successful modify returns to the list; after an add the form stays
                    // open.
                    CommonClass.Redirect(CommonClass.ListUrl("ScienceField.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
                }
                else
                    CommonClass.ShowMessage("修改失败！", this);
            }
        }

        
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Response.Redirect(CommonClass.ListUrl("ScienceField.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));
        }

        private void Set()
        {
            Models.ScienceField H_Data = DAL.ScienceFieldService.GetScienceFieldById(Id);

            this.txtId.Value = Id.ToString();
            this.txtTitle.Value = H_Data.FTitle.ToString();
            this.txtViewUser.Value = H_Data.ViewUser.ToString();
            this.FCKeditor1.Value = H_Data.Description.ToString();
           RadioControl3.IsUpdate = true;//控制只执行一次
            RadioControl3.SetRadio(H_Data.IsUse.ToString());
        }

        private void Clear()
        {
            this.txtId.Value = "";
            this.txtTitle.Value = "";         
            this.txtViewUser.Value="";
          
        }
    }

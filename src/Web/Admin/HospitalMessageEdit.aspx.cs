/*
 * Adds or edits one HospitalMeg record, which holds only a rich-text description and an IsUse
 * choice. The first request switches to edit mode when Id, sw, cpn and pz are all in the query
 * string; it then loads the record and keeps the list state in hidden fields for later postbacks.
 * btnIn_Click chooses add or modify from the button's text. A successful edit, or the return
 * button, goes back to HospitalMessage.aspx with that list state.
 */
using System;
using Models;
using DAL;
using BLL;
using Tools;

    public partial class Admin_HospitalMessageEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Set only on the first request in edit mode; the save reads the id from txtId, which Set
        /// fills.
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
            string strIsUse = RadioControl3.GetRadio();
            string strMainBody = this.FCKeditor1.Value;
            Models.HospitalMeg H_Data = new Models.HospitalMeg();
            H_Data.Description = strMainBody;
            H_Data.IsUse = strIsUse;
            // A missing User_Id in the session stores InUser as 0.
            H_Data.InUser = Session["User_Id"] == null ? 0 : Convert.ToInt32(Session["User_Id"]);
            H_Data.InTime = System.DateTime.Now;//得到别是内容创建日期时间
            // This branch follows the button text set on the first load, so the two literals must
            // stay identical.
            if (this.btnIn.Text == "添加")
            {
                if (HospitalMegService.AddHospitalMeg(H_Data) > 0)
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
                if (HospitalMegService.ModifyHospitalMeg(H_Data) > 0)
                {
                    CommonClass.ShowMeg("修改成功！", this);
                    // Only a successful modify returns to the list; after an add the form stays
                    // open.
                    CommonClass.Redirect(CommonClass.ListUrl("HospitalMessage.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
                }
                else
                    CommonClass.ShowMeg("修改失败！", this);
            }
        }

        
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Response.Redirect(CommonClass.ListUrl("HospitalMessage.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));
        }

        private void Set()
        {
            Models.HospitalMeg H_Data = HospitalMegService.GetHospitalMegById(Id);
            this.txtId.Value = Id.ToString();
            this.FCKeditor1.Value = H_Data.Description.ToString();
            RadioControl3.IsUpdate = true;//控制只执行一次
            RadioControl3.SetRadio(H_Data.IsUse.ToString());
        }

        private void Clear()
        {
            this.txtId.Value = "";
        }
    }

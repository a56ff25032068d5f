/*
 * Serves an admin form that adds a hospital user account or edits one, with the mode picked on
 * first load from the query string and then kept in the save button's caption. The password box is
 * hashed with EncryptHelp.MD5Encrypt before it goes on the model. On update, an empty box keeps
 * the stored hash, and a successful save returns to HospitalUser.aspx with the filter and paging
 * state kept in hidden fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Models;
using DAL;
using Tools;

public partial class Admin_HospitalUserEdit : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            // All four parameters are required for edit mode; missing any one of them gives add
            // mode.
            if (Request.QueryString["Id"] != null && Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {

                HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                HFpageSize.Value = Request.QueryString["pz"].ToString();
                // The id is held only for this request; later postbacks read it back from txtId.
                Id = Request.QueryString["Id"].ToString();
                this.Set();

                // btnIn_Click adds only when the caption is exactly 添加 and updates otherwise.
                btnIn.Text = "修改";
            }
            else
            {
                btnIn.Text = "添加";

            }        

        }
        // Handlers are attached on every request because click events fire after Page_Load and the
        // wiring is not kept.
        this.btnIn.Click += new EventHandler(btnIn_Click);
        this.btnReturn.Click += new EventHandler(btnReturn_Click);

    }



    //添加
    private void btnIn_Click(object sender, EventArgs e)
    {

        string Id1 = txtId.Value;
        string title = txtTitle.Value;
        // The hash is computed even when the box is empty; on update that value is then replaced
        // by the stored hash.
        string passwd = EncryptHelp.MD5Encrypt(txtpwd.Value);
        string isUse = RadioControl3.GetRadio();

        HospitalUser model = new HospitalUser();
        model.UserName = title;
        model.Pwd = passwd;     
        model.IsUse = isUse;
        
        if (btnIn.Text == "添加")
        {
            if (HospitalUserService.AddHospitalUser(model) > 0)
            {
                CommonClass.ShowMeg("添加成功！", this);             
                
            }
            else
            {
                CommonClass.ShowMeg("添加失败！", this);
                
            }


        }
        else
        {
            // An empty id becomes 0.
            model.Id = Id1 == "" ? 0 : Convert.ToInt32(Id1);
            if (txtpwd.Value == "") model.Pwd = HospitalUserService.GetHospitalUserById(Id1).Pwd;//不填密码时保留原密码

            if (HospitalUserService.ModifyHospitalUser(model) > 0)
            {
                CommonClass.ShowMeg("修改成功！", this);
                // Only a successful update returns to the list; an add stays on the form.
                CommonClass.Redirect(CommonClass.ListUrl("HospitalUser.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);               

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
        // Returns to the list without saving and restores its filter and paging.
        Response.Redirect(CommonClass.ListUrl("HospitalUser.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));

    }

    

    //修改
    private void Set()
    {
        // Set never fills txtpwd, so an edit starts with an empty password box, and saving without
        // typing one keeps the old hash.
        HospitalUser model = HospitalUserService.GetHospitalUserById(Id);
        txtId.Value = Id.ToString();
        txtTitle.Value = model.UserName.ToString();    

        // Marks the radio control as editing an existing record, then selects the stored IsUse
        // value.
        RadioControl3.IsUpdate = true;
        RadioControl3.SetRadio(model.IsUse.ToString());

       

    }

    //清除条件
    private void Clear()
    {
        txtId.Value = "";
        txtTitle.Value = "";
        txtpwd.Value = "";
        RadioControl3.ResetRadio();

    }

    //当前用户Id

    private string Id = "";
}

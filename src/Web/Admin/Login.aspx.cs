/*
 * Admin login page: the click handler checks the typed code against the one in session, then
 * checks the name and password. It stores the user Id in session and redirects to Default.aspx
 * only for an enabled account.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Models;
using BLL;

public partial class Admin_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        AdminLogin.Click += new ImageClickEventHandler(AdminLogin_Click);
        AdminReset.Click += new ImageClickEventHandler(AdminReset_Click);
    }
    //用户登录
    private void AdminLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        string AdminName = txtName.Value;
        string AdminPwd = txtPwd.Value;
        string sqlvalidate = txtValidate.Value;//验证码
        // With no code in session the click does nothing at all, with no message.
        if (Session["ValidateCode"] != null)
        {
            string code = Session["ValidateCode"].ToString();
            // The code is removed before comparing, so each image allows exactly one attempt,
            // right or wrong.
            Session.Remove("ValidateCode");//验证码只用一次，再登录须换一张
            // The comparison is an exact, case-sensitive string match.
            if (sqlvalidate != code)
            {
                CommonClass.ShowMessage("验证码有误，请重新输入！",this);
                txtValidate.Value = "";
                return;
            }
            List<HospitalUser> apl = HospitalUserManager.AdminLogin(AdminName, AdminPwd);
            if (apl.Count != 0)
            {
                HospitalUser user = null;
                // Only the first matching user is used; the loop breaks after one item.
                foreach (HospitalUser o in apl)
                {
                    user = o;
                    break;
                }
                int Id;
                Id = user.Id;
                // An account counts as enabled only when IsUse prints as "1".
                if (user.IsUse.ToString() == "1")
                {
                    // The Id is stored as a string; the edit pages read it back with
                    // Convert.ToInt32.
                    Session["User_Id"] = Id.ToString();
                    Response.Redirect("Default.aspx");
                }
                else
                {
                    CommonClass.ShowMessage("用户未启用，请联系管理员！",this);
                }
            }
            else
            {
                CommonClass.ShowMessage("用户名或者密码输入错误，请重新输入！",this);
            }
        }
    }
    //重填
    private void AdminReset_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        txtName.Value = "";
        txtPwd.Value = "";
        txtValidate.Value = "";
    }
}

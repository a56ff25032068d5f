/*
 * Serves one form for both adding and modifying a hospital office (H_Offic) record. If the first
 * request carries Id, sw, cpn and pz, Set loads the record, the hidden fields keep the list page's
 * filter and paging, and the button reads "修改". Otherwise a default picture is shown and the
 * button reads "添加". The upload handler stores the saved image path in hospitalOfficeImg.
 * btnIn_Click reads that path with the other fields and calls AddH_Offic or ModifyH_Offic,
 * depending on the button text.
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

public partial class Admin_HospitalOfficeEdit : System.Web.UI.Page
{
    /// <summary>
    /// Set only during the first request. On postback, btnIn_Click reads the id from txtId, which
    /// Set filled.
    /// </summary>
    private String Id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // All four parameters are required; with any one missing the form opens empty in add
            // mode.
            if (Request.QueryString["Id"] != null && Request.QueryString["sw"]!= null
                && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {
                HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                HFpageSize.Value = Request.QueryString["pz"].ToString();
                Id = Request.QueryString["Id"].ToString();
                Set();
                btnIn.Text = "修改";
            }
            else
            {
                pic.ImageUrl = "../UserImage/yygk4.jpg";
                btnIn.Text = "添加";
            }
        }
        // Wired on every request, because handlers attached in code are not kept across postbacks.
        this.btnIn.Click += new EventHandler(btnIn_Click);
        this.btnReturn.Click += new EventHandler(btnReturn_Click);
    }
    #region 上传图片，大小要求不超过8M
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        bool isImage = false;
        if (pic_upload.HasFile)
        {
            string fileExtension = System.IO.Path.GetExtension(pic_upload.FileName).ToLower();
            
            isImage=Tools.UpImage.IsImage(fileExtension);
            if (isImage)
            {
                // The limit is 1024 * 8000 = 8,192,000 bytes; a file of exactly that size fails
                // the strict comparison.
                if (pic_upload.PostedFile.ContentLength < 1024 * 8000)
                {
                    string filedir = "~/UserImage/";
                    if (!System.IO.Directory.Exists(Server.MapPath(filedir)))
                        System.IO.Directory.CreateDirectory(Server.MapPath(filedir));
                    // The saved name is built from Tools.UpImage.CreatePasswordHash of the
                    // uploaded file name with argument 4, plus the lowercased extension.
                    string savepath = filedir + Tools.UpImage.CreatePasswordHash(pic_upload.FileName, 4) + fileExtension;
                    string serverpath = Server.MapPath(savepath);
                    pic_upload.PostedFile.SaveAs(serverpath);
                    if (savepath != "")
                        hospitalOfficeImg.Value = savepath;
                    else
                        hospitalOfficeImg.Value = "../UserImage/yygk4.jpg";
                    pic.ImageUrl=savepath;
                    lbl_pic.Text = "";
                }
                else
                {
                    // Rejections clear only the preview; hospitalOfficeImg keeps its earlier path,
                    // so that image is still saved with the record.
                    pic.ImageUrl = "";
                    lbl_pic.Text = "文件大小超出8M！请重新选择！";
                }
            }
            else
            {
                pic.ImageUrl = "";
                lbl_pic.Text = "要上传的文件类型不对！请重新选择！";
            }
        }
        else
        {
            pic.ImageUrl="";
            lbl_pic.Text = "请选择要上传的图片！";
        }
    }
    #endregion

    #region 添加按钮
    private void btnIn_Click(object sender, EventArgs e)
    {
        String Id = txtId.Value;
        String OName = txtOName.Value;
        String ViewUser = txtViewUser.Value;
        String IsUse = RadioControl3.GetRadio();
        String Description = FCKeditor1.Value;
        String ImgURL = hospitalOfficeImg.Value;
        H_Offic h = new H_Offic();
        h.OName = OName;
        // On a false result from IsNumber the handler returns before any record is built or saved.
        if (!CommonClass.IsNumber(ViewUser, this))
            return;
        // A blank view count is stored as 1000; "7" is stored as 7.
        h.ViewUser = ViewUser == "" ? 1000 : Convert.ToInt32(ViewUser);
        h.IsUse = IsUse;
        h.Description = Description;
        h.ImgURL = ImgURL;
        // InUser is 0 when the session has no User_Id.
        h.InUser = this.Session["User_Id"] == null ? 0 : Convert.ToInt32(this.Session["User_Id"]);
        h.InTime = DateTime.Now;
        if (btnIn.Text == "添加")
        {
            if (DAL.H_OfficService.AddH_Offic(h) > 0)
                CommonClass.ShowMessage("添加成功！", this);
            else
                CommonClass.ShowMessage("添加失败！", this);
        }
        else
        {
            // A blank txtId turns into Id 0 for the modify call.
            h.Id = Id == "" ? 0 : Convert.ToInt32(Id);
            if (DAL.H_OfficService.ModifyH_Offic(h) > 0)
            {
                CommonClass.ShowMessage("修改成功！", this);
                // Only a successful modify leaves the page, returning to HospitalOffic.aspx with
                // the saved filter, page number and page size. An add keeps the user on the form.
                CommonClass.Redirect(CommonClass.ListUrl("HospitalOffic.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
            }
            else
                CommonClass.ShowMessage("修改失败！", this);
        }
    }
    #endregion

    #region 返回按钮
    private void btnReturn_Click(object sender, EventArgs e)
    {
        // Builds the same return URL from the hidden fields, so the list reopens where the user
        // left it.
        Response.Redirect(CommonClass.ListUrl("HospitalOffic.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));
    }
    #endregion

    #region 根据Id选择一条科室信息
    /// <summary>
    /// Runs only from the first-request branch of Page_Load, after the Id field is assigned. It
    /// fills the controls from H_OfficService.GetH_OfficById.
    /// </summary>
    private void Set()
    {
        H_Offic h = H_OfficService.GetH_OfficById(Id);
        txtId.Value = Id.ToString();
        txtOName.Value = h.OName.ToString();
        txtViewUser.Value = h.ViewUser.ToString();
        FCKeditor1.Value = h.Description.ToString();
        hospitalOfficeImg.Value = h.ImgURL;
        pic.ImageUrl = h.ImgURL;
        // IsUpdate is set before SetRadio applies the stored IsUse value.
        this.RadioControl3.IsUpdate = true;
        this.RadioControl3.SetRadio(h.IsUse.ToString());
    }
    #endregion

    #region 清空所有添加框
    /// <summary>
    /// Clears the text boxes and the image path; the radio control and editor keep their values.
    /// </summary>
    private void Clear()
    {
        txtId.Value = "";
        txtOName.Value = "";
        txtViewUser.Value = "";
        hospitalOfficeImg.Value = "";
    }
    #endregion
}

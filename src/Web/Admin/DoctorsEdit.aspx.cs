/*
 * Serves one form for both adding and modifying a Doctor record. On the first request, a query
 * string carrying Id, sw, cpn and pz puts the form into modify mode. In that mode the hidden
 * fields keep the list page's filter and paging state, and Set loads the record into the controls.
 * Without those parameters the form starts with a default picture. The upload handler saves an
 * image and puts its path in doctorImg, where btnIn_Click picks it up with the other fields. The
 * button text set on load decides whether btnIn_Click adds or modifies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Models;

public partial class Admin_DoctorsEdit : System.Web.UI.Page
{
    /// <summary>
    /// Holds the query-string Id only during the first request. Each postback gets a new page
    /// instance, so btnIn_Click reads the id back from txtId instead.
    /// </summary>
    private String Id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // All four parameters must be present for modify mode; a link carrying only Id opens
            // the form in add mode.
            if (Request.QueryString["Id"] != null && Request.QueryString["sw"] != null
                && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {
                HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                HFpageSize.Value = Request.QueryString["pz"].ToString();
                Id = Request.QueryString["Id"].ToString();
                Set();
                // The button text is the mode flag that btnIn_Click compares against.
                btnIn.Text = "修改";
            }
            else
            {
                pic.ImageUrl = "../UserImage/kp2.jpg";
                btnIn.Text = "添加";
            }
        }
        // Handlers are attached on every request, postbacks included, because event wiring done in
        // code is not kept between requests.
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

            isImage = Tools.UpImage.IsImage(fileExtension);
            if (isImage)
            {
                // The limit is 1024 * 8000 = 8,192,000 bytes; a file of exactly that size is
                // rejected because the test is strict.
                if (pic_upload.PostedFile.ContentLength < 1024 * 8000)
                {
                    string filedir = "~/UserImage/";
                    if (!System.IO.Directory.Exists(Server.MapPath(filedir)))
                        System.IO.Directory.CreateDirectory(Server.MapPath(filedir));
                    // The app-relative path, not the physical one, is kept in doctorImg so that it
                    // can be stored with the record and used directly as an ImageUrl.
                    string savepath = filedir + Tools.UpImage.CreatePasswordHash(pic_upload.FileName, 4) + fileExtension;
                    string serverpath = Server.MapPath(savepath);
                    pic_upload.PostedFile.SaveAs(serverpath);
                    if (savepath != "")
                        doctorImg.Value = savepath;
                    else
                        doctorImg.Value = "../UserImage/kp2.jpg";
                    pic.ImageUrl = savepath;
                    lbl_pic.Text = "";
                }
                else
                {
                    // On any rejection only the preview is blanked; doctorImg keeps the path it
                    // already held, so an earlier upload or loaded image is still saved.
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
            pic.ImageUrl = "";
            lbl_pic.Text = "请选择要上传的图片！";
        }
    }
    #endregion

    #region 添加按钮
    private void btnIn_Click(object sender, EventArgs e)
    {
        String Id = txtId.Value;
        String DName = txtDName.Value;
        String Duty = txtDuty.Value;
        String Position = txtPosition.Value;
        String GoodAt = txtGoodAt.Value;
        String DDL = this.DDLControl1.GetSelectDDL();
        String Sex = this.RadioControl1.GetRadio();
        String IsUse = this.RadioControl2.GetRadio();
        String ViewUser = txtViewUser.Value;
        String Description = FCKeditor1.Value;
        String ImgURL = doctorImg.Value;
        String WorkTime = txtWorkTime.Value;
        Doctor d = new Doctor();
        d.DName = DName;
        // CommonClass.IsNumber receives the page itself; on a false result the handler stops
        // before any database call.
        if (!CommonClass.IsNumber(ViewUser, this))
            return;
        // An empty view count defaults to 1000. For example, "" gives 1000 and "25" gives 25.
        d.ViewUser = ViewUser == "" ? 1000 : Convert.ToInt32(ViewUser);
        d.IsUse = IsUse;
        d.Duty = Duty;
        d.Position = Position;
        d.GoodAt = GoodAt;
        d.ImgURL = ImgURL;
        d.Description = Description;
        d.ImgURL = ImgURL;
        // With no office selected, H_Offic_Id becomes 0.
        d.H_Offic_Id = DDL == "" ? 0 : Convert.ToInt32(DDL);
        d.Sex = Sex;
        d.WorkTime = WorkTime;
        // InUser falls back to 0 when the session has no User_Id.
        d.InUser = this.Session["User_Id"] == null ? 0 : Convert.ToInt32(this.Session["User_Id"]);
        d.InTime = DateTime.Now;
        if (btnIn.Text == "添加")
        {
            if (DAL.DoctorService.AddDoctor(d) > 0)
                CommonClass.ShowMessage("添加成功！", this);
            else
                CommonClass.ShowMessage("添加失败！", this);
        }
        else
        {
            // The id comes from txtId, which Set filled on the first request.
            d.Id = Id == "" ? 0 : Convert.ToInt32(Id);
            if (DAL.DoctorService.ModifyDoctor(d) > 0)
            {
                CommonClass.ShowMessage("修改成功！", this);
                // After a successful modify, the list URL is rebuilt from the hidden fields so
                // Doctors.aspx reopens with the same filter, page number and page size. After an
                // add, the user stays on this form.
                CommonClass.Redirect(CommonClass.ListUrl("Doctors.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
            }
            else
                CommonClass.ShowMessage("修改失败！", this);
        }
    }
    #endregion

    #region 返回按钮
    private void btnReturn_Click(object sender, EventArgs e)
    {
        // Uses the same hidden-field state as a successful modify, so leaving the form returns to
        // the list view it was opened from.
        Response.Redirect(CommonClass.ListUrl("Doctors.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));
    }
    #endregion

    #region 根据Id选择一条Doctor信息
    /// <summary>
    /// Called only from the first-request branch of Page_Load, after the Id field is assigned. It
    /// loads the record through DoctorService.GetDoctorById and copies it into the controls.
    /// </summary>
    private void Set()
    {
        Doctor h = DAL.DoctorService.GetDoctorById(Id);
        txtId.Value = Id.ToString();
        txtDName.Value = h.DName.ToString();
        txtViewUser.Value = h.ViewUser.ToString();
        FCKeditor1.Value = h.Description.ToString();
        doctorImg.Value = h.ImgURL;
        pic.ImageUrl = h.ImgURL;
        txtGoodAt.Value = h.GoodAt;
        txtDuty.Value = h.Duty;
        txtPosition.Value = h.Position;
        txtWorkTime.Value = h.WorkTime;
        // IsUpdate is set before each SetRadio or BindData call. The office list is bound before
        // SetSelectDDL selects the record's office.
        this.RadioControl1.IsUpdate = true;
        this.RadioControl1.SetRadio(h.Sex.ToString());
        this.RadioControl2.IsUpdate = true;
        this.RadioControl2.SetRadio(h.IsUse.ToString());
        this.DDLControl1.IsUpdate = true;
        this.DDLControl1.BindData();
        this.DDLControl1.SetSelectDDL(h.H_Offic_Id);
    }
    #endregion

    #region 清空所有添加框
    /// <summary>
    /// Resets the text boxes and the office list; the radio buttons, editor and image fields are
    /// left unchanged.
    /// </summary>
    private void Clear()
    {
        txtId.Value = "";
        txtDName.Value = "";
        txtViewUser.Value = "";
        txtDuty.Value = "";
        txtGoodAt.Value = "";
        txtPosition.Value = "";
        txtWorkTime.Value = "";
        this.DDLControl1.ResetSelectDDL();
    }
    #endregion
}

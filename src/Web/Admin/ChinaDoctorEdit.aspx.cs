/*
 * Serves an admin form that either creates a drug record or edits an existing one. The mode is
 * chosen on first load from the query string and is then carried across postbacks by the caption
 * of the save button. In edit mode Set fills the form from DrugService, and hidden fields keep the
 * list page's filter, page number and page size so that saving or returning lands on the same list
 * view. The upload handler stores an image under ~/UserImage/ and passes its path to the save
 * handler through the drugImg hidden field. Saving copies the form into a Drug model and calls
 * AddDrug or ModifyDrug, treating a result above zero as success.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Models;
using DAL;
using Tools;

public partial class Admin_ChinaDoctorEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (IsPostBack == false)
        {
            // Edit mode needs all four parameters; if any one is missing the page falls back to
            // add mode, even when Id is present.
            if (Request.QueryString["Id"] != null && Request.QueryString["sw"] != null && Request.QueryString["cpn"] != null && Request.QueryString["pz"] != null)
            {

                // The filter text is stored exactly as received and handed back unchanged to
                // ListUrl on save or return.
                HFsqlWhere.Value = Request.QueryString["sw"].ToString();
                HFcurentPageNum.Value = Request.QueryString["cpn"].ToString();
                HFpageSize.Value = Request.QueryString["pz"].ToString();
                // This field holds the id only during this request; later postbacks read it from
                // txtId, which Set fills.
                Id = Request.QueryString["Id"].ToString();
                this.Set();

                // The caption doubles as the mode flag: btnIn_Click inserts only when it reads
                // exactly 添加 and updates otherwise, so changing either caption text changes the
                // behaviour.
                btnIn.Text = "修改";
            }
            else
            {
                // A new record starts with a default preview image until an upload replaces it.
                pic.ImageUrl = "../UserImage/tsyl14.jpg";
                btnIn.Text = "添加";

            }
         
        }
        // Handlers are attached on every request, postbacks included, because the wiring is not
        // kept between requests and click events are raised after Page_Load.
        this.btnIn.Click += new EventHandler(btnIn_Click);
        this.btnReturn.Click += new EventHandler(btnReturn_Click);

    }

    /// <summary>
    /// 上传图片
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {

        Boolean fileOK = false;

        if (pic_upload.HasFile)
        {

            // The extension is lower-cased, so PHOTO.JPG and photo.jpg both give .jpg to IsImage
            // and to the saved file name.
            String fileExtension = System.IO.Path.GetExtension(pic_upload.FileName).ToLower();

            fileOK = UpImage.IsImage(fileExtension);           



            if (fileOK)
            {
                // The size must be below 8,192,000 bytes; a file of exactly that size is refused.
                if (pic_upload.PostedFile.ContentLength < 8192000)
                {
                    String path = "~/UserImage/";

                    // The folder is created on first use so that SaveAs does not fail on a missing
                    // directory.
                    if (!System.IO.Directory.Exists(Server.MapPath(path)))
                    {
                        System.IO.Directory.CreateDirectory(Server.MapPath(path));
                    }
                    // The saved name is whatever CreatePasswordHash returns for the uploaded name
                    // with 4, followed by the lower-cased extension.
                    String path2 = path + UpImage.CreatePasswordHash(pic_upload.FileName, 4) + fileExtension;
                    String path1 = Server.MapPath(path2);

                    pic_upload.PostedFile.SaveAs(path1);

                    //传值
                    if (path2 != "")
                    {
                        // The app-relative path is parked in the hidden field so that it survives
                        // until the save button posts back, where btnIn_Click copies it into
                        // ImgURL.
                        drugImg.Value = path2;
                    }
                    else
                    {
                        drugImg.Value = "../UserImage/tsyl14.jpg";
                    }

                    // Shows the uploaded image at once and clears any earlier error text.
                    pic.ImageUrl = path2;
                    lbl_pic.Text = "";



                }
                else
                {
                    // Each rejection clears the preview and explains the reason in lbl_pic;
                    // drugImg keeps whatever path it held before.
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


    //添加药材
    private void btnIn_Click(object sender, EventArgs e)
    {

        // The id comes from the form field rather than the Id field, which is empty again on every
        // postback.
        string Id1 = txtId.Value;
        string dName = txtDName.Value;
        string imgUrl = drugImg.Value;
        string dContent = txtContent.Value;
        string effect = txtEffect.Value;
        string usage = txtUsage.Value;
        string description = FCKeditor1.Value;
        string buyUrl = txtBuyURL.Value;
        string viewUser = txtViewUser.Value;
        string isUse = RadioControl2.GetRadio();

        Drug model = new Drug();
        model.DName = dName;
        model.ImgURL = imgUrl;
        model.DContent = dContent;
        model.Effect = effect;
        model.Usage = usage;
        model.Description = description;
        model.BuyURL = buyUrl;
        // When IsNumber returns false the handler stops here and nothing is saved.
        if (!CommonClass.IsNumber(viewUser, this))
            return;
        // An empty view count becomes 1230; any other text is converted, so "57" gives 57.
        model.ViewUser = viewUser == "" ? 1230 : Convert.ToInt32(viewUser);
        model.IsUse = isUse;
        // Records the logged-in user from session, or 0 when no User_Id is stored.
        model.InUser = Session["User_Id"] == null ? 0 : Convert.ToInt32(Session["User_Id"]);
        model.InTime = DateTime.Now;

        if (btnIn.Text == "添加")
        {
          
            if (DrugService.AddDrug(model) > 0)
            {
                CommonClass.ShowMessage("添加成功！", this);
            }
            else
            {
                CommonClass.ShowMessage("添加失败！", this);
            }


        }
        else
        {
            // An empty id becomes 0.
            model.Id = Id1 == "" ? 0 : Convert.ToInt32(Id1);

            if (DrugService.ModifyDrug(model) > 0)
            {
                CommonClass.ShowMessage("修改成功！", this);
                // Only a successful update redirects back to the list with its saved filter and
                // paging; an add stays on the form.
                CommonClass.Redirect(CommonClass.ListUrl("ChinaDoctor.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize), this);
              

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
        // Leaves without saving and restores the list's filter, page number and page size.
        Response.Redirect(CommonClass.ListUrl("ChinaDoctor.aspx", HFsqlWhere, HFcurentPageNum, HFpageSize));

    }
    //修改
    private void Set()
    {
        // Fills each editable field from the stored record, so a save with no changes writes the
        // same values back; ImgURL goes to both the hidden field and the preview.
        Drug model = DrugService.GetDrugById(Id);
        txtId.Value = Id.ToString();
        txtDName.Value = model.DName.ToString();
        drugImg.Value = model.ImgURL;
        pic.ImageUrl = model.ImgURL;
        txtContent.Value = model.DContent;
        txtEffect.Value=model.Effect;
        txtUsage.Value=model.Usage;
        txtBuyURL.Value=model.BuyURL;
        txtViewUser.Value=model.ViewUser.ToString();
        FCKeditor1.Value = model.Description.ToString();

        // Marks the radio control as editing an existing record, then selects the stored IsUse
        // value.
        RadioControl2.IsUpdate = true;
        RadioControl2.SetRadio(model.IsUse.ToString());


    }

    //清除条件
    private void Clear()
    {
        txtId.Value = "";
        txtDName.Value = "";
        txtViewUser.Value = "";
        txtContent.Value = "";
        txtEffect.Value = "";
        txtUsage.Value = "";
        txtBuyURL.Value = "";

        RadioControl2.ResetRadio();

    }

    //当前药材Id

    private string Id = "";

}

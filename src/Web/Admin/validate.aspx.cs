/*
 * Renders a verification-code image as the whole response: it draws the image, encodes it as JPEG
 * in memory, clears any pending output and writes the bytes with an image/jpeg content type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Tools;
using System.Drawing;
using System.Drawing.Imaging;

public partial class Admin_validate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        VCode aVCode = new VCode();
        System.Drawing.Image code = aVCode.GetImage();//draw the image.
        MemoryStream m = new MemoryStream();

        code.Save(m, ImageFormat.Jpeg);

        // Clearing first keeps page markup out of the response, so the body holds only the JPEG
        // bytes.
        Response.ClearContent();
        Response.ContentType = "image/jpeg";
        Response.BinaryWrite(m.ToArray());
        code.Dispose();
    }
}

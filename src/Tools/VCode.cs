/*
 * Makes a captcha picture. It picks four random characters, stores them in the current session
 * under "ValidateCode", and draws them in dark blue over six random silver lines on a white 80×26
 * bitmap with a grey border.
 */
using System;
using System.Drawing;
using System.Web;

namespace Tools
{
    /// <summary>
    /// 验证码：画出随机的四位字符，并把字符存入 Session["ValidateCode"]
    /// </summary>
    public class VCode
    {
        /// <summary>
        /// One Random is shared by all requests. Random is not thread-safe, so every use below
        /// takes a lock on it.
        /// </summary>
        private static readonly Random random = new Random();
        private const string chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        public Image GetImage()
        {
            string code = "";
            lock (random)
            {
                for (int i = 0; i < 4; i++)
                    code += chars[random.Next(chars.Length)];
            }
            // The code goes into the session before drawing, so a later request can compare the
            // typed text. A call outside a request with session state fails here, because
            // HttpContext.Current or its Session is null.
            HttpContext.Current.Session["ValidateCode"] = code;

            Bitmap image = new Bitmap(80, 26);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            {
                g.Clear(Color.White);
                lock (random)
                {
                    for (int i = 0; i < 6; i++)
                        g.DrawLine(Pens.Silver, random.Next(image.Width), random.Next(image.Height), random.Next(image.Width), random.Next(image.Height));
                }
                g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
                g.DrawRectangle(Pens.Gray, 0, 0, image.Width - 1, image.Height - 1);
            }
            // The bitmap is not disposed here; the caller owns it.
            return image;
        }
    }
}

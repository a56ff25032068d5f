// FCKeditor 的替身（stand-in）：不是真正的富文本编辑器，只是一个多行文本框，
// 回发时读回其中的 HTML。只实现页面用到的 Value。
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : Control, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        /// <summary>
        /// Plain textarea, unlike FCKeditor's rich editing frame.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<textarea id=\"" + ClientID + "\" name=\"" + UniqueID + "\" rows=\"12\" cols=\"80\">");
            writer.Write(HttpUtility.HtmlEncode(Value));
            writer.Write("</textarea>");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Value = postCollection[postDataKey] ?? "";
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}

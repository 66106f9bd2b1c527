// Stand-in for FredCK.FCKeditorV2.FCKeditor (an outside rich-text editor no registry here serves).
// Renders a plain textarea whose posted text is the editor's Value.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : WebControl, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? string.Empty; }
            set { ViewState["Value"] = value; }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[UniqueID];
            if (posted != null)
            {
                Value = posted;
            }
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }

        /// <summary>
        /// A bare textarea here; the real FCKeditor renders a rich-text editor frame backed by a
        /// hidden field.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(string.Format("<textarea id=\"{0}\" name=\"{1}\" rows=\"12\" cols=\"80\">{2}</textarea>",
                ClientID, UniqueID, HttpUtility.HtmlEncode(Value)));
        }
    }
}

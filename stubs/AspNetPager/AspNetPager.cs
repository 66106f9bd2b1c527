// Stand-in for Wuqi.Webdiyer.AspNetPager (an outside pager control no registry here serves).
// Only the members the pages use: CurrentPageIndex (1-based), PageSize, RecordCount and the
// PageChanged event, raised by page links that post back.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int CurrentPageIndex
        {
            get { object v = ViewState["CurrentPageIndex"]; return v == null ? 1 : (int)v; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageSize
        {
            get { object v = ViewState["PageSize"]; return v == null ? 10 : (int)v; }
            set { ViewState["PageSize"] = value; }
        }

        public int RecordCount
        {
            get { object v = ViewState["RecordCount"]; return v == null ? 0 : (int)v; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageCount
        {
            get { return RecordCount == 0 ? 1 : (RecordCount - 1) / PageSize + 1; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int page;
            if (int.TryParse(eventArgument, out page) && page >= 1 && page <= PageCount)
            {
                CurrentPageIndex = page;
                // Unlike the real control, no cancellable PageChanging event is raised first.
                if (PageChanged != null)
                {
                    PageChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(string.Format("共{0}条 第{1}/{2}页 ", RecordCount, CurrentPageIndex, PageCount));
            // This stub links every page number, unlike the real AspNetPager, which shows
            // NumericButtonCount numbered buttons plus first, previous, next and last links.
            for (int i = 1; i <= PageCount; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.Write("<strong>" + i + "</strong> ");
                }
                else
                {
                    writer.Write(string.Format("<a href=\"{0}\">{1}</a> ", Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()), i));
                }
            }
        }
    }
}

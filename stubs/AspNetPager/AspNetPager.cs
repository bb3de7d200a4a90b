// Stand-in for the third-party AspNetPager control, which no registry here serves. It holds only what
// the site's pages use: RecordCount, PageSize, CurrentPageIndex (from 1) and the PageChanged event.
using System;
using System.Web.UI;

namespace AspNetPager
{
    public class AspNetPager : Control, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount { get; set; }

        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        // Runs after the page's own Page_Load, which sets RecordCount; the pages bind their lists here.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack && PageChanged != null)
                PageChanged(this, EventArgs.Empty);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null)
                PageChanged(this, EventArgs.Empty);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            int pages = (RecordCount + PageSize - 1) / PageSize;
            for (int i = 1; i <= pages; i++)
            {
                if (i == CurrentPageIndex)
                    writer.Write("<span>" + i + "</span> ");
                else
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
            }
        }
    }
}

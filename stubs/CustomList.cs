// Stand-in for the paged list control of the web_06 and web_02 templates (CustomList.dll): a DataList that shows one page of its data, renders page links, and raises PageIndexChanged on the first load and from those links.
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CustomList
{
    public class CustomList : DataList, IPostBackEventHandler
    {
        public event DataGridPageChangedEventHandler PageIndexChanged;

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 0 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public override object DataSource
        {
            get { return base.DataSource; }
            set
            {
                PagedDataSource paged = new PagedDataSource();
                paged.DataSource = (IEnumerable)value;
                paged.AllowPaging = true;
                paged.PageSize = PageSize;
                paged.CurrentPageIndex = CurrentPageIndex;
                ViewState["PageCount"] = paged.PageCount;
                base.DataSource = paged;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
                RaisePostBackEvent("0");
        }

        public void RaisePostBackEvent(string argument)
        {
            if (PageIndexChanged != null)
                PageIndexChanged(this, new DataGridPageChangedEventArgs(this, int.Parse(argument)));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            int pages = ViewState["PageCount"] == null ? 1 : (int)ViewState["PageCount"];
            writer.Write("<div>");
            for (int i = 0; i < pages; i++)
                writer.Write(i == CurrentPageIndex ? " " + (i + 1) : " <a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true) + "\">" + (i + 1) + "</a>");
            writer.Write("</div>");
        }
    }
}

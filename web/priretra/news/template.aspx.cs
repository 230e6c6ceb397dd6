/*
 * Saves the page found at an admin-entered URL as a fixed news.html inside the chosen language
 * folder under the active model path. On first load without a lan query value, Page_Load clears
 * the inline style of one language panel, the first of cn, hr, en and other whose digit appears in
 * languagesa("0"). Button1 takes the model path from the first DB_Model row that has both visible
 * and isright set, downloads the URL as UTF-8, writes the file and prints a link to it; when no
 * model row matches, nothing is fetched or written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Net;
using FredCK.FCKeditorV2;
public partial class priretra_news_template : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if(Session["Adminlogin"]==null)
		{
			Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
			Response.End();
		}
		if(!IsPostBack&&Request.QueryString["lan"]==null)
		{
			if(access.languagesa("0").IndexOf("1")!=-1)
			{
				cn.Style.Value="";
			}
			else if(access.languagesa("0").IndexOf("2")!=-1)
			{
				hr.Style.Value="";
			}
			else if(access.languagesa("0").IndexOf("3")!=-1)
			{
				en.Style.Value="";
			}
			else if(access.languagesa("0").IndexOf("4")!=-1)
			{
				other.Style.Value="";
			}
		}
	}
	protected void Button1_Click(object sender, EventArgs e)
	{
		string sql;
		string strLink="";
		sql="select top 1 * from DB_Model where visible=true and isright=true";
		DataTable dt=new DataTable();
		dt=access.GreatDs(sql).Tables[0];
		if(dt.Rows.Count>0)
		{
			strLink="/"+ dt.Rows[0]["path"].ToString() + "/";
			//---得到资源
			Encoding code = Encoding.GetEncoding("utf-8");
			StreamReader   sr   =null;   
			StreamWriter sw = null;
			string strcont=null;
			// Whatever address is typed into url is requested by the server and read whole as
			// UTF-8.
			WebRequest myrequest = WebRequest.Create(url.Text.Trim()); 
			WebResponse myresponse = myrequest.GetResponse();
			sr = new StreamReader(myresponse.GetResponseStream(), code);
			try
			{
				sr = new StreamReader(myresponse.GetResponseStream(), code);
				strcont = sr.ReadToEnd();
			} 
			catch (Exception x)
			{
				throw(x);
			}
			finally
			{
				sr.Close();
			}
			// The name is fixed, so each run overwrites the news.html already in that language
			// folder.
			string temppath="news.html";
			try
			{
				sw = new StreamWriter(Server.MapPath(strLink+ DropDownList1.SelectedValue + "/") + temppath, false, code);
				sw.Write(strcont);
				sw.Flush();
			}
		   catch (Exception x)
		   {
			   throw (x);
		   }
		   finally
		   {
			   if (sw != null) sw.Close();
			   // The link is built from the same parts as the file path, e.g. model path m1 and
			   // language cn give /m1/cn/news.html.
			   Response.Write("恭喜<a href=" + strLink + DropDownList1.SelectedValue + "/" + temppath + " target=_blank>" + temppath + "</a>已经生成！");
			}
		}
	}
}

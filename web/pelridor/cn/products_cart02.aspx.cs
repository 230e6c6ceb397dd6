/*
 * Handles the second step of an inquiry. On the first load, the request's orderid is passed
 * through re.replace and stored in a control, or "0" is stored if it is absent. On submit, the
 * contact form fields are written onto that DB_Order row, but only after a check that the row
 * belongs to the current member or to the visitor's temporary id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class pelridor_products_cart02 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request["orderid"] != null)
            {
                orderid.Text = re.replace(Request["orderid"]);
            }
            else
            {
               orderid.Text = "0";
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int orderNumber;
        // If TryParse fails, orderNumber is left at 0.
        int.TryParse(orderid.Text, out orderNumber);
        //只能补充自己的询盘：会员的(flag=true)，或游客临时ID下的(flag=false)
        if (access.GreatDs("select orderid from DB_Order where orderid=@p0 and memberid=@p1 and flag=@p2", orderNumber, Session["memberid"] ?? Session["tempid"], Session["memberid"] != null).Tables[0].Rows.Count == 0)
        {
            // Response.End stops the request here, so the update below does not run when no
            // matching row is found.
            Response.Write("<script>alert('对不起，操作失败！');window.history.go(-1);</script>");
            Response.End();
        }
        string susername;
        // The name is stored as name2 followed by name1. The four phone parts and the three fax
        // parts are joined with no separators. The WHERE clause uses the parsed number, not the
        // control's text.
        susername = "update DB_Order set sex='" + re.replace(sex.Value) + "',cname='" + re.replace(name2.Value)+re.replace(name1.Value) + "',company='" + re.replace(company.Value) + "',email='" + re.replace(email.Value) + "',address='"+re.replace(address.Value)+"',city='"+re.replace(city.Value)+"',area='"+re.replace(area.Value)+"',post='"+re.replace(post.Value)+"',country='" + re.replace(country.Value) + "',jobname='" + re.replace(jobname.Value) + "',tel='" + re.replace(tel1.Value) + re.replace(tel2.Value)+re.replace(tel3.Value) + re.replace(tel4.Value) + "',fax='" + re.replace(fax1.Value) +re.replace(fax2.Value)+re.replace(fax3.Value) + "',companyurl='" + re.replace(companyurl.Value) + "',companydate='" + re.replace(companydate.Value) + "',totals='"+re.replace(totals.Value)+"',business='" + re.replace(business.Value) + "',remart='" + re.replace(remart.Text) + "'  where orderid="+orderNumber.ToString()+"";
        access.DoSql(susername);
        Response.Write("<script>alert('询盘留言成功！');window.location.href='products.aspx';</script>");
        Response.End();

    }

}

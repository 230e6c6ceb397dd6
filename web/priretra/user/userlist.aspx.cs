/*
 * Lists every DB_Adminlogin row in a paged GridView and deletes the rows whose check boxes are
 * ticked. The page uses the same session guard as the add page. RowDataBound adds the client hooks
 * for each row, and Button1's click runs the CheckSelect script before it posts back.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class userlist : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected GridView GridView1;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        else
        {
            // Set on every request, so the client check is present after each postback as well.
            Button1.Attributes["onclick"] = "return CheckSelect(true);";
            if (!IsPostBack)
            {
                // Binds only on first load; after that, paging rebinds through
                // GridView1_PageIndexChanging.
                bind();
            }
        }
    }
    #region 数据绑定
    private void bind()
    {
        string sql = "select * from DB_Adminlogin";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
    #endregion
    #region GridView

    protected void GridView1_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
    {          
    }
    protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        bind();
    }
    protected void GridView1_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox ck = new CheckBox();
            ck = (CheckBox)e.Row.FindControl("CheckBox1");
            Label _id = (Label)e.Row.FindControl("labelt");
            if (ck != null && _id != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // A row whose labelt text is "1" gets no visible check box, so it cannot be
                    // ticked for deletion.
                    if (_id.Text.ToString() == "1")
                    {
                        ck.Visible = false;
                    }
                    // onmouseout puts back the row's own inline background colour, read at bind
                    // time, after the hover grey.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // The header check box runs the page's SelectAll script to tick or clear all
                    // rows at once.
                    ck.Attributes.Add("onclick", "SelectAll(this.checked)");
                }

            }
        }
    }
    #endregion
    #region 删除
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only the rows on the current grid page are visited; DataKeys[i] holds the key for
        // Rows[i].
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox Cbox = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (Cbox.Checked)
            {
                String sql1 = "DELETE FROM DB_Adminlogin where AdminId=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql1);

            }
           
        }
        // This alert is shown however many rows were deleted, even none; the page then reloads the
        // list.
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='userlist.aspx';</script>");
        Response.End();
    }
    #endregion

}

public partial class order
{
    protected System.Web.UI.WebControls.TextBox keyname;
    protected System.Web.UI.WebControls.Button Button3;
    protected System.Web.UI.WebControls.GridView GridView1;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}

public partial class addorder
{
    protected System.Web.UI.WebControls.GridView GridView1;
    protected System.Web.UI.WebControls.Label cname;
    protected System.Web.UI.WebControls.HyperLink HyperLink1;
    protected System.Web.UI.WebControls.Label asktime;
    protected System.Web.UI.WebControls.Label askdate;
    protected System.Web.UI.WebControls.Label content;
    protected System.Web.UI.WebControls.Label updatetime;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.Label Label5;
    protected System.Web.UI.WebControls.Label Label6;
    protected System.Web.UI.WebControls.Label Label7;
    protected System.Web.UI.WebControls.Label Label8;
    protected System.Web.UI.WebControls.Label Label9;
    protected System.Web.UI.WebControls.Label Label10;
    protected System.Web.UI.WebControls.Label Label11;
    protected System.Web.UI.WebControls.Label Label12;
    protected System.Web.UI.WebControls.Label Label13;
    protected System.Web.UI.WebControls.TextBox TextBox1;
    protected System.Web.UI.WebControls.ImageButton ImageButton1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}

// Stand-in for the FCKeditor.Net control (FredCK.FCKeditorV2.dll): a plain multi-line text area whose Value is the edited HTML.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : TextBox
    {
        public FCKeditor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }

        // Writes the text area's newline and text past the indenting writer, so the text shows as stored.
        protected override void Render(HtmlTextWriter writer)
        {
            RenderBeginTag(writer);
            writer.InnerWriter.WriteLine();
            HttpUtility.HtmlEncode(Text, writer.InnerWriter);
            RenderEndTag(writer);
        }
    }
}

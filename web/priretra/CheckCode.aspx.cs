using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

public partial class CheckCode : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        CreateCheckCodeImage(GenerateCheckCode());
    }

    /// <summary>
    /// Makes four characters, each a digit or an uppercase letter. They are kept in
    /// Session["CheckCode"] so a later request can compare against them.
    /// </summary>
    private string GenerateCheckCode()
    {
        int number;
        char code;
        string checkCode = String.Empty;

        System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create();
        byte[] buffer = new byte[4];

        for (int i = 0; i < 4; i++)
        {
            random.GetBytes(buffer);
            // Masking off the sign bit keeps the number non-negative, so the % results below are
            // never negative.
            number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;

            // The low bit picks digit or letter, and the remaining bits pick which one. For
            // example, 37 is odd and 18 % 26 = 18, giving 'S'.
            if (number % 2 == 0)
                code = (char)('0' + (char)(number / 2 % 10));
            else
                code = (char)('A' + (char)(number / 2 % 26));

            checkCode += code.ToString();
        }
        Session["CheckCode"] = checkCode;
        return checkCode;
    }
    private void CreateCheckCodeImage(string checkCode)
    {
        // An empty code produces no image and an empty response.
        if (checkCode == null || checkCode.Trim() == String.Empty)
            return;
        // The image is 12.5 px wide per character. Four characters give 50 x 22 px.
        System.Drawing.Bitmap image = new System.Drawing.Bitmap((int)Math.Ceiling(checkCode.Length * 12.5), 22);
        Graphics g = Graphics.FromImage(image);
        try
        {
            //生成随机生成器
            Random random = new Random();
            //清空图片背景色
            g.Clear(Color.White);

            for (int i = 0; i < 2; i++)
            {
                int x1 = random.Next(image.Width);
                int x2 = random.Next(image.Width);
                int y1 = random.Next(image.Height);
                int y2 = random.Next(image.Height);
            }
            using (Font font = new System.Drawing.Font("Arial", 12, (FontStyle.Bold | FontStyle.Italic)))
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), Color.Blue, Color.DarkRed, 1.2f, true))
                g.DrawString(checkCode, font, brush, 2, 2);
            for (int i = 0; i < 100; i++)
            {
                int x = random.Next(image.Width);
                int y = random.Next(image.Height);
            }
            //画图片的边框线
            using (Pen pen = new Pen(Color.Silver))
                g.DrawRectangle(pen, 0, 0, image.Width - 1, image.Height - 1);
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                // This drops any page output already buffered, so the response body is only the
                // GIF bytes.
                Response.ClearContent();
                Response.ContentType = "image/Gif";
                Response.BinaryWrite(ms.ToArray());
            }
        }
        finally
        {
            // The finally block releases the GDI+ objects even if drawing or Save throws.
            g.Dispose();
            image.Dispose();
        }
    }
}

/// <summary>re.replace under the name the admin's contact and counter pages call it by.</summary>
public class TextSanitizer
{
    public static string replace(string s)
    {
        return re.replace(s);
    }
}

namespace App_Code
{
    // The generated pages of web_06 name this namespace; nothing in it is called.
    internal class Names
    {
    }
}

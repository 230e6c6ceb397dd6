using System;
using System.Web;
using System.IO;

namespace counter2
{
    public class Global : HttpApplication
    {
        protected void Application_Start(Object sender, EventArgs e)
        {
            uint counter = 0;
            StreamReader sr;

            // Identify the physical directory on the server where the text data file resides
            string strFilepath = Server.MapPath("/counter.txt");

            // Open the text file for reading; a missing file (first deployment) reads as empty, so the counter starts at 0
            sr = File.Exists(strFilepath) ? File.OpenText(strFilepath) : new StreamReader(Stream.Null);


            // Read data from the file and keep the last value read
            // If: we call Peek, and it returns -1 then we must have reached the end of the file
            // Else: continue to read lines in the file
            while (sr.Peek() != -1)
            {
                string line = sr.ReadLine();
                // Only the last line counts; a file of "5" then "9" starts at 9, and an empty file
                // leaves 0.
                counter = uint.Parse(line);
            }

            Application["counter"] = counter;

            sr.Close();
        }

        protected void Session_Start(Object sender, EventArgs e)
        {
            Application.Lock();
            uint counter = 0;
            // Application["counter"] holds a boxed uint set in Application_Start, so this unbox
            // cast must stay uint; it is done under the lock so two sessions never read the same
            // value.
            counter = (uint) Application["counter"];
            counter++;

            Application["counter"] = counter;
            string strFilepath = Server.MapPath("/counter.txt");

            StreamWriter sw = new StreamWriter(strFilepath, false);

            sw.WriteLine(counter);
            sw.Close();
            // Unlock only after the file is closed, so writes from concurrent sessions never
            // interleave in counter.txt.
            Application.UnLock();
        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_EndRequest(Object sender, EventArgs e)
        {

        }

        protected void Session_End(Object sender, EventArgs e)
        {

        }

        protected void Application_End(Object sender, EventArgs e)
        {
            uint counter = 0;

            counter = (uint) Application["counter"];

            string strFilepath = Server.MapPath("/counter.txt");

            // false overwrites the file, keeping it a single line holding the latest total.
            StreamWriter sw = new StreamWriter(strFilepath, false);

            sw.WriteLine(counter);
            sw.Close();
        }
    }
}

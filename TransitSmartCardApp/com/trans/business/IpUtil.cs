using System;
using System.Text.RegularExpressions;
using SolbeNor;

namespace TransitSmartCardApp.com.trans.business
{
    public class IpUtil
    {
        public string readHtml()
        {

           string htmlstr= EVVOTOOperUtil.getInstance().toLogin();
           string ip= this.readIp(htmlstr);
           // Drops the trailing dot that readIp leaves after the last part.
           return ip.Substring(0, ip.Length - 1);
        }
        private string readIp(string htmlstr)
        {
            // Returned unchanged when no address matches; every value readIp returns ends with a
            // dot.
            string ip = "127.000.000.001.";
             // When the text contains "var ip =", only the part up to the next semicolon is
             // searched, so an address elsewhere in the page is ignored.
             int index = htmlstr.IndexOf("var ip =");
           if (index != -1)
           {
               int end = htmlstr.IndexOf(";", index + 8);
               htmlstr = htmlstr.Substring(index + 8, (end - (index + 8)));
           }
            Regex r = new Regex(@"([0-9]{1,3}\.){3}[0-9]{1,3}", RegexOptions.Singleline);
            if (r.IsMatch(htmlstr))
            {
                ip = r.Match(htmlstr).Value;
                // Each part has one to three digits because of the pattern, so only the one- and
                // two-digit branches add zeros.
                string[] ips = ip.Split(new char[] { '.' });
                ip = "";
                foreach (string i in ips)
                {
                    if (i.Length < 3)
                    {
                        if (i.Length == 1)
                        {
                            ip = ip + "00" + i + ".";
                        }
                        else if (i.Length == 2)
                        {
                            ip = ip + "0" + i + ".";
                        }
                        else
                        {
                            ip = ip + "000.";
                        }
                    }
                    else
                    {
                        ip = ip + i + ".";
                    }
                }
            }
            return ip;
        }
    }
}

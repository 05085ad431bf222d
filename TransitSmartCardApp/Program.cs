using System;
using System.Windows.Forms;
using SolbeNor;
using TransitSmartCardApp.com.trans.ui;

namespace TransitSmartCardApp
{
    static class Program
    {
        /// <summary>
        /// EVVOTO_HOST, when set, replaces the card web service's host. The first argument names
        /// the screen: XuqiCardFrm (e-card renewal) or JiFenUnBind (card unbind, the default).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string host = Environment.GetEnvironmentVariable("EVVOTO_HOST");
            if (!String.IsNullOrEmpty(host))
            {
                Const.javaaddrshost = host;
            }
            Application.Run(args.Length > 0 && args[0] == "XuqiCardFrm" ? (Form)new XuqiCardFrm() : new JiFenUnBind());
        }
    }
}

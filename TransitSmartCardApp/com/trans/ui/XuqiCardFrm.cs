/*
 * Renews a card using a 16-character number typed into the form. The click handler checks the
 * length, shows a modal wait dialog through LoadingUtil and sends the request on a thread-pool
 * thread. HtmlAgilityPack parses the reply HTML, and the text of the first transfer_accouts div is
 * shown as a message. Every change the worker makes to the UI goes through BeginInvoke so that it
 * runs on the form's thread.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HtmlAgilityPack;
using TransitSmartCardApp.com.framework.util;
using System.Threading;
using SolbeNor;
using TransitSmartCardApp.com.framework.ui;
using TransitSmartCardApp.com.trans.business;

namespace TransitSmartCardApp.com.trans.ui
{
    public partial class XuqiCardFrm : TransitSmartCardApp.com.framework.ui.UnMaxMinResizeForm
    {
        /// <summary>
        /// Shared instance from EVVOTOOperUtil, so this form uses the same EVVOTOOper as other
        /// callers.
        /// </summary>
        private EVVOTOOper sptr = EVVOTOOperUtil.getInstance();
        public XuqiCardFrm()
        {
            InitializeComponent();
            
        }

        private void button2_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void XuqiCardFrm_Load(object sender, EventArgs e)
        {

        }

      

        private void button1_Click(object sender, EventArgs e)
        {
            // Only the length is checked, so any 16 characters are sent; the text box's MaxLength
            // already stops input at 16.
            if (this.textBox1.Text.Length != 16)
            {

                // BeginInvoke queues the message box instead of showing it inside the click
                // handler.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    MsgBoxUtil.showMsgBox(this, "请输入e充卡16位卡号");
                }));
                return;
            }


            // ShowDialog blocks, so it is queued with BeginInvoke. The handler goes on to start
            // the worker without waiting for the dialog.
            this.BeginInvoke(new MethodInvoker(() =>
            {
            LoadingUtil.getLoading(this, "请稍后...").ShowDialog();

              }));
            ThreadPool.QueueUserWorkItem(new WaitCallback((m) =>
            {
                try
                {
                    string html = sptr.ecardRenewal(this.textBox1.Text);
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(html);
                    HtmlNode node = doc.DocumentNode;
                    // Null when the reply has no matching div; the wait dialog then closes and no
                    // message is shown.
                    HtmlNodeCollection info = node.SelectNodes("//div[@class='transfer_accouts']");
                    this.BeginInvoke(new MethodInvoker(() =>
                        {
                            LoadingUtil.dismiss();

                        }));

                    if (info != null)
                    {

                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            // Removes literal "&nbsp;" text and line breaks so that the codes
                            // below can be found in one string.
                            string text = info[0].InnerText.Trim().Replace("&nbsp;", "").Replace(Environment.NewLine, "");
                            // A reply that contains either code is replaced by a fixed message;
                            // any other text is shown as it is.
                            if (text.Contains("0055"))
                            {
                                text = "续期失败，请核对卡号后再操作";
                            }
                            else if (text.Contains("0056"))
                            {
                                text = "续期失败，e充卡已使用完毕";
                            }
                            base.showMsg(text);
                 
                        }));
                    }
                    


                }
                catch (Exception)
                {
                    // Any failure in the request or the parsing closes the wait dialog and shows a
                    // connection-failure message.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        LoadingUtil.dismiss();
                        base.showMsg("网络连接失败");


                    }));
                
                }



            }));

        }

       
    }
}

// Stand-in for the card web server that SolbeNor.EVVOTOOper talks to, which can't be had here.
// It serves the four paths the client calls on 127.0.0.1, answering from state that it loads
// from cards.txt at start and keeps in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using SolbeNor;

namespace CardServerStub
{
	public class CardServer
	{
		/// <summary>Cards bound to the account: card number and kind, in file order.</summary>
		private readonly List<string[]> bound = new List<string[]>();
		private readonly Dictionary<string, DateTime> ecardExpiry = new Dictionary<string, DateTime>();
		private readonly HashSet<string> ecardUsedUp = new HashSet<string>();
		private readonly HttpListener listener = new HttpListener();

		/// <summary>Usage: mono CardServer.exe PORT</summary>
		public static void Main(string[] args)
		{
			new CardServer().Start(int.Parse(args[0]));
			Console.WriteLine("Card web server stand-in on http://127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		public CardServer()
		{
			foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cards.txt")))
			{
				string[] fields = line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
				if (fields.Length == 3 && fields[0] == "bound")
				{
					bound.Add(new string[] { fields[1], fields[2] });
				}
				else if (fields.Length == 4 && fields[0] == "ecard")
				{
					ecardExpiry[fields[1]] = DateTime.Parse(fields[2]);
					if (fields[3] == "1")
					{
						ecardUsedUp.Add(fields[1]);
					}
				}
			}
		}

		public void Start(int port)
		{
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		/// <summary>One request at a time, so the state needs no lock.</summary>
		private void serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				HttpListenerRequest request = context.Request;
				string cardNo = HttpUtility.ParseQueryString(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd())["cardNo"];
				string path = request.Url.AbsolutePath;
				string answer = null;
				if (path == Const.toLogin)
				{
					answer = page("<script>var ip = \"" + request.RemoteEndPoint.Address + "\";</script>");
				}
				else if (path == Const.queryBindCard)
				{
					answer = page(bindCardTable());
				}
				else if (path == Const.unBindCard)
				{
					answer = unBindCard(cardNo);
				}
				else if (path == Const.ecardRenewal)
				{
					answer = page("<div class='transfer_accouts'>" + ecardRenewal(cardNo) + "</div>");
				}
				byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
				context.Response.StatusCode = answer == null ? 404 : 200;
				context.Response.ContentType = (path == Const.unBindCard ? "text/plain" : "text/html") + "; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		private static string page(string body)
		{
			return "<html><head><meta charset=\"utf-8\"></head><body>" + body + "</body></html>";
		}

		private string bindCardTable()
		{
			StringBuilder table = new StringBuilder("<table><tr><th>序号</th><th>卡号</th><th>卡类型</th><th>状态</th><th>操作</th></tr>");
			for (int i = 0; i < bound.Count; i++)
			{
				table.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>已绑定</td>", i + 1, bound[i][0], bound[i][1]);
				table.AppendFormat("<td><a href=\"javascript:void(0);\" onclick='unbindCard(\"{0}\",\"{1}\")'></a></td></tr>", bound[i][0], bound[i][1]);
			}
			if (bound.Count == 0)
			{
				table.Append("<tr><td colspan='5'>该账户没有绑定的卡片</td></tr>");
			}
			return table.Append("</table>").ToString();
		}

		private string unBindCard(string cardNo)
		{
			int index = bound.FindIndex(card => card[0] == cardNo);
			if (index < 0)
			{
				return "卡片" + cardNo + "未绑定本账户，解绑失败";
			}
			bound.RemoveAt(index);
			return "卡片" + cardNo + "解绑成功";
		}

		private string ecardRenewal(string cardNo)
		{
			if (cardNo == null || !ecardExpiry.ContainsKey(cardNo))
			{
				return "续期失败（0055）：卡号不存在";
			}
			if (ecardUsedUp.Contains(cardNo))
			{
				return "续期失败（0056）：e充卡余额已用完";
			}
			ecardExpiry[cardNo] = ecardExpiry[cardNo].AddYears(1);
			return "续期成功，e充卡" + cardNo + "有效期延至" + ecardExpiry[cardNo].ToString("yyyy-MM-dd");
		}
	}
}

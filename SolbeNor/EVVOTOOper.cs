using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace SolbeNor
{
	/// <summary>
	/// Client of the card web service. Each call is one HTTP request to Const.javaaddrshost plus
	/// the Const path of the same name, and returns the reply's text. A failed connection throws.
	/// </summary>
	public class EVVOTOOper
	{
		public string toLogin()
		{
			return get(Const.toLogin);
		}

		public string queryBindCard()
		{
			return get(Const.queryBindCard);
		}

		public string unBindCard(string card)
		{
			return post(Const.unBindCard, card);
		}

		public string ecardRenewal(string cardNo)
		{
			return post(Const.ecardRenewal, cardNo);
		}

		private string get(string path)
		{
			using (WebClient client = newClient())
			{
				return client.DownloadString(Const.javaaddrshost + path);
			}
		}

		/// <summary>
		/// Posts the card number as the form field cardNo.
		/// </summary>
		private string post(string path, string cardNo)
		{
			using (WebClient client = newClient())
			{
				NameValueCollection form = new NameValueCollection();
				form.Add("cardNo", cardNo);
				return Encoding.UTF8.GetString(client.UploadValues(Const.javaaddrshost + path, form));
			}
		}

		private static WebClient newClient()
		{
			WebClient client = new WebClient();
			client.Encoding = Encoding.UTF8;
			return client;
		}
	}
}

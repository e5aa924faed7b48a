// Engine stand-in for Unity: WWW and WWWForm doing real HTTP through HttpClient (which honours http_proxy).
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string> ();
		/// <summary>
		/// A field name added twice keeps only its last value in this stub, unlike Unity's WWWForm,
		/// which sends both.
		/// </summary>
		public void AddField (string fieldName, string value) { fields [fieldName] = value; }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient ();
		readonly Task request;
		public string url { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return request.IsCompleted; } }

		/// <summary>A GET.</summary>
		public WWW (string url) { this.url = url; request = Send (client.GetAsync (url)); }
		/// <summary>A POST of the form's fields.</summary>
		public WWW (string url, WWWForm form) { this.url = url; request = Send (client.PostAsync (url, new FormUrlEncodedContent (form.fields))); }

		async Task Send (Task<HttpResponseMessage> sending)
		{
			try {
				HttpResponseMessage response = await sending;
				string body = await response.Content.ReadAsStringAsync ();
				if (response.IsSuccessStatusCode)
					text = body;
				else
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (HttpRequestException e) {
				error = e.Message;
			} catch (TaskCanceledException e) {
				error = e.Message;
			}
		}
	}
}

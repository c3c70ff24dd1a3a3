// Stand-in for Unity's WWW: a real HTTP GET through one shared HttpClient, started at construction.
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static HttpClient client = new HttpClient();
		Task<(string text, string error)> task;

		public WWW(string url)
		{
			task = Get(url);
		}

		static async Task<(string, string)> Get(string url)
		{
			try
			{
				using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
				{
					string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					return (body, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
				}
			}
			catch (System.Exception e)
			{
				return ("", e.Message);
			}
		}

		public bool isDone
		{
			get { return task.IsCompleted; }
		}

		public string text
		{
			get { return isDone ? task.Result.text : ""; }
		}

		public string error
		{
			get { return isDone ? task.Result.error : null; }
		}
	}
}

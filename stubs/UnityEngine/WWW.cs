// Stand-in for the engine's WWW: a real HTTP GET on a task, with a short timeout so a run without
// network ends quickly; error is set on any failure. Yielding it waits until it is done.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly Task m_task;
		byte[] m_bytes = new byte[0];
		string m_error;

		public WWW(string url)
		{
			m_task = Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage r = await s_client.GetAsync(url))
					{
						m_bytes = await r.Content.ReadAsByteArrayAsync();
						if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				}
				catch (Exception e) { m_error = e is TaskCanceledException ? "Request timeout" : e.Message; }
			});
		}

		public bool isDone { get { return m_task.IsCompleted; } }
		public string error { get { return isDone ? m_error : null; } }
		public string text { get { return isDone ? System.Text.Encoding.UTF8.GetString(m_bytes) : ""; } }
		public override bool keepWaiting { get { return !isDone; } }
	}
}

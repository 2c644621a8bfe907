// Part of a plain stand-in for the Unity engine: a download. A file:// address (or a plain absolute
// path, or a relative file: address under the resource folder) is read from disk; http(s) to this machine (127.0.0.1, localhost, ::1) is fetched with
// HttpClient in the background (a POST when there is a body); any other address fails, as the stand-in
// reaches no other host. Reading text or bytes before the download is done waits for it.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		private static readonly HttpClient s_http = new HttpClient();

		private readonly string m_url;
		private readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
		private readonly Task m_task;
		private byte[] m_bytes = new byte[0];
		private string m_error;
		private volatile bool m_done;
		private Texture2D m_texture;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, byte[] postData)
		{
			m_url = url ?? "";
			string file = LocalFile(m_url);
			if (file != null)
			{
				ReadFile(file);
				return;
			}
			Uri uri;
			if (Uri.TryCreate(m_url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
			{
				if (uri.IsLoopback)
				{
					m_task = Fetch(uri, postData);
					return;
				}
				Finish(null, "Cannot connect to destination host");
				return;
			}
			Finish(null, "<url> malformed");
		}

		public bool isDone
		{
			get { return m_done; }
		}

		public float progress
		{
			get { return m_done ? 1f : 0f; }
		}

		// Null when the download worked, else what went wrong.
		public string error
		{
			get
			{
				Wait();
				return m_error;
			}
		}

		public byte[] bytes
		{
			get
			{
				Wait();
				return m_bytes;
			}
		}

		public int size
		{
			get { return bytes.Length; }
		}

		// The downloaded bytes as UTF-8 text (a byte order mark is skipped).
		public string text
		{
			get
			{
				byte[] data = bytes;
				int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(data, start, data.Length - start);
			}
		}

		// The downloaded image (its size); data that is not an image gives the engine's 8x8 stand-in image.
		public Texture2D texture
		{
			get
			{
				if (m_texture == null)
				{
					string name = Path.GetFileNameWithoutExtension(m_url);
					m_texture = Texture2D.FromImageBytes(name, bytes) ?? new Texture2D(name, 8, 8);
				}
				return m_texture;
			}
		}

		// No asset bundles are built for the stand-in: there is never one to load.
		public AssetBundle assetBundle
		{
			get
			{
				Wait();
				return null;
			}
		}

		public void Dispose()
		{
			m_cancel.Cancel();
		}

		private static string LocalFile(string url)
		{
			if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
			{
				Uri uri;
				if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
					return uri.LocalPath;
				// A relative "file:" address is read from the client's resource folder, as a player reads
				// its own data folder; a query after the path is not part of the file name.
				string path = url.Substring(url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? 7 : 5);
				int query = path.IndexOf('?');
				if (query >= 0)
					path = path.Substring(0, query);
				if (!Path.IsPathRooted(path) && Resources.root != null)
					path = Path.Combine(Resources.root, path);
				return path;
			}
			if (!url.Contains("://") && Path.IsPathRooted(url))
				return url;
			return null;
		}

		private void ReadFile(string file)
		{
			try
			{
				Finish(File.ReadAllBytes(file), null);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				Finish(null, "Couldn't open file " + file + ": " + e.Message);
			}
		}

		private async Task Fetch(Uri uri, byte[] postData)
		{
			try
			{
				HttpResponseMessage response;
				if (postData != null)
				{
					ByteArrayContent content = new ByteArrayContent(postData);
					content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
					response = await s_http.PostAsync(uri, content, m_cancel.Token).ConfigureAwait(false);
				}
				else
				{
					response = await s_http.GetAsync(uri, m_cancel.Token).ConfigureAwait(false);
				}
				using (response)
				{
					byte[] body = await response.Content.ReadAsByteArrayAsync(m_cancel.Token).ConfigureAwait(false);
					string failure = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
					Finish(body, failure);
				}
			}
			catch (OperationCanceledException)
			{
				Finish(null, "Aborted");
			}
			catch (HttpRequestException e)
			{
				Finish(null, e.Message);
			}
		}

		private void Finish(byte[] data, string failure)
		{
			m_bytes = data ?? new byte[0];
			m_error = failure;
			m_done = true;
		}

		private void Wait()
		{
			if (!m_done && m_task != null)
				m_task.Wait();
		}
	}
}

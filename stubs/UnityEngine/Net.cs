// Stand-in for the Unity engine: WWW / WWWForm doing real HTTP (System.Net.Http), and asset bundles yielding a placeholder object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal List<(string name, string value)> fields = new List<(string, string)>();
		internal List<(string name, byte[] data, string file, string mime)> files = new List<(string, byte[], string, string)>();
		public void AddField(string name, string value) => fields.Add((name, value ?? ""));
		public void AddBinaryData(string name, byte[] data, string fileName, string mimeType) => files.Add((name, data ?? new byte[0], fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
		/// <summary>multipart/form-data when binary data was added, else application/x-www-form-urlencoded.</summary>
		internal HttpContent Content()
		{
			if (files.Count == 0)
			{
				var sb = new StringBuilder();
				foreach (var (n, v) in fields) { if (sb.Length > 0) sb.Append('&'); sb.Append(Uri.EscapeDataString(n)).Append('=').Append(Uri.EscapeDataString(v)); }
				return new StringContent(sb.ToString(), Encoding.UTF8, "application/x-www-form-urlencoded");
			}
			var mp = new MultipartFormDataContent();
			foreach (var (n, v) in fields) mp.Add(new StringContent(v, Encoding.UTF8), n);
			foreach (var (n, d, f, m) in files)
			{
				var b = new ByteArrayContent(d);
				b.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(m);
				mp.Add(b, n, f);
			}
			return mp;
		}
	}

	/// <summary>A request started at construction; every result member waits for it (runs stay deterministic).</summary>
	public sealed class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
		readonly Task task;
		byte[] body = new byte[0];
		string err;
		AssetBundle bundle;
		public string url { get; }
		public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form) { this.url = url; task = Run(form?.Content(), form != null); }

		async Task Run(HttpContent content, bool post)
		{
			try
			{
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) { body = File.ReadAllBytes(new Uri(url).LocalPath); return; }
				using var req = new HttpRequestMessage(post ? HttpMethod.Post : HttpMethod.Get, url) { Content = content };
				using var res = await http.SendAsync(req).ConfigureAwait(false);
				body = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				foreach (var h in res.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
				if ((int)res.StatusCode >= 400) err = (int)res.StatusCode + " " + res.ReasonPhrase;
			}
			catch (Exception e) { err = (e.InnerException ?? e).Message; if (string.IsNullOrEmpty(err)) err = "request failed"; }
		}

		internal void Wait() { try { task.Wait(); } catch (Exception) { } }
		/// <summary>Null when the request succeeded; the message when unreachable or the status is 400 or more.</summary>
		public string error { get { Wait(); return err; } }
		public string text { get { Wait(); return Encoding.UTF8.GetString(body); } }
		/// <summary>A new texture decoded from the answer (a 2x2 texture when it is not an image).</summary>
		public Texture2D texture { get { Wait(); var t = new Texture2D(2, 2) { name = Path.GetFileName(url) }; t.LoadImage(body); return t; } }
		public AssetBundle assetBundle { get { Wait(); if (err != null) return null; return bundle ??= new AssetBundle(Path.GetFileNameWithoutExtension(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url)); } }
		public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "");
	}

	/// <summary>No real bundles: every asset is a placeholder cube object (not in the scene; Instantiate puts a copy in it).</summary>
	public sealed class AssetBundle : Object
	{
		Object main;
		internal AssetBundle(string name) { this.name = name; }
		public Object mainAsset => main ??= Scene.Primitive(PrimitiveType.Cube, name, false);
	}
}

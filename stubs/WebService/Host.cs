// Stand-in for Flash!'s web service. This file: the host that serves Service1.asmx, in place of a web
// server (Debian's xsp4 does not start with Mono 6.8). It makes this folder an ASP.NET application,
// takes HTTP requests with HttpListener and hands each one to ASP.NET, which runs the .asmx.
// Usage: mono bin/WebService.exe [address, default http://127.0.0.1:8081/]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebService
{
	public class Host : MarshalByRefObject
	{
		public static void Main(string[] args)
		{
			string Address = args.Length > 0 ? args[0] : "http://127.0.0.1:8081/";
			string Root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Host).Assembly.Location));
			Host Site = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Root);
			Site.Listen(Address);
		}

		// Runs inside the application's domain, answering requests until the process ends.
		public void Listen(string Address)
		{
			HttpListener Listener = new HttpListener();
			Listener.Prefixes.Add(Address);
			Listener.Start();
			Console.WriteLine("listening on " + Address);
			Console.Out.Flush();
			while (true)
			{
				HttpListenerContext Context = Listener.GetContext();
				ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new Listener_Request(Context)); });
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	// One HttpListener request as ASP.NET reads it, and its response gathered and sent at the end.
	class Listener_Request : SimpleWorkerRequest
	{
		private readonly HttpListenerContext Context;
		private readonly byte[] Body;
		private readonly MemoryStream Output = new MemoryStream();

		public Listener_Request(HttpListenerContext Context_In)
			: base(Context_In.Request.Url.AbsolutePath.Substring(HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length + 1),
				Context_In.Request.Url.Query.TrimStart('?'), TextWriter.Null)
		{
			Context = Context_In;
			MemoryStream Read = new MemoryStream();
			Context.Request.InputStream.CopyTo(Read);
			Body = Read.ToArray();
		}

		public override string GetHttpVerbName() { return Context.Request.HttpMethod; }
		public override string GetHttpVersion() { return "HTTP/" + Context.Request.ProtocolVersion; }
		public override string GetRawUrl() { return Context.Request.RawUrl; }
		public override string GetRemoteAddress() { return Context.Request.RemoteEndPoint.Address.ToString(); }
		public override int GetRemotePort() { return Context.Request.RemoteEndPoint.Port; }
		public override string GetLocalAddress() { return Context.Request.LocalEndPoint.Address.ToString(); }
		public override int GetLocalPort() { return Context.Request.LocalEndPoint.Port; }
		public override string GetKnownRequestHeader(int index) { return Context.Request.Headers[GetKnownRequestHeaderName(index)]; }
		public override string GetUnknownRequestHeader(string name) { return Context.Request.Headers[name]; }

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> Headers = new List<string[]>();
			foreach (string Name in Context.Request.Headers.AllKeys)
				if (GetKnownRequestHeaderIndex(Name) < 0)
					Headers.Add(new string[] { Name, Context.Request.Headers[Name] });
			return Headers.ToArray();
		}

		public override byte[] GetPreloadedEntityBody() { return Body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override int GetTotalEntityBodyLength() { return Body.Length; }

		public override void SendStatus(int statusCode, string statusDescription)
		{
			Context.Response.StatusCode = statusCode;
			Context.Response.StatusDescription = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		// HttpListener sets the length and the connection headers itself.
		public override void SendUnknownResponseHeader(string name, string value)
		{
			if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
				Context.Response.ContentType = value;
			else if (!WebHeaderCollection.IsRestricted(name, true))
				Context.Response.Headers[name] = value;
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			Output.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream File = new FileStream(filename, FileMode.Open, FileAccess.Read))
				Send_Part(File, offset, length);
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			using (FileStream File = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
				Send_Part(File, offset, length);
		}

		private void Send_Part(FileStream File, long offset, long length)
		{
			File.Seek(offset, SeekOrigin.Begin);
			byte[] Part = new byte[length < 0 ? File.Length - offset : length];
			int Read = File.Read(Part, 0, Part.Length);
			Output.Write(Part, 0, Read);
		}

		/// <summary>
		/// Flushes are ignored here, so no part of the response reaches the client before
		/// EndOfRequest. All output waits whole in Output, including any file sent with
		/// SendResponseFromFile. A server that streams would send flushed output to the client as
		/// it is flushed.
		/// </summary>
		public override void FlushResponse(bool finalFlush) { }

		public override void EndOfRequest()
		{
			Context.Response.ContentLength64 = Output.Length;
			Output.WriteTo(Context.Response.OutputStream);
			Context.Response.Close();
		}
	}
}

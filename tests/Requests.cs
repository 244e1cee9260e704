using System.IO;
using System.Web;
using Ramco.VW.RT.Web.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	// Drives the example's runtime host with request lines, as a user would, and gives back each request's output.
	public static class Requests
	{
		/// <summary>
		/// A new host per call, so no session carries over.
		/// </summary>
		public static string[] Run(params string[] lines)
		{
			example.Host host = new example.Host(TextWriter.Null);
			return Run(host, lines);
		}

		public static string[] Run(example.Host host, params string[] lines)
		{
			string[] outputs = new string[lines.Length];
			for (int i = 0; i < lines.Length; i++)
			{
				// A fresh writer per request keeps each entry to that request's output alone.
				StringWriter writer = new StringWriter();
				host.Output = writer;
				host.Request(lines[i]);
				outputs[i] = writer.ToString();
			}
			return outputs;
		}

		public static SessionManager Session(example.Host host)
		{
			Run(host, "query");
			return (SessionManager)HttpContext.Current.Session["SessionManager"];
		}
	}
}

// The example start: a console program doing the runtime's part for the ezwizard component. It keeps the
// HttpContext with its session and the stand-in session manager, and turns each request line read from standard
// input into the calls the runtime makes, printing the response, then url:, service: and message: lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Core;

namespace example
{
	public class Host
	{
		private const string sActivity = "ezwizard";
		public TextWriter Output { get; set; }
		private ApplicationServer m_oServer = new ApplicationServer();
		private SessionManager m_oSessionManager;
		private HttpSessionStateContainer m_oSession;
		private Dictionary<string, IILBO> m_Screens = new Dictionary<string, IILBO>();
		private string m_sQuery = string.Empty;

		public Host(TextWriter output)
		{
			Output = output;
			SessionStateItemCollection items = new SessionStateItemCollection();
			m_oSessionManager = new SessionManager(m_oServer);
			items["SessionManager"] = m_oSessionManager;
			m_oSession = new HttpSessionStateContainer("example", items, new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
		}

		public void Request(string sLine)
		{
			// The line splits into at most two parts, the command word and everything after it, so
			// "set main c1 name#2 a b" gives "set" and "main c1 name#2 a b", and each handler
			// splits the rest further.
			string[] words = sLine.Trim().Split(new char[] { ' ' }, 2);
			string sRest = words.Length > 1 ? words[1] : string.Empty;
			// A fresh HttpContext is built for every request, so only m_oSession and this object's
			// fields carry state from one line to the next; m_sQuery becomes the query string of
			// each later request until another query line replaces it.
			HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, "http://localhost/ezwizard", m_sQuery), new HttpResponse(TextWriter.Null));
			SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, m_oSession);
			XmlDocument xmlDom = new XmlDocument();
			// Open, Tab, Task and Return fill this trpi/scri node with screen data; it is printed
			// even when the command leaves it empty.
			XmlNode nodeScreenInfo = xmlDom.AppendChild(xmlDom.CreateElement("trpi")).AppendChild(xmlDom.CreateElement("scri"));
			string sURL = null;
			try
			{
				switch (words[0])
				{
					case "open": sURL = Open(Arguments(sRest, 2), nodeScreenInfo); break;
					case "tab": sURL = Tab(Arguments(sRest, 2), nodeScreenInfo); break;
					case "set": Post(Arguments(sRest, 4), "v"); break;
					case "select": Post(Arguments(sRest, 3), "sel"); break;
					case "task": sURL = Task(Arguments(sRest, 3), nodeScreenInfo, false); break;
					case "tasksync": sURL = Task(Arguments(sRest, 3), nodeScreenInfo, true); break;
					case "return": sURL = Return(sRest, nodeScreenInfo); break;
					case "query": m_sQuery = sRest; break;
					case "data": string[] data = Arguments(sRest, 2); m_oServer.AddData(data[0], data[1]); break;
					case "reset": Screen(sRest).ResetControls(); break;
					case "close": Close(Arguments(sRest, 2)); break;
					default: throw new Exception("Unknown request " + words[0]);
				}
			}
			catch (Exception excep)
			{
				m_oSessionManager.GetMessageObject().AddMessage("EXAMPLE", excep.Message, sLine, string.Empty, "5");
			}
			List<string> messages = m_oSessionManager.Messages.TakeMessages();
			// When other messages exist, a last message beginning with "EXAMPLE " is dropped, so
			// output shows the component's own messages ahead of this program's catch-all one.
			if (messages.Count > 1 && messages[messages.Count - 1].StartsWith("EXAMPLE "))
				messages.RemoveAt(messages.Count - 1);
			Output.WriteLine(xmlDom.OuterXml);
			if (sURL != null)
				Output.WriteLine("url: " + sURL);
			foreach (string sService in m_oServer.TakeLog())
				Output.WriteLine("service: " + sService);
			foreach (string sMessage in messages)
				Output.WriteLine("message: " + sMessage);
		}

		/// <summary>
		/// The result always has exactly nCount entries: missing trailing ones become null and the
		/// last keeps any inner spaces, so Arguments("main", 2) gives {"main", null} and
		/// Arguments("m c v a b", 4) ends with "a b".
		/// </summary>
		private static string[] Arguments(string sRest, int nCount)
		{
			string[] args = sRest.Split(new char[] { ' ' }, nCount);
			Array.Resize(ref args, nCount);
			return args;
		}

		/// <summary>
		/// A screen not yet cached is created through GetILBO and remembered; either way it becomes
		/// the session manager's active screen as a side effect.
		/// </summary>
		private IILBO Screen(string sILBO)
		{
			IILBO screen;
			if (!m_Screens.TryGetValue(sILBO, out screen))
				screen = m_Screens[sILBO] = m_oSessionManager.GetActivity(sActivity).GetILBO(sILBO);
			m_oSessionManager.ActiveScreen = screen;
			return screen;
		}

		private string Open(string[] args, XmlNode nodeScreenInfo)
		{
			CActivity activity = m_oSessionManager.GetActivity(sActivity);
			// The optional second argument is an instance number read with long.Parse, so a
			// non-numeric value throws and is reported as a message by Request.
			IILBO screen = args[1] == null ? activity.GetILBO(args[0]) : activity.GetILBOEx(args[0], long.Parse(args[1]));
			m_Screens[args[0]] = screen;
			m_oSessionManager.ActiveScreen = screen;
			screen.SetContextValue("ICT_INLINE_TAB", "1");
			// The three preprocess stages run in order 1, 2, 3, each only when the screen flags
			// it; stages 2 and 3 end at once on a new request state with no task or tab.
			if (screen.IsPreProcess1)
				screen.PreProcess1();
			if (screen.IsPreProcess2)
				screen.EndPreProcess2(screen.BeginPreProcess2(null, NewRequest(null, null)));
			if (screen.IsPreProcess3)
				screen.EndPreProcess3(screen.BeginPreProcess3(null, NewRequest(null, null)));
			screen.GetScreenData(string.Empty, nodeScreenInfo);
			return screen.GetDisplayURL(string.Empty);
		}

		private string Tab(string[] args, XmlNode nodeScreenInfo)
		{
			IILBO screen = Screen(args[0]);
			screen.GetScreenData(args[1], nodeScreenInfo);
			return screen.GetDisplayURL(args[1]);
		}

		/// <summary>
		/// One control element c is posted with i as its id: select sets its sel attribute, while
		/// set adds a v child whose name and row come from "name#row", so "qty#3" gives n="qty"
		/// r="3" and "qty" gives r="1".
		/// </summary>
		private void Post(string[] args, string sKind)
		{
			XmlDocument xmlPost = new XmlDocument();
			XmlNode nodePost = xmlPost.AppendChild(xmlPost.CreateElement("trpi")).AppendChild(xmlPost.CreateElement("scri"));
			XmlElement eltControl = (XmlElement)nodePost.AppendChild(xmlPost.CreateElement("c"));
			eltControl.SetAttribute("i", args[1]);
			if (sKind == "sel")
				eltControl.SetAttribute("sel", args[2]);
			else
			{
				string[] view = args[2].Split('#');
				XmlElement eltView = (XmlElement)eltControl.AppendChild(xmlPost.CreateElement("v"));
				eltView.SetAttribute("n", view[0]);
				eltView.SetAttribute("r", view.Length > 1 ? view[1] : "1");
				// A missing value posts empty text.
				eltView.InnerText = args[3] ?? string.Empty;
			}
			Screen(args[0]).UpdateScreenData(string.Empty, nodePost);
		}

		private string Task(string[] args, XmlNode nodeScreenInfo, bool bSync)
		{
			IILBO screen = Screen(args[0]);
			string sTab = args[2] ?? string.Empty;
			string sURL;
			if (bSync)
				screen.PerformTask(args[1], args[1], string.Empty, out sURL);
			else
			{
				// NewRequest stores the request state on the session manager before the task
				// begins, and the task is ended immediately, so the call behaves synchronously.
				IAsyncResult ar = screen.BeginPerformTask(null, NewRequest(args[1], sTab));
				screen.EndPerformTask(ar);
				sURL = ((VWAsyncResult)ar).ResponseState.TargetURL;
			}
			screen.GetTaskData(sTab, args[1], nodeScreenInfo);
			// An empty target URL becomes null, so Request prints no url line.
			return string.IsNullOrEmpty(sURL) ? null : sURL;
		}

		private VWMsgRequest NewRequest(string sTask, string sTab)
		{
			// The one task name fills the task, event and control fields alike.
			VWMsgRequest reqState = new VWMsgRequest { TaskName = sTask, EventName = sTask, Control = sTask, TabName = sTab };
			m_oSessionManager.RequestState = reqState;
			return reqState;
		}

		private string Return(string sILBO, XmlNode nodeScreenInfo)
		{
			// The parent's name is read from the child's ICT_PARENTILBO context value, and the
			// data transfer runs before Close disposes the child.
			IILBO parent = Screen((string)Screen(sILBO).GetContextValue("ICT_PARENTILBO"));
			m_oSessionManager.GetDataBroker().Transfer(TransferDirection.Out, sActivity, sILBO);
			Close(new string[] { sILBO, null });
			parent.GetScreenData(string.Empty, nodeScreenInfo);
			return parent.GetDisplayURL(string.Empty);
		}

		private void Close(string[] args)
		{
			CActivity activity = m_oSessionManager.GetActivity(sActivity);
			if (args[1] == null)
				activity.DisposeILBO(args[0]);
			else
				activity.DisposeILBOEx(args[0], long.Parse(args[1]));
			// Dropping the cache entry and the active screen makes a later command on this name
			// create a new screen through Screen.
			m_Screens.Remove(args[0]);
			m_oSessionManager.ActiveScreen = null;
		}
	}

	public static class Program
	{
		public static void Main()
		{
			Host host = new Host(Console.Out);
			string sLine;
			// Lines are read until input ends; blank lines and lines whose first character is '#'
			// are skipped.
			while ((sLine = Console.ReadLine()) != null)
				if (sLine.Trim().Length > 0 && !sLine.StartsWith("#"))
					host.Request(sLine);
		}
	}
}

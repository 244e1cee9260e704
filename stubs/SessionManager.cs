// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the session manager kept in HttpContext.Current.Session["SessionManager"],
// with the session's context and message objects.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;

namespace Ramco.VW.RT.Web.Core
{
	public class SessionManager : ISessionManager
	{
		public static TraceSwitch m_ILActTraceSwitch = new TraceSwitch("ILActTraceSwitch", "Trace of the activities and ILBOs") { Level = TraceLevel.Off };

		private Dictionary<string, CActivity> m_Activities = new Dictionary<string, CActivity>();
		private ContextObject m_oContext = new ContextObject();
		private MessageObject m_oMessage = new MessageObject();
		private DataBroker m_oDataBroker;
		private ScreenObjectLauncher m_oLauncher;
		private ServiceExecutor m_oServiceExecutor;

		public SessionManager(ApplicationServer oServer)
		{
			m_oDataBroker = new DataBroker(this);
			m_oLauncher = new ScreenObjectLauncher(this);
			m_oServiceExecutor = new ServiceExecutor(this, oServer);
		}

		public VWRequestState RequestState { get; set; }

		public IILBO ActiveScreen { get; set; }

		public MessageObject Messages { get { return m_oMessage; } }

		public CActivity GetActivity(string sActivityName)
		{
			CActivity activity;
			if (!m_Activities.TryGetValue(sActivityName, out activity))
			{
				Type type = FindType(sActivityName + ".activity");
				if (type == null)
					throw new Exception("Invalid Activity");
				activity = (CActivity)Activator.CreateInstance(type);
				m_Activities[sActivityName] = activity;
			}
			return activity;
		}

		private static Type FindType(string sTypeName)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(sTypeName);
				if (type != null)
					return type;
			}
			try
			{
				return Assembly.Load(sTypeName.Split('.')[0]).GetType(sTypeName);
			}
			catch (System.IO.IOException)
			{
				return null;
			}
		}

		public IILBO GetScreenObject(string sActivityName, string sILBOCode)
		{
			if (ActiveScreen != null && sILBOCode.Equals(ActiveScreen.GetContextValue("ICT_ILBOCODE")))
				return ActiveScreen;
			return GetActivity(sActivityName).GetILBO(sILBOCode);
		}

		public IDataBroker GetDataBroker() { return m_oDataBroker; }
		public IScreenObjectLauncher GetScreenObjectLauncher() { return m_oLauncher; }
		public IMessage GetMessageObject() { return m_oMessage; }
		public IReportManager GetReportManager() { return null; }
		public IContext GetContextObject() { return m_oContext; }
		public IServiceExecutor GetServiceExecutor() { return m_oServiceExecutor; }
		public IAuthorizedActivitiesAndOULists GetAuthorizedInfoObject() { return null; }

		public IAsyncResult SetAsyncCompleted(VWResponseState resState)
		{
			return new VWAsyncResult(RequestState, resState, true);
		}

		public IAsyncResult SetAsyncException(Exception excep)
		{
			return new VWAsyncResult(RequestState, null, false);
		}
	}

	public class ContextObject : IContext
	{
		private Dictionary<string, object> m_Items = new Dictionary<string, object>();

		public object GetContextValue(string sContextName)
		{
			object oValue;
			return m_Items.TryGetValue(sContextName, out oValue) ? oValue : null;
		}

		public void SetContextValue(string sContextName, object sContextValue)
		{
			m_Items[sContextName] = sContextValue;
		}
	}

	public class MessageObject : IMessage
	{
		private List<string> m_Messages = new List<string>();

		public void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sCorrectiveMessage, string sSeverity)
		{
			m_Messages.Add(sErrNumber + " " + sErrMessage);
		}

		public List<string> TakeMessages()
		{
			List<string> messages = new List<string>(m_Messages);
			m_Messages.Clear();
			return messages;
		}
	}
}

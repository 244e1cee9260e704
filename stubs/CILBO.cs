// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the base of every screen (ILBO) and of every activity.
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Controls;

namespace Ramco.VW.RT.Web.Core
{
	[Serializable]
	public abstract class CILBO : IILBO
	{
		private List<ITabControl> m_Tabs = new List<ITabControl>();
		private string m_sActivityName = string.Empty;
		private string m_sILBOCode = string.Empty;

		protected bool iEDKEIExists = false;

		public bool IsPreProcess1 { get; protected set; }
		public bool IsPreProcess2 { get; protected set; }
		public bool IsPreProcess3 { get; protected set; }

		protected void LoadILBODefinition(string sComponentName, string sActivityName, string sILBOCode)
		{
			m_sActivityName = sActivityName;
			m_sILBOCode = sILBOCode;
		}

		protected void AddTabControl(ITabControl tab)
		{
			m_Tabs.Add(tab);
		}

		protected virtual void InitializeTabControls() { }
		protected virtual void InitializeLayoutControls() { }
		protected virtual void InitializeControls() { }
		protected virtual void AddViewInfo() { }
		public virtual void ResetControls() { }
		public virtual void ResetTabControls() { }
		public virtual void ResetLayoutControls() { }

		public virtual IControl GetControlX(string sControlID)
		{
			return null;
		}

		public virtual IControl GetControl(string controlID)
		{
			IControl control = GetControlX(controlID);
			if (control == null)
				throw new Exception("Invalid ControlID");
			return control;
		}

		public virtual ITabControl GetTabControl(string tabName)
		{
			foreach (ITabControl tab in m_Tabs)
				if (tab.ID == tabName)
					return tab;
			throw new Exception("Invalid TabName");
		}

		public virtual ILayoutControl GetLayoutControl(string layoutControlName)
		{
			throw new Exception("Invalid LayoutControl");
		}

		public virtual string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
		{
			throw new Exception("Invalid LinkID");
		}

		public virtual long GetDataItemInstances(string sLinkID, string sDataItemName)
		{
			throw new Exception("Invalid LinkID");
		}

		public virtual void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			throw new Exception("Invalid LinkID");
		}

		public virtual IGlobalVariable GetVariable(string sVariable)
		{
			return null;
		}

		public virtual object GetContextValue(string sContextName)
		{
			return null;
		}

		public virtual void SetContextValue(string sContextName, object sContextValue)
		{
		}

		public virtual string GetDisplayURL(string sTabName)
		{
			throw new Exception("Invalid TabName");
		}

		public virtual bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
			sTargetURL = string.Empty;
			return true;
		}

		public virtual IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState)
		{
			return Session.SetAsyncCompleted(new VWResponseState());
		}

		public virtual bool EndPerformTask(IAsyncResult ar)
		{
			return true;
		}

		public virtual bool PreProcess1() { return true; }
		public virtual bool PreProcess2() { return true; }
		public virtual bool PreProcess3() { return true; }

		public virtual IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState)
		{
			return Session.SetAsyncCompleted(new VWResponseState());
		}

		public virtual bool EndPreProcess2(IAsyncResult ar) { return true; }

		public virtual IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState)
		{
			return Session.SetAsyncCompleted(new VWResponseState());
		}

		public virtual bool EndPreProcess3(IAsyncResult ar) { return true; }

		protected bool PreTaskExecution(VWRequestState reqState) { return true; }
		protected bool PostTaskExecution(string sTaskName) { return true; }
		protected bool PreServiceProcess(string sTaskName, string sServiceName) { return true; }
		protected bool PostServiceProcess(string sTaskName, string sServiceName) { return true; }

		protected virtual bool ExecuteService(string sServiceName)
		{
			return MapControlViews(sServiceName).ExecuteService();
		}

		protected virtual bool ExecuteService(IServiceExecutor objServiceExecutor, string sServiceName)
		{
			return (objServiceExecutor ?? MapControlViews(sServiceName)).ExecuteService();
		}

		protected virtual IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
		{
			return MapControlViews(reqState.ServiceName).BeginExecuteService(cb, reqState);
		}

		protected virtual IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState, IServiceExecutor objServiceExecutor)
		{
			return (objServiceExecutor ?? MapControlViews(reqState.ServiceName)).BeginExecuteService(cb, reqState);
		}

		protected virtual bool EndExecuteService(IAsyncResult ar)
		{
			return Session.GetServiceExecutor().EndExecuteService(ar);
		}

		private IServiceExecutor MapControlViews(string sServiceName)
		{
			IServiceExecutor executor = Session.GetServiceExecutor();
			executor.SetExecutionContext(m_sActivityName, sServiceName, m_sActivityName, m_sILBOCode);
			foreach (ITabControl tab in m_Tabs)
			{
				foreach (string sControlID in tab.GetControls())
				{
					Control control = GetControlX(sControlID) as Control;
					if (control == null)
						continue;
					executor.SetSegmentContext(sControlID, "2", control is Multiline, FlowAttribute.Local, false);
					foreach (string sView in control.Views)
						executor.SetServiceDataSource(sView, FlowAttribute.Local, m_sILBOCode, sControlID, sView, string.Empty);
				}
			}
			return executor;
		}

		protected XmlElement GetControlInfoElement(XmlDocument xmlDom, XmlNode nodeScreenInfo)
		{
			return GetChildElement(xmlDom, nodeScreenInfo, "ci");
		}

		protected XmlNode GetLayoutControlInfoElement(XmlDocument xmlDom, XmlNode nodeScreenInfo)
		{
			return GetChildElement(xmlDom, nodeScreenInfo, "lci");
		}

		private static XmlElement GetChildElement(XmlDocument xmlDom, XmlNode nodeScreenInfo, string sName)
		{
			XmlElement element = nodeScreenInfo.SelectSingleNode(sName) as XmlElement;
			if (element == null)
				element = (XmlElement)nodeScreenInfo.AppendChild(xmlDom.CreateElement(sName));
			return element;
		}

		public virtual void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			ITabControl tab = GetTabControl(sTabName);
			XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
			XmlElement eltControls = GetControlInfoElement(xmlDom, nodeScreenInfo);
			foreach (string sControlID in tab.GetControls())
			{
				Control control = GetControlX(sControlID) as Control;
				if (control != null)
					control.RenderAsXML(RenderType.Optimum, eltControls);
			}
			XmlNode eltLayout = GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
			foreach (string sLayoutID in tab.GetLayoutControls())
			{
				XmlElement eltLayoutControl = xmlDom.CreateElement("l");
				eltLayoutControl.SetAttribute("i", sLayoutID);
				eltLayout.AppendChild(eltLayoutControl);
			}
		}

		public virtual void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
		}

		public virtual void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			foreach (XmlElement eltControl in nodeScreenInfo.SelectNodes("c"))
			{
				IControl control = GetControl(eltControl.GetAttribute("i"));
				foreach (XmlElement eltView in eltControl.SelectNodes("v"))
					control.SetControlValue(eltView.GetAttribute("n"), eltView.InnerText, long.Parse(eltView.GetAttribute("r")));
				if (eltControl.HasAttribute("sel"))
					((Multiline)control).SelectRow(long.Parse(eltControl.GetAttribute("sel")));
			}
		}

		private static ISessionManager Session
		{
			get { return (ISessionManager)HttpContext.Current.Session["SessionManager"]; }
		}
	}

	[Serializable]
	public abstract class CActivity
	{
		public string ComponentName { get; protected set; }
		public string ActivityName { get; protected set; }

		public virtual IILBO GetILBO(string sILBOCode)
		{
			throw new Exception("Invalid ILBO");
		}

		public virtual IILBO GetILBOEx(string sILBOCode, long lILBOIndex)
		{
			throw new Exception("Invalid ILBO");
		}

		public virtual void DisposeILBO(string sILBOCode)
		{
			throw new Exception("Invalid ILBO");
		}

		public virtual void DisposeILBOEx(string sILBOCode, long lILBOIndex)
		{
			throw new Exception("Invalid ILBO");
		}

		public virtual object GetContextValue(string sContextName)
		{
			return null;
		}

		public virtual void SetContextValue(string sContextName, object sContextValue)
		{
		}
	}
}

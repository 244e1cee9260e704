// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the interfaces through which the screens and the runtime meet.
using System;
using System.Xml;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Controls;

namespace Ramco.VW.RT.Web.Core
{
	public interface IILBO
	{
		bool IsPreProcess1 { get; }
		bool IsPreProcess2 { get; }
		bool IsPreProcess3 { get; }
		IControl GetControlX(string sControlID);
		IControl GetControl(string controlID);
		string GetDataItem(string sLinkID, string sDataItemName, long nInstance);
		long GetDataItemInstances(string sLinkID, string sDataItemName);
		void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue);
		bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL);
		IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState);
		bool EndPerformTask(IAsyncResult ar);
		bool PreProcess1();
		bool PreProcess2();
		IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState);
		bool EndPreProcess2(IAsyncResult ar);
		bool PreProcess3();
		IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState);
		bool EndPreProcess3(IAsyncResult ar);
		object GetContextValue(string sContextName);
		void SetContextValue(string sContextName, object sContextValue);
		void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo);
		string GetDisplayURL(string sTabName);
		ITabControl GetTabControl(string tabName);
		ILayoutControl GetLayoutControl(string layoutControlName);
		void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo);
		void GetScreenData(string sTabName, XmlNode nodeScreenInfo);
		void ResetControls();
	}

	public interface ISessionManager
	{
		IDataBroker GetDataBroker();
		IScreenObjectLauncher GetScreenObjectLauncher();
		IMessage GetMessageObject();
		IReportManager GetReportManager();
		IContext GetContextObject();
		IServiceExecutor GetServiceExecutor();
		IAuthorizedActivitiesAndOULists GetAuthorizedInfoObject();
		IAsyncResult SetAsyncCompleted(VWResponseState resState);
		IAsyncResult SetAsyncException(Exception excep);
	}

	public interface IDataBroker
	{
		long SubscribeLink(string sParentActivity, string sParentILBO, string sChildActivity, string sChildILBO, string sLinkID);
		void SubscribeData(long lSubscription, string sDataItemName, FlowAttribute flow, bool bMultiInstance, string sILBO, string sControlID, string sViewName);
		void Transfer(TransferDirection direction, string sActivity, string sILBO);
	}

	public interface IScreenObjectLauncher
	{
		string LaunchScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID);
		string LaunchEDKScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID);
		IAsyncResult BeginLaunchScreenObject(AsyncCallback cb, VWRequestState reqState);
		string EndLaunchScreenObject(IAsyncResult ar);
	}

	public interface IServiceExecutor
	{
		string ServiceName { get; }
		string OutMTD { get; }
		void SetExecutionContext(string sComponent, string sServiceName, string sActivity, string sILBO);
		void SetSegmentContext(string sSegmentName, string sInstanceFlag, bool bMultiInstance, FlowAttribute flow, bool bFilling);
		void SetServiceDataSource(string sDataItemName, FlowAttribute flow, string sILBO, string sControlID, string sViewName, string sDataType);
		bool ExecuteService();
		IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState);
		bool EndExecuteService(IAsyncResult ar);
	}

	public interface IMessage
	{
		void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sCorrectiveMessage, string sSeverity);
	}

	public interface IContext
	{
		object GetContextValue(string sContextName);
		void SetContextValue(string sContextName, object sContextValue);
	}

	public interface ITabControl
	{
		string ID { get; }
		string[] GetControls();
		string[] GetLayoutControls();
	}

	public interface ILayoutControl
	{
		string ID { get; }
	}

	public interface IReportManager { }

	public interface IGlobalVariable { }

	public interface IAuthorizedActivitiesAndOULists { }
}

namespace Ramco.VW.RT.Web.Controls
{
	public interface IControl
	{
		string GetControlValue(string sViewName);
		string GetControlValue(string sViewName, long nRow);
		void SetControlValue(string sViewName, string sValue);
		void SetControlValue(string sViewName, string sValue, long nRow);
	}
}

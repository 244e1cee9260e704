// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the service executor, which carries a screen's mapped
// control views to the application server and its answer back into them.
using System;
using System.Collections.Generic;
using System.Xml;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Controls;

namespace Ramco.VW.RT.Web.Core
{
	public class ServiceExecutor : IServiceExecutor
	{
		private class DataSource
		{
			public string DataItem, ILBO, ControlID, View;
			public FlowAttribute Flow;
			public bool MultiInstance;
		}

		private SessionManager m_oSession;
		private ApplicationServer m_oServer;
		private string m_sActivity;
		private bool m_bMultiInstance;
		private List<DataSource> m_Sources = new List<DataSource>();

		public ServiceExecutor(SessionManager oSession, ApplicationServer oServer)
		{
			m_oSession = oSession;
			m_oServer = oServer;
		}

		public string ServiceName { get; private set; }

		public string OutMTD { get; private set; }

		public void SetExecutionContext(string sComponent, string sServiceName, string sActivity, string sILBO)
		{
			ServiceName = sServiceName;
			m_sActivity = sActivity;
			m_Sources.Clear();
		}

		public void SetSegmentContext(string sSegmentName, string sInstanceFlag, bool bMultiInstance, FlowAttribute flow, bool bFilling)
		{
			m_bMultiInstance = bMultiInstance;
		}

		public void SetServiceDataSource(string sDataItemName, FlowAttribute flow, string sILBO, string sControlID, string sViewName, string sDataType)
		{
			m_Sources.Add(new DataSource { DataItem = sDataItemName, Flow = flow, ILBO = sILBO, ControlID = sControlID, View = sViewName, MultiInstance = m_bMultiInstance });
		}

		public bool ExecuteService()
		{
			try
			{
				Dictionary<string, List<string>> inData = new Dictionary<string, List<string>>();
				foreach (DataSource source in m_Sources)
				{
					if (source.Flow != FlowAttribute.Input && source.Flow != FlowAttribute.Local)
						continue;
					Control control = GetControl(source);
					List<string> values = new List<string>();
					long nRows = source.MultiInstance ? control.RowCount : 1;
					for (long nRow = 1; nRow <= nRows; nRow++)
						values.Add(control.GetControlValue(source.View, nRow));
					if (values.Exists(sValue => sValue != string.Empty))
						inData[source.DataItem] = values;
				}
				string sError;
				Dictionary<string, List<string>> outData = m_oServer.Run(ServiceName, m_Sources.Count > 0 ? m_Sources[0].ILBO : string.Empty, inData, out sError);
				OutMTD = ApplicationServer.ToMTD(outData);
				if (sError != null)
					throw new Exception(sError);
				foreach (DataSource source in m_Sources)
					if (source.Flow == FlowAttribute.Output || source.Flow == FlowAttribute.Local)
						GetControl(source).ClearAll();
				foreach (DataSource source in m_Sources)
				{
					if (source.Flow != FlowAttribute.Output && source.Flow != FlowAttribute.Local)
						continue;
					List<string> values;
					if (!outData.TryGetValue(source.DataItem, out values))
						continue;
					for (int nRow = 1; nRow <= (source.MultiInstance ? values.Count : 1); nRow++)
						GetControl(source).SetControlValue(source.View, values[nRow - 1], nRow);
				}
				return true;
			}
			catch (Exception excep)
			{
				m_oSession.GetMessageObject().AddMessage("SRV0001", excep.Message, "ExecuteService(" + ServiceName + ")", string.Empty, "1");
				return false;
			}
		}

		private Control GetControl(DataSource source)
		{
			return (Control)m_oSession.GetScreenObject(m_sActivity, source.ILBO).GetControl(source.ControlID);
		}

		public IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
		{
			IAsyncResult ar = new VWAsyncResult(reqState, null, ExecuteService());
			if (cb != null)
				cb(ar);
			return ar;
		}

		public bool EndExecuteService(IAsyncResult ar)
		{
			return ((VWAsyncResult)ar).Result;
		}
	}
}

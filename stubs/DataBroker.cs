// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the data broker, which keeps the link subscriptions between
// a screen and the screen it launches and moves the subscribed data items between them.
using System.Collections.Generic;

namespace Ramco.VW.RT.Web.Core
{
	public class DataBroker : IDataBroker
	{
		private class Link
		{
			public string ParentActivity, ParentILBO, ChildActivity, ChildILBO, LinkID;
			public List<DataItem> Items = new List<DataItem>();
		}

		private class DataItem
		{
			public string Name, ControlID, View;
			public FlowAttribute Flow;
		}

		private SessionManager m_oSession;
		private Dictionary<long, Link> m_Links = new Dictionary<long, Link>();
		private long m_lLastKey = 0;

		public DataBroker(SessionManager oSession)
		{
			m_oSession = oSession;
		}

		public long SubscribeLink(string sParentActivity, string sParentILBO, string sChildActivity, string sChildILBO, string sLinkID)
		{
			foreach (long lKey in FindLinks(sChildActivity, sChildILBO))
				m_Links.Remove(lKey);
			m_Links[++m_lLastKey] = new Link { ParentActivity = sParentActivity, ParentILBO = sParentILBO, ChildActivity = sChildActivity, ChildILBO = sChildILBO, LinkID = sLinkID };
			return m_lLastKey;
		}

		public void SubscribeData(long lSubscription, string sDataItemName, FlowAttribute flow, bool bMultiInstance, string sILBO, string sControlID, string sViewName)
		{
			m_Links[lSubscription].Items.Add(new DataItem { Name = sDataItemName, Flow = flow, ControlID = sControlID, View = sViewName });
		}

		public void Transfer(TransferDirection direction, string sActivity, string sILBO)
		{
			foreach (long lKey in FindLinks(sActivity, sILBO))
			{
				Link link = m_Links[lKey];
				IILBO parent = m_oSession.GetScreenObject(link.ParentActivity, link.ParentILBO);
				IILBO child = m_oSession.GetScreenObject(link.ChildActivity, link.ChildILBO);
				foreach (DataItem item in link.Items)
				{
					bool bInput = item.Flow == FlowAttribute.Input || item.Flow == FlowAttribute.Context || item.Flow == FlowAttribute.InMessageMapping;
					bool bOutput = item.Flow == FlowAttribute.Output || item.Flow == FlowAttribute.OutMessageMapping;
					if (direction == TransferDirection.In && bInput)
						child.SetDataItem(link.LinkID, item.Name, 1, parent.GetControl(item.ControlID).GetControlValue(item.View));
					if (direction == TransferDirection.Out && bOutput)
					{
						long nInstances = child.GetDataItemInstances(link.LinkID, item.Name);
						for (long nInstance = 1; nInstance <= nInstances; nInstance++)
							parent.GetControl(item.ControlID).SetControlValue(item.View, child.GetDataItem(link.LinkID, item.Name, nInstance), nInstance);
					}
				}
				if (direction == TransferDirection.Out)
					m_Links.Remove(lKey);
			}
		}

		private List<long> FindLinks(string sChildActivity, string sChildILBO)
		{
			List<long> keys = new List<long>();
			foreach (KeyValuePair<long, Link> link in m_Links)
				if (link.Value.ChildActivity == sChildActivity && link.Value.ChildILBO == sChildILBO)
					keys.Add(link.Key);
			return keys;
		}
	}
}

// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the screen launcher, which hands a launched screen its
// parent's contexts and answers the URL the browser goes to.
using System;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;

namespace Ramco.VW.RT.Web.Core
{
	public class ScreenObjectLauncher : IScreenObjectLauncher
	{
		private SessionManager m_oSession;

		public ScreenObjectLauncher(SessionManager oSession)
		{
			m_oSession = oSession;
		}

		public string LaunchScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID)
		{
			return Launch(sChildActivity, sChildILBO, sParentActivity, sParentILBO, null);
		}

		public string LaunchEDKScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID)
		{
			return Launch(sChildActivity, sChildILBO, sParentActivity, sParentILBO, null);
		}

		public IAsyncResult BeginLaunchScreenObject(AsyncCallback cb, VWRequestState reqState)
		{
			VWMsgRequest msgRequest = reqState as VWMsgRequest;
			VWResponseState resState = new VWResponseState();
			resState.TargetURL = Launch(reqState.ChildActivity, reqState.ChildILBO, reqState.ParentActivity, reqState.ParentILBO, msgRequest == null ? null : msgRequest.OU);
			IAsyncResult ar = new VWAsyncResult(reqState, resState, true);
			if (cb != null)
				cb(ar);
			return ar;
		}

		public string EndLaunchScreenObject(IAsyncResult ar)
		{
			return ((VWAsyncResult)ar).ResponseState.TargetURL;
		}

		private string Launch(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sOU)
		{
			IILBO parent = m_oSession.GetScreenObject(sParentActivity, sParentILBO);
			IILBO child = m_oSession.GetScreenObject(sChildActivity, sChildILBO);
			child.SetContextValue("ICT_INLINE_TAB", "1");
			child.SetContextValue("ICT_PARENTILBO", sParentILBO);
			child.SetContextValue("ICT_PARENTCOMPONENT", parent.GetContextValue("ICT_COMPONENTNAME"));
			if (!string.IsNullOrEmpty(sOU))
			{
				child.SetContextValue("ICT_PARENTOU", sOU);
				child.SetContextValue("ICT_LAUNCHINGOU", sOU);
			}
			return child.GetDisplayURL("");
		}
	}
}

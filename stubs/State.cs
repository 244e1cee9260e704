// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the request, response and async-result objects of a browser request.
using System;
using System.Threading;
using Ramco.VW.RT.State;

namespace Ramco.VW.RT.State
{
	public class VWRequestState
	{
		public string Control { get; set; }
		public string EventName { get; set; }
		public string EventDetails { get; set; }
		public string TaskName { get; set; }
		public string TabName { get; set; }
		public string ServiceName { get; set; }
		public object TransactionScope { get; set; }
		public string ChildActivity { get; private set; }
		public string ChildILBO { get; private set; }
		public string ParentActivity { get; private set; }
		public string ParentILBO { get; private set; }

		public void SetTraversal(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO)
		{
			ChildActivity = sChildActivity;
			ChildILBO = sChildILBO;
			ParentActivity = sParentActivity;
			ParentILBO = sParentILBO;
		}
	}

	public class VWMsgRequest : VWRequestState
	{
		public string OU { get; set; }
		public string Role { get; set; }
	}

	public class VWResponseState
	{
		public string TargetURL { get; set; }
	}
}

namespace Ramco.VW.RT.AsyncResult
{
	public class VWAsyncResult : IAsyncResult
	{
		public VWAsyncResult(VWRequestState reqState, VWResponseState resState, bool bResult)
		{
			AsyncState = reqState;
			ResponseState = resState ?? new VWResponseState();
			Result = bResult;
		}

		public object AsyncState { get; private set; }
		public VWResponseState ResponseState { get; private set; }
		public bool Result { get; private set; }
		public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
		public bool CompletedSynchronously { get { return true; } }
		public bool IsCompleted { get { return true; } }
	}
}

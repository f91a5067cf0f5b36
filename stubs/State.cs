// Stand-in for the outside web runtime (not the real product): the request and response state
// of an asynchronous task, and the async result that carries them.
using System;
using System.Threading;

namespace Ramco.VW.RT.State
{
	/// <summary>One task request: the event that raised it, the service it runs and where it leads.</summary>
	[Serializable]
	public class VWRequestState
	{
		public static class TRANSACTION_SCOPE
		{
			public const long INDEPENDENT = 1;
			public const long JOIN = 2;
		}

		public string Control { get; set; }
		public string EventName { get; set; }
		public string EventDetails { get; set; }
		public string TaskName { get; set; }
		public string ServiceName { get; set; }
		public long TransactionScope { get; set; }
		public string OU { get; set; }
		public string Role { get; set; }

		/// <summary>The screen the task leads to and the screen it comes from.</summary>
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

	[Serializable]
	public class VWMsgRequest : VWRequestState
	{
	}

	public static class TransactionScopeType
	{
		public const long Default = 0;
		public const long VW_TSCOPE_REQUEST = 1;
		public const long NotSupported = 3;
	}

	public interface IResponseState
	{
	}

	[Serializable]
	public class VWResponseState : IResponseState
	{
	}
}

namespace Ramco.VW.RT.AsyncResult
{
	using Ramco.VW.RT.State;

	/// <summary>A finished asynchronous step: its request, its response and whether it succeeded.</summary>
	public class VWAsyncResult : IAsyncResult
	{
		public VWAsyncResult(VWRequestState reqState, IResponseState response, bool bSucceeded)
		{
			AsyncState = reqState;
			ResponseState = response;
			Succeeded = bSucceeded;
		}

		public object AsyncState { get; private set; }
		public IResponseState ResponseState { get; private set; }
		public bool Succeeded { get; private set; }
		public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
		public bool CompletedSynchronously { get { return true; } }
		public bool IsCompleted { get { return true; } }
	}
}

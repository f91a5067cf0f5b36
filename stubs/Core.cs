// Stand-in for the outside web runtime (not the real product): the screen and activity base
// classes, the session manager and what it hands out. Only what the screens call is here, doing
// its plain work: screens keep context values, tabs and controls, render them and take posted
// values; there is no extension layer (iEDKEIExists is false).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core.Controls.LayoutControls;

namespace Ramco.VW.RT.Web.Core
{
	public enum FlowAttribute { Input, Output, OUTPUT = Output, Ignore, CONTEXTPARAM, ATTR_BO, MandatoryReceive = ATTR_BO, ATTR_CTRL, None = ATTR_CTRL }
	public enum TransferDirection { In, BROKER_PARENT_TO_CHILD = In, Out }
	public enum RenderType { RENDER_DATA, CONTEXT, MULTIRECORD, chrRender, chrRenderInlineTask }
	public enum ControlType { Edit, TextBox, Multiline, chrHidden, chrText, chrDropDown, chrMultiline }

	public interface IILBO
	{
	}

	/// <summary>
	/// Base of every screen. It keeps the screen's context values and registered tabs, renders
	/// their controls and takes posted values.
	/// </summary>
	[Serializable]
	public abstract class CILBO : IILBO
	{
		private readonly Dictionary<string, object> m_Context = new Dictionary<string, object>();
		private readonly List<Tab> m_Tabs = new List<Tab>();

		public bool IsPreProcess1 { get; set; }
		public bool IsPreProcess2 { get; set; }
		public bool IsPreProcess3 { get; set; }
		public bool iEDKEIExists { get { return false; } }
		public string ActivityName { get; private set; }
		public string ILBOCode { get; private set; }

		protected static SessionManager Session
		{
			get { return (SessionManager)System.Web.HttpContext.Current.Session["SessionManager"]; }
		}

		protected void LoadILBODefinition(string sComponentName, string sActivityName, string sILBOCode)
		{
			ActivityName = sActivityName;
			ILBOCode = sILBOCode;
		}

		protected void AddTabControl(ITabControl tab) { m_Tabs.Add((Tab)tab); }
		protected void InitializeControls() { }
		protected void InitializeTabControls() { }
		protected void InitializeLayoutControls() { }
		protected void AddViewInfo() { }
		public virtual void ResetControls() { }
		public virtual void ResetTabControls() { }
		public virtual void ResetLayoutControls() { }

		public virtual object GetContextValue(string sContextName)
		{
			object value;
			return m_Context.TryGetValue(sContextName, out value) ? value : null;
		}

		public virtual void SetContextValue(string sContextName, object sContextValue)
		{
			m_Context[sContextName] = sContextValue;
		}

		public virtual IControl GetControlX(string sControlID) { return null; }

		public virtual IControl GetControl(string sControlID)
		{
			IControl ctrl = GetControlX(sControlID);
			if (ctrl == null)
				throw new Exception("Invalid ControlID");
			return ctrl;
		}

		public virtual IGlobalVariable GetVariable(string sVariable) { return null; }
		public virtual string GetDataItem(string sLinkID, string sDataItemName, long nInstance) { return string.Empty; }
		public virtual long GetDataItemInstances(string sLinkID, string sDataItemName) { return 0; }
		public virtual void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue) { }

		public virtual ITabControl GetTabControl(string sTabName)
		{
			foreach (Tab tab in m_Tabs)
				if (tab.Identity == sTabName || (sTabName == string.Empty && tab.Identity == "mainpage"))
					return tab;
			throw new Exception("Invalid TabName");
		}

		public virtual ILayoutControl GetLayoutControl(string sLayoutControlName) { return null; }

		public virtual string GetDisplayURL(string sTabName)
		{
			return ActivityName + "_" + ILBOCode + (string.IsNullOrEmpty(sTabName) ? "" : "_" + sTabName) + ".htm";
		}

		public virtual bool PreProcess1() { return true; }
		public virtual bool PreProcess2() { return true; }
		public virtual bool PreProcess3() { return true; }
		public virtual IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState) { return Session.SetAsyncCompleted(new VWResponseState()); }
		public virtual bool EndPreProcess2(IAsyncResult ar) { return ((VWAsyncResult)ar).Succeeded; }
		public virtual IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState) { return Session.SetAsyncCompleted(new VWResponseState()); }
		public virtual bool EndPreProcess3(IAsyncResult ar) { return ((VWAsyncResult)ar).Succeeded; }

		public virtual bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
			sTargetURL = string.Empty;
			return true;
		}

		public virtual IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState) { return Session.SetAsyncCompleted(new VWResponseState()); }
		public virtual bool EndPerformTask(IAsyncResult ar) { return ((VWAsyncResult)ar).Succeeded; }

		protected bool PreTaskExecution(VWRequestState reqState) { return true; }
		protected bool PostTaskExecution(string sTaskName) { return true; }
		protected void PreServiceProcess(string sTaskName, string sServiceName) { }
		protected bool PostServiceProcess(string sTaskName, string sServiceName) { return true; }

		/// <summary>Runs a service that the screen binds nothing for.</summary>
		protected virtual bool ExecuteService(string sServiceName)
		{
			return ExecuteService(null, sServiceName);
		}

		protected bool ExecuteService(IServiceExecutor serviceExecutor, string sServiceName)
		{
			return Executor(serviceExecutor, sServiceName).ExecuteService();
		}

		protected virtual IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
		{
			return BeginExecuteService(cb, reqState, null);
		}

		protected IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState, IServiceExecutor serviceExecutor)
		{
			return Executor(serviceExecutor, reqState.ServiceName).BeginExecuteService(cb, reqState);
		}

		protected virtual bool EndExecuteService(IAsyncResult ar)
		{
			return Session.GetServiceExecutor().EndExecuteService(ar);
		}

		/// <summary>The executor given, or a new one with no bindings for the named service.</summary>
		private IServiceExecutor Executor(IServiceExecutor serviceExecutor, string sServiceName)
		{
			if (serviceExecutor != null)
				return serviceExecutor;
			IServiceExecutor executor = Session.GetServiceExecutor();
			executor.SetExecutionContext(ActivityName, sServiceName, ActivityName, ILBOCode);
			return executor;
		}

		/// <summary>The "ci" element under the screen info, created when missing.</summary>
		protected XmlElement GetControlInfoElement(XmlDocument xmlDom, XmlNode nodeScreenInfo)
		{
			return ChildElement(xmlDom, nodeScreenInfo, "ci");
		}

		/// <summary>The "li" element under the screen info, listing the layout controls of every tab.</summary>
		protected XmlElement GetLayoutControlInfoElement(XmlDocument xmlDom, XmlNode nodeScreenInfo)
		{
			bool bNew = nodeScreenInfo.SelectSingleNode("li") == null;
			XmlElement eltLayout = ChildElement(xmlDom, nodeScreenInfo, "li");
			if (bNew)
				foreach (Tab tab in m_Tabs)
					foreach (string sName in tab.LayoutControls)
					{
						XmlElement elt = xmlDom.CreateElement("l");
						elt.SetAttribute("n", sName);
						elt.SetAttribute("t", tab.Identity);
						eltLayout.AppendChild(elt);
					}
			return eltLayout;
		}

		/// <summary>Renders the tab's controls; the main page ("") renders every tab.</summary>
		public virtual void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			RenderTabs(sTabName, nodeScreenInfo);
		}

		/// <summary>
		/// On the partial page path the screen has rendered what the task refreshes, and there is
		/// no extension to add more. On the older path the whole tab is rendered.
		/// </summary>
		public virtual void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			if (string.CompareOrdinal(GetContextValue("ICT_INLINE_TAB") as string, "1") == 0)
				return;
			RenderTabs(sTabName, nodeScreenInfo);
		}

		/// <summary>
		/// Takes posted values: &lt;c n="id" sel="rows"&gt;&lt;v n="view" r="row"&gt;value&lt;/v&gt;&lt;/c&gt;
		/// elements under "ci"; a view left out is the one named as the control. An unknown
		/// control id fails with "Invalid ControlID".
		/// </summary>
		public virtual void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			foreach (XmlElement eltCtrl in nodeScreenInfo.SelectNodes("ci/c"))
			{
				Edit ctrl = (Edit)GetControl(eltCtrl.GetAttribute("n"));
				foreach (XmlElement eltView in eltCtrl.SelectNodes("v"))
				{
					string sRow = eltView.GetAttribute("r");
					string sView = eltView.HasAttribute("n") ? eltView.GetAttribute("n") : ctrl.ControlID;
					ctrl.SetControlValue(sView, eltView.InnerText, sRow == string.Empty ? 0 : long.Parse(sRow));
				}
				if (eltCtrl.HasAttribute("sel"))
				{
					List<long> rows = new List<long>();
					foreach (string sRow in eltCtrl.GetAttribute("sel").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
						rows.Add(long.Parse(sRow));
					((Multiline)ctrl).SelectRows(rows);
				}
			}
		}

		private void RenderTabs(string sTabName, XmlNode nodeScreenInfo)
		{
			XmlElement eltCtrlInfo = GetControlInfoElement(nodeScreenInfo.OwnerDocument, nodeScreenInfo);
			IEnumerable<Tab> tabs = sTabName == string.Empty ? m_Tabs : new List<Tab> { (Tab)GetTabControl(sTabName) };
			foreach (Tab tab in tabs)
				foreach (string sControlID in tab.Controls)
				{
					Edit ctrl = GetControlX(sControlID) as Edit;
					if (ctrl != null && eltCtrlInfo.SelectSingleNode("c[@n='" + sControlID + "']") == null)
						ctrl.RenderAsXML(RenderType.RENDER_DATA, eltCtrlInfo);
				}
		}

		private static XmlElement ChildElement(XmlDocument xmlDom, XmlNode nodeParent, string sName)
		{
			XmlElement elt = nodeParent.SelectSingleNode(sName) as XmlElement;
			if (elt == null)
				elt = (XmlElement)nodeParent.AppendChild(xmlDom.CreateElement(sName));
			return elt;
		}
	}

	/// <summary>Base of an activity: screens it does not know are an error; it keeps context values.</summary>
	[Serializable]
	public abstract class CActivity
	{
		private readonly Dictionary<string, object> m_Context = new Dictionary<string, object>();

		public string ComponentName { get; set; }
		public string ActivityName { get; set; }

		public virtual IILBO GetILBO(string sILBOCode) { throw new Exception("Invalid ILBO \"" + sILBOCode + "\""); }
		public virtual IILBO GetILBOEx(string sILBOCode, long lILBOIndex) { throw new Exception("Invalid ILBO \"" + sILBOCode + "\""); }
		public virtual void DisposeILBO(string sILBOCode) { throw new Exception("Invalid ILBO \"" + sILBOCode + "\""); }
		public virtual void DisposeILBOEx(string sILBOCode, long lILBOIndex) { throw new Exception("Invalid ILBO \"" + sILBOCode + "\""); }

		public virtual object GetContextValue(string sContextName) { return m_Context[sContextName]; }
		public virtual void SetContextValue(string sContextName, object sContextValue) { m_Context[sContextName] = sContextValue; }
	}

	public interface IContext
	{
		object GetContextValue(string sContextName);
		void SetContextValue(string sContextName, object sContextValue);
	}

	/// <summary>Session-wide context values (SCT_LASTTASK_TYPE, …); an unset name reads as null.</summary>
	[Serializable]
	public class SessionContext : IContext
	{
		private readonly Dictionary<string, object> m_Items = new Dictionary<string, object>();

		public object GetContextValue(string sContextName)
		{
			object value;
			return m_Items.TryGetValue(sContextName, out value) ? value : null;
		}

		public void SetContextValue(string sContextName, object sContextValue)
		{
			m_Items[sContextName] = sContextValue;
		}
	}

	public interface IMessageObject
	{
	}

	public interface IMessage : IMessageObject
	{
		void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sDetail, string sSeverity);
	}

	public interface IReportManager
	{
	}

	public interface IServiceExecutor
	{
		void SetExecutionContext(string sActivityName, string sServiceName, string sILBOActivityName, string sILBOCode);
		void SetSegmentContext(string sSegmentName, string sInstanceFlag, bool bMultiRow, FlowAttribute flow, bool bMandatory);
		void SetServiceDataSource(string sDataItemName, FlowAttribute flow, string sILBOCode, string sControlID, string sViewName, string sDataType);
		bool ExecuteService();
		IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState);
		bool EndExecuteService(IAsyncResult ar);
	}

	public interface IDataBroker
	{
		long SubscribeLink(string sParentActivity, string sParentILBO, string sChildActivity, string sChildILBO, string sLinkID);
		void SubscribeData(long lLinkHandle, string sDataItemName, FlowAttribute flow, bool bMultiInstance, string sILBOCode, string sControlID, string sViewName);
		void Transfer(TransferDirection direction, string sParentILBO, string sChildILBO);
	}

	/// <summary>
	/// Records links between a parent and a child screen and the data items on them. Transfer
	/// moves the parent's control values into the child's SetDataItem (In), or the child's
	/// GetDataItem instances back into the parent's controls (Out). The newest link between two
	/// screens is the one used.
	/// </summary>
	public class DataBroker : IDataBroker
	{
		private class Link
		{
			public string ParentActivity, ParentILBO, ChildActivity, ChildILBO, LinkID;
			public readonly List<string[]> Items = new List<string[]>();
		}

		private readonly SessionManager m_Session;
		private readonly List<Link> m_Links = new List<Link>();

		public DataBroker(SessionManager session) { m_Session = session; }

		public long SubscribeLink(string sParentActivity, string sParentILBO, string sChildActivity, string sChildILBO, string sLinkID)
		{
			m_Links.Add(new Link { ParentActivity = sParentActivity, ParentILBO = sParentILBO, ChildActivity = sChildActivity, ChildILBO = sChildILBO, LinkID = sLinkID });
			return m_Links.Count;
		}

		public void SubscribeData(long lLinkHandle, string sDataItemName, FlowAttribute flow, bool bMultiInstance, string sILBOCode, string sControlID, string sViewName)
		{
			m_Links[(int)lLinkHandle - 1].Items.Add(new[] { sDataItemName, sControlID, sViewName });
		}

		public void Transfer(TransferDirection direction, string sParentILBO, string sChildILBO)
		{
			Link link = m_Links.FindLast(l => l.ParentILBO == sParentILBO && l.ChildILBO == sChildILBO);
			if (link == null)
				return;
			CILBO parent = m_Session.GetScreen(link.ParentActivity, link.ParentILBO);
			CILBO child = m_Session.GetScreen(link.ChildActivity, link.ChildILBO);
			if (parent == null || child == null)
				return;
			foreach (string[] item in link.Items)
			{
				Edit ctrl = (Edit)parent.GetControl(item[1]);
				if (direction == TransferDirection.In)
				{
					child.SetDataItem(link.LinkID, item[0], 1, ctrl.GetControlValue(item[2]));
					continue;
				}
				long nInstances = child.GetDataItemInstances(link.LinkID, item[0]);
				for (long n = 1; n <= nInstances; n++)
					ctrl.SetControlValue(item[2], child.GetDataItem(link.LinkID, item[0], n), n - 1);
			}
		}
	}

	public interface IScreenObjectLauncher
	{
		string LaunchScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID);
		string LaunchEDKScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID);
		IAsyncResult BeginLaunchScreenObject(AsyncCallback cb, VWRequestState reqState);
	}

	/// <summary>
	/// Opens a screen of this activity through the activity and moves the link's values into it.
	/// A screen of another activity, or of the extension layer, is only recorded: none exists here.
	/// </summary>
	public class ScreenObjectLauncher : IScreenObjectLauncher
	{
		private readonly SessionManager m_Session;

		public ScreenObjectLauncher(SessionManager session) { m_Session = session; }

		public string LaunchScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID)
		{
			if (sChildActivity != m_Session.Activity.ActivityName)
				return Record(sChildActivity, sChildILBO, sParentILBO, false);
			CILBO child = m_Session.OpenScreen(sChildILBO);
			m_Session.GetDataBroker().Transfer(TransferDirection.In, sParentILBO, sChildILBO);
			Record(sChildActivity, sChildILBO, sParentILBO, true);
			return child.GetDisplayURL(string.Empty);
		}

		public string LaunchEDKScreenObject(string sChildActivity, string sChildILBO, string sParentActivity, string sParentILBO, string sControlID)
		{
			return Record(sChildActivity, sChildILBO, sParentILBO, false);
		}

		public IAsyncResult BeginLaunchScreenObject(AsyncCallback cb, VWRequestState reqState)
		{
			LaunchScreenObject(reqState.ChildActivity, reqState.ChildILBO, reqState.ParentActivity, reqState.ParentILBO, reqState.Control);
			return m_Session.SetAsyncCompleted(new VWResponseState());
		}

		private string Record(string sActivity, string sILBO, string sParentILBO, bool bOpened)
		{
			m_Session.Launches.Add(new SessionManager.Launch { Activity = sActivity, ILBO = sILBO, ParentILBO = sParentILBO, Opened = bOpened });
			return sActivity + "_" + sILBO + ".htm";
		}
	}

	public interface ISessionManager
	{
		SessionContext GetContextObject();
		IMessage GetMessageObject();
		IDataBroker GetDataBroker();
		ScreenObjectLauncher GetScreenObjectLauncher();
		global::Ramco.VW.RT.ReportManager.ReportManager GetReportManager();
		IServiceExecutor GetServiceExecutor();
		global::Ramco.VW.Utl.Profile.IAuthorizationProvider GetAuthorizedInfoObject();
		IAsyncResult SetAsyncCompleted(IResponseState response);
		IAsyncResult SetAsyncException(Exception exp);
		CILBO GetScreen(string sActivityName, string sILBOCode);
	}

	/// <summary>
	/// One user's session: its context, messages, data broker, launcher, back end and the screens
	/// of the activity that are open. The host puts it in the HTTP session as "SessionManager".
	/// </summary>
	public class SessionManager : ISessionManager
	{
		public static TraceSwitch m_ILActTraceSwitch = new TraceSwitch("ILActTraceSwitch", "Activity trace") { Level = TraceLevel.Off };

		public class Launch
		{
			public string Activity, ILBO, ParentILBO;
			public bool Opened;
		}

		private readonly SessionContext m_Context = new SessionContext();
		private readonly global::Ramco.VW.RT.Utility.MessageObject m_Messages = new global::Ramco.VW.RT.Utility.MessageObject();
		private readonly Dictionary<string, CILBO> m_Screens = new Dictionary<string, CILBO>();
		private readonly DataBroker m_Broker;

		public SessionManager()
		{
			m_Broker = new DataBroker(this);
		}

		public CActivity Activity { get; set; }
		public VWRequestState CurrentRequest { get; set; }
		public global::Ramco.VW.RT.Service.AppServer Backend { get; } = new global::Ramco.VW.RT.Service.AppServer();
		public List<Launch> Launches { get; } = new List<Launch>();
		public global::Ramco.VW.RT.Utility.MessageObject Messages { get { return m_Messages; } }

		/// <summary>Gets the screen from the activity and keeps it as open.</summary>
		public CILBO OpenScreen(string sILBOCode)
		{
			CILBO screen = (CILBO)Activity.GetILBO(sILBOCode);
			m_Screens[Activity.ActivityName + "/" + sILBOCode] = screen;
			return screen;
		}

		/// <summary>An open screen, or null.</summary>
		public CILBO GetScreen(string sActivityName, string sILBOCode)
		{
			CILBO screen;
			return m_Screens.TryGetValue(sActivityName + "/" + sILBOCode, out screen) ? screen : null;
		}

		public SessionContext GetContextObject() { return m_Context; }
		public IMessage GetMessageObject() { return m_Messages; }
		public IDataBroker GetDataBroker() { return m_Broker; }
		public ScreenObjectLauncher GetScreenObjectLauncher() { return new ScreenObjectLauncher(this); }
		public global::Ramco.VW.RT.ReportManager.ReportManager GetReportManager() { return new global::Ramco.VW.RT.ReportManager.ReportManager(); }
		public IServiceExecutor GetServiceExecutor() { return new global::Ramco.VW.RT.Service.ServiceExecutor(this); }
		public global::Ramco.VW.Utl.Profile.IAuthorizationProvider GetAuthorizedInfoObject() { return new global::SettingsSchema.AuthorizationProvider(); }

		public IAsyncResult SetAsyncCompleted(IResponseState response)
		{
			return new VWAsyncResult(CurrentRequest, response, true);
		}

		public IAsyncResult SetAsyncException(Exception exp)
		{
			return new VWAsyncResult(CurrentRequest, new VWResponseState(), false);
		}
	}
}

namespace Ramco.VW.RT.ReportManager
{
	public class ReportManager : Ramco.VW.RT.Web.Core.IReportManager
	{
	}
}

namespace Ramco.VW.Utl.Profile
{
	public interface IAuthorizationProvider
	{
	}
}

namespace SettingsSchema
{
	/// <summary>Every user is authorized: there is no sign-in service here.</summary>
	public class AuthorizationProvider : Ramco.VW.Utl.Profile.IAuthorizationProvider
	{
	}
}

namespace Ramco.VW.RT.Utility
{
	using Ramco.VW.RT.Web.Core;

	/// <summary>The session's message list that the screens fill when something fails.</summary>
	public class MessageObject : IMessage
	{
		public List<string[]> Items { get; } = new List<string[]>();

		public void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sDetail, string sSeverity)
		{
			Items.Add(new[] { sErrNumber, sErrMessage, sMethod, sSeverity });
		}
	}
}

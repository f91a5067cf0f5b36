// The host example: it does the web runtime's part and no more. It creates the session, the
// activity, and then serves requests read one a line (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Core;

namespace ezwizard.example
{
	/// <summary>
	/// Each call to Handle swaps in a fresh HttpContext that shares one session container, runs one
	/// verb against a screen and returns the transcript, so screens keep their state from line to
	/// line while request data does not.
	/// </summary>
	public class Host
	{
		/// <summary>
		/// When true, preprocess steps 2 and 3 and tasks go through their Begin/End pairs with a
		/// VWMsgRequest set as the session's current request; otherwise the direct calls run.
		/// </summary>
		private readonly bool m_Async;
		private readonly bool m_Inline;
		/// <summary>
		/// Built once and attached by SetContext to every new context, so session items such as
		/// "SessionManager" survive from one request line to the next.
		/// </summary>
		private readonly HttpSessionStateContainer m_State;
		private readonly StringBuilder m_Out = new StringBuilder();

		/// <summary>
		/// Stored in the session under "SessionManager", the key the screen code reads it back
		/// from.
		/// </summary>
		public SessionManager Session { get; } = new SessionManager();

		public Host(bool bAsync, bool bInline, string sDataFile)
		{
			m_Async = bAsync;
			m_Inline = bInline;
			m_State = new HttpSessionStateContainer("ezwizard", new SessionStateItemCollection(), new HttpStaticObjectsCollection(),
				20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
			SetContext(string.Empty);
			HttpContext.Current.Session["SessionManager"] = Session;
			Session.Activity = new activity();
			if (sDataFile != null)
				Session.Backend.Load(sDataFile);
		}

		/// <summary>Serves one request line and returns what it prints.</summary>
		public string Handle(string sLine)
		{
			m_Out.Length = 0;
			// Lines with fewer than two words, and lines whose first word starts with "#", give
			// empty output and echo nothing; "ezwizard load" is the shortest line that runs.
			string[] words = sLine.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2 || words[0].StartsWith("#"))
				return string.Empty;
			m_Out.AppendLine("> " + sLine.Trim());
			string sQuery = string.Empty;
			XmlDocument posted = NewScreenDocument();
			// Words starting with "?" become the query string: "?a=1 ?b=2" gives "a=1&b=2".
			foreach (string word in words)
				if (word.StartsWith("?"))
					sQuery += (sQuery.Length > 0 ? "&" : "") + word.Substring(1);
			SetContext(sQuery);
			// Counted before the verb runs so that only the service calls made during this line
			// are listed afterwards.
			int nCalls = Session.Backend.Calls.Count;
			string[] screenAndTab = words[0].Split('/');
			// "ezwizard/wizard1" gives screen "ezwizard" and tab "wizard1"; without a slash the
			// tab is empty.
			string sILBO = screenAndTab[0], sTab = screenAndTab.Length > 1 ? screenAndTab[1] : string.Empty;
			try
			{
				// For "link" the third word is the link id, so posted values start at the fourth:
				// "scr link L1 a=1" posts only "a=1". Posting happens before the verb, so a
				// malformed value aborts the line before any screen call.
				int nFirst = words[1] == "link" ? 3 : 2;
				for (int i = nFirst; i < words.Length; i++)
					if (!words[i].StartsWith("?"))
						Post(posted, words[i]);
				// Any second word other than load, link and return is taken as a task name.
				if (words[1] == "load")
					Open(sILBO, sTab);
				else if (words[1] == "link")
					Link(sILBO, words[2], posted);
				else if (words[1] == "return")
					Return(sILBO, sTab, posted);
				else
					Task(sILBO, sTab, words[1], posted);
			}
			catch (Exception exp)
			{
				// A failing verb adds one error line, yet the service calls and messages below are
				// still reported and the messages cleared.
				m_Out.AppendLine("error: " + exp.Message);
			}
			for (int i = nCalls; i < Session.Backend.Calls.Count; i++)
				m_Out.AppendLine("service " + Session.Backend.Calls[i] + " ran");
			foreach (string[] message in Session.Messages.Items)
				m_Out.AppendLine("message " + message[0] + ": " + message[1] + " (" + message[2] + ")");
			Session.Messages.Items.Clear();
			return m_Out.ToString();
		}

		private void Open(string sILBO, string sTab)
		{
			CILBO screen = Session.OpenScreen(sILBO);
			if (m_Inline)
				screen.SetContextValue("ICT_INLINE_TAB", "1");
			bool bOk = true;
			// Steps run in the order 1, 2, 3, each only if the screen declares it and every
			// earlier step succeeded; the screen data is rendered even after a failure.
			if (screen.IsPreProcess1)
				bOk = screen.PreProcess1();
			if (bOk && screen.IsPreProcess2)
				bOk = m_Async ? screen.EndPreProcess2(screen.BeginPreProcess2(null, Request("load"))) : screen.PreProcess2();
			if (bOk && screen.IsPreProcess3)
				bOk = m_Async ? screen.EndPreProcess3(screen.BeginPreProcess3(null, Request("load"))) : screen.PreProcess3();
			if (!bOk)
				m_Out.AppendLine("load of " + sILBO + " failed");
			Render(doc => screen.GetScreenData(sTab, doc));
		}

		private void Task(string sILBO, string sTab, string sTask, XmlDocument posted)
		{
			CILBO screen = Screen(sILBO);
			screen.UpdateScreenData(sTab, posted.DocumentElement.FirstChild);
			int nLaunches = Session.Launches.Count;
			string sTargetURL = string.Empty;
			bool bOk;
			if (m_Async)
			{
				VWMsgRequest req = Request(sTask);
				bOk = screen.EndPerformTask(screen.BeginPerformTask(null, req));
				// In async mode the target is built as activity, "/", ILBO from the request's
				// child fields; the sync call returns it through sTargetURL.
				if (req.ChildILBO != null)
					sTargetURL = req.ChildActivity + "/" + req.ChildILBO;
			}
			else
				bOk = screen.PerformTask(string.Empty, sTask, string.Empty, out sTargetURL);
			m_Out.AppendLine("task " + sTask + (bOk ? " done" : " failed") + (sTargetURL.Length > 0 ? ", target " + sTargetURL : ""));
			Render(doc => screen.GetTaskData(sTab, sTask, doc));
			// Only launches added during this task are listed; each opened one is loaded with an
			// empty tab, which runs its preprocess steps and renders it.
			foreach (SessionManager.Launch launch in Session.Launches.GetRange(nLaunches, Session.Launches.Count - nLaunches))
			{
				m_Out.AppendLine("launch " + launch.Activity + "/" + launch.ILBO + (launch.Opened ? "" : " recorded, not opened: no such screen here"));
				if (launch.Opened)
					Open(launch.ILBO, string.Empty);
			}
		}

		private void Link(string sILBO, string sLinkID, XmlDocument posted)
		{
			// An open screen is reused, otherwise it is opened without preprocessing; each posted
			// control's text is then stored as a data item under the link id at row 1.
			CILBO screen = Session.GetScreen(Session.Activity.ActivityName, sILBO) ?? Session.OpenScreen(sILBO);
			foreach (XmlElement item in posted.SelectNodes("//c"))
				screen.SetDataItem(sLinkID, item.GetAttribute("n"), 1, item.InnerText);
			Render(doc => screen.GetScreenData(string.Empty, doc));
		}

		private void Return(string sILBO, string sTab, XmlDocument posted)
		{
			CILBO child = Screen(sILBO);
			child.UpdateScreenData(sTab, posted.DocumentElement.FirstChild);
			// The most recent opened launch of this screen names its parent; the broker transfer
			// runs with that parent and this screen before the parent is rendered.
			SessionManager.Launch launch = Session.Launches.FindLast(l => l.Opened && l.ILBO == sILBO);
			if (launch == null)
				throw new Exception(sILBO + " was not launched from another screen");
			Session.GetDataBroker().Transfer(TransferDirection.Out, launch.ParentILBO, sILBO);
			CILBO parent = Screen(launch.ParentILBO);
			Render(doc => parent.GetScreenData(string.Empty, doc));
		}

		private CILBO Screen(string sILBO)
		{
			CILBO screen = Session.GetScreen(Session.Activity.ActivityName, sILBO);
			if (screen == null)
				throw new Exception(sILBO + " is not open");
			return screen;
		}

		/// <summary>
		/// Both event and task name are the task word, and the request is stored as the session's
		/// current request before the Begin call uses it.
		/// </summary>
		private VWMsgRequest Request(string sTask)
		{
			VWMsgRequest req = new VWMsgRequest { Control = string.Empty, EventName = sTask, EventDetails = string.Empty, TaskName = sTask };
			Session.CurrentRequest = req;
			return req;
		}

		private void Render(Action<XmlNode> render)
		{
			// The callback receives the scri element of a fresh skeleton; output is indented and
			// has no XML declaration.
			XmlDocument doc = NewScreenDocument();
			render(doc.DocumentElement.FirstChild);
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
			StringBuilder xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml, settings))
				doc.Save(writer);
			m_Out.AppendLine(xml.ToString());
		}

		/// <summary>Posts "id=value", "id.view=value", "id.view.row=value" or "id.sel=row,row".</summary>
		private static void Post(XmlDocument posted, string sWord)
		{
			int nEq = sWord.IndexOf('=');
			if (nEq < 0)
				throw new Exception("\"" + sWord + "\" is not id=value");
			string[] key = sWord.Substring(0, nEq).Split('.');
			string sValue = HttpUtility.UrlDecode(sWord.Substring(nEq + 1));
			XmlElement ctrl = posted.DocumentElement.FirstChild.SelectSingleNode("ci").AppendChild(posted.CreateElement("c")) as XmlElement;
			ctrl.SetAttribute("n", key[0]);
			if (key.Length == 2 && key[1] == "sel")
			{
				ctrl.SetAttribute("sel", sValue);
				return;
			}
			XmlElement view = (XmlElement)ctrl.AppendChild(posted.CreateElement("v"));
			if (key.Length > 1)
				view.SetAttribute("n", key[1]);
			if (key.Length > 2)
				view.SetAttribute("r", key[2]);
			view.InnerText = sValue;
		}

		private static XmlDocument NewScreenDocument()
		{
			XmlDocument doc = new XmlDocument();
			// Post and Render rely on this shape: DocumentElement.FirstChild is scri, which holds
			// ci.
			doc.LoadXml("<trpi><scri><ci/></scri></trpi>");
			return doc;
		}

		private void SetContext(string sQuery)
		{
			HttpContext ctx = new HttpContext(new HttpRequest(string.Empty, "http://localhost/ezwizard", sQuery), new HttpResponse(TextWriter.Null));
			SessionStateUtility.AddHttpSessionStateToContext(ctx, m_State);
			HttpContext.Current = ctx;
		}

		public static void Main(string[] args)
		{
			List<string> options = new List<string>(args);
			int nData = options.IndexOf("--data");
			// Recognised flags are --async, --inline, and --data followed by a file the backend
			// loads.
			Host host = new Host(options.Contains("--async"), options.Contains("--inline"), nData >= 0 ? options[nData + 1] : null);
			string sLine;
			while ((sLine = Console.ReadLine()) != null)
				Console.Write(host.Handle(sLine));
		}
	}
}

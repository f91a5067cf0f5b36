// Stand-in for the outside web runtime (not the real product): the service executor and a plain
// in-memory back end in place of the application server, which cannot be had here.
using System;
using System.Collections.Generic;
using System.IO;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core;

namespace Ramco.VW.RT.Service
{
	/// <summary>
	/// Binds a service's data items to screen controls, reads the inputs, calls the back end and
	/// writes its answer into the outputs. Ignore bindings move nothing.
	/// </summary>
	public class ServiceExecutor : IServiceExecutor
	{
		private class Binding
		{
			public string DataItem, ILBO, Control, View;
			public FlowAttribute Flow;
			public bool MultiRow;
		}

		private readonly SessionManager m_Session;
		private readonly List<Binding> m_Bindings = new List<Binding>();
		private string m_Activity, m_Service;
		private bool m_MultiRow;

		public ServiceExecutor(SessionManager session) { m_Session = session; }

		public void SetExecutionContext(string sActivityName, string sServiceName, string sILBOActivityName, string sILBOCode)
		{
			m_Activity = sILBOActivityName;
			m_Service = sServiceName;
			m_Bindings.Clear();
		}

		public void SetSegmentContext(string sSegmentName, string sInstanceFlag, bool bMultiRow, FlowAttribute flow, bool bMandatory)
		{
			m_MultiRow = bMultiRow;
		}

		public void SetServiceDataSource(string sDataItemName, FlowAttribute flow, string sILBOCode, string sControlID, string sViewName, string sDataType)
		{
			m_Bindings.Add(new Binding { DataItem = sDataItemName, Flow = flow, ILBO = sILBOCode, Control = sControlID, View = sViewName, MultiRow = m_MultiRow });
		}

		public bool ExecuteService()
		{
			Dictionary<string, IList<string>> inputs = new Dictionary<string, IList<string>>();
			foreach (Binding b in m_Bindings)
				if (b.Flow == FlowAttribute.Input || b.Flow == FlowAttribute.CONTEXTPARAM)
				{
					Edit ctrl = Control(b);
					inputs[b.DataItem] = b.MultiRow ? ctrl.GetColumn(b.View) : new List<string> { ctrl.GetControlValue(b.View) };
				}
			m_Session.Backend.Call(m_Service, inputs);
			foreach (Binding b in m_Bindings)
				if (b.Flow == FlowAttribute.Output)
				{
					IList<string> values = m_Session.Backend.Answer(b.DataItem);
					if (b.MultiRow)
						Control(b).SetColumn(b.View, values);
					else
						Control(b).SetControlValue(b.View, values.Count > 0 ? values[0] : string.Empty);
				}
			return true;
		}

		public IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
		{
			IAsyncResult ar = new VWAsyncResult(reqState, new VWResponseState(), ExecuteService());
			if (cb != null)
				cb(ar);
			return ar;
		}

		public bool EndExecuteService(IAsyncResult ar)
		{
			return ((VWAsyncResult)ar).Succeeded;
		}

		private Edit Control(Binding b)
		{
			CILBO screen = m_Session.GetScreen(m_Activity, b.ILBO);
			if (screen == null)
				throw new Exception("Screen \"" + b.ILBO + "\" is not open");
			return (Edit)screen.GetControl(b.Control);
		}
	}

	/// <summary>
	/// The back end: each input data item's values are kept under its name, and each output data
	/// item is answered with the values kept under its name, or none. It computes nothing else.
	/// </summary>
	public class AppServer
	{
		private readonly Dictionary<string, IList<string>> m_Store = new Dictionary<string, IList<string>>();

		/// <summary>The services called, in order.</summary>
		public List<string> Calls { get; } = new List<string>();

		public void Call(string sServiceName, IDictionary<string, IList<string>> inputs)
		{
			Calls.Add(sServiceName);
			foreach (KeyValuePair<string, IList<string>> input in inputs)
				m_Store[input.Key] = input.Value;
		}

		public IList<string> Answer(string sDataItemName)
		{
			IList<string> values;
			return m_Store.TryGetValue(sDataItemName, out values) ? new List<string>(values) : new List<string>();
		}

		/// <summary>Preloads data items from lines "name=value1|value2|…"; blank lines and # lines are skipped.</summary>
		public void Load(string sPath)
		{
			foreach (string sLine in File.ReadAllLines(sPath))
			{
				int nEq = sLine.IndexOf('=');
				if (sLine.Trim().Length == 0 || sLine.StartsWith("#") || nEq < 0)
					continue;
				m_Store[sLine.Substring(0, nEq).Trim()] = sLine.Substring(nEq + 1).Split('|');
			}
		}
	}
}

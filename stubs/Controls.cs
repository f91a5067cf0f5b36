// Stand-in for the outside web runtime (not the real product): the data controls and layout
// controls that the screens declare. Each control keeps its identity, its views and one value per
// view and row, clears, and renders itself as XML into the element it is given.
using System;
using System.Collections.Generic;
using System.Xml;
using Ramco.VW.RT.Web.Core;

namespace Ramco.VW.RT.Web.Controls
{
	public interface IControl
	{
		string GetControlValue(string sViewName);
	}

	public interface IGlobalVariable
	{
	}

	/// <summary>
	/// A single-value control. Views are its columns; instance 0 is its one row.
	/// </summary>
	[Serializable]
	public class Edit : IControl
	{
		private readonly List<string> m_Views = new List<string>();
		private readonly Dictionary<string, List<string>> m_Values = new Dictionary<string, List<string>>();

		public string ControlID { get; private set; }
		public ControlType Type { get; private set; }

		public void SetIdentity(string sControlID, ControlType type)
		{
			ControlID = sControlID;
			Type = type;
		}

		public void AddView(string sViewName, bool bVisible, string sDataType, string sFormat, string sPrecision)
		{
			if (!m_Views.Contains(sViewName))
				m_Views.Add(sViewName);
		}

		public long RowCount
		{
			get
			{
				int n = 0;
				foreach (List<string> rows in m_Values.Values)
					n = Math.Max(n, rows.Count);
				return n;
			}
		}

		public string GetControlValue(string sViewName)
		{
			return GetControlValue(sViewName, 0);
		}

		public string GetControlValue(string sViewName, long nInstance)
		{
			List<string> rows;
			if (m_Values.TryGetValue(sViewName, out rows) && nInstance >= 0 && nInstance < rows.Count)
				return rows[(int)nInstance] ?? string.Empty;
			return string.Empty;
		}

		public void SetControlValue(string sViewName, string sValue)
		{
			SetControlValue(sViewName, sValue, 0);
		}

		public void SetControlValue(string sViewName, string sValue, long nInstance)
		{
			List<string> rows = Rows(sViewName);
			while (rows.Count <= nInstance)
				rows.Add(string.Empty);
			rows[(int)nInstance] = sValue;
		}

		/// <summary>All rows of one view, as a multi-row service segment reads them.</summary>
		public IList<string> GetColumn(string sViewName)
		{
			List<string> result = new List<string>();
			for (long row = 0; row < RowCount; row++)
				result.Add(GetControlValue(sViewName, row));
			return result;
		}

		/// <summary>Replaces all rows of one view, as a multi-row service segment writes them.</summary>
		public void SetColumn(string sViewName, IList<string> values)
		{
			List<string> rows = Rows(sViewName);
			rows.Clear();
			rows.AddRange(values);
		}

		public virtual void ClearAll()
		{
			m_Values.Clear();
		}

		private List<string> Rows(string sViewName)
		{
			AddView(sViewName, true, "char", string.Empty, string.Empty);
			List<string> rows;
			if (!m_Values.TryGetValue(sViewName, out rows))
				m_Values[sViewName] = rows = new List<string>();
			return rows;
		}

		/// <summary>
		/// Appends &lt;c n="id"&gt; with one &lt;v n="view"&gt; per view, in rows when the control holds
		/// more than one.
		/// </summary>
		public virtual void RenderAsXML(RenderType renderType, XmlElement eltParent)
		{
			XmlDocument doc = eltParent.OwnerDocument;
			XmlElement eltCtrl = doc.CreateElement("c");
			eltCtrl.SetAttribute("n", ControlID);
			eltParent.AppendChild(eltCtrl);
			if (RowCount <= 1 && !(this is Multiline))
			{
				foreach (string view in m_Views)
					AppendView(eltCtrl, view, GetControlValue(view));
				return;
			}
			for (long row = 0; row < RowCount; row++)
			{
				XmlElement eltRow = doc.CreateElement("r");
				eltRow.SetAttribute("i", row.ToString());
				if (IsSelected(row))
					eltRow.SetAttribute("sel", "1");
				eltCtrl.AppendChild(eltRow);
				foreach (string view in m_Views)
					AppendView(eltRow, view, GetControlValue(view, row));
			}
		}

		protected virtual bool IsSelected(long nRow)
		{
			return false;
		}

		private static void AppendView(XmlElement eltParent, string sView, string sValue)
		{
			XmlElement eltView = eltParent.OwnerDocument.CreateElement("v");
			eltView.SetAttribute("n", sView);
			eltView.InnerText = sValue;
			eltParent.AppendChild(eltView);
		}
	}

	/// <summary>A drop-down: its rows are the list entries, row 0 the value shown.</summary>
	[Serializable]
	public class Combo : Edit
	{
	}

	/// <summary>A grid: views are its columns; it keeps the rows selected by the user.</summary>
	[Serializable]
	public class Multiline : Edit
	{
		private readonly List<long> m_Selected = new List<long>();

		public long PageRowCount { get; private set; }
		public long VisibleRowCount { get; private set; }

		public void SetPageRowCount(long nRows) { PageRowCount = nRows; }
		public void SetVisibleRowCount(long nRows) { VisibleRowCount = nRows; }
		public void SetColumnProperties(string sViewName, string sProperty, string sValue) { }

		/// <summary>Selects the given rows (0-based), replacing the selection.</summary>
		public void SelectRows(IEnumerable<long> rows)
		{
			m_Selected.Clear();
			m_Selected.AddRange(rows);
		}

		public long GetNumSelectedRows()
		{
			return m_Selected.Count;
		}

		/// <summary>The row of the nth selected row, n counted from 1.</summary>
		public long GetNthSelectedRow(long nInstance)
		{
			if (nInstance < 1 || nInstance > m_Selected.Count)
				throw new Exception("Invalid instance " + nInstance);
			return m_Selected[(int)nInstance - 1];
		}

		protected override bool IsSelected(long nRow)
		{
			return m_Selected.Contains(nRow);
		}

		public override void ClearAll()
		{
			base.ClearAll();
			m_Selected.Clear();
		}
	}

	/// <summary>A tree: its nodes are rows, and it renders itself into a task's data.</summary>
	[Serializable]
	public class Tree : Multiline
	{
		public void GetTaskData_Tree(ref Dictionary<string, object> htContextItems, string sTabName, string sTaskName, ref XmlNode nodeScreenInfo)
		{
			XmlDocument doc = nodeScreenInfo.OwnerDocument;
			XmlElement eltCtrlInfo = nodeScreenInfo.SelectSingleNode("ci") as XmlElement;
			if (eltCtrlInfo == null)
				eltCtrlInfo = (XmlElement)nodeScreenInfo.AppendChild(doc.CreateElement("ci"));
			RenderAsXML(RenderType.MULTIRECORD, eltCtrlInfo);
		}
	}
}

namespace Ramco.VW.RT.Web.Core.Controls.LayoutControls
{
	public interface ITabControl
	{
	}

	public interface ILayoutControl
	{
	}

	/// <summary>A tab: the data and layout controls registered on it, by id.</summary>
	[Serializable]
	public class Tab : ITabControl
	{
		public string Identity { get; private set; }
		public List<string> Controls { get; } = new List<string>();
		public List<string> LayoutControls { get; } = new List<string>();

		public void SetIdentity(string sName) { Identity = sName; }
		public void AddControl(string sControlID) { if (!Controls.Contains(sControlID)) Controls.Add(sControlID); }
		public void AddLayoutControl(string sName) { if (!LayoutControls.Contains(sName)) LayoutControls.Add(sName); }

		public void Clear()
		{
			Controls.Clear();
			LayoutControls.Clear();
		}
	}

	[Serializable]
	public class Section : ILayoutControl
	{
		public string Identity { get; private set; }
		public void SetIdentity(string sName) { Identity = sName; }
		public void Clear() { }
	}

	[Serializable]
	public class Button : ILayoutControl
	{
		public string Identity { get; private set; }
		public void SetIdentity(string sName) { Identity = sName; }
		public void Clear() { }
	}
}

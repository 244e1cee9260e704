// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): screen controls keeping a value per view and row.
using System;
using System.Collections.Generic;
using System.Xml;
using Ramco.VW.RT.Web.Core;

namespace Ramco.VW.RT.Web.Controls
{
	[Serializable]
	public abstract class Control : IControl
	{
		private string m_sID = string.Empty;
		private List<string> m_Views = new List<string>();
		private SortedDictionary<long, Dictionary<string, string>> m_Rows = new SortedDictionary<long, Dictionary<string, string>>();

		public string ID { get { return m_sID; } }

		public long RowCount { get { return m_Rows.Count == 0 ? 0 : new List<long>(m_Rows.Keys)[m_Rows.Count - 1]; } }

		public IList<string> Views { get { return m_Views; } }

		public void SetIdentity(string sID, ControlType eType)
		{
			m_sID = sID;
		}

		public void AddView(string sViewName, bool bVisible, string sDataType, string sFormat, string sPrecision)
		{
			if (!m_Views.Contains(sViewName))
				m_Views.Add(sViewName);
		}

		public string GetControlValue(string sViewName)
		{
			return GetControlValue(sViewName, 1);
		}

		public string GetControlValue(string sViewName, long nRow)
		{
			Dictionary<string, string> row;
			string sValue;
			if (m_Rows.TryGetValue(Math.Max(nRow, 1), out row) && row.TryGetValue(sViewName, out sValue))
				return sValue;
			return string.Empty;
		}

		public void SetControlValue(string sViewName, string sValue)
		{
			SetControlValue(sViewName, sValue, 1);
		}

		public void SetControlValue(string sViewName, string sValue, long nRow)
		{
			nRow = Math.Max(nRow, 1);
			if (!m_Rows.ContainsKey(nRow))
				m_Rows[nRow] = new Dictionary<string, string>();
			m_Rows[nRow][sViewName] = sValue ?? string.Empty;
		}

		public virtual void ClearAll()
		{
			m_Rows.Clear();
		}

		public void RenderAsXML(RenderType eRenderType, XmlElement eltParent)
		{
			XmlDocument xmlDom = eltParent.OwnerDocument;
			XmlElement eltControl = xmlDom.CreateElement("c");
			eltControl.SetAttribute("i", m_sID);
			foreach (KeyValuePair<long, Dictionary<string, string>> row in m_Rows)
			{
				foreach (KeyValuePair<string, string> view in row.Value)
				{
					XmlElement eltView = xmlDom.CreateElement("v");
					eltView.SetAttribute("n", view.Key);
					eltView.SetAttribute("r", row.Key.ToString());
					eltView.InnerText = view.Value;
					eltControl.AppendChild(eltView);
				}
			}
			RenderSelection(eltControl);
			XmlNode eltOld = eltParent.SelectSingleNode("c[@i='" + m_sID + "']");
			if (eltOld != null)
				eltParent.ReplaceChild(eltControl, eltOld);
			else
				eltParent.AppendChild(eltControl);
		}

		protected virtual void RenderSelection(XmlElement eltControl)
		{
		}
	}

	[Serializable]
	public class Edit : Control
	{
	}

	[Serializable]
	public class Combo : Control
	{
	}

	[Serializable]
	public class Multiline : Control
	{
		private List<long> m_SelectedRows = new List<long>();

		public void SetPageRowCount(int nRows)
		{
		}

		public void SetVisibleRowCount(int nRows)
		{
		}

		public void SetColumnProperties(string sViewName, string sColumnType, string sProperties)
		{
		}

		public void SelectRow(long nRow)
		{
			if (!m_SelectedRows.Contains(nRow))
				m_SelectedRows.Add(nRow);
		}

		public long GetNumSelectedRows()
		{
			return m_SelectedRows.Count;
		}

		public long GetNthSelectedRow(long nInstance)
		{
			return m_SelectedRows[(int)nInstance - 1];
		}

		public override void ClearAll()
		{
			base.ClearAll();
			m_SelectedRows.Clear();
		}

		protected override void RenderSelection(XmlElement eltControl)
		{
			if (m_SelectedRows.Count > 0)
				eltControl.SetAttribute("sel", string.Join(",", m_SelectedRows));
		}
	}
}

namespace Ramco.VW.RT.Web.Core.Controls.LayoutControls
{
	[Serializable]
	public class LayoutControl : ILayoutControl
	{
		private string m_sID = string.Empty;

		public string ID { get { return m_sID; } }

		public void SetIdentity(string sID)
		{
			m_sID = sID;
		}

		public virtual void Clear()
		{
		}
	}

	[Serializable]
	public class Button : LayoutControl
	{
	}

	[Serializable]
	public class Section : LayoutControl
	{
	}

	[Serializable]
	public class Tab : LayoutControl, ITabControl
	{
		private List<string> m_Controls = new List<string>();
		private List<string> m_LayoutControls = new List<string>();

		public void AddControl(string sControlID)
		{
			m_Controls.Add(sControlID);
		}

		public void AddLayoutControl(string sLayoutControlID)
		{
			m_LayoutControls.Add(sLayoutControlID);
		}

		public string[] GetControls()
		{
			return m_Controls.ToArray();
		}

		public string[] GetLayoutControls()
		{
			return m_LayoutControls.ToArray();
		}

		public override void Clear()
		{
			m_Controls.Clear();
			m_LayoutControls.Clear();
		}
	}
}

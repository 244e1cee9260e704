// Stand-in for the application server that runs the component's business services: it keeps, by data item name,
// the values it was sent or given, answers every data item it holds, and logs each service it runs.
using System.Collections.Generic;
using System.Xml;

namespace Ramco.VW.RT.Web.Core
{
	public class ApplicationServer
	{
		private Dictionary<string, List<string>> m_Data = new Dictionary<string, List<string>>();
		private List<string> m_Log = new List<string>();

		public void AddData(string sDataItemName, string sValue)
		{
			if (!m_Data.ContainsKey(sDataItemName))
				m_Data[sDataItemName] = new List<string>();
			m_Data[sDataItemName].Add(sValue);
		}

		public List<string> GetData(string sDataItemName)
		{
			List<string> values;
			return m_Data.TryGetValue(sDataItemName, out values) ? values : new List<string>();
		}

		public Dictionary<string, List<string>> Run(string sServiceName, string sILBO, Dictionary<string, List<string>> inData, out string sError)
		{
			string sSent = string.Empty;
			foreach (KeyValuePair<string, List<string>> item in inData)
			{
				m_Data[item.Key] = item.Value;
				sSent += " " + item.Key + "=" + string.Join("|", item.Value);
			}
			m_Log.Add(sILBO + " " + sServiceName + sSent);
			sError = null;
			if (m_Data.ContainsKey("error"))
			{
				sError = string.Join(" ", m_Data["error"]);
				m_Data.Remove("error");
			}
			Dictionary<string, List<string>> outData = new Dictionary<string, List<string>>();
			foreach (KeyValuePair<string, List<string>> item in m_Data)
				outData[item.Key] = new List<string>(item.Value);
			return outData;
		}

		public List<string> TakeLog()
		{
			List<string> log = new List<string>(m_Log);
			m_Log.Clear();
			return log;
		}

		public static string ToMTD(Dictionary<string, List<string>> data)
		{
			XmlDocument xmlDom = new XmlDocument();
			XmlElement eltMTD = (XmlElement)xmlDom.AppendChild(xmlDom.CreateElement("mtd"));
			foreach (KeyValuePair<string, List<string>> item in data)
			{
				XmlElement eltItem = (XmlElement)eltMTD.AppendChild(xmlDom.CreateElement("di"));
				eltItem.SetAttribute("n", item.Key);
				foreach (string sValue in item.Value)
					eltItem.AppendChild(xmlDom.CreateElement("v")).InnerText = sValue;
			}
			return xmlDom.OuterXml;
		}
	}
}

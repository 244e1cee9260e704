// Stand-in for the VirtualWorks runtime's tree control utility (Plf.Ui.Ramco.Utility): it keeps each tree's nodes
// in the screen's context, taken from a service's answer (the data item named as the tree, one row a node:
// node id|parent id|text|node type).
using System.Collections.Generic;
using System.Xml;

namespace Plf.Ui.Ramco.Utility
{
	public class Treecontrol
	{
		public object PopulateTreeContext(ref Dictionary<string, object> cContextItemsTree, string sOutMTD, string[] sTreeControl,
			string[] sClearTreeControls, Dictionary<string, object> oDefaultNTConfig, string sRenderer)
		{
			ResetTreeControls(ref cContextItemsTree, sClearTreeControls);
			XmlDocument xmlMTD = new XmlDocument();
			xmlMTD.LoadXml(sOutMTD);
			foreach (string sTree in sTreeControl)
			{
				XmlDocument xmlTree = new XmlDocument();
				XmlElement eltTree = (XmlElement)xmlTree.AppendChild(xmlTree.CreateElement("tree"));
				eltTree.SetAttribute("i", sTree);
				foreach (XmlNode nodeValue in xmlMTD.SelectNodes("mtd/di[@n='" + sTree + "']/v"))
				{
					string[] node = nodeValue.InnerText.Split('|');
					XmlElement eltNode = (XmlElement)eltTree.AppendChild(xmlTree.CreateElement("n"));
					eltNode.SetAttribute("id", node[0]);
					eltNode.SetAttribute("p", node[1]);
					eltNode.SetAttribute("t", node[2]);
					eltNode.SetAttribute("ty", node[3]);
					object oImage;
					if (oDefaultNTConfig.TryGetValue(sTree + "~~" + node[3] + "~~vwt_closeimage", out oImage))
						eltNode.SetAttribute("img", (string)oImage);
				}
				cContextItemsTree[sTree] = eltTree;
			}
			return null;
		}

		public bool ResetTreeControls(ref Dictionary<string, object> cContextItemsTree, string[] sTreeControl)
		{
			foreach (string sTree in sTreeControl)
				cContextItemsTree.Remove(sTree);
			return true;
		}

		public void Clear()
		{
		}
	}
}

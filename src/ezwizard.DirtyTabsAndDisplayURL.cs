/*
 * Records which tabs of the ezwizard screen are dirty in the screen XML, prepares the screen-info
 * node before task data is fetched, and maps tab names to the page files that show them.
 * AddDirtyTab and ObsoleteGetTaskData both work on the same XmlDocument tree rooted at trpi/scri.
 * ObsoleteGetTaskData and GetDisplayURL report failures through FillMessageObject with their own
 * codes, then rethrow the error wrapped in a new Exception.
 */
namespace ezwizard
{
	using System;
	using System.Xml;
    using System.Xml.Serialization;
    using System.Data.Common;
	using Ramco.VW.RT.Web.Core;
	using Plf.Ui.Ramco.Utility;
    using System.Web;
	using Ramco.VW.RT.State;
	
	internal sealed partial class ezwizard : CILBO
	{
		private void AddDirtyTab(XmlDocument xmlDom, XmlElement eltDTabs, string tabName)
		{
            // The dtabs container is created under trpi/scri/ii, so that node must exist whenever
            // dtabs is missing; the passed eltDTabs is replaced by whatever this lookup finds.
            XmlElement eltScrInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
            eltDTabs                    = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
			if(eltDTabs == null)
			{
				eltDTabs                = xmlDom.CreateElement("dtabs");
				eltScrInfo.AppendChild(eltDTabs);
			}
			// Looking the tab up by its n attribute before adding it keeps the list free of
			// duplicates; calling twice with "wizard" leaves one t element.
			XmlElement eltTab           = xmlDom.SelectSingleNode("//dtabs/t[@n='"+tabName+"']") as XmlElement;
			if(eltTab == null)
			{
				eltTab                  = xmlDom.CreateElement("t");
				eltTab.SetAttribute("n",tabName);
                eltDTabs.AppendChild(eltTab);
			}
			
		}

        private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {


            ISessionManager objSession;
            IContext objContext;
            XmlDocument objDom;
            XmlElement eltcmd;

            try
            {
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizard "  );
                objSession = (ISessionManager)HttpContext.Current.Session["SessionManager"];
                objContext = objSession.GetContextObject();
                objDom = nodeScreenInfo.OwnerDocument;
                // A ci element is appended to nodeScreenInfo only when trpi/scri/ci is absent, so
                // repeated calls add no second one before base.GetTaskData runs.
                if (objDom.SelectSingleNode("trpi/scri/ci") == null)
                {
                    eltcmd = objDom.CreateElement("ci");
                    nodeScreenInfo.AppendChild(eltcmd);
                }
                else
                {
                    eltcmd = objDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
                }
                base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
            }
            catch (Exception exp)
            {
                FillMessageObject("ezwizard : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", exp.Message);
                // The caught exception becomes the InnerException, and callers see the same
                // message.
                throw new Exception(exp.Message, exp);
            }
        }

		public override string GetDisplayURL(string sTabName)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDisplayURL(sTabName = \"" + sTabName + "\")", "ezwizard "  );


				// Matching uses the lowercased name, so "MyInbox" and "myinbox" both give
				// ezwizard_ezwizard_myinbox.htm; a null name throws here and ends in the catch
				// below.
				switch(sTabName.ToLower())
				{
					case "bookmark":
						return "ezwizard_ezwizard_bookmark.htm";
					case "businessprocess":
						return "ezwizard_ezwizard_businessprocess.htm";
					case "favorites":
						return "ezwizard_ezwizard_favorites.htm";
					case "menumap":
						return "ezwizard_ezwizard_menumap.htm";
					case "menutag":
						return "ezwizard_ezwizard_menutag.htm";
					case "myinbox":
						return "ezwizard_ezwizard_myinbox.htm";
					case "mytools":
						return "ezwizard_ezwizard_mytools.htm";
					case "notepad":
						return "ezwizard_ezwizard_notepad.htm";
					case "preference":
						return "ezwizard_ezwizard_preference.htm";
					case "wizard":
						return "ezwizard_ezwizard_wizard.htm";
					case "wizard1":
						return "ezwizard_ezwizard_wizard1.htm";
					default:
						// An empty name selects the screen's main page rather than a tab page.
						if ( sTabName == string.Empty)	
						{
							return "ezwizard_ezwizard.htm";
						}
						// Unknown names go to the base class only when iEDKEIExists is set;
						// otherwise they fail as "Invalid TabName".
						if (iEDKEIExists )
						{
							return base.GetDisplayURL(sTabName);
						}

						throw ( new Exception("Invalid TabName"));
				}
			}
			catch (Exception exp)
			{
				FillMessageObject("ezwizard : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", exp.Message);
				throw new Exception(exp.Message, exp);
			}

		}

    }
}

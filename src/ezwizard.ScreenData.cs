/*
 * Resolves tab and layout-control names to this screen's own fields, clears its layout controls,
 * and builds the screen-info XML that describes the page. GetScreenData creates the ii, dti and
 * control-info elements only on the first call for a given XML document, records help-task state
 * in the screen and session contexts, then dispatches on the lower-cased tab name, adding tree
 * data for the "wizard" tab before calling the base. GetTabControl, GetLayoutControl,
 * UpdateScreenData and GetScreenData report failures to the session message object through
 * FillMessageObject and then rethrow them wrapped. GetControl_EzWizard writes values parsed from
 * ezwz_SubData into a child screen's controls, and GetWizardControlValue reads one control value
 * back from another screen.
 */
using System;
using System.Xml;
using System.Web;
using System.Diagnostics;
using System.Xml.XPath;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using System.Text.RegularExpressions;
using System.Xml.Xsl;
using System.Security.Cryptography;
using Plf.Ui.Ramco.Utility;


namespace ezwizard
{
	/// <summary>
	/// Summary description for ezWizard.
	/// </summary>
	internal sealed partial class ezwizard : CILBO
	{
		#region ResetLayoutControls
		/// <summary>
		/// Clears every layout-control field of this screen. The base reset runs only when
		/// iEDKEIExists is true, so when that flag is false only the fields listed here are
		/// cleared.
		/// </summary>
		public override void ResetLayoutControls()
		{
                       // GetLayoutControl below returns this same set of fields, so a layout
                       // control added to one list belongs in the other as well.
                       _btnapplsthdr_addwizard.Clear();
                       _btnapplsthdr_go.Clear();
                       _btnbtngoviewby.Clear();
                       _btncreatewizard.Clear();
                       _btncrtwizhdr_fetchrefresh.Clear();
                       _btndeleteall.Clear();
                       _btndeletebutton.Clear();
                       _btndeletecategory.Clear();
                       _btndeletemessage.Clear();
                       _btnezwz_validate_service.Clear();
                       _btnfetch.Clear();
                       _btnfetchbutton.Clear();
                       _btnfetchcategory.Clear();
                       _btnfetchmenutag.Clear();
                       _btnfetchmessagecount.Clear();
                       _btnfetchpreference.Clear();
                       _btnfetchroledetails.Clear();
                       _btnfetchsystemparameters.Clear();
                       _btngetdetails.Clear();
                       _btngetmessage.Clear();
                       _btninbox_filtersearch.Clear();
                       _btnmodlst_add.Clear();
                       _btnmodlst_delete.Clear();
                       _btnmodlst_go.Clear();
                       _btnmodlst_move.Clear();
                       _btnmodlst_save.Clear();
                       _btnnew_activityadd.Clear();
                       _btnperformaction.Clear();
                       _btnsave.Clear();
                       _btnsavefavoritesactivity.Clear();
                       _btnsavepreference.Clear();
                       _btnsaveusershortcut.Clear();
                       _btnselmod_list_deleteselwiz.Clear();
                       _btnsystemwizard.Clear();
                       _btntabfetchall.Clear();
                       _btnupdatecomment.Clear();
                       _btnupdatelaunch.Clear();
                       _btnuserwizard.Clear();
                       _btnvalidate.Clear();
                       _btnwiz_filtersearch.Clear();
                       _btnwizardstep_add.Clear();
                       _btnwizardstep_delete.Clear();
                       _btnwizardstep_save.Clear();
                       _lnklnkmanagefav.Clear();
                       _lnktskwizardlink.Clear();
                       _applist_section.Clear();
                       _applistheader1.Clear();
                       _applistml.Clear();
                       _businessprocesstree.Clear();
                       _button.Clear();
                       _buttonsection.Clear();
                       _buttonsection1.Clear();
                       _buttonsection2.Clear();
                       _buttonsection3.Clear();
                       _catsec.Clear();
                       _createwizard_section.Clear();
                       _createwizardhdr1.Clear();
                       _favoritegrid.Clear();
                       _getbutton.Clear();
                       _hdrctrl.Clear();
                       _hdrsec.Clear();
                       _hdrsec2.Clear();
                       _hdrsec3.Clear();
                       _hdrsec4.Clear();
                       _hdrsec5.Clear();
                       _hdrsecpref.Clear();
                       _hdrsection.Clear();
                       _hdrsection2.Clear();
                       _headersection.Clear();
                       _headersection2.Clear();
                       _headersection3.Clear();
                       _lefthdr1.Clear();
                       _leftparent.Clear();
                       _lnksection.Clear();
                       _menudetails.Clear();
                       _messagesection.Clear();
                       _modulelist.Clear();
                       _modulelist_grid.Clear();
                       _modulelist_section1.Clear();
                       _prefbuttonsec.Clear();
                       _prefmlsec.Clear();
                       _prjhdnsection.Clear();
                       _rightactmlsec.Clear();
                       _righthdr1.Clear();
                       _righthdr2.Clear();
                       _righthdr3.Clear();
                       _rightparent.Clear();
                       _rightwizardstep.Clear();
                       _rolebutton.Clear();
                       _roledetails.Clear();
                       _rolesection.Clear();
                       _selmod_list.Clear();
                       _servicesection.Clear();
                       _systbuttonsec.Clear();
                       _updatebutton.Clear();
                       _updatebutton2.Clear();
                       _updatedetails.Clear();
                       _updatehdr.Clear();
                       _wizardhdnsec.Clear();
                       _wizardhdnsec2.Clear();
                       _wizardhdnsec3.Clear();
                       _wizardsec.Clear();

			// The base reset and the custom block are both skipped when iEDKEIExists is false.
			if (iEDKEIExists == true)
                    	{
                                base.ResetLayoutControls();
				/* Custom: "Reset Layout Controls" starts */
				/* Custom: "Reset Layout Controls" ends */
			}
		}
		#endregion 
		#region GetTabControl
		/// <summary>
		/// Maps a tab name to its tab field by exact, case-sensitive match, and hands any other
		/// name to the base class. GetScreenData lower-cases the tab name but this method does not,
		/// so "Wizard" is not found here and goes to the base, while it still matches the "wizard"
		/// case in GetScreenData.
		/// </summary>
		public override ITabControl GetTabControl(string tabName)
                {
                    
                    try
                    {
                    
                    switch(tabName)
                    {
                       case "bookmark":
                               return _bookmark;	
                       case "businessprocess":
                               return _businessprocess;	
                       case "favorites":
                               return _favorites;	
                       // An empty tab name and "mainpage" both give _mainpage, so a request that
                       // names no tab gets the main page.
                       case "":
                       case "mainpage":
                               return _mainpage;	
                       case "menumap":
                               return _menumap;	
                       case "menutag":
                               return _menutag;	
                       case "myinbox":
                               return _myinbox;	
                       case "mytools":
                               return _mytools;	
                       case "notepad":
                               return _notepad;	
                       case "preference":
                               return _preference;	
                       case "systemparameters":
                               return _systemparameters;	
                       case "wizard":
                               return _wizard;	
                       case "wizard1":
                               return _wizard1;	
                       // Names this screen does not own are resolved by the base; anything the
                       // base throws is caught below like any other failure.
                       default:
                               return base.GetTabControl(tabName);
                    }
                    }

        		catch(Exception e)
        		{
               			// Records the failure under ILBO0105 with the requested tab name in the
               			// source text, so the session message object shows which lookup failed.
               			FillMessageObject("ezwizard : GetTabControl(tabName = \""+tabName+"\")","ILBO0105",e.Message);
               			// Rethrows as a new exception with the same message and the original as
               			// InnerException, so callers get a fresh stack while the first one is
               			// kept.
               			throw new Exception(e.Message,e);
        		}
		}
		#endregion 
		#region GetLayoutControl
		/// <summary>
		/// Same lookup pattern as GetTabControl, but for layout controls, matched exactly and
		/// case-sensitively. There is no empty-name case, so "" goes to the base.
		/// </summary>
		public override ILayoutControl GetLayoutControl(string layoutControlName)
                {
                    
                    try
                    {
                    
                    switch(layoutControlName)
                    {
                       case "btnapplsthdr_addwizard":
                       		return _btnapplsthdr_addwizard;

                       case "btnapplsthdr_go":
                       		return _btnapplsthdr_go;

                       case "btnbtngoviewby":
                       		return _btnbtngoviewby;

                       case "btncreatewizard":
                       		return _btncreatewizard;

                       case "btncrtwizhdr_fetchrefresh":
                       		return _btncrtwizhdr_fetchrefresh;

                       case "btndeleteall":
                       		return _btndeleteall;

                       case "btndeletebutton":
                       		return _btndeletebutton;

                       case "btndeletecategory":
                       		return _btndeletecategory;

                       case "btndeletemessage":
                       		return _btndeletemessage;

                       case "btnezwz_validate_service":
                       		return _btnezwz_validate_service;

                       case "btnfetch":
                       		return _btnfetch;

                       case "btnfetchbutton":
                       		return _btnfetchbutton;

                       case "btnfetchcategory":
                       		return _btnfetchcategory;

                       case "btnfetchmenutag":
                       		return _btnfetchmenutag;

                       case "btnfetchmessagecount":
                       		return _btnfetchmessagecount;

                       case "btnfetchpreference":
                       		return _btnfetchpreference;

                       case "btnfetchroledetails":
                       		return _btnfetchroledetails;

                       case "btnfetchsystemparameters":
                       		return _btnfetchsystemparameters;

                       case "btngetdetails":
                       		return _btngetdetails;

                       case "btngetmessage":
                       		return _btngetmessage;

                       case "btninbox_filtersearch":
                       		return _btninbox_filtersearch;

                       case "btnmodlst_add":
                       		return _btnmodlst_add;

                       case "btnmodlst_delete":
                       		return _btnmodlst_delete;

                       case "btnmodlst_go":
                       		return _btnmodlst_go;

                       case "btnmodlst_move":
                       		return _btnmodlst_move;

                       case "btnmodlst_save":
                       		return _btnmodlst_save;

                       case "btnnew_activityadd":
                       		return _btnnew_activityadd;

                       case "btnperformaction":
                       		return _btnperformaction;

                       case "btnsave":
                       		return _btnsave;

                       case "btnsavefavoritesactivity":
                       		return _btnsavefavoritesactivity;

                       case "btnsavepreference":
                       		return _btnsavepreference;

                       case "btnsaveusershortcut":
                       		return _btnsaveusershortcut;

                       case "btnselmod_list_deleteselwiz":
                       		return _btnselmod_list_deleteselwiz;

                       case "btnsystemwizard":
                       		return _btnsystemwizard;

                       case "btntabfetchall":
                       		return _btntabfetchall;

                       case "btnupdatecomment":
                       		return _btnupdatecomment;

                       case "btnupdatelaunch":
                       		return _btnupdatelaunch;

                       case "btnuserwizard":
                       		return _btnuserwizard;

                       case "btnvalidate":
                       		return _btnvalidate;

                       case "btnwiz_filtersearch":
                       		return _btnwiz_filtersearch;

                       case "btnwizardstep_add":
                       		return _btnwizardstep_add;

                       case "btnwizardstep_delete":
                       		return _btnwizardstep_delete;

                       case "btnwizardstep_save":
                       		return _btnwizardstep_save;

                       case "lnklnkmanagefav":
                       		return _lnklnkmanagefav;

                       case "lnktskwizardlink":
                       		return _lnktskwizardlink;

                       case "applist_section":
                       		return _applist_section;

                       case "applistheader1":
                       		return _applistheader1;

                       case "applistml":
                       		return _applistml;

                       case "businessprocesstree":
                       		return _businessprocesstree;

                       case "button":
                       		return _button;

                       case "buttonsection":
                       		return _buttonsection;

                       case "buttonsection1":
                       		return _buttonsection1;

                       case "buttonsection2":
                       		return _buttonsection2;

                       case "buttonsection3":
                       		return _buttonsection3;

                       case "catsec":
                       		return _catsec;

                       case "createwizard_section":
                       		return _createwizard_section;

                       case "createwizardhdr1":
                       		return _createwizardhdr1;

                       case "favoritegrid":
                       		return _favoritegrid;

                       case "getbutton":
                       		return _getbutton;

                       case "hdrctrl":
                       		return _hdrctrl;

                       case "hdrsec":
                       		return _hdrsec;

                       case "hdrsec2":
                       		return _hdrsec2;

                       case "hdrsec3":
                       		return _hdrsec3;

                       case "hdrsec4":
                       		return _hdrsec4;

                       case "hdrsec5":
                       		return _hdrsec5;

                       case "hdrsecpref":
                       		return _hdrsecpref;

                       case "hdrsection":
                       		return _hdrsection;

                       case "hdrsection2":
                       		return _hdrsection2;

                       case "headersection":
                       		return _headersection;

                       case "headersection2":
                       		return _headersection2;

                       case "headersection3":
                       		return _headersection3;

                       case "lefthdr1":
                       		return _lefthdr1;

                       case "leftparent":
                       		return _leftparent;

                       case "lnksection":
                       		return _lnksection;

                       case "menudetails":
                       		return _menudetails;

                       case "messagesection":
                       		return _messagesection;

                       case "modulelist":
                       		return _modulelist;

                       case "modulelist_grid":
                       		return _modulelist_grid;

                       case "modulelist_section1":
                       		return _modulelist_section1;

                       case "prefbuttonsec":
                       		return _prefbuttonsec;

                       case "prefmlsec":
                       		return _prefmlsec;

                       case "prjhdnsection":
                       		return _prjhdnsection;

                       case "rightactmlsec":
                       		return _rightactmlsec;

                       case "righthdr1":
                       		return _righthdr1;

                       case "righthdr2":
                       		return _righthdr2;

                       case "righthdr3":
                       		return _righthdr3;

                       case "rightparent":
                       		return _rightparent;

                       case "rightwizardstep":
                       		return _rightwizardstep;

                       case "rolebutton":
                       		return _rolebutton;

                       case "roledetails":
                       		return _roledetails;

                       case "rolesection":
                       		return _rolesection;

                       case "selmod_list":
                       		return _selmod_list;

                       case "servicesection":
                       		return _servicesection;

                       case "systbuttonsec":
                       		return _systbuttonsec;

                       case "updatebutton":
                       		return _updatebutton;

                       case "updatebutton2":
                       		return _updatebutton2;

                       case "updatedetails":
                       		return _updatedetails;

                       case "updatehdr":
                       		return _updatehdr;

                       case "wizardhdnsec":
                       		return _wizardhdnsec;

                       case "wizardhdnsec2":
                       		return _wizardhdnsec2;

                       case "wizardhdnsec3":
                       		return _wizardhdnsec3;

                       case "wizardsec":
                       		return _wizardsec;
                       // Unknown layout-control names fall through to the base class; its failures
                       // are logged under ILBO0104 and rethrown.
                       default:
                               return base.GetLayoutControl(layoutControlName);
                    }
                    }
        		catch(Exception e)
        		{
               			FillMessageObject("ezwizard : GetLayoutControl(layoutControlName = \"" + layoutControlName + "\")", "ILBO0104",e.Message);
               			throw new Exception(e.Message,e);
        		}
		}
		#endregion 

		#region UpdateScreenData
		/// <summary>
		/// Lets the tree helper update the screen data first and then calls the base with the same
		/// tab name and node. Failures are logged under ILBO0010 and rethrown wrapped.
		/// </summary>
		public override void UpdateScreenData(string sTabName, System.Xml.XmlNode nodeScreenInfo)
		{
			try
			{
				/* Custom: "Update Screen Data" starts */

				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ezwizard ");
                                // Both htContextItems and nodeScreenInfo are passed by ref, so if
                                // the tree helper reassigns either one, the base call below and
                                // the context table see the new reference.
                                m_conTree.UpdateScreenData_Tree(ref htContextItems, sTabName, ref nodeScreenInfo); /* ILBO2035 */
				/* Custom: "Update Screen Data" ends */
				
				base.UpdateScreenData(sTabName, nodeScreenInfo);
				
			}

			catch(Exception e)
			{
				// Builds the message source from the tab name and the node's XML, so the logged
				// entry shows the exact input that failed.
				FillMessageObject("ezwizard : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",e.Message);
				throw new Exception(e.Message,e);
			}



		}
		#endregion

		#region GetScreenData
		/// <summary>
		/// Builds the screen-info XML for one tab. The shared header elements are made once per
		/// document, help-task state is settled on the main-page call, and the tab-specific work is
		/// then delegated. Failures are logged under ILBO0016 and rethrown, except on the empty-tab
		/// branch, which swallows them.
		/// </summary>
		public override void GetScreenData(string sTabName, System.Xml.XmlNode nodeScreenInfo)
		{
			XmlDocument xmlDoc;	
			XmlElement xmlInfoEle,xmlControlInfoEle,xmlDTInfoEle;
			XmlNode xmlLayoutControlInfoEle;
			IContext objContext;
			IAuthorizedActivitiesAndOULists objAuthAct;
			ISessionManager objSM;
			/* Custom: "Declarations" starts */
  			/* Custom: "Declarations" ends */
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ezwizard ");
				// All new elements are created from the node's owning document. The XPath tests
				// below are evaluated from that document's root, not from nodeScreenInfo.
				xmlDoc = nodeScreenInfo.OwnerDocument;
				// The session manager lives in the ASP.NET session under the key "SessionManager";
				// the context and authorization objects are both obtained through it.
				objSM = ((ISessionManager) HttpContext.Current.Session["SessionManager"]);
				objContext = objSM.GetContextObject();
				objAuthAct = (IAuthorizedActivitiesAndOULists) objSM.GetAuthorizedInfoObject();
				

				// The presence of trpi/scri/ii marks whether this document has already been
				// prepared. If it is missing, ii, dti and the control-info elements are built now;
				// if it exists, they are looked up and reused, so several calls on one document
				// add the header only once.
				if(xmlDoc.SelectSingleNode("trpi/scri/ii")==null)
				{
					xmlInfoEle = xmlDoc.CreateElement("ii");
					nodeScreenInfo.AppendChild(xmlInfoEle);

					// A freshly built header always starts with dst="0", and the session page
					// status SCT_SETPAGE_STATUS is reset to "0" at the same time.
					xmlInfoEle.SetAttribute("dst", "0" );
					objContext.SetContextValue("SCT_SETPAGE_STATUS", "0");

					// The active-tab and task-type attributes are added only when the call is for
					// the unnamed main tab, which makes that call the one that decides help mode.
					if(sTabName == string.Empty)
					{
						// at carries the active tab recorded in this screen's own context under
						// ICT_ACTIVE_TAB.
						xmlInfoEle.SetAttribute("at", (string)GetContextValue("ICT_ACTIVE_TAB"));
						// When the session's last task was HELP and this screen has a parent
						// screen, the HELP marker is copied into this screen's context. It is
						// copied only if nothing is stored there yet, so an existing value is
						// never overwritten.
						if((string)objContext.GetContextValue("SCT_LASTTASK_TYPE")=="HELP" && GetContextValue("ICT_PARENTILBO")!=null)
						{
							if(objContext.GetContextValue("ICT_HELPTASK_TYPE") == null)
							{
								SetContextValue("ICT_HELPTASK_TYPE",objContext.GetContextValue("SCT_LASTTASK_TYPE"));
							}
						}
						// Example: SCT_LASTTASK_TYPE is "HELP", ICT_PARENTILBO is set and
						// ICT_HELPTASK_TYPE is null. The marker becomes "HELP", ttype is set to
						// HELP, and SCT_LASTTASK_TYPE is cleared to "", so the next screen opened
						// does not inherit HELP from the session.
						if((string)GetContextValue("ICT_HELPTASK_TYPE")=="HELP")
						{
							xmlInfoEle.SetAttribute("ttype", "HELP");
                            objContext.SetContextValue("SCT_LASTTASK_TYPE", "");
						}
						else
						{
                            // Stores NOTHELP rather than leaving the value null. Because the copy
                            // above needs a null value, a screen marked NOTHELP stays NOTHELP on
                            // later main-tab calls.
                            SetContextValue("ICT_HELPTASK_TYPE", "NOTHELP");
							xmlInfoEle.SetAttribute("ttype", "NOTHELP");
						}
                        }

					// dti is appended empty at this point; only its position after ii is fixed
					// here.
					xmlDTInfoEle = xmlDoc.CreateElement("dti");
					nodeScreenInfo.AppendChild(xmlDTInfoEle);

					// The control-info and layout-control-info elements come from the base, which
					// appends them to the same node after ii and dti.
					xmlControlInfoEle = base.GetControlInfoElement(xmlDoc, nodeScreenInfo);
					xmlLayoutControlInfoEle = base.GetLayoutControlInfoElement(xmlDoc, nodeScreenInfo);
				}
				else
				{
					xmlInfoEle = xmlDoc.SelectSingleNode("trpi/scri/ii") as XmlElement;
					xmlControlInfoEle = xmlDoc.SelectSingleNode("trpi/scri/ci") as XmlElement;
				}
				// Dispatch lower-cases the tab name, unlike GetTabControl. "mainpage" has no case
				// of its own and goes through default, so only the empty name gets the protected
				// main-page path.
				switch(sTabName.ToLower())
				{
				 	case "bookmark":
						/* Custom: "bookmark" starts */
						/* Custom: "bookmark" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "businessprocess":
						/* Custom: "businessprocess" starts */
						/* Custom: "businessprocess" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "favorites":
						/* Custom: "favorites" starts */
						/* Custom: "favorites" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	// For the empty tab name, a failure in the base is only traced at error level.
				 	// It is neither rethrown nor added to the message object, so the header
				 	// elements built above still reach the caller.
				 	case "":
                                                try
                                                {

				 		/* Custom: "mainpage" starts */
						/* Custom: "mainpage" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
                                                 }
                                                catch (Exception e)
                                                    {
                                                        Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "ezwizard : GetScreenData");
                                                    }
						break;	
							
				 	case "menumap":
						/* Custom: "menumap" starts */
						/* Custom: "menumap" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "menutag":
						/* Custom: "menutag" starts */
						/* Custom: "menutag" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "myinbox":
						/* Custom: "myinbox" starts */
						/* Custom: "myinbox" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "mytools":
						/* Custom: "mytools" starts */
						/* Custom: "mytools" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "notepad":
						/* Custom: "notepad" starts */
						/* Custom: "notepad" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "preference":
						/* Custom: "preference" starts */
						/* Custom: "preference" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	// For the wizard tab, the tree helper adds its data first, with the same
				 	// by-ref context table and node, and then the base adds the regular tab data.
				 	case "wizard":
						/* Custom: "wizard" starts */
						    		m_conTree.GetScreenData_Tree(ref htContextItems, sTabName, ref nodeScreenInfo);  /* ILBO2035 */
						/* Custom: "wizard" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	
							
				 	case "wizard1":
						/* Custom: "wizard1" starts */
						/* Custom: "wizard1" ends */
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;	

				 	// Every other tab, including "mainpage" and "systemparameters", goes straight
				 	// to the base.
				 	default:
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;
							
				}

			}

			catch(Exception e)
			{
				// The logged source includes the tab name and the node's XML so the failing
				// request can be identified.
				FillMessageObject("ezwizard : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",e.Message);
				throw new Exception(e.Message,e);
			}

		}

		#endregion 

		#region Extended Methods
		/* Custom: "Extended Methods" starts */
		private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			// Adds the error to the session message object, using the given method text as its
			// source and the error number as its code. If this fails, for example because there is
			// no session manager, it is only traced, so the caller's own rethrow still happens.
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")","ezwizard ");
				ISessionManager  objSessionManager = ((ISessionManager) HttpContext.Current.Session["SessionManager"]);
			    IMessage objMessage = objSessionManager.GetMessageObject();

			   objMessage.AddMessage(sErrNumber, sErrMessage, sMethod, "","5");
			}

			catch(Exception e)
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "ezwizard : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
			}
		}
		/// <summary>
		/// Reads one control value from another screen, found by activity and screen name through
		/// the session manager. A numeric view name is read against a selected row of the control
		/// treated as a Multiline. Any other view name is read directly. A missing control, a
		/// failed cast or any other exception gives back whatever value was set so far, which is
		/// usually the empty string.
		/// </summary>
		private string GetWizardControlValue(string _activityName, string _ilboName, string _controlId, string _viewName)
		{
			String sValue = string.Empty;
			int iView;
			long lSelRows,lSelRow;
			SessionManager objSessionManager;
			IILBO ilboObj;
			IControl controlObj = null;
			iView = 0;
			lSelRows = 0;
			lSelRow = 0;

			try
			{
				objSessionManager = ((SessionManager) HttpContext.Current.Session["SessionManager"]);
				ilboObj = objSessionManager.GetScreenObject(_activityName,_ilboName);
				controlObj = ilboObj.GetControl(_controlId);

				if(controlObj !=null)
				{
					// A view name that parses as an integer, such as "3", selects the row-based
					// read; names like "text" use the plain read in the else branch.
					if(Int32.TryParse(_viewName, out iView))
					{
						// Casting to Multiline throws if the control is a different type; the
						// catch then returns the empty value.
						lSelRows=(((Multiline)ilboObj.GetControl(_controlId)).GetNumSelectedRows());
						
						// With no rows selected, lSelRow stays 0 and that row is read. Otherwise
						// the selected-row count is passed as the index: two selected rows give
						// GetNthSelectedRow(2).
						if(lSelRows >0)
							lSelRow=(((Multiline)ilboObj.GetControl(_controlId)).GetNthSelectedRow(lSelRows));

						sValue = controlObj.GetControlValue(_viewName,lSelRow);
					}	
					else
						sValue = controlObj.GetControlValue(_viewName);
				}
				
			}
			catch(Exception )
			{
				// The exception is dropped and the caller cannot tell a failure from an empty
				// value.
				return sValue;
			}
			return sValue;
		}
		
		
		
		/// <summary>
		/// Applies values queued in ezwz_SubData to the controls of the child screen named by
		/// ezwz_ChildActivityName and ezwz_ChildIlboName. The three fields are reset only after a
		/// run without exceptions, so on failure the queued data stays in place for a later
		/// attempt.
		/// </summary>
		private void GetControl_EzWizard()
		{			
			SessionManager objSessionManager;
			IILBO ilboObj;
			IControl controlObj = null;
			try
			{
				objSessionManager = ((SessionManager) HttpContext.Current.Session["SessionManager"]);
				// If either child name is empty, the method returns without touching ezwz_SubData,
				// so queued data is kept until both names are set.
				if(ezwz_ChildActivityName=="" || ezwz_ChildIlboName=="")
					return;
				ilboObj = objSessionManager.GetScreenObject(ezwz_ChildActivityName, ezwz_ChildIlboName);
				
				// Entries are separated by "~~:~~", and each entry holds name, view and value
				// separated by "::~::". Example: "TxtName::~::View1::~::abc~~:~~bad" sets
				// txtname/view1 to "abc", and "bad" is skipped because it splits into fewer than
				// three parts.
				string[] cArray = Regex.Split(ezwz_SubData,"~~:~~");
				string _ControlName="";
				string _ControlValue="";
				string _ControlView="";
				
				if(cArray.Length >0)
				{
					for(int i=0;i<cArray.Length ;i++)
					{
						string[] View = Regex.Split(cArray[i],"::~::");
						// Entries with fewer than three parts are ignored; any parts after the
						// third are dropped as well.
						if(View.Length >2)
						{
							_ControlName 	 = View[0];
							_ControlView	 = View[1];
							_ControlValue = View[2];
							// Control name and view are lower-cased before lookup, but the value
							// is written exactly as given.
							_ControlName=_ControlName.ToLower();
							_ControlView=_ControlView.ToLower();
							
							// Names that match no control on the child screen are skipped
							// silently; the remaining entries are still applied.
							controlObj = ilboObj.GetControl(_ControlName);
							if(controlObj != null)															
								controlObj.SetControlValue(_ControlView ,_ControlValue);
							
						}						
					}
				}
			}
			catch(Exception )
			{
				// Returning here skips the reset below, so the child names and ezwz_SubData keep
				// their values after a failure.
				return;
			}
			
			// Clearing all three fields makes the queued data apply once; a later call returns
			// early at the empty-name check.
			ezwz_ChildActivityName="";
			ezwz_ChildIlboName="";
			ezwz_SubData="";
		}
		/* Custom: "Extended Methods" ends */
		#endregion

	}
}

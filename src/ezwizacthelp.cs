/*
 * Backs a screen whose grid mlactivityml has seven display-only columns and is filled by two
 * services, ezwmainsnsrfet and ezwmainsnsrsearch. Both services read the hidden text controls
 * txtactdesc, txtactname, txtcompdesc and txtcompname as input. The fetch service runs in
 * PreProcess3 or BeginPreProcess3. The search service runs when the ezwmainsnsearchtr task is
 * performed, synchronously or through the Begin/End pairs. The constructor sets context values,
 * registers the main tab, the layout controls, the data views and the screen controls, in that
 * order. Most methods record failures through FillMessageObject, rethrow them wrapped, and defer
 * unknown names to the base class when iEDKEIExists is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core.Controls.LayoutControls;
using Ramco.VW.RT.AsyncResult;
using System.Xml;
using Plf.Ui.Ramco.Utility;

namespace ezwizard
{
	[Serializable]
	internal  sealed class ezwizacthelp : CILBO
	{
		/* Declare Variables*/
		private	Edit m_conrvwrt_cctxt_component = new Edit ();
		/// <summary>
		/// The three rvwrt controls are given data views in AddViewInfo but are never added to the
		/// tab. They hold the values SetContextValue stores for ICT_PARENTCOMPONENT, ICT_PARENTOU
		/// and ICT_LAUNCHINGOU, and GetContextValue reads those keys back from them.
		/// </summary>
		private	Edit m_conrvwrt_cctxt_ou = new Edit ();
		private	Edit m_conrvwrt_lctxt_ou = new Edit ();
		/// <summary>
		/// The three hdn controls are hidden fields that are registered, viewed and cleared. No
		/// service in this class binds to them.
		/// </summary>
		private	Edit m_conhdnhdncustomer = new Edit ();
		private	Edit m_conhdnhdnproject = new Edit ();
		private	Edit m_conhdnprj_hdn_ctrl = new Edit ();
		/// <summary>
		/// The grid's column ids "1" to "7" are the keys that AddViewInfo, GetDataItem and the
		/// service bindings use. In the bindings, 1 is componentname, 2 componentdesc, 3
		/// activityname, 4 activitydesc, 5 startilboname, 6 startilbodesc and 7 actlaunchkey.
		/// </summary>
		private	Multiline m_conmlactivityml = new Multiline ();
		private	Edit m_contxtactdesc = new Edit ();
		private	Edit m_contxtactname = new Edit ();
		private	Edit m_contxtcompdesc = new Edit ();
		private	Edit m_contxtcompname = new Edit ();
		/// <summary>
		/// These layout controls are only given identities and registered on _mainpage.
		/// GetLayoutControl returns them by name and ResetLayoutControls clears them.
		/// </summary>
		private	Button _btnsearch = new Button();
		private	Section _buttonsec = new Section();
		private	Section _hdrsec = new Section();
		private	Section _mlsec = new Section();
		private	Section _prjhdnsection = new Section();
		/// <summary>
		/// _mainpage is the single tab. GetTabControl returns it for the name "mainpage" and for
		/// the empty name, and every screen control is added to it.
		/// </summary>
		private	Tab _mainpage = new Tab();
		/// <summary>
		/// Holds every context value except the three parent or launch keys. Keys are compared by
		/// ordinal, case-sensitive string equality, and storing a key again replaces its earlier
		/// value.
		/// </summary>
		private Dictionary<string, object> htContextItems=new Dictionary<string, object>();

		/**
		 This is the Constructor function of this class.
		*/
		public ezwizacthelp()
		{
			// Only the PreProcess1 and PreProcess3 flags are set here. PreProcess2 also has
			// overrides below.
			IsPreProcess1 = true;
			IsPreProcess3 = true;

			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"ezwizacthelp()","ezwizacthelp ");
			/*Context Variable Initialization*/

			SetContextValue("ICT_COMPONENTNAME", "ezWizard");
			SetContextValue("ICT_COMPONENTDESCRIPTION", "eZee Wizard");
			SetContextValue("ICT_ACTIVITYNAME", "ezwizard");
			SetContextValue("ICT_ACTIVITYDESCRIPTION", "eZee Wizard");
			SetContextValue("ICT_ILBOCODE", "ezwizacthelp");
			SetContextValue("ICT_ILBODESCRIPTION", "eZWizActHelp");

			// The definition is loaded before any tab or control is registered.
			// InitializeTabControls must run before InitializeControls because InitializeControls
			// adds controls to _mainpage, which gets its identity in InitializeTabControls.
			LoadILBODefinition("ezWizard", "ezwizard" , "ezwizacthelp");
			InitializeTabControls();
			InitializeLayoutControls();
			AddViewInfo();
			InitializeControls();
			}
			catch(Exception excep)
			{
				// The failure is traced at error level and then rethrown with the original
				// exception as its inner exception. No message object entry is made here, unlike
				// the other methods in this class.
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError,"ezwizacthelp()","ezwizacthelp ");	
				throw new Exception( excep.Message, excep );
			}
		}

		/**
		 This method is used to Initialize Controls . This method is automatically triggered by framework .
		*/
		private void InitializeControls()
		{
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"InitializeControls()","ezwizacthelp ");
			// Each control first gets an identity and a control type, then its id is added to
			// _mainpage. The grid is the only control registered as a multiline text area; the
			// rest are hidden text.
			m_conhdnhdncustomer.SetIdentity( "hdnhdncustomer" ,ControlType.HiddenText );
			_mainpage.AddControl ( "hdnhdncustomer" ) ;
			m_conhdnhdnproject.SetIdentity( "hdnhdnproject" ,ControlType.HiddenText );
			_mainpage.AddControl ( "hdnhdnproject" ) ;
			m_conhdnprj_hdn_ctrl.SetIdentity( "hdnprj_hdn_ctrl" ,ControlType.HiddenText );
			_mainpage.AddControl ( "hdnprj_hdn_ctrl" ) ;
			m_conmlactivityml.SetIdentity( "mlactivityml" ,ControlType.MultilineTextArea );
			_mainpage.AddControl ( "mlactivityml" ) ;
			m_contxtactdesc.SetIdentity( "txtactdesc" ,ControlType.HiddenText );
			_mainpage.AddControl ( "txtactdesc" ) ;
			m_contxtactname.SetIdentity( "txtactname" ,ControlType.HiddenText );
			_mainpage.AddControl ( "txtactname" ) ;
			m_contxtcompdesc.SetIdentity( "txtcompdesc" ,ControlType.HiddenText );
			_mainpage.AddControl ( "txtcompdesc" ) ;
			m_contxtcompname.SetIdentity( "txtcompname" ,ControlType.HiddenText );
			_mainpage.AddControl ( "txtcompname" ) ;
	
			// The base initialisation runs only after the controls of this class are registered.
			// ResetControls calls this method again after clearing them.
			if (iEDKEIExists)
				base.InitializeControls();
			}
			catch(Exception excep )
			{
				// The numeric codes "ILBO0001" and onward only tag which method failed. The same
				// code is reused by some pairs, such as GetControlX and GetControl.
				FillMessageObject("ezwizacthelp : InitializeControls()", "ILBO0001", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		 This is method is called when there is a need to reset the Controls in an ILPF . This method is automatically triggered by framework .
		*/
		public override void ResetControls()
		{
			try
			{	
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"ResetControls()","ezwizacthelp ");
				// The controls are cleared before the layout controls and the tab.
				// InitializeControls runs last so the identities and tab membership that were
				// cleared are registered again; without it, _mainpage would stay empty after a
				// reset.
				m_conhdnhdncustomer.ClearAll();
				m_conhdnhdnproject.ClearAll();
				m_conhdnprj_hdn_ctrl.ClearAll();
				m_conmlactivityml.ClearAll();
				m_contxtactdesc.ClearAll();
				m_contxtactname.ClearAll();
				m_contxtcompdesc.ClearAll();
				m_contxtcompname.ClearAll();
				ResetLayoutControls();
				ResetTabControls();
				if (iEDKEIExists)
					base.ResetControls();
				InitializeControls();
			}
			catch(Exception excep )
			{
				FillMessageObject("ezwizacthelp : ResetControls()", "ILBO0002", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		* This method is used to add the input view information and output view information to the controls .
		* The framework internally uses this view information to construct the input view and the and output view for the data communication to and from host program.
		* This method is automatically triggered by framework .
		*/
		private void AddViewInfo()
		{

			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"AddViewInfo()","ezwizacthelp ");
			// The session manager and context object fetched here are not needed by the view
			// registrations that follow.
			ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
			IContext ctxContextObject = objRTSessionManager.GetContextObject();
			// Screen controls pass true as the second argument of AddView, while the three rvwrt
			// controls below pass false. Every view is typed "char".
			m_conhdnhdncustomer.AddView ( "hdnhdncustomer", true, "char",string.Empty ,string.Empty );
			m_conhdnhdnproject.AddView ( "hdnhdnproject", true, "char",string.Empty ,string.Empty );
			m_conhdnprj_hdn_ctrl.AddView ( "hdnprj_hdn_ctrl", true, "char",string.Empty ,string.Empty );
			// For the grid, the view name is the column id. The page row count of 36 and visible
			// row count of 12 are set once on the grid object, and every column is marked
			// displayonly.
			m_conmlactivityml.AddView ( "1", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetPageRowCount( 36);			m_conmlactivityml.SetVisibleRowCount( 12);			m_conmlactivityml.SetColumnProperties( "1", "displayonly",string.Empty );
			m_conmlactivityml.AddView ( "2", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetColumnProperties( "2", "displayonly",string.Empty );
			m_conmlactivityml.AddView ( "3", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetColumnProperties( "3", "displayonly",string.Empty );
			m_conmlactivityml.AddView ( "4", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetColumnProperties( "4", "displayonly",string.Empty );
			m_conmlactivityml.AddView ( "5", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetColumnProperties( "5", "displayonly",string.Empty );
			m_conmlactivityml.AddView ( "6", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetColumnProperties( "6", "displayonly",string.Empty );
			m_conmlactivityml.AddView ( "7", true, "char",string.Empty ,string.Empty );			m_conmlactivityml.SetColumnProperties( "7", "displayonly",string.Empty );
			m_contxtactdesc.AddView ( "txtactdesc", true, "char",string.Empty ,string.Empty );
			m_contxtactname.AddView ( "txtactname", true, "char",string.Empty ,string.Empty );
			m_contxtcompdesc.AddView ( "txtcompdesc", true, "char",string.Empty ,string.Empty );
			m_contxtcompname.AddView ( "txtcompname", true, "char",string.Empty ,string.Empty );
			m_conrvwrt_lctxt_ou.AddView ( "rvwrt_lctxt_ou", false , "char",string.Empty ,string.Empty );
			m_conrvwrt_cctxt_ou.AddView ( "rvwrt_cctxt_ou", false , "char",string.Empty ,string.Empty );
			m_conrvwrt_cctxt_component.AddView ( "rvwrt_cctxt_component", false , "char",string.Empty ,string.Empty );
			if (iEDKEIExists)
				base.AddViewInfo();
			}
			catch(Exception excep )
			{
				FillMessageObject("ezwizacthelp : AddViewInfo()", "ILBO0003", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		 This method allows the caller to retrieve the control using the specified id .
		*/
		public override IControl GetControlX( string sControlID)
		{
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetControlX(sControlID = \"" + sControlID + "\")","ezwizacthelp ");
			// The lookup lowercases the id, so "TxtActName" and "txtactname" both return the same
			// control. The three rvwrt controls can also be found here even though they are not on
			// the tab.
			switch (sControlID.ToLower())
			{
				case "hdnhdncustomer" :
					return m_conhdnhdncustomer;
				case "hdnhdnproject" :
					return m_conhdnhdnproject;
				case "hdnprj_hdn_ctrl" :
					return m_conhdnprj_hdn_ctrl;
				case "mlactivityml" :
					return m_conmlactivityml;
				case "txtactdesc" :
					return m_contxtactdesc;
				case "txtactname" :
					return m_contxtactname;
				case "txtcompdesc" :
					return m_contxtcompdesc;
				case "txtcompname" :
					return m_contxtcompname;
				case "rvwrt_cctxt_component" :
					return m_conrvwrt_cctxt_component;
				case "rvwrt_cctxt_ou" :
					return m_conrvwrt_cctxt_ou;
				case "rvwrt_lctxt_ou" :
					return m_conrvwrt_lctxt_ou;
					default:
					break;
				}
			// An id that matches no case here returns null when iEDKEIExists is not set. With it
			// set, the base class decides the result.
			if (iEDKEIExists)
				return base.GetControlX(sControlID);
			}
			catch(Exception excep )
			{
				FillMessageObject("ezwizacthelp : GetControlX(sControlID = \"" + sControlID + "\")", "ILBO0004", excep.Message);
				throw new Exception (excep.Message, excep);
			}
			return null;
		}

		/**
		* This method is also used for retrieving a control associated with this ILBO
		* But it raise an exception when the control is not found.
		*/
		public override IControl GetControl (string controlID)
		{
			try
			{
				// When GetControlX itself throws, both methods record a message with code ILBO0004
				// before the exception propagates.
				IControl objControl = GetControlX( controlID );
				if (objControl != null)
					return objControl;
				else
					throw( new Exception("Invalid ControlID"));
			}
			catch(Exception excep )
			{
				FillMessageObject("ezwizacthelp : GetControl(controlID = \"" + controlID + "\")", "ILBO0004", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		* This method allows the caller to retrieve the value of the property from an instance of the specified datalink.
		*/
		public override string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
		{
			bool bID = false; string sValue=string.Empty;
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","ezwizacthelp ");
			long nRow ;
			// Link ids are matched case-sensitively, while data item names are matched exactly.
			// Only link "12534" is handled here, and three of the grid's seven columns are exposed
			// through it.
			switch (sLinkID)
			{
				case "12534" :
					if (sDataItemName == "activitydesc")
					{
						// nInstance selects among the selected rows, not among all rows. For
						// example, GetDataItem("12534", "activityname", 2) takes the row
						// GetNthSelectedRow(2) returns and reads column "3" of that row.
						nRow = m_conmlactivityml.GetNthSelectedRow(nInstance);
						return m_conmlactivityml.GetControlValue("4", nRow);
					}
					else if (sDataItemName == "activityname")
					{
						nRow = m_conmlactivityml.GetNthSelectedRow(nInstance);
						return m_conmlactivityml.GetControlValue("3", nRow);
					}
					else if (sDataItemName == "actlaunchkey")
					{
						nRow = m_conmlactivityml.GetNthSelectedRow(nInstance);
						return m_conmlactivityml.GetControlValue("7", nRow);
					}
					break;
				default :
					// bID is never set to true in this method, so an unknown link either goes to
					// the base class or throws "Invalid LinkID". The single & evaluates both
					// operands, which gives the same result here as &&.
					if (iEDKEIExists & !bID)
						return base.GetDataItem(sLinkID , sDataItemName , nInstance);
					else if (!bID)
						throw( new Exception("Invalid LinkID") );
					else 
						return sValue;
			}
			// Reached when link "12534" is given an item name other than the three handled ones.
			// That case yields an empty string rather than an error.
			return string.Empty;
			}
			catch (Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		* This method is used for finding the number of instances of the specified datalink.
		*/
		public override long GetDataItemInstances(string sLinkID, string sDataItemName)
		{
			bool bID = false;long returnValue=0;
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","ezwizacthelp ");
			switch (sLinkID)
			{
				case "12534" :
					// All three items report the same count, the number of selected grid rows.
					// This count is the upper bound a caller would use for nInstance in
					// GetDataItem.
					if (sDataItemName == "activitydesc")
						return m_conmlactivityml.GetNumSelectedRows();
					else if (sDataItemName == "activityname")
						return m_conmlactivityml.GetNumSelectedRows();
					else if (sDataItemName == "actlaunchkey")
						return m_conmlactivityml.GetNumSelectedRows();
					break;
				default :
					if (iEDKEIExists && !bID) return base.GetDataItemInstances(sLinkID,sDataItemName);
					else if (!bID)	throw( new Exception("Invalid LinkID") );
					else return returnValue;
			}
			// Reached for link "12534" with an unhandled item name, which reports zero instances.
			return 0;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		* This method stores a value to the specified property of the given instance of the specified datalink.
		*/
		public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			bool bID;
			try
			{
			bID = false;
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ezwizacthelp ");
			// Writes to link "ezeeview" are ignored outright. This class never stores a value into
			// its own controls through this path.
			if(sLinkID=="ezeeview")
				return;
			// Other links are passed to the base class only when iEDKEIExists is set. Without it,
			// the write is silently dropped.
			if (iEDKEIExists & !bID)
				base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
			}
			catch (Exception excep)
			{
				FillMessageObject("ezwizacthelp : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is used for retrieving the global variable from an ILBO.
		*/
		public override IGlobalVariable GetVariable(string sVariable)
		{
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetVariable(sVariable = \"" + sVariable + "\")","ezwizacthelp ");
			// This class defines no variables of its own, so without iEDKEIExists every name
			// yields null.
			if (iEDKEIExists)
				return base.GetVariable(sVariable);
			return null;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is called when the wants to do a task defined in this ILBO.
		*/
		public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
			sTargetURL=string.Empty;
			IDataBroker objDataBroker;
			IScreenObjectLauncher objScreenLauncher;
			IMessage objMessage;
			IContext ctxContext;
			IReportManager objReportManager;
			ISessionManager objRTSessionManager;
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ezwizacthelp");

				objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				objDataBroker=objRTSessionManager.GetDataBroker();
				objScreenLauncher = objRTSessionManager.GetScreenObjectLauncher();
				objMessage = objRTSessionManager.GetMessageObject();
				objReportManager = objRTSessionManager.GetReportManager();
				ctxContext= objRTSessionManager.GetContextObject();

				// The sync path dispatches on sEventName, whereas BeginPerformTask and
				// EndPerformTask dispatch on the request state's TaskName.
				switch (sEventName)
				{
					// Setting SCT_LASTTASK_TYPE to "TRANS" in the session context replaces any
					// earlier value. GetScreenData reads this key when it decides whether a launch
					// counts as HELP. The search service then runs synchronously, and its boolean
					// result becomes the task result.
					case "ezwmainsnsearchtr" :
						ctxContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						if (! ExecuteService("ezwmainsnsrsearch"))
							return false;
						return true;
					default :
						// An unknown event without iEDKEIExists falls through to the success
						// return below, so it reports true without doing anything.
						if (iEDKEIExists)
							return base.PerformTask( sControlID, sEventName, sEventDetails , out sTargetURL);
					break;
				}
				return true;//This shld be always in the last. It signifies sucess
			}
			catch(Exception excep)
			{

				// Unlike most methods here, this one does not rethrow: the failure is recorded in
				// the message object and false is returned to the caller.
				FillMessageObject("ezwizacthelp : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", excep.Message);
				return false;
			}
		}	
		
		/**
		This method is used to invoke the specific task .
		*/
		public override IAsyncResult BeginPerformTask(AsyncCallback cb , VWRequestState reqState )
		{
			IDataBroker objDataBroker;IScreenObjectLauncher objScreenLauncher;IMessage objMessage;IContext ctxContext;IReportManager objReportManager;ISessionManager objRTSessionManager;
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")","ezwizacthelp");


				objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				objDataBroker=objRTSessionManager.GetDataBroker();
				objScreenLauncher = objRTSessionManager.GetScreenObjectLauncher();
				objMessage = objRTSessionManager.GetMessageObject();
				objReportManager = objRTSessionManager.GetReportManager();
				ctxContext= objRTSessionManager.GetContextObject();

				// PreTaskExecution runs before any dispatch. When it returns false, the task is
				// ended through SetAsyncException(null) without starting a service.
				bool bFlag=this.PreTaskExecution(reqState);
				if(!bFlag)
					return objRTSessionManager.SetAsyncException(null);
				switch (reqState.TaskName)
				{
					case "ezwmainsnsearchtr" :
						// The service name and a TransactionScope of 0 are written onto the same
						// request object before BeginExecuteService runs. BeginExecuteService
						// chooses its bindings from that ServiceName, so the assignment must come
						// first.
						ctxContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						((VWMsgRequest)reqState).ServiceName = "ezwmainsnsrsearch";
						((VWMsgRequest)reqState).TransactionScope = 0;
						return BeginExecuteService(cb, reqState);

					default :
						if (iEDKEIExists)
							return base.BeginPerformTask( cb, reqState );
					break;
				 }
				 // An unknown task without iEDKEIExists completes immediately with an empty
				 // response state.
				 return objRTSessionManager.SetAsyncCompleted(new VWResponseState());//This shld be always at the end. It shall return the proper response values to the user.
			}
			catch(Exception excep)
			{	
				FillMessageObject("ezwizacthelp : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", excep.Message);
				throw excep;
			}
		}
		/**
		This method is used to post-execution of the task defined in this ILBO .
		*/
		public override bool EndPerformTask(IAsyncResult ar)
		{
			// The async result is expected to be a VWAsyncResult whose AsyncState is the
			// VWRequestState that BeginPerformTask received.
			VWAsyncResult vwAsyncResult = ar as VWAsyncResult;
			VWRequestState oCurrentState = vwAsyncResult.AsyncState as VWRequestState;
			IDataBroker objDataBroker;IScreenObjectLauncher objScreenLauncher;IMessage objMessage;IContext ctxContext;IReportManager objReportManager;ISessionManager objRTSessionManager;
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"EndPerformTask(sControlID = \"" + oCurrentState.Control + "\",  sEventName = \"" + oCurrentState.EventName + "\", sEventDetails = \"" + oCurrentState.EventDetails + "\")","ezwizacthelp");
				objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				objDataBroker=objRTSessionManager.GetDataBroker();
				objScreenLauncher = objRTSessionManager.GetScreenObjectLauncher();
				objMessage = objRTSessionManager.GetMessageObject();
				objReportManager = objRTSessionManager.GetReportManager();
				ctxContext= objRTSessionManager.GetContextObject();
				VWResponseState oCurrentResState= vwAsyncResult.ResponseState as VWResponseState;

				bool bretval=true;
				// Only the search task is finished here with EndExecuteService. That call already
				// runs PostServiceProcess for the service when the service succeeds.
				switch (oCurrentState.TaskName)
				{
					case "ezwmainsnsearchtr" :
						bretval=this.EndExecuteService(ar);
						break;
					default :
					// Returning the base result directly means PostTaskExecution is not called
					// from this method for tasks handled by the base class. Without iEDKEIExists,
					// an unknown task keeps bretval true and does reach PostTaskExecution.
					if (iEDKEIExists)
						return base.EndPerformTask(ar);
					break;
				 }
				 // PostTaskExecution runs only after a successful service end, so a failed search
				 // returns false without post-task handling.
				 if(bretval==true)
					 bretval=this.PostTaskExecution(oCurrentState.TaskName);
				return bretval;
			}	
			catch(Exception excep)
			{	
				FillMessageObject("ezwizacthelp : PerformTask(sControlID = \"" + oCurrentState.Control + "\",  sEventName = \"" + oCurrentState.EventName + "\", sEventDetails = \"" + oCurrentState.EventDetails + "\")", "ILBO0009", excep.Message);
				return false;
			}
		}

		/**
		This method is used to do some preparation before some services get executed .
		*/
		public override bool PreProcess1()
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PreProcess1()","ezwizacthelp ");
				IDataBroker objDataBroker;
				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				objDataBroker=objRTSessionManager.GetDataBroker();
				// Moves data in the In direction for component "ezwizard" and this screen before
				// the base class step. Its result is true unless the base class says otherwise.
				objDataBroker.Transfer(TransferDirection.In , "ezwizard" ,"ezwizacthelp"); 
				if (iEDKEIExists)
					return base.PreProcess1();
				return true;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : PreProcess1()", "ILBO0011", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}
		/**
		This method is used to do some preparation before the some services get executed.
		*/
		public override bool PreProcess2()
		{
			bool bRetVal=false;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PreProcess2()","ezwizacthelp ");
				IDataBroker objDataBroker;
				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				objDataBroker=objRTSessionManager.GetDataBroker();
				// Repeats the same inbound transfer as PreProcess1. This method returns true
				// whatever the base call produced.
				objDataBroker.Transfer(TransferDirection.In , "ezwizard" ,"ezwizacthelp"); 
				if (iEDKEIExists)
					bRetVal = base.PreProcess2();
				return true;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : PreProcess2()", "ILBO0012", excep.Message);
				throw new Exception (excep.Message, excep);
			}

		}

		/**
		This method is used to execute some services and got executed asynchronously.
		*/
		public override IAsyncResult BeginPreProcess2(AsyncCallback cb , VWRequestState reqState)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"BeginPreProcess2()","ezwizacthelp");
				// No initialisation task of its own exists for this stage, so without iEDKEIExists
				// the call throws, and the catch below records and rethrows it.
				if (iEDKEIExists)
					return base.BeginPreProcess2(cb , reqState);
				throw (new Exception("//No Initialization Tasks are defined for the ILBO."));
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : BeginPreProcess2()", "ILBO0012", excep.Message);
				throw new Exception (excep.Message, excep); 
			}
		}

		/**
		This method is used to update the response values of PreProcess2.
		*/
		public override bool EndPreProcess2(IAsyncResult ar)
		{	
			bool bRetVal = false;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"EndPreProcess2()","ezwizacthelp ");
				IDataBroker objDataBroker;
				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				objDataBroker=objRTSessionManager.GetDataBroker();
				if (iEDKEIExists)
					bRetVal = base.EndPreProcess2(ar);
				// Here the inbound transfer runs after the base step, which is the reverse of
				// PreProcess2.
				objDataBroker.Transfer(TransferDirection.In , "ezwizard" ,"ezwizacthelp");
				return true;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : EndPreProcess2()", "ILBO0012", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is used to do some preparation before some services get executed.
		*/
		public override bool PreProcess3()
		{
			bool bRetVal = false;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PreProcess3()","ezwizacthelp ");
				// The fetch service runs with whatever the four text controls hold at that point.
				// When it fails, false is returned at once and the base step is skipped.
				bRetVal = ExecuteService("ezwmainsnsrfet");
				if (!bRetVal)
				{return bRetVal;}
				if (iEDKEIExists)
					bRetVal = base.PreProcess3();
				return bRetVal;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : PreProcess3()", "ILBO0013", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is used to execute some services and got executed asynchronously.
		*/
		public override IAsyncResult BeginPreProcess3(AsyncCallback cb , VWRequestState reqState)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"BeginPreProcess3()","ezwizacthelp ");
				((VWMsgRequest)reqState).ServiceName =	"ezwmainsnsrfet";
				((VWMsgRequest)reqState).TransactionScope = 0;
				// Like BeginPerformTask, this sets the service name and TransactionScope on the
				// request before BeginExecuteService, which picks the ezwmainsnsrfet bindings from
				// that name.
				return BeginExecuteService(cb, reqState);
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : BeginPreProcess3()", "ILBO0013", excep.Message);
				throw new Exception (excep.Message, excep); 
			}
		}

		/**
		This method is used to update the response values of PreProcess3.
		*/
		public override bool EndPreProcess3(IAsyncResult ar)
		{	
			bool bRetVal = false;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"EndPreProcess3()","ezwizacthelp ");
				// The base step runs only when the service ended successfully. A false from
				// EndExecuteService is returned unchanged.
				bRetVal= EndExecuteService(ar);
				if (bRetVal && iEDKEIExists)
					bRetVal = base.EndPreProcess3(ar);
				return bRetVal;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : EndPreProcess3()", "ILBO0013", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is called when an ILC using this ILBO wants to get ILBO level context value .
		*/
		public override object GetContextValue(string sContextName)
		{
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetContextValue(sContextName = \"" + sContextName + "\")","ezwizacthelp ");
			// The three parent or launch keys bypass the dictionary and are read from their hidden
			// controls; every other key comes from htContextItems. An absent key yields null
			// rather than an exception.
			if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName !="ICT_LAUNCHINGOU")
			{
				if (htContextItems.ContainsKey(sContextName))
					return htContextItems[sContextName];
				return null;
			}
			else
			{
				// For example, after SetContextValue("ICT_PARENTOU", "A1"), this branch returns
				// whatever m_conrvwrt_cctxt_ou holds for its view, which is "A1".
				if (sContextName == "ICT_PARENTCOMPONENT")
					return m_conrvwrt_cctxt_component.GetControlValue("rvwrt_cctxt_component");
				if (sContextName == "ICT_PARENTOU")
					return m_conrvwrt_cctxt_ou.GetControlValue("rvwrt_cctxt_ou");
				if (sContextName == "ICT_LAUNCHINGOU")
					return m_conrvwrt_lctxt_ou.GetControlValue("rvwrt_lctxt_ou");
			}
			return null;
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}
		
		/**
		This method is called when an ILC using this ILBO wants to set ILBO level context value .
		*/
		public override void SetContextValue(string sContextName, object sContextValue)
		{
			try
			{

				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")","ezwizacthelp ");
				// Routing matches GetContextValue: the three special keys are stored only in their
				// controls, never in the dictionary.
				if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName !="ICT_LAUNCHINGOU")
				{
					htContextItems[sContextName] = sContextValue;
				}
				// The value is cast to string, so a non-string value for one of these three keys
				// throws InvalidCastException. A null value passes the cast.
				if (sContextName == "ICT_PARENTCOMPONENT")
					m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component",(string)sContextValue);
				if (sContextName == "ICT_PARENTOU")
					m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou",(string)sContextValue);
				if (sContextName == "ICT_LAUNCHINGOU")
					m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou",(string)sContextValue);
			}
			catch (Exception excep)
			{
				FillMessageObject("ezwizacthelp : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}


		/**
		This method is called when an ILC using this ILBO wants to get task level information for a specified task in the required language indicated by the given language ID.
		*/
		public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			ISessionManager objRTSessionManager; IContext ctxContext;
			XmlDocument xmlDom; XmlElement nodeScrn;XmlElement nodeScriptInfo;XmlNode nodeScreenLayoutInfo;
	
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ezwizacthelp ");
			  // string.CompareOrdinal treats a null ICT_INLINE_TAB as less than "1", so a missing
			  // value takes the else branch to ObsoleteGetTaskData, the same as any value other
			  // than "1".
			  if (string.CompareOrdinal(GetContextValue("ICT_INLINE_TAB") as string,"1")==0)
			 {
                        objRTSessionManager = ((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
                        ctxContext = objRTSessionManager.GetContextObject();
                              
                                xmlDom = nodeScreenInfo.OwnerDocument;
                                nodeScrn = null;
                                nodeScriptInfo = null;
								// The element that receives the control XML comes from the base
								// helper. The layout element is fetched as well, although this
								// path does not write to it.
								nodeScrn =GetControlInfoElement(xmlDom, nodeScreenInfo);
								nodeScreenLayoutInfo =GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);

					// The path is evaluated from the document node, so it only matches when the
					// root element is trpi. When no ii node is found, a new one is appended to
					// nodeScreenInfo instead.
					if( xmlDom.SelectSingleNode("trpi/scri/ii") == null)
					{
                        nodeScriptInfo = xmlDom.CreateElement("ii");
                        nodeScreenInfo.AppendChild(nodeScriptInfo);
					}
                    else
						nodeScriptInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;


           
				// For the search task, the four search fields are rendered as Input and the grid
				// as Output. This matches the directions bound in ExecuteService. Other task names
				// render nothing here.
				switch (sTaskName.ToLower())
				{
					case "ezwmainsnsearchtr" :
					m_contxtactdesc.RenderAsXML(RenderType.Input,nodeScrn);
					m_contxtactname.RenderAsXML(RenderType.Input,nodeScrn);
					m_contxtcompdesc.RenderAsXML(RenderType.Input,nodeScrn);
					m_contxtcompname.RenderAsXML(RenderType.Input,nodeScrn);
					m_conmlactivityml.RenderAsXML(RenderType.Output,nodeScrn);
					break;
					default :
						break;
				}


				// The base call runs after this class has written its controls for every task
				// name, including names not handled above.
				base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
			}
			else
				ObsoleteGetTaskData( sTabName,  sTaskName,  nodeScreenInfo);
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}


		/// <summary>
		/// Ensures one dtabs element exists and that it holds a single t child whose n attribute
		/// equals tabName. A call repeated with the same name adds nothing.
		/// </summary>
		private void AddDirtyTab(XmlDocument xmlDom, XmlElement eltDTabs, string tabName)
		{
		   XmlElement scriptInformationNode =xmlDom.SelectSingleNode("trpi/scri/ii") as System.Xml.XmlElement;
           // The dtabs lookup uses // and so searches the whole document. A new dtabs is appended
           // to the ii node, so ii must exist whenever dtabs is missing.
           eltDTabs =xmlDom.SelectSingleNode("//dtabs")as System.Xml.XmlElement;
			if (eltDTabs == null)
			{
                eltDTabs = xmlDom.CreateElement("dtabs");
                scriptInformationNode.AppendChild(eltDTabs);
            }
           // tabName is placed inside single quotes in the XPath, and the n attribute is then
           // matched by exact text.
           XmlElement eltIDTab = xmlDom.SelectSingleNode("//dtabs/t[@n='" + tabName+ "']") as System.Xml.XmlElement;
           if (eltIDTab == null)
            {
                eltIDTab = xmlDom.CreateElement("t");
                eltIDTab.SetAttribute("n", tabName);
                eltDTabs.AppendChild(eltIDTab);
            }
		}

		/// <summary>
		/// Used when the inline tab setting is not "1". It only makes sure a ci element exists
		/// under nodeScreenInfo and then leaves the task data entirely to the base class.
		/// </summary>
		private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			ISessionManager objRTSessionManager; IContext ctxContext;
			XmlDocument xmlDom; XmlElement nodeScrn;
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ezwizacthelp ");
				objRTSessionManager = ((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
                ctxContext = objRTSessionManager.GetContextObject();
			

                xmlDom = nodeScreenInfo.OwnerDocument;
                // The ci node is searched from the document root as trpi/scri/ci, but a new one is
                // appended to nodeScreenInfo itself.
                if (xmlDom.SelectSingleNode("trpi/scri/ci") == null)
				{
                    nodeScrn = xmlDom.CreateElement("ci");
                    nodeScreenInfo.AppendChild(nodeScrn);
				}
                else
                    nodeScrn = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;

	
				base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}
		

		/**
		This method is used to define the task group UI page which holds more than one host task . This method is automatically triggered by framework .
		*/
		public override string GetDisplayURL(string sTabName)
		{
			try
			{
			Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDisplayURL(sTabName = \"" + sTabName + "\")","ezwizacthelp ");

			// Tab names are lowercased before matching, and only the empty name maps to a page
			// here. A null name throws inside the try block and is recorded with code ILBO0018.
			switch (sTabName.ToLower())
			{
				case   "" :
					return "ezwizard_ezwizacthelp.htm";
					default :
					if (iEDKEIExists)
						return base.GetDisplayURL(sTabName);
					else
						throw (new Exception("Invalid TabName"));
			}
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is used to execute various services defined in the ILBO synchronously .
		*/
		protected override bool ExecuteService(string sServiceName)
		{
			try
			{
				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				IServiceExecutor objServiceExecutor = objRTSessionManager.GetServiceExecutor();
				// Service names are compared here after lowercasing, so "EZWMAINSNSRFET" also
				// matches. BeginExecuteService and EndExecuteService compare them exactly instead.
				if (sServiceName.ToLower() == "ezwmainsnsrfet")
				{
					objServiceExecutor.SetExecutionContext("ezwizard", "ezwmainsnsrfet", "ezwizard" , "ezwizacthelp");
					// The input segment _hseg binds service fields to the four text controls,
					// whose view names equal their control ids.
					objServiceExecutor.SetSegmentContext("_hseg" ,"2" , false , FlowAttribute.Input ,false);
					objServiceExecutor.SetServiceDataSource("actdesc", FlowAttribute.Input, "ezwizacthelp", "txtactdesc" , "txtactdesc" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("actname", FlowAttribute.Input, "ezwizacthelp", "txtactname" , "txtactname" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("compdesc", FlowAttribute.Input, "ezwizacthelp", "txtcompdesc" , "txtcompdesc" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("compname", FlowAttribute.Input, "ezwizacthelp", "txtcompname" , "txtcompname" ,string.Empty ); 
					// The output segment activimlout writes each result field into a grid column.
					// The third argument is true here and false for the input segment.
					objServiceExecutor.SetSegmentContext("activimlout" ,"2" , true , FlowAttribute.Output  ,false);
					objServiceExecutor.SetServiceDataSource("activitydesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "4" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("activityname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "3" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("actlaunchkey", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "7" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("componentdesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "2" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("componentname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "1" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("startilbodesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "6" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("startilboname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "5" ,string.Empty ); 
		
				
					// With iEDKEIExists set, the prepared executor is handed to the base class;
					// otherwise it runs directly and its boolean result is returned.
					if (iEDKEIExists)
						return base.ExecuteService(objServiceExecutor, sServiceName );
					else
						return objServiceExecutor.ExecuteService();
					}else
				if (sServiceName.ToLower() == "ezwmainsnsrsearch")
				{
					// The search service uses exactly the same bindings as the fetch service. Only
					// the service name given to SetExecutionContext differs, so changing one list
					// usually means changing the others too, including the two async lists.
					objServiceExecutor.SetExecutionContext("ezwizard", "ezwmainsnsrsearch", "ezwizard" , "ezwizacthelp");
					objServiceExecutor.SetSegmentContext("_hseg" ,"2" , false , FlowAttribute.Input ,false);
					objServiceExecutor.SetServiceDataSource("actdesc", FlowAttribute.Input, "ezwizacthelp", "txtactdesc" , "txtactdesc" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("actname", FlowAttribute.Input, "ezwizacthelp", "txtactname" , "txtactname" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("compdesc", FlowAttribute.Input, "ezwizacthelp", "txtcompdesc" , "txtcompdesc" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("compname", FlowAttribute.Input, "ezwizacthelp", "txtcompname" , "txtcompname" ,string.Empty ); 
					objServiceExecutor.SetSegmentContext("activimlout" ,"2" , true , FlowAttribute.Output  ,false);
					objServiceExecutor.SetServiceDataSource("activitydesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "4" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("activityname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "3" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("actlaunchkey", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "7" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("componentdesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "2" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("componentname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "1" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("startilbodesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "6" ,string.Empty ); 
					objServiceExecutor.SetServiceDataSource("startilboname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "5" ,string.Empty ); 
		
				
					if (iEDKEIExists)
						return base.ExecuteService(objServiceExecutor, sServiceName );
					else
						return objServiceExecutor.ExecuteService();
				}
				// An unknown name goes to the base class with a null executor, since none was
				// configured. Without iEDKEIExists it throws "Invalid Service", which is recorded
				// with code ILBO0019.
				if (iEDKEIExists)
					return base.ExecuteService(null, sServiceName );
				else
					throw (new Exception("Invalid Service"));
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}
		
		/**
		This method is used to execute various services defined in the ILBO asynchronously .
		*/
		protected override IAsyncResult BeginExecuteService(AsyncCallback cb , VWRequestState reqState )
		{
			try
			{
				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				IServiceExecutor objServiceExecutor = objRTSessionManager.GetServiceExecutor();

				// PreServiceProcess runs before any name check, even for names that later fall
				// through to the base class or throw. The service name is passed as both
				// arguments.
				base.PreServiceProcess(((VWMsgRequest)reqState).ServiceName , ((VWMsgRequest)reqState).ServiceName);
				// Names are matched exactly here. A request whose ServiceName differs only in case
				// skips both branches and goes to the base class or throws.
				if (((VWMsgRequest)reqState).ServiceName == "ezwmainsnsrfet")
				{
					objServiceExecutor.SetExecutionContext("ezwizard", "ezwmainsnsrfet", "ezwizard" , "ezwizacthelp");

				objServiceExecutor.SetSegmentContext("_hseg" ,"2" , false , FlowAttribute.Input ,false);
				objServiceExecutor.SetServiceDataSource("actdesc", FlowAttribute.Input, "ezwizacthelp", "txtactdesc" , "txtactdesc" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("actname", FlowAttribute.Input, "ezwizacthelp", "txtactname" , "txtactname" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("compdesc", FlowAttribute.Input, "ezwizacthelp", "txtcompdesc" , "txtcompdesc" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("compname", FlowAttribute.Input, "ezwizacthelp", "txtcompname" , "txtcompname" ,string.Empty ); 
				objServiceExecutor.SetSegmentContext("activimlout" ,"2" , true , FlowAttribute.Output  ,false);
				objServiceExecutor.SetServiceDataSource("activitydesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "4" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("activityname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "3" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("actlaunchkey", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "7" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("componentdesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "2" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("componentname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "1" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("startilbodesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "6" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("startilboname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "5" ,string.Empty ); 
		
				if (iEDKEIExists)
					return base.BeginExecuteService(cb, reqState, objServiceExecutor);
				else
					return objServiceExecutor.BeginExecuteService( cb, reqState );
				}
// Has the same bindings as the fetch branch above. The executor is configured before
// BeginExecuteService so the async call carries these data sources.
if (((VWMsgRequest)reqState).ServiceName == "ezwmainsnsrsearch")
				{
					objServiceExecutor.SetExecutionContext("ezwizard", "ezwmainsnsrsearch", "ezwizard" , "ezwizacthelp");

				objServiceExecutor.SetSegmentContext("_hseg" ,"2" , false , FlowAttribute.Input ,false);
				objServiceExecutor.SetServiceDataSource("actdesc", FlowAttribute.Input, "ezwizacthelp", "txtactdesc" , "txtactdesc" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("actname", FlowAttribute.Input, "ezwizacthelp", "txtactname" , "txtactname" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("compdesc", FlowAttribute.Input, "ezwizacthelp", "txtcompdesc" , "txtcompdesc" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("compname", FlowAttribute.Input, "ezwizacthelp", "txtcompname" , "txtcompname" ,string.Empty ); 
				objServiceExecutor.SetSegmentContext("activimlout" ,"2" , true , FlowAttribute.Output  ,false);
				objServiceExecutor.SetServiceDataSource("activitydesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "4" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("activityname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "3" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("actlaunchkey", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "7" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("componentdesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "2" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("componentname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "1" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("startilbodesc", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "6" ,string.Empty ); 
				objServiceExecutor.SetServiceDataSource("startilboname", FlowAttribute.Output, "ezwizacthelp", "mlactivityml" , "5" ,string.Empty ); 
		
				if (iEDKEIExists)
					return base.BeginExecuteService(cb, reqState, objServiceExecutor);
				else
					return objServiceExecutor.BeginExecuteService( cb, reqState );
				}if (iEDKEIExists)
					return base.BeginExecuteService( cb, reqState, null );
				// Reached only without iEDKEIExists, for a name neither branch matched.
				throw (new Exception("Invalid Service"));
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : BeginExecuteService(sServiceName = \"" + ((VWMsgRequest)reqState).ServiceName + "\")", "ILBO0019", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is used to evaluate the response of the async services executed .
		*/
		protected override bool EndExecuteService(IAsyncResult ar)
		{
			bool bRetVal = true;
			// The request state comes from the async result. The catch below uses it too, so it is
			// read outside the try block.
			VWRequestState SerOpState = ar.AsyncState as VWRequestState;
			try
			{
				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				IServiceExecutor objServiceExecutor = objRTSessionManager.GetServiceExecutor();
				// Both known services end the same way, through the executor's EndExecuteService.
				// The name checks only decide whether the base class takes over.
				if (((VWMsgRequest)SerOpState).ServiceName == "ezwmainsnsrfet")
				{
					bRetVal = objServiceExecutor.EndExecuteService( ar );
				}else
				if (((VWMsgRequest)SerOpState).ServiceName == "ezwmainsnsrsearch")
				{
					bRetVal = objServiceExecutor.EndExecuteService( ar );
				}else
				if (iEDKEIExists)
					return base.EndExecuteService(ar );

				// PostServiceProcess runs only after success. For an unknown name without
				// iEDKEIExists, bRetVal is still true and PostServiceProcess runs with no executor
				// call.
				if (bRetVal)
				{
					bRetVal = this.PostServiceProcess(SerOpState.TaskName, ((VWMsgRequest)SerOpState).ServiceName);
				}
					return bRetVal;
			}	
			catch(Exception excep) 
			{
				FillMessageObject("ezwizacthelp : EndExecuteService(sServiceName = \"" + ((VWMsgRequest)SerOpState).ServiceName + "\")", "ILBO0019", excep.Message);
				throw new Exception ( excep.Message, excep );
			}
		}
		
		/**
		This method is used to initialize the Tabs . This method is automatically triggered by framework .
		*/
		private void InitializeTabControls()
		{
			// The tab's identity is set before it is added, and before InitializeControls puts
			// controls on it.
			_mainpage.SetIdentity("mainpage");
			AddTabControl(_mainpage);
			if (iEDKEIExists)
				base.InitializeTabControls();
		}
				/**
		This method is used to initialize the Layout Controls. This method is automatically triggered by framework.
		*/
		private void InitializeLayoutControls()
		{
			// Each layout control is named and added to _mainpage by that name. The names must
			// match the cases in GetLayoutControl for lookups to find them.
			_btnsearch.SetIdentity("btnsearch");
			_mainpage.AddLayoutControl("btnsearch");
			_buttonsec.SetIdentity("buttonsec");
			_mainpage.AddLayoutControl("buttonsec");
			_hdrsec.SetIdentity("hdrsec");
			_mainpage.AddLayoutControl("hdrsec");
			_mlsec.SetIdentity("mlsec");
			_mainpage.AddLayoutControl("mlsec");
			_prjhdnsection.SetIdentity("prjhdnsection");
			_mainpage.AddLayoutControl("prjhdnsection");
			if (iEDKEIExists)
				base.InitializeLayoutControls();
		}

		/**
		This method is used to reset the tab control
		*/
		public override void ResetTabControls()
		{
			// Clearing _mainpage drops its control registrations. ResetControls relies on
			// InitializeControls to add them back afterwards.
			_mainpage.Clear();
			if (iEDKEIExists)
				base.ResetTabControls();
		}

		/**
		This method is used to reset the Layout control
		*/
		public override void ResetLayoutControls()
		{
		// Every layout control this class creates is cleared here before the base reset.
		_btnsearch.Clear();
		_buttonsec.Clear();
		_hdrsec.Clear();
		_mlsec.Clear();
		_prjhdnsection.Clear();
			if (iEDKEIExists)
				base.ResetLayoutControls();
		}

		/**
		This method allows the caller to retrieve the tab using the specified tabName .
		*/
		public override ITabControl GetTabControl(string tabName)
		{
			try
			{
				// Names are matched case-sensitively, unlike GetControlX. The empty name counts as
				// the main tab.
				switch (tabName)
				{
					case "mainpage" :
					case "":
						return _mainpage; 
					}
				// The base class is consulted here whether or not iEDKEIExists is set.
				return base.GetTabControl(tabName);
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetTabControl(tabName = \"" + tabName + "\")", "ILBO0105", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method allows the caller to retrieve the control using the specified name.
		*/
		public override ILayoutControl GetLayoutControl(string layoutControlName)
		{
			try
			{
				// Names are case-sensitive, and these five cases mirror InitializeLayoutControls.
				switch(layoutControlName)
				{
					case "btnsearch":
						return _btnsearch;
					case "buttonsec":
						return _buttonsec;
					case "hdrsec":
						return _hdrsec;
					case "mlsec":
						return _mlsec;
					case "prjhdnsection":
						return _prjhdnsection;
			    }
			    // Any other name goes to the base class regardless of iEDKEIExists.
			    return base.GetLayoutControl(layoutControlName);
			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetLayoutControl(layoutControlName = \"" + layoutControlName + "\")", "ILBO0104", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		This method is called when the ILC is used to update screen data through a returnhelp service defined for this ILBO .
		*/
		public override void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo) 
		{
				try
				{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml+ "\")","ezwizacthelp ");
				// This class has no return-help handling of its own, so only the trace and the
				// error recording are added around the base call.
				base.UpdateScreenData (sTabName, nodeScreenInfo);
				}
				catch(Exception excep)
				{
					FillMessageObject("ezwizacthelp : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml+ "\")", "ILBO0010", excep.Message);
					throw new Exception (excep.Message, excep);
				}

		}
		/**
		This method is called when  a new tab is launched.
		*/
		public override void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			XmlDocument xmlDom; XmlElement nodeScrn;XmlElement nodeScriptInfo;IContext ctxContext;
			IAuthorizedActivitiesAndOULists objAuth;ISessionManager objRTSessionManager;
			XmlNode nodeScreenLayoutInfo;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ezwizacthelp ");

				xmlDom = nodeScreenInfo.OwnerDocument;

				objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				ctxContext= objRTSessionManager.GetContextObject();
				objAuth = objRTSessionManager.GetAuthorizedInfoObject();

                // The first call on a document creates ii and sets dst to "1" and
                // SCT_SETPAGE_STATUS to "0". A later call on the same document finds ii and reuses
                // it together with ci.
                if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
                {
                    nodeScriptInfo = xmlDom.CreateElement("ii");
                    nodeScreenInfo.AppendChild(nodeScriptInfo);
                    // These two values are written only while ii is being created, so they mark
                    // the first build of this screen's data in the document.
                    nodeScriptInfo.SetAttribute("dst", "1");
                    ctxContext.SetContextValue("SCT_SETPAGE_STATUS","0");
                    // Only the main, empty-named tab sets the active-tab attribute and decides the
                    // help type.
                    if (sTabName == string.Empty)
                    {
						nodeScriptInfo.SetAttribute("at" ,(string)GetContextValue("ICT_ACTIVE_TAB"));
						// Help launch is detected when the session's last task type is "HELP" and
						// this screen has a parent screen value.
						if (ctxContext.GetContextValue("SCT_LASTTASK_TYPE") as string == "HELP" && GetContextValue("ICT_PARENTILBO")  != null)
									{
                                    // The null check reads the session context, but the value is
                                    // stored in this object's own dictionary through
                                    // SetContextValue. For example, a session SCT_LASTTASK_TYPE of
                                    // "HELP" with no session ICT_HELPTASK_TYPE makes this screen's
                                    // ICT_HELPTASK_TYPE "HELP".
                                    if (ctxContext.GetContextValue("ICT_HELPTASK_TYPE") == null)
                                        {
                                        SetContextValue("ICT_HELPTASK_TYPE",ctxContext.GetContextValue("SCT_LASTTASK_TYPE"));
                                        }
										
									}
                                     // Once this screen's ICT_HELPTASK_TYPE is "HELP", later first
                                     // builds keep marking ttype HELP even after the session type
                                     // is cleared below, because the value stays in
                                     // htContextItems.
                                     if(GetContextValue("ICT_HELPTASK_TYPE")  as string== "HELP")
								 {        
									nodeScriptInfo.SetAttribute("ttype" ,"HELP");
									// Clearing the session's last task type stops the next screen
									// opened in the session from also being seen as a help launch.
									ctxContext.SetContextValue("SCT_LASTTASK_TYPE",string.Empty);
									
								 }
                                       else
									  {
									   // Storing "NOTHELP" fixes the type for this screen, so
									   // later calls skip the help branch unless the value is
									   // changed.
									   SetContextValue("ICT_HELPTASK_TYPE","NOTHELP");				  	  	       
                                       nodeScriptInfo.SetAttribute("ttype" ,"NOTHELP");
									  }
                                        

						
					}
					// The new dti element is appended first. nodeScrn is then replaced by the
					// control-info element that the base helper returns.
					nodeScrn = xmlDom.CreateElement("dti");
					nodeScreenInfo.AppendChild(nodeScrn);
					
					nodeScrn =GetControlInfoElement(xmlDom, nodeScreenInfo);
					nodeScreenLayoutInfo =GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
				}
                else
                {
                    // On a repeat call, ii and ci are looked up from the document root rather than
                    // created.
                    nodeScriptInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
                    nodeScrn = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
                }

				// A failure in the base call for the empty tab is only traced, so the page can
				// still be built. For any other tab, the failure reaches the outer catch, is
				// recorded with code ILBO0016 and is rethrown.
				switch (sTabName.ToLower())
				{
					case   "" :
					try
						{
						base.GetScreenData(sTabName, nodeScreenInfo);
						}
						catch(Exception ex)
						{
						Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError,ex.Message,"ezwizacthelp : GetScreenData");
						}
					break;
					default :
					base.GetScreenData(sTabName, nodeScreenInfo);
					break;
				}

			}
			catch(Exception excep)
			{
				FillMessageObject("ezwizacthelp : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", excep.Message);
				throw new Exception (excep.Message, excep);
			}
		}

		/**
		The method is used to fill the Message object with the error
		*/
		private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			try 
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage+ "\")","ezwizacthelp ");

				ISessionManager objRTSessionManager =((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]);
				IMessage objMessage = objRTSessionManager.GetMessageObject();
				// The message is added with the error code, the text and the method label, an
				// empty fourth argument and "5".
				objMessage.AddMessage(sErrNumber,sErrMessage,sMethod,string.Empty,"5");
			}
			catch (Exception Exc)
			{
				// Errors while recording a message are only traced and never thrown, so the
				// caller's own rethrow is the exception that surfaces.
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError,Exc.Message,"ezwizacthelp : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage+ "\")");
			}
		}

	}
}

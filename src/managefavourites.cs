/*
 * Drives a two-tab web screen with a header (a group combo, a group name field and three hidden
 * fields), a group grid and an item grid, and binds them to seven named back-end services. The
 * constructor fixes context values, loads the screen definition and registers tabs, layout
 * controls, views and controls, in that order. Events reach PerformTask or the
 * BeginPerformTask/EndPerformTask pair, which pick a service by task name; ExecuteService and
 * BeginExecuteService then bind each service's data items to controls and grid columns before
 * running it. GetTaskData and GetScreenData write results into the XML document shared with the
 * page. Most overrides pass unknown names to the base class only when iEDKEIExists is set.
 */
namespace ezwizard {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Ramco.VW.RT.Web.Core;
    using Ramco.VW.RT.Web.Controls;
    using Ramco.VW.RT.Web.Core.Controls.LayoutControls;
    using System.Xml;
    using System.Web;
    using Ramco.VW.RT.State;
    using Ramco.VW.RT.AsyncResult;
    using System.Web.SessionState;
/// <summary>
/// One instance holds the state of one screen: the control fields, the three tabs, the layout
/// controls and htContextItems. Each entry point reads the session manager from
/// HttpContext.Current.Session["SessionManager"], so calls need a live HTTP session that holds it.
/// This includes the constructor, through AddViewInfo.
/// </summary>
[Serializable]
    internal sealed class managefavourites : CILBO {
        /// <summary>
        /// IsPreProcess2 and IsPreProcess3 are set true before anything else runs; they go with the
        /// PreProcess2 and PreProcess3 overrides below, which run services. The context values are
        /// written before LoadILBODefinition. The tabs get their identities before
        /// InitializeControls adds controls to them.
        /// </summary>
        public managefavourites() {
            IsPreProcess2 = true;
            IsPreProcess3 = true;
            try {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "managefavourites()", "managefavourites ");
                // These calls go through this class's SetContextValue, which stores them in
                // htContextItems. That dictionary is a field initializer, so it already exists
                // when the constructor body runs. ICT_ACTIVE_TAB set to "group" later becomes the
                // at attribute that GetScreenData writes for the main page.
                SetContextValue("ICT_COMPONENTNAME", "ezWizard");
                SetContextValue("ICT_COMPONENTDESCRIPTION", "eZee Wizard");
                SetContextValue("ICT_ACTIVITYNAME", "ezwizard");
                SetContextValue("ICT_ACTIVITYDESCRIPTION", "eZee Wizard");
                SetContextValue("ICT_ILBOCODE", "managefavourites");
                SetContextValue("ICT_ILBODESCRIPTION", "Manage Favourites");
                SetContextValue("ICT_ACTIVE_TAB", "group");
                LoadILBODefinition("ezWizard", "ezwizard", "managefavourites");
                InitializeTabControls();
                InitializeLayoutControls();
                AddViewInfo();
                InitializeControls();
            } catch (Exception e) {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, "managefavourites()", "managefavourites ");
                // The new Exception keeps the message and holds the original as InnerException.
                // Unlike the other methods, the constructor records nothing in the message object;
                // it only traces.
                throw new Exception(e.Message, e);
            }
        }
        // Following are control's declarations. Include the supported controls only
        private Combo m_concmbgroupdesc = new Combo();
        private Edit m_condspgroupname = new Edit();
        private Edit m_conhdnhdncustomer = new Edit();
        private Edit m_conhdnhdnproject = new Edit();
        private Edit m_conhdnprj_hdn_ctrl = new Edit();
        private Multiline m_conmlgruopgrd = new Multiline();
        private Multiline m_conmlitemgrd = new Multiline();
        private Edit m_conrvwrt_cctxt_component = new Edit();
        private Edit m_conrvwrt_cctxt_ou = new Edit();
        private Edit m_conrvwrt_lctxt_ou = new Edit();
        /// <summary>
        /// Gives each shown control its ID and type and adds the ID to a tab. The combo, the name
        /// field and the item grid go to groupitem, the group grid goes to group, and the three
        /// hidden fields go to mainpage. This runs after InitializeTabControls has set the tabs'
        /// identities, and ResetControls calls it again after clearing.
        /// </summary>
        private void InitializeControls()
        {
            try {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "InitializeControls()", "managefavourites ");
                m_concmbgroupdesc.SetIdentity("cmbgroupdesc", ControlType.Combo);
                _groupitem.AddControl("cmbgroupdesc");
                m_condspgroupname.SetIdentity("dspgroupname", ControlType.Edit);
                _groupitem.AddControl("dspgroupname");
                // The three hidden fields are declared as Edit but registered with
                // ControlType.FixedText.
                m_conhdnhdncustomer.SetIdentity("hdnhdncustomer", ControlType.FixedText);
                _mainpage.AddControl("hdnhdncustomer");
                m_conhdnhdnproject.SetIdentity("hdnhdnproject", ControlType.FixedText);
                _mainpage.AddControl("hdnhdnproject");
                m_conhdnprj_hdn_ctrl.SetIdentity("hdnprj_hdn_ctrl", ControlType.FixedText);
                _mainpage.AddControl("hdnprj_hdn_ctrl");
                m_conmlgruopgrd.SetIdentity("mlgruopgrd", ControlType.Multiline);
                _group.AddControl("mlgruopgrd");
                m_conmlitemgrd.SetIdentity("mlitemgrd", ControlType.Multiline);
                _groupitem.AddControl("mlitemgrd");
                // The base version runs only when iEDKEIExists is set. The same gate guards most
                // base calls in this class, so unknown IDs, tasks and services fall back to the
                // base only under it.
                if (iEDKEIExists)
                {
                    base.InitializeControls();
                }
            } catch (Exception e) {
                // Failures are recorded in the session's message object under ILBO0001 and then
                // rethrown wrapped. Most methods here follow this pattern with their own code.
                // PerformTask and EndPerformTask differ: they return false instead of rethrowing.
                FillMessageObject("managefavourites : InitializeControls()", "ILBO0001", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Clears the seven shown controls, then the layout controls, then the tabs. It then calls
        /// InitializeControls so the IDs and tab memberships are set again after the tabs were
        /// cleared. The three rvwrt_ controls are not cleared here, so the parent component, parent
        /// OU and launching OU values read by GetContextValue are kept by this method.
        /// </summary>
        public override void ResetControls()
        {
            try {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "ResetControls()", "managefavourites ");
                m_concmbgroupdesc.ClearAll();
                m_condspgroupname.ClearAll();
                m_conhdnhdncustomer.ClearAll();
                m_conhdnhdnproject.ClearAll();
                m_conhdnprj_hdn_ctrl.ClearAll();
                m_conmlgruopgrd.ClearAll();
                m_conmlitemgrd.ClearAll();
                ResetLayoutControls();
                ResetTabControls();
                if (iEDKEIExists)
                {
                    base.ResetControls();
                }
                InitializeControls();
            } catch (Exception e) {
                FillMessageObject("managefavourites : ResetControls()", "ILBO0002", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Declares each control's view: the first argument is the ID under which the control or
        /// grid column is later addressed, and "char" or "integer" gives its data type. Grid
        /// columns use the IDs "1", "2" and "3", and ExecuteService and BeginExecuteService bind
        /// service data items to exactly these IDs. Renaming a column here means changing those
        /// bindings too.
        /// </summary>
        private void AddViewInfo() {
            try {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "AddViewInfo()", "managefavourites ");
                ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
                IContext context = sessionMgr.GetContextObject();
                // The sessionMgr and context fetched above are not needed for the view
                // declarations that follow.
                m_concmbgroupdesc.AddView("cmbgroupdesc", true, "char", string.Empty, string.Empty);
                m_condspgroupname.AddView("dspgroupname", true, "char", string.Empty, string.Empty);
                m_conhdnhdncustomer.AddView("hdnhdncustomer", true, "char", string.Empty, string.Empty);
                m_conhdnhdnproject.AddView("hdnhdnproject", true, "char", string.Empty, string.Empty);
                m_conhdnprj_hdn_ctrl.AddView("hdnprj_hdn_ctrl", true, "char", string.Empty, string.Empty);
                m_conmlgruopgrd.AddView("1", true, "char", string.Empty, string.Empty);
                // Both grids get a page row count of 36 and a visible row count of 12.
                m_conmlgruopgrd.SetPageRowCount(36);
                m_conmlgruopgrd.SetVisibleRowCount(12);
                // Group grid: column 1 is a char edit box, column 2 is char and display-only, and
                // column 3 is an integer edit box. The service bindings map these to groupdescml,
                // groupnameml and sequenceno.
                m_conmlgruopgrd.SetColumnProperties("1", "editbox", string.Empty);
                m_conmlgruopgrd.AddView("2", true, "char", string.Empty, string.Empty);
                m_conmlgruopgrd.SetColumnProperties("2", "displayonly", string.Empty);
                m_conmlgruopgrd.AddView("3", true, "integer", string.Empty, string.Empty);
                m_conmlgruopgrd.SetColumnProperties("3", "editbox", string.Empty);
                // Item grid: column 1 is char and display-only, and column 2 is an integer edit
                // box. These are bound to itemdesc and itemsequence.
                m_conmlitemgrd.AddView("1", true, "char", string.Empty, string.Empty);
                m_conmlitemgrd.SetPageRowCount(36);
                m_conmlitemgrd.SetVisibleRowCount(12);
                m_conmlitemgrd.SetColumnProperties("1", "displayonly", string.Empty);
                m_conmlitemgrd.AddView("2", true, "integer", string.Empty, string.Empty);
                m_conmlitemgrd.SetColumnProperties("2", "editbox", string.Empty);
                // The three context-holding controls are the only views added with false as the
                // second argument; every shown control passes true.
                m_conrvwrt_lctxt_ou.AddView("rvwrt_lctxt_ou", false, "char", string.Empty, string.Empty);
                m_conrvwrt_cctxt_ou.AddView("rvwrt_cctxt_ou", false, "char", string.Empty, string.Empty);
                m_conrvwrt_cctxt_component.AddView("rvwrt_cctxt_component", false, "char", string.Empty, string.Empty);
                if (iEDKEIExists)
                {
                    base.AddViewInfo();
                }
            } catch (Exception e) {
                FillMessageObject("managefavourites : AddViewInfo()", "ILBO0003", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        #region "Basic Operation"
        /// <summary>
        /// Looks up a control by ID without regard to case, because the ID is lower-cased before
        /// the switch; for example, "CmbGroupDesc" returns the combo. Unknown IDs go to the base
        /// when iEDKEIExists is set and otherwise give null, which GetControl turns into an error.
        /// A null ID fails at ToLower and is recorded as ILBO0004.
        /// </summary>
        public override IControl GetControlX(string sControlID)
        {
            try {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetControlX(sControlID = \"" + sControlID + "\")", "managefavourites ");
                switch (sControlID.ToLower())
                {
                    case "cmbgroupdesc":
                        return m_concmbgroupdesc;
                    case "dspgroupname":
                        return m_condspgroupname;
                    case "hdnhdncustomer":
                        return m_conhdnhdncustomer;
                    case "hdnhdnproject":
                        return m_conhdnhdnproject;
                    case "hdnprj_hdn_ctrl":
                        return m_conhdnprj_hdn_ctrl;
                    case "mlgruopgrd":
                        return m_conmlgruopgrd;
                    case "mlitemgrd":
                        return m_conmlitemgrd;
                    case "rvwrt_cctxt_component":
                        return m_conrvwrt_cctxt_component;
                    case "rvwrt_cctxt_ou":
                        return m_conrvwrt_cctxt_ou;
                    case "rvwrt_lctxt_ou":
                        return m_conrvwrt_lctxt_ou;
                    default:
                        if (iEDKEIExists)
                        {
                            return base.GetControlX(sControlID);
                        }
                        break;
                }
                return null;
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetControlX(sControlID = \"" + sControlID + "\")", "ILBO0004", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Same lookup as GetControlX, but a missing control is an error. The "Invalid ControlID"
        /// exception thrown inside the try is caught by its own catch, recorded as ILBO0004 and
        /// rethrown wrapped. When GetControlX itself fails, the message object gets ILBO0004 twice,
        /// once from each method.
        /// </summary>
        public override IControl GetControl(string controlID)
        {
            try {
                IControl control = GetControlX(controlID);
                if (control != null) {
                    return control;
                }
                throw new Exception("Invalid ControlID");
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetControl(controlID = \"" + controlID + "\")", "ILBO0004", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Nothing in this method sets isDone. The value therefore comes from the base class
        /// whenever iEDKEIExists is set, and is the empty string otherwise; this override answers
        /// no link or item name itself.
        /// </summary>
        public override string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
        {
            string result = string.Empty;
            bool isDone = false;

            try {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "managefavourites ");

                if (iEDKEIExists && isDone == false)
                {
                    return base.GetDataItem(sLinkID, sDataItemName, nInstance);
                }

                return result;
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Mirrors GetDataItem: with iEDKEIExists set the count comes from the base; otherwise it
        /// is 0 for every link and item name.
        /// </summary>
        public override long GetDataItemInstances(string sLinkID, string sDataItemName)
        {
            long instance=0;
            bool isDone = false;

            try{
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "managefavourites ");

                 if (iEDKEIExists && isDone == false)
                {
                    return base.GetDataItemInstances( sLinkID,  sDataItemName);
                }
                return instance;
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Writes to link "ezeeview" are dropped before anything else, even when iEDKEIExists is
        /// set. The comparison is exact and case-sensitive, so "EzeeView" would still reach the
        /// base. Other writes go to the base only under iEDKEIExists and are otherwise ignored.
        /// </summary>
        public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
        {
            try {
                bool isDone = false;
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "managefavourites ");

                if (sLinkID == "ezeeview")
                    return;

                if (iEDKEIExists && isDone == false)
                {
                    base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
                }

            } catch (Exception e) {
                FillMessageObject("managefavourites : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// This screen defines no global variables of its own. Without iEDKEIExists the result is
        /// null, so callers must handle a missing variable.
        /// </summary>
        public override IGlobalVariable GetVariable(string sVariable)
        {
            try {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetVariable(sVariable = \"" + sVariable + "\")", "managefavourites ");
                if (iEDKEIExists)
                {
                    return base.GetVariable(sVariable);
                }
                return null;
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        #endregion
        #region Event Processing functions
        /// <summary>
        /// Synchronous task dispatch. Each of the five known events first stores SCT_LASTTASK_TYPE
        /// in the session context, then runs one service through ExecuteService, which binds the
        /// controls before running it. A false result returns false at once. Any exception,
        /// including "Invalid Service", is recorded as ILBO0009 and becomes false instead of being
        /// rethrown. sTargetURL stays empty unless the base version sets it.
        /// </summary>
        public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
        {
            sTargetURL = string.Empty;
            bool isSuccessful = false;
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "managefavourites");
                Ramco.VW.RT.Web.Core.ISessionManager sessionMgr = (Ramco.VW.RT.Web.Core.ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IDataBroker dataBroker = sessionMgr.GetDataBroker();
                IScreenObjectLauncher screenLauncher = sessionMgr.GetScreenObjectLauncher();
                IMessage messageObject = sessionMgr.GetMessageObject();
                IReportManager reportMgr = sessionMgr.GetReportManager();
                IContext context = sessionMgr.GetContextObject();
                // The event name is matched exactly, with case, unlike the task names in
                // GetTaskData, which are lower-cased first. Mapping: ezwmains4groupdui runs
                // ezwmngfavsrgroupd, ezwmains4fetch1tr runs ezwmngfavsrgrpfet, ezwmains4save1tr
                // runs ezwmngfavsrgrpsav, ezwmains4itemfetr runs ezwmngfavsritemfe and
                // ezwmains4itemsatr runs ezwmngfavsritemsa.
                switch (sEventName)
                {
                    case "ezwmains4groupdui":
                        // The group detail event is the only one marked "UI"; the other four are
                        // marked "TRANS". BeginPerformTask likewise gives this event the only
                        // Global transaction scope.
                        context.SetContextValue("SCT_LASTTASK_TYPE", "UI");
                        isSuccessful = ExecuteService("ezwmngfavsrgroupd");
                        if (!isSuccessful) {
                            return false;
                        }
                        break;
                    case "ezwmains4fetch1tr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
                        isSuccessful = ExecuteService("ezwmngfavsrgrpfet");
                        if (!isSuccessful) {
                            return false;
                        }
                        break;
                    case "ezwmains4save1tr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
                        isSuccessful = ExecuteService("ezwmngfavsrgrpsav");
                        if (!isSuccessful) {
                            return false;
                        }
                        break;
                    case "ezwmains4itemfetr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
                        isSuccessful = ExecuteService("ezwmngfavsritemfe");
                        if (!isSuccessful) {
                            return false;
                        }
                        break;
                    case "ezwmains4itemsatr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
                        isSuccessful = ExecuteService("ezwmngfavsritemsa");
                        if (!isSuccessful) {
                            return false;
                        }
                        // Only a successful item save sets SCT_SETPAGE_STATUS to "1".
                        // GetScreenData sets it back to "0" when it first builds the info element
                        // of a response.
                        context.SetContextValue("SCT_SETPAGE_STATUS", "1");
                        break;
                    default:
                        if (iEDKEIExists) {
                            return base.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL);
                        }
                        break;
                }
                // Reached for the five known events after success, and for unknown events when
                // iEDKEIExists is not set, so an unrecognised event counts as success.
                return true;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Asynchronous start of a task. The switch uses reqState.TaskName, not the event name, and
        /// sets SCT_LASTTASK_TYPE as PerformTask does. It then stores the service name and
        /// transaction scope on reqState, and BeginExecuteService reads them back from there. The
        /// returned IAsyncResult must be handed to EndPerformTask to finish the call.
        /// </summary>
        public override IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState)
        {
            bool result;
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "managefavourites");
                Ramco.VW.RT.Web.Core.ISessionManager sessionMgr = (Ramco.VW.RT.Web.Core.ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IDataBroker dataBroker = sessionMgr.GetDataBroker();
                IScreenObjectLauncher screenLauncher = sessionMgr.GetScreenObjectLauncher();
                IMessage messageObject = sessionMgr.GetMessageObject();
                IReportManager reportMgr = sessionMgr.GetReportManager();
                IContext context = sessionMgr.GetContextObject();
                // PreTaskExecution runs before SCT_LASTTASK_TYPE is set below, so it still sees
                // the previous task's type. If it returns false, the request ends as an async
                // exception with a null cause and no service starts.
                result = PreTaskExecution(reqState);
                if (!result) {
                    return sessionMgr.SetAsyncException(null);
                }

                switch(reqState.TaskName)
                {
                    case "ezwmains4groupdui":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "UI");
			reqState.ServiceName = "ezwmngfavsrgroupd";
			// ezwmngfavsrgroupd is the only service started with VWTransactionScope.Global; the
			// other four tasks use Local.
			reqState.TransactionScope = VWTransactionScope.Global;
			return BeginExecuteService(cb, reqState);
                    case "ezwmains4fetch1tr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
			reqState.ServiceName = "ezwmngfavsrgrpfet";
			reqState.TransactionScope = VWTransactionScope.Local;
			return BeginExecuteService(cb, reqState);
                    case "ezwmains4save1tr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
			reqState.ServiceName = "ezwmngfavsrgrpsav";
			reqState.TransactionScope = VWTransactionScope.Local;
			return BeginExecuteService(cb, reqState);
                    case "ezwmains4itemfetr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
			reqState.ServiceName = "ezwmngfavsritemfe";
			reqState.TransactionScope = VWTransactionScope.Local;
			return BeginExecuteService(cb, reqState);
                    case "ezwmains4itemsatr":
                        context.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
			reqState.ServiceName = "ezwmngfavsritemsa";
			reqState.TransactionScope = VWTransactionScope.Local;
			return BeginExecuteService(cb, reqState);
                    default:
                        if (iEDKEIExists) {
                            return base.BeginPerformTask(cb, reqState);
                        }
                        break;
                }
                // Unknown tasks without iEDKEIExists complete at once with an empty
                // VWResponseState, so the caller still gets an IAsyncResult to pass to
                // EndPerformTask.
                return sessionMgr.SetAsyncCompleted(new VWResponseState());
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", e.Message);
                // Unlike PerformTask, a failure here is recorded under ILBO0009 and then
                // propagates to the caller.
                throw e;
            }
        }

        /// <summary>
        /// Finishes a task started by BeginPerformTask. The request state is taken from the
        /// AsyncState of the VWAsyncResult, so ar must be the object the Begin call returned. The
        /// known tasks end through EndExecuteService, which also runs PostServiceProcess.
        /// Exceptions are recorded as ILBO0009 and become false.
        /// </summary>
        public override bool EndPerformTask(IAsyncResult ar)
        {
            VWAsyncResult asyncResult = ar as VWAsyncResult;
            VWRequestState reqState = asyncResult.AsyncState as VWRequestState;
            bool isSuccessful = true;
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "managefavourites");
                Ramco.VW.RT.Web.Core.ISessionManager sessionMgr = (Ramco.VW.RT.Web.Core.ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IDataBroker dataBroker = sessionMgr.GetDataBroker();
                IScreenObjectLauncher screenLauncher = sessionMgr.GetScreenObjectLauncher();
                IMessage messageObject = sessionMgr.GetMessageObject();
                IReportManager reportMgr = sessionMgr.GetReportManager();
                IContext context = sessionMgr.GetContextObject();
                VWResponseState respState = asyncResult.ResponseState;
                // All five known tasks end the same way; the switch only separates them from task
                // names that belong to the base.
                switch(reqState.TaskName)
                {
                    case "ezwmains4groupdui":
			   isSuccessful = EndExecuteService(ar);
                         break;
                    case "ezwmains4fetch1tr":
			   isSuccessful = EndExecuteService(ar);
                         break;
                    case "ezwmains4save1tr":
			   isSuccessful = EndExecuteService(ar);
                         break;
                    case "ezwmains4itemfetr":
			   isSuccessful = EndExecuteService(ar);
                         break;
                    case "ezwmains4itemsatr":
			   isSuccessful = EndExecuteService(ar);
                         break;
                    default:
                        if (iEDKEIExists) {
                            // Unknown tasks under iEDKEIExists return the base result directly and
                            // skip the PostTaskExecution call below. Without the flag,
                            // isSuccessful stays true and PostTaskExecution still runs for the
                            // unknown task name.
                            return base.EndPerformTask(ar);
                        }
                        break;
                }
                // PostTaskExecution runs only when ending the service succeeded; a failed service
                // returns false without it.
                if (isSuccessful) {
                    isSuccessful = PostTaskExecution(reqState.TaskName);
                }
                return isSuccessful;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : PerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", e.Message);
                return false;
            }
        }

        /// <summary>
        /// No screen-specific work; without iEDKEIExists this step simply succeeds.
        /// </summary>
        public override bool PreProcess1()
        {
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess1()", "managefavourites ");
                if (iEDKEIExists)
                {
                    return base.PreProcess1();
                }
                return true;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : PreProcess1()", "ILBO0011", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Runs ezwmngfavsrinit, whose only binding is an output segment that feeds the group
        /// combo. The base step runs only when the service succeeded and iEDKEIExists is set; a
        /// failed service returns false without calling it.
        /// </summary>
        public override bool PreProcess2()
        {
            bool bSucceeded = false;
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess2()", "managefavourites ");
                Ramco.VW.RT.Web.Core.ISessionManager sessionMgr = (Ramco.VW.RT.Web.Core.ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IDataBroker dataBroker = sessionMgr.GetDataBroker();
                bSucceeded = ExecuteService("ezwmngfavsrinit");
                if (bSucceeded && iEDKEIExists)
                {
                    bSucceeded = base.PreProcess2();
                }
                return bSucceeded;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : PreProcess2()", "ILBO0012", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Asynchronous form of PreProcess2: the same ezwmngfavsrinit service with Local scope,
        /// started through BeginExecuteService; EndPreProcess2 completes it.
        /// </summary>
        public override IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState)
        {
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess2()", "managefavourites");
		reqState.ServiceName = "ezwmngfavsrinit";
		reqState.TransactionScope = VWTransactionScope.Local;
		return BeginExecuteService(cb, reqState);
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : BeginPreProcess2()", "ILBO0012", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Completes the service, which includes PostServiceProcess through EndExecuteService, and
        /// only then defers to the base step under iEDKEIExists.
        /// </summary>
        public override bool EndPreProcess2(IAsyncResult ar)
        {
            bool bSucceeded = false;
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess2()", "managefavourites ");
                Ramco.VW.RT.Web.Core.ISessionManager sessionMgr = (Ramco.VW.RT.Web.Core.ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IDataBroker dataBroker = sessionMgr.GetDataBroker();
                bSucceeded = EndExecuteService(ar);
                if (bSucceeded && iEDKEIExists)
                    bSucceeded = base.EndPreProcess2(ar);
                return bSucceeded;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : EndPreProcess2()", "ILBO0012", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Runs ezwmngfavsrfet, which sends the header fields and fills both grids from its two
        /// output segments. On failure it returns at once without the base step.
        /// </summary>
        public override bool PreProcess3()
        {
            bool bSucceeded = false;
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess3()", "managefavourites ");
                bSucceeded = ExecuteService("ezwmngfavsrfet");
                if (!bSucceeded) {
                return bSucceeded;
                }
                if (iEDKEIExists)
                {
                    bSucceeded = base.PreProcess3();
                }
                return bSucceeded;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : PreProcess3()", "ILBO0013", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Asynchronous form of PreProcess3 with Local scope; the bindings come from the
        /// ezwmngfavsrfet branch of BeginExecuteService.
        /// </summary>
        public override IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState)
        {
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess3()", "managefavourites ");
		reqState.ServiceName = "ezwmngfavsrfet";
		reqState.TransactionScope = VWTransactionScope.Local;
		return BeginExecuteService(cb, reqState);
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : BeginPreProcess3()", "ILBO0013", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Completes PreProcess3's service and runs the base step only after success and under
        /// iEDKEIExists.
        /// </summary>
        public override bool EndPreProcess3(IAsyncResult ar)
        {
            bool bSucceeded = false;
            try
            {
                 Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess3()", "managefavourites ");
                bSucceeded = EndExecuteService(ar);
                if (bSucceeded && iEDKEIExists)
                    bSucceeded = base.EndPreProcess3(ar);
                return bSucceeded;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : EndPreProcess3()", "ILBO0013", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        #endregion
        #region Context Related functions
        /// <summary>
        /// Per-instance store for context values set on this screen, keyed by exact name.
        /// ICT_PARENTOU, ICT_PARENTCOMPONENT and ICT_LAUNCHINGOU are never stored here; they are
        /// kept in the rvwrt_ controls instead.
        /// </summary>
        Dictionary<string, object> htContextItems = new Dictionary<string, object>();
        /// <summary>
        /// Reads a context value. The three parent and launching names come from their hidden
        /// controls; all other names come from htContextItems. A name that was never set returns
        /// null rather than throwing. For example, after the constructor's
        /// SetContextValue("ICT_ACTIVE_TAB", "group"), this returns "group".
        /// </summary>
        public override object GetContextValue(string sContextName)
        {
            try
            {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetContextValue(sContextName = \"" + sContextName + "\")", "managefavourites ");
                if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName != "ICT_LAUNCHINGOU")
                {
                    if (htContextItems.ContainsKey(sContextName))
                    {
                        return htContextItems[sContextName];
                    }
                }

                if (sContextName == "ICT_PARENTCOMPONENT")
                {
                   return m_conrvwrt_cctxt_component.GetControlValue("rvwrt_cctxt_component");
                }
                else if (sContextName == "ICT_PARENTOU")
                {
                    return m_conrvwrt_cctxt_ou.GetControlValue("rvwrt_cctxt_ou");
                }
                else if (sContextName == "ICT_LAUNCHINGOU")
                {
                    return m_conrvwrt_lctxt_ou.GetControlValue("rvwrt_lctxt_ou");
                }
                return null;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Writes a context value to the same place GetContextValue reads it from. Ordinary names
        /// overwrite any earlier entry in htContextItems, so setting a name twice keeps the second
        /// value. The three special names are cast to string before going into their control. A
        /// non-string value therefore throws InvalidCastException, recorded as ILBO0015, while null
        /// passes the cast.
        /// </summary>
        public override void SetContextValue(string sContextName, object sContextValue)
        {
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "managefavourites ");
                if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName != "ICT_LAUNCHINGOU")
                {
                    htContextItems[sContextName] = sContextValue;
                }
                if (sContextName == "ICT_PARENTCOMPONENT")
                {
                    m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component", (string)sContextValue);
                    return;
                }
                else if (sContextName == "ICT_PARENTOU")
                {
                    m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou", (string)sContextValue);
                    return;
                }
                else if (sContextName == "ICT_LAUNCHINGOU")
                {
                    m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou", (string)sContextValue);
                    return;
                }
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        #endregion
        #region XML I/O functions
        /// <summary>
        /// Builds the task response for the page. Only when the ICT_INLINE_TAB context value is
        /// exactly "1" does it render controls itself; otherwise ObsoleteGetTaskData handles the
        /// call. For each task and current tab it renders header fields with
        /// RenderType.DataContentOnly and grids with RenderType.StaticOnly into the control-info
        /// element. When a task's data belongs to a tab other than the one shown, it lists that tab
        /// under dtabs instead. base.GetTaskData runs afterwards on both paths.
        /// </summary>
        public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "managefavourites ");
                // A missing ICT_INLINE_TAB yields null. string.CompareOrdinal orders null before
                // "1" and returns a non-zero result, so the non-inline path is taken.
                if (string.CompareOrdinal(GetContextValue("ICT_INLINE_TAB") as string, "1") == 0)
                {
                    string _sOU = string.Empty;
                    XmlDocument xmlDomTaskData = new XmlDocument();
                    ISessionManager sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                    IContext context = sessionMgr.GetContextObject();
                    #region  Code Modified on 17/12/2006 for Multi-Relational Objects
                    XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
                    XmlElement eltControlInfo = null;
                    XmlElement eltInfoElement = null;
                    eltControlInfo = GetControlInfoElement(xmlDom, nodeScreenInfo);
                    XmlNode LayoutControlInfoElement = GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
                    // The ii element is looked up from the document root at trpi/scri/ii but
                    // created under nodeScreenInfo, so the two agree only when nodeScreenInfo is
                    // that scri element. AddDirtyTab relies on this element already existing.
                    if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
                    {
                        eltInfoElement = xmlDom.CreateElement("ii");
                        nodeScreenInfo.AppendChild(eltInfoElement);
                    }
                    else
                    {
                        eltInfoElement = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
                    }
                    #endregion

                    XmlElement eltDTabs = null;
                    // Task and tab names are lower-cased, so matching here ignores case. A task
                    // name not listed renders nothing and goes straight to base.GetTaskData.
                    switch (sTaskName.ToLower())
                    {
                        // Fetching groups fills only the group grid: it is rendered if the group
                        // tab is shown, and otherwise the group tab is listed as dirty.
                        case "ezwmains4fetch1tr":
                            switch (sTabName.ToLower())
                            {
                                case "group":
                                    m_conmlgruopgrd.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    break;
                                default:
                                    AddDirtyTab(xmlDom, eltDTabs, "group");
                                    break;
                            }
                            break;
                        // The hidden customer, project and control fields are rendered whatever
                        // tab is shown. The group header and the item grid are rendered only when
                        // groupitem is the current tab.
                        case "ezwmains4groupdui":
                            m_conhdnhdncustomer.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                            m_conhdnhdnproject.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                            m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);

                            switch (sTabName.ToLower())
                            {
                                case "groupitem":
                                    m_concmbgroupdesc.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                                    m_condspgroupname.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                                    m_conmlitemgrd.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    break;
                                default:
                                    AddDirtyTab(xmlDom, eltDTabs, "groupitem");
                                    break;
                            }
                            break;
                        // Fetching items touches only the item grid, so no hidden fields are
                        // rendered for this task.
                        case "ezwmains4itemfetr":
                            switch (sTabName.ToLower())
                            {
                                case "groupitem":
                                    m_conmlitemgrd.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    break;
                                default:
                                    AddDirtyTab(xmlDom, eltDTabs, "groupitem");
                                    break;
                            }
                            break;
                        // Item save renders the same controls, with the same render types, as the
                        // group detail task.
                        case "ezwmains4itemsatr":
                            m_conhdnhdncustomer.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                            m_conhdnhdnproject.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                            m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);

                            switch (sTabName.ToLower())
                            {
                                case "groupitem":
                                    m_concmbgroupdesc.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                                    m_condspgroupname.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                                    m_conmlitemgrd.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    break;
                                default:
                                    AddDirtyTab(xmlDom, eltDTabs, "groupitem");
                                    break;
                            }
                            break;
                        // Group save binds outputs to both grids, so both tabs are covered. On the
                        // group tab the group grid is rendered and groupitem is listed dirty. On
                        // groupitem its controls are rendered and group is listed dirty. On any
                        // other tab both are listed, giving a dtabs element with two t elements,
                        // n="group" and n="groupitem".
                        case "ezwmains4save1tr":
                            m_conhdnhdncustomer.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                            m_conhdnhdnproject.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                            m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);

                            switch (sTabName.ToLower())
                            {
                                case "group":
                                    m_conmlgruopgrd.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    AddDirtyTab(xmlDom, eltDTabs, "groupitem");
                                    break;
                                case "groupitem":
                                    m_condspgroupname.RenderAsXML(RenderType.DataContentOnly, eltControlInfo);
                                    // Here the combo is rendered StaticOnly, while the other tasks
                                    // render it DataContentOnly. ezwmngfavsrgrpsav, like
                                    // ezwmngfavsrinit, has an output segment bound to
                                    // cmbgroupdesc.
                                    m_concmbgroupdesc.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    m_conmlitemgrd.RenderAsXML(RenderType.StaticOnly, eltControlInfo);
                                    AddDirtyTab(xmlDom, eltDTabs, "group");
                                    break;
                                default:
                                    AddDirtyTab(xmlDom, eltDTabs, "group");
                                    AddDirtyTab(xmlDom, eltDTabs, "groupitem");
                                    break;
                            }
                            break;
                    }
                    // The base version runs after this screen's controls are written, for every
                    // task name, including those matched by no case above.
                    base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
                }
                else
                {
                    // Non-inline responses skip the per-task rendering above entirely.
                    ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
                }
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Lists a tab under dtabs by making sure a t element with n equal to tabName exists.
        /// Whatever eltDTabs the caller passes is replaced by a document-wide search for //dtabs.
        /// If none exists, a new one is appended to trpi/scri/ii, which must already exist or the
        /// append throws NullReferenceException. A tab already listed is not added again, so two
        /// calls with "group" leave one t element.
        /// </summary>
        private void AddDirtyTab(XmlDocument xmlDom, XmlElement eltDTabs, string tabName)
        {
            XmlElement eltInfoElement = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
            eltDTabs = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
            if (eltDTabs == null)
            {
                eltDTabs = xmlDom.CreateElement("dtabs");
                eltInfoElement.AppendChild(eltDTabs);
            }
            // tabName is placed inside single quotes in the XPath, so it must not contain a quote;
            // the callers in this class pass fixed names only.
            XmlElement eltTab = xmlDom.SelectSingleNode("//dtabs/t[@n='" + tabName + "']") as XmlElement;
            if (eltTab == null)
            {
                eltTab = xmlDom.CreateElement("t");
                eltTab.SetAttribute("n", tabName);
                eltDTabs.AppendChild(eltTab);
            }
        }

        /// <summary>
        /// Non-inline path: makes sure a ci element is present under nodeScreenInfo, looking it up
        /// at trpi/scri/ci from the root, and then leaves all rendering to base.GetTaskData. No
        /// control of this screen is rendered here.
        /// </summary>
        private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {
            string _sOU = string.Empty;
            XmlDocument xmlDomTaskData = new XmlDocument();
            try
            {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "managefavourites ");
                ISessionManager sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IContext context = sessionMgr.GetContextObject();
                #region  Code Modified on 17/12/2006 for Multi-Relational Objects
                XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
                XmlElement ControlInfoElement = null;
                if (xmlDom.SelectSingleNode("trpi/scri/ci") == null)
                {
                    ControlInfoElement = xmlDom.CreateElement("ci");
                    nodeScreenInfo.AppendChild(ControlInfoElement);
                }
                else
                {
                    ControlInfoElement = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
                }
                #endregion
                base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        
        /// <summary>
        /// Maps a tab to its page file, ignoring case. group and groupitem have their own files,
        /// and the empty tab name means the main page. Any other name goes to the base under
        /// iEDKEIExists and otherwise raises "Invalid TabName", recorded as ILBO0018. A null name
        /// fails at ToLower and is recorded the same way.
        /// </summary>
        public override string GetDisplayURL(string sTabName)
        {
            try
            {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDisplayURL(sTabName = \"" + sTabName + "\")", "managefavourites ");
                switch (sTabName.ToLower())
                {

                    case "group":
   			return "ezwizard_managefavourites_group.htm";
                    case "groupitem":
   			return "ezwizard_managefavourites_groupitem.htm";
                    default:
                   // The empty-name check sits in the default branch because "" matches neither
                   // case above.
                   if(sTabName == string.Empty)
                   {
                           return "ezwizard_managefavourites.htm";
                   }
                        if (iEDKEIExists)
                        {
                            return base.GetDisplayURL(sTabName);
                        }
                        else
                        {
                            throw new Exception("Invalid TabName");
                        }
                }
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        #endregion
        #region Service Execution functions
        /// <summary>
        /// Runs a service synchronously after describing its data to the executor.
        /// SetExecutionContext names the service and this screen. Each SetSegmentContext call is
        /// followed by the SetServiceDataSource calls that pair a service data item with a control
        /// ID or grid column and a flow direction. The name is lower-cased before comparison, while
        /// BeginExecuteService compares exactly. Keep the seven branches in step with
        /// BeginExecuteService so both paths bind the same data.
        /// </summary>
        protected override bool ExecuteService(string sServiceName)
        {
            try
            {
                ISessionManager sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IServiceExecutor srvExecutor = sessionMgr.GetServiceExecutor();
                if (sServiceName.ToLower() == "ezwmngfavsrfet")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrfet","ezwizard", "managefavourites");

                    // The _hseg segment sends the combo, the name field and the three hidden
                    // fields as Input.
                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    // Output segments load the grids. gruopgmlout fills group grid columns 1 to 3
                    // and itemgrmlout fills item grid columns 1 and 2, the column IDs declared in
                    // AddViewInfo.
                    srvExecutor.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    // Under iEDKEIExists the base receives the configured executor and the service
                    // name; otherwise the executor runs the service directly and its result is
                    // returned.
                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }
                else if (sServiceName.ToLower() == "ezwmngfavsrgroupd")
                {
                    // Group detail sends the whole header and returns only the item grid.
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrgroupd","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }
                else if (sServiceName.ToLower() == "ezwmngfavsrgrpfet")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrgrpfet","ezwizard", "managefavourites");

                    // Group fetch marks its header segment and the three hidden fields as
                    // FlowAttribute.Local rather than Input, and sends neither the combo nor the
                    // name field.
                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Local, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Local, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Local, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", string.Empty);

                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }
                else if (sServiceName.ToLower() == "ezwmngfavsrgrpsav")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrgrpsav","ezwizard", "managefavourites");

                    // Group save sends the header as Input, and groupdcbseg refreshes the combo.
                    // Each grid appears twice: once as a Local segment that also carries a
                    // modeflag column, and once as an Output segment that reloads the grid.
                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    // groupdcbseg is the only segment declared with "1" as its second argument and
                    // true as its last; ezwmngfavsrinit uses the same declaration.
                    srvExecutor.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgml", "2", true, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    // modeflag is bound by name, not by a numbered column, and AddViewInfo
                    // declares no view for it.
                    srvExecutor.SetServiceDataSource("modeflag", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "modeflag", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "3", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Local, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Local, "managefavourites", "mlitemgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("modeflag", FlowAttribute.Local, "managefavourites", "mlitemgrd", "modeflag", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }
                else if (sServiceName.ToLower() == "ezwmngfavsrinit")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrinit","ezwizard", "managefavourites");

                    // Init sends no inputs; its only segment fills the combo.
                    srvExecutor.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);

                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }
                else if (sServiceName.ToLower() == "ezwmngfavsritemfe")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsritemfe","ezwizard", "managefavourites");

                    // Item fetch sends the whole header as Local and reloads the item grid through
                    // itemgrmlout.
                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Local, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Local, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Local, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Local, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Local, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }
                else if (sServiceName.ToLower() == "ezwmngfavsritemsa")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsritemsa","ezwizard", "managefavourites");

                    // Item save sends the header as Input, sends the item grid with modeflag as
                    // Local, and reloads the item grid as output.
                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Local, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Local, "managefavourites", "mlitemgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("modeflag", FlowAttribute.Local, "managefavourites", "mlitemgrd", "modeflag", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.ExecuteService(srvExecutor, sServiceName);
                    else
                        return srvExecutor.ExecuteService();
                }

               // A name matching none of the seven goes to the base with a null executor under
               // iEDKEIExists. Otherwise the "Invalid Service" exception is caught below, recorded
               // as ILBO0019 and rethrown wrapped.
               if (iEDKEIExists)
                   return base.ExecuteService((IServiceExecutor)null, sServiceName);
                else
                    throw new Exception("Invalid Service");
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Asynchronous counterpart of ExecuteService, driven by reqState.ServiceName as set by
        /// BeginPerformTask, BeginPreProcess2 or BeginPreProcess3. The name comparison is exact, so
        /// a differently cased name falls through to the base or to "Invalid Service". The result
        /// must go to EndExecuteService, which expects ar.AsyncState to be a VWRequestState.
        /// </summary>
        protected override IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
        {
            try
            {
                ISessionManager sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IServiceExecutor srvExecutor = sessionMgr.GetServiceExecutor();
                // PreServiceProcess runs before any binding is set, with the service name passed
                // for both of its arguments.
                base.PreServiceProcess(reqState.ServiceName, reqState.ServiceName);

                if (reqState.ServiceName == "ezwmngfavsrfet")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrfet","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    // The IAsyncResult from the base or from the executor is returned unchanged;
                    // the executor's BeginExecuteService receives the same reqState.
                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }
                else if (reqState.ServiceName == "ezwmngfavsrgroupd")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrgroupd","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }
                else if (reqState.ServiceName == "ezwmngfavsrgrpfet")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrgrpfet","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Local, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Local, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Local, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", string.Empty);

                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }
                else if (reqState.ServiceName == "ezwmngfavsrgrpsav")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrgrpsav","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgml", "2", true, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("modeflag", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "modeflag", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Local, "managefavourites", "mlgruopgrd", "3", string.Empty);
                    srvExecutor.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Local, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Local, "managefavourites", "mlitemgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("modeflag", FlowAttribute.Local, "managefavourites", "mlitemgrd", "modeflag", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }
                else if (reqState.ServiceName == "ezwmngfavsrinit")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsrinit","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);

                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }
                else if (reqState.ServiceName == "ezwmngfavsritemfe")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsritemfe","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Local, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Local, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Local, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Local, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Local, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }
                else if (reqState.ServiceName == "ezwmngfavsritemsa")
                {
                    srvExecutor.SetExecutionContext("ezwizard", "ezwmngfavsritemsa","ezwizard", "managefavourites");

                    srvExecutor.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
                    srvExecutor.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", string.Empty);
                    srvExecutor.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", string.Empty);
                    srvExecutor.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", string.Empty);
                    srvExecutor.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", string.Empty);
                    srvExecutor.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Local, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Local, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Local, "managefavourites", "mlitemgrd", "2", string.Empty);
                    srvExecutor.SetServiceDataSource("modeflag", FlowAttribute.Local, "managefavourites", "mlitemgrd", "modeflag", string.Empty);
                    srvExecutor.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
                    srvExecutor.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", string.Empty);
                    srvExecutor.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", string.Empty);

                    if (iEDKEIExists)
                        return base.BeginExecuteService(cb, reqState, srvExecutor);
                    else
			return srvExecutor.BeginExecuteService(cb, reqState);
                }

                // An unknown service goes to the base with a null executor under iEDKEIExists;
                // otherwise it fails with "Invalid Service", recorded as ILBO0019.
                if (iEDKEIExists)
                    return base.BeginExecuteService(cb, reqState, null);
                else
                    throw new Exception("Invalid Service");
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : BeginExecuteService(sServiceName = \"" + reqState.ServiceName + "\")", "ILBO0019", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Finishes an asynchronous service, taking the service and task names from the request
        /// state in ar.AsyncState. Each of the seven known services ends through the executor, and
        /// PostServiceProcess runs only if that call succeeded. An unknown name under iEDKEIExists
        /// returns the base result and skips PostServiceProcess here. Without the flag, success
        /// stays true and PostServiceProcess runs for that name.
        /// </summary>
        protected override bool EndExecuteService(IAsyncResult ar)
        {
            bool success = true;
            VWRequestState reqState = ar.AsyncState as VWRequestState;
            try
            {
                ISessionManager sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                IServiceExecutor srvExecutor = sessionMgr.GetServiceExecutor();
                if (reqState.ServiceName == "ezwmngfavsrfet")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (reqState.ServiceName == "ezwmngfavsrgroupd")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (reqState.ServiceName == "ezwmngfavsrgrpfet")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (reqState.ServiceName == "ezwmngfavsrgrpsav")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (reqState.ServiceName == "ezwmngfavsrinit")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (reqState.ServiceName == "ezwmngfavsritemfe")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (reqState.ServiceName == "ezwmngfavsritemsa")
                {
                    success = srvExecutor.EndExecuteService(ar);
                }
                else if (iEDKEIExists)
                {
                   return base.EndExecuteService(ar);
                }

                // PostServiceProcess gets both the task name and the service name taken from
                // reqState.
                if (success) {
                    success = base.PostServiceProcess(reqState.TaskName,reqState.ServiceName);
                }
                return success;
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : EndExecuteService(sServiceName = \"" + reqState.ServiceName + "\")", "ILBO0019", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        #endregion Service Execution functions
        #region Layout Control Related functions

        // Following are tab declarations. Include the tabs defiend for this ILBO
        private Tab _group = new Tab();
        private Tab _groupitem = new Tab();
        private Tab _mainpage = new Tab();
        /// <summary>
        /// Gives each tab its identity and registers it with the base class. The constructor runs
        /// this before InitializeLayoutControls and InitializeControls, which add members to these
        /// tabs.
        /// </summary>
        private void InitializeTabControls() {
            _group.SetIdentity("group");
            base.AddTabControl(_group);
            _groupitem.SetIdentity("groupitem");
            base.AddTabControl(_groupitem);
            _mainpage.SetIdentity("mainpage");
            base.AddTabControl(_mainpage);
            if (iEDKEIExists) {
                base.InitializeTabControls();
            }
        }

        // All the section & Button Controls are declared here. Pl include the supported controls only
        private Button _btnfetch = new Button();
        private Button _btnitemfetch = new Button();
        private Button _btnitemsave = new Button();
        private Button _btnsave = new Button();
        private Section _groupmlsec = new Section();
        private Section _grouptasksec = new Section();
        private Section _itemhdrsec = new Section();
        private Section _itemmlsec = new Section();
        private Section _itemtasksec = new Section();
        private Section _prjhdnsection = new Section();
        /// <summary>
        /// Places each button and section on a tab. group takes btnfetch, btnsave, groupmlsec and
        /// grouptasksec. groupitem takes btnitemfetch, btnitemsave, itemhdrsec, itemmlsec and
        /// itemtasksec. mainpage takes prjhdnsection.
        /// </summary>
        private void InitializeLayoutControls() {
            _btnfetch.SetIdentity("btnfetch");
            _group.AddLayoutControl("btnfetch");
            _btnitemfetch.SetIdentity("btnitemfetch");
            _groupitem.AddLayoutControl("btnitemfetch");
            _btnitemsave.SetIdentity("btnitemsave");
            _groupitem.AddLayoutControl("btnitemsave");
            _btnsave.SetIdentity("btnsave");
            _group.AddLayoutControl("btnsave");
            _groupmlsec.SetIdentity("groupmlsec");
            _group.AddLayoutControl("groupmlsec");
            _grouptasksec.SetIdentity("grouptasksec");
            _group.AddLayoutControl("grouptasksec");
            _itemhdrsec.SetIdentity("itemhdrsec");
            _groupitem.AddLayoutControl("itemhdrsec");
            _itemmlsec.SetIdentity("itemmlsec");
            _groupitem.AddLayoutControl("itemmlsec");
            _itemtasksec.SetIdentity("itemtasksec");
            _groupitem.AddLayoutControl("itemtasksec");
            _prjhdnsection.SetIdentity("prjhdnsection");
            _mainpage.AddLayoutControl("prjhdnsection");
            if (iEDKEIExists) {
                base.InitializeLayoutControls();
            }
        }
        /// <summary>
        /// Clears the three tabs; ResetControls calls this after ResetLayoutControls and before
        /// InitializeControls.
        /// </summary>
        public override void ResetTabControls() {
            _group.Clear();
            _groupitem.Clear();
            _mainpage.Clear();
            if (iEDKEIExists) {
                base.ResetTabControls();
            }
        }
        /// <summary>
        /// Clears every button and section declared above before any base clearing runs.
        /// </summary>
        public override void ResetLayoutControls() {
            _btnfetch.Clear();
            _btnitemfetch.Clear();
            _btnitemsave.Clear();
            _btnsave.Clear();
            _groupmlsec.Clear();
            _grouptasksec.Clear();
            _itemhdrsec.Clear();
            _itemmlsec.Clear();
            _itemtasksec.Clear();
            _prjhdnsection.Clear();
            if (iEDKEIExists) {
                base.ResetLayoutControls();
            }
        }
        /// <summary>
        /// Case-sensitive, unlike GetControlX and GetDisplayURL, so "Group" is not matched here and
        /// goes to the base. The empty name maps to mainpage. Unknown names go to the base without
        /// checking iEDKEIExists.
        /// </summary>
        public override ITabControl GetTabControl(string tabName)
        {
            try {
                switch (tabName) {
                    case "group":
                        return _group;
                    case "groupitem":
                        return _groupitem;
                    case "mainpage":
                    case "":
                        return _mainpage;
                    default:
                        return base.GetTabControl(tabName);
                }
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetTabControl(tabName = \"" + tabName + "\")", "ILBO0105", e.Message);
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Exact, case-sensitive lookup of the ten layout controls. Any other name goes to the base
        /// without the iEDKEIExists check, and errors are recorded as ILBO0104.
        /// </summary>
        public override ILayoutControl GetLayoutControl(string layoutControlName)
        {
            try {
                switch (layoutControlName) {
                case "btnfetch":
                    return _btnfetch;
                case "btnitemfetch":
                    return _btnitemfetch;
                case "btnitemsave":
                    return _btnitemsave;
                case "btnsave":
                    return _btnsave;
                case "groupmlsec":
                    return _groupmlsec;
                case "grouptasksec":
                    return _grouptasksec;
                case "itemhdrsec":
                    return _itemhdrsec;
                case "itemmlsec":
                    return _itemmlsec;
                case "itemtasksec":
                    return _itemtasksec;
                case "prjhdnsection":
                    return _prjhdnsection;
                default:
                    return base.GetLayoutControl(layoutControlName);
                    }
            } catch (Exception e) {
                FillMessageObject("managefavourites : GetLayoutControl(layoutControlName = \"" + layoutControlName + "\")", "ILBO0104", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        #endregion Layout Control Related functions
        #region Screen Data Model Functions

        /// <summary>
        /// Adds only tracing and error recording, under ILBO0010, around the base version.
        /// </summary>
        public override void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
        {
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "managefavourites ");
                base.UpdateScreenData(sTabName, nodeScreenInfo);
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Prepares the screen data response. The first call on a document, detected by the absence
        /// of trpi/scri/ii, creates ii with dst="1", resets SCT_SETPAGE_STATUS to "0", and creates
        /// dti and the control and layout info elements. Later calls reuse ii and ci. For the main
        /// page, with an empty tab name, it also writes the active tab and the help task type
        /// before the base version fills the data.
        /// </summary>
        public override void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
        {
            XmlDocument xmlDom;
            XmlElement eltInfoElement;
            XmlElement eltDataInfo;
            XmlElement eltControlInfo;
            IContext context;
            IAuthorizedActivitiesAndOULists activityInfo;
            try
            {
               Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "managefavourites ");
                xmlDom = nodeScreenInfo.OwnerDocument;
                ISessionManager sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                context = sessionMgr.GetContextObject();
                activityInfo = sessionMgr.GetAuthorizedInfoObject();
                if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
                {
                    eltInfoElement = xmlDom.CreateElement("ii");
                    nodeScreenInfo.AppendChild(eltInfoElement);
                    eltInfoElement.SetAttribute("dst", "1");
                    context.SetContextValue("SCT_SETPAGE_STATUS", "0");                    
                    // Help state is worked out only for the main page. Example: the session's
                    // SCT_LASTTASK_TYPE is "HELP", ICT_PARENTILBO is set and the session context
                    // has no ICT_HELPTASK_TYPE. Then "HELP" is stored locally, ttype becomes
                    // "HELP" and the session's last task type is cleared to the empty string.
                    // Otherwise the local value becomes "NOTHELP" unless it is already "HELP".
                    if (sTabName == string.Empty)
                    {
                        eltInfoElement.SetAttribute("at", (string)GetContextValue("ICT_ACTIVE_TAB"));
                        if ((string)context.GetContextValue("SCT_LASTTASK_TYPE") == "HELP" && GetContextValue("ICT_PARENTILBO")!=null)
                        {
                            // The session context is checked here, but the value is written
                            // through this class's SetContextValue, so it lands in htContextItems,
                            // where the next test reads it.
                            if (context.GetContextValue("ICT_HELPTASK_TYPE") == null)
                            {
                                SetContextValue("ICT_HELPTASK_TYPE", context.GetContextValue("SCT_LASTTASK_TYPE"));
                            }
                        }
                        if ((string)GetContextValue("ICT_HELPTASK_TYPE") == "HELP")
                        {
                            eltInfoElement.SetAttribute("ttype", "HELP");
                            // After this, the first condition above fails until something sets
                            // SCT_LASTTASK_TYPE to "HELP" again, but the locally stored "HELP"
                            // stays and keeps ttype at "HELP".
                            context.SetContextValue("SCT_LASTTASK_TYPE", "");
                        }
                        else
                        {
                            SetContextValue("ICT_HELPTASK_TYPE", "NOTHELP");
                            eltInfoElement.SetAttribute("ttype", "NOTHELP");
                        }
                    }
                    // dti is appended on the first call whatever the tab.
                    eltDataInfo = xmlDom.CreateElement("dti");
                    nodeScreenInfo.AppendChild(eltDataInfo);
                    eltControlInfo = GetControlInfoElement(xmlDom, nodeScreenInfo);
                    XmlNode LayoutControlInfoElement = GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
                }
                else
                {
                    // On later calls ci is found at trpi/scri/ci from the root; it is not created
                    // here if missing.
                    eltInfoElement = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
                    eltControlInfo = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
                }
                switch (sTabName.ToLower())
                {
                    case "group":
                        base.GetScreenData(sTabName, nodeScreenInfo);
                        break;
                    case "groupitem":
                        base.GetScreenData(sTabName, nodeScreenInfo);
                        break;
                    default:
                        // Main-page base failures are only traced, and the response keeps whatever
                        // was already built. Failures for other tabs are recorded as ILBO0016 and
                        // rethrown.
                        if (sTabName == string.Empty) {
                            try {
                                base.GetScreenData(sTabName, nodeScreenInfo);
                            } catch (Exception e) {
                                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "managefavourites : GetScreenData");
                            }
                        }
                        else {
                            base.GetScreenData(sTabName, nodeScreenInfo);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                FillMessageObject("managefavourites : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", e.Message);
                throw new Exception(e.Message, e);
            }
        }

        #endregion Screen Data Model Functions
        #region User Functions
        /// <summary>
        /// Adds one entry to the session's message object with the error code, the message, the
        /// method description and "5" as the last argument. Its own failures, such as a missing
        /// session, are only traced, so the callers' catch blocks go on to rethrow their original
        /// error.
        /// </summary>
        private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
        {
            ISessionManager sessionMgr;
            IMessage messageObject;
            try
            {
                Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")", "managefavourites ");
                sessionMgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                messageObject = sessionMgr.GetMessageObject();
                messageObject.AddMessage(sErrNumber, sErrMessage, sMethod, string.Empty, "5");
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "managefavourites : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
            }
        }
        #endregion
    }
}

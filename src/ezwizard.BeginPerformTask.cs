/*
 * Routes each client event on the wizard screen to the work for its task name, as the asynchronous
 * start of the perform step. Most tasks record a last-task type in the context object, set a
 * service name and transaction scope on the request, and start that service. Link and help tasks
 * instead register traversal subscriptions with the data broker and open another screen, either
 * directly or through the base class. Two tasks unpack packed wizard data, one from a screen
 * control and one from the query string, and store the results in class members. Any exception is
 * recorded in the message object and rethrown.
 */
namespace ezwizard
{
	using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Security;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;
	
	using Ramco.VW.RT.State;	
	using Ramco.VW.RT.AsyncResult;
    using Ramco.VW.RT.Web.Core;
    using Ramco.VW.RT.Web.Controls;
	using Plf.Ui.Ramco.Utility;
	
    /// This class is used to process the events raised by the client screen
    internal sealed partial class ezwizard : CILBO
	{


       #region perform Method

		/// <summary>
		/// Every path returns an IAsyncResult: a started service, a launched screen, the base class
		/// result, or an already-completed result from the session manager. The callback and
		/// request state are passed through. Individual cases change only the request's service
		/// name, transaction scope, OU, role and traversal before handing it on.
		/// </summary>
		public override IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState)
        {
			// The pre-task check and all case bodies run inside this try, so any failure in them
			// is written to the message object before it is rethrown.
			try
			{
                // The TraceInfo test before WriteLineIf means the long concatenated string is only
                // built when info tracing is switched on.
                if (SessionManager.m_ILActTraceSwitch.TraceInfo) Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ezwizard");
				//*--- User Code Lock - Do Not Delete --*\\

                long TraversalKey = 0;

                // The session manager is read from the current HTTP session under the
                // "SessionManager" key, so this method needs a live HttpContext holding that
                // entry. Every helper used below is obtained from it.
                ISessionManager m_SM = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
                // The data broker records link and data subscriptions for traversals, keyed by the
                // number SubscribeLink returns; the screen object launcher opens target screens.
                IDataBroker m_DB = m_SM.GetDataBroker();
                IScreenObjectLauncher m_SOL = m_SM.GetScreenObjectLauncher();
                IMessage m_MO = m_SM.GetMessageObject();
                IReportManager m_RM = m_SM.GetReportManager();
				// The context object receives SCT_LASTTASK_TYPE for each task: UI, TRANS, LINK or
				// HELP, chosen by the case and not by the service that runs.
				IContext m_CO = m_SM.GetContextObject();
				
				// PreTaskExecution runs for every task before the switch. When it returns false,
				// no case runs and the result is an async exception built from a null argument.
				bool blnPreTask = PreTaskExecution(reqState);
				if (blnPreTask == false)
					return m_SM.SetAsyncException(null);

				// Task names are compared exactly and case-sensitively. A name not listed here
				// falls to the default branch.
				switch(reqState.TaskName)
                {
						// Service cases share one shape: record the last-task type, set the
						// service name, set TransactionScope (0 for most, 2 for some), then start
						// the service. The service name often differs from the task name, so each
						// pairing must be kept as written.
						case "ezwmainscdelet1ui":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","UI");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmainscdelet1ui";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            // BeginExecuteService receives the same callback and the modified
                            // request. Each case ends in a return, so no case falls through into
                            // the next.
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscapplsdtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrapplsd";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscapplsrtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrapplsr";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// This task uses TransactionScope 2 instead of 0; the value travels to the
						// service call unchanged on the request.
						case "ezwmainscbtngovtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrbtngov";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainsccrtwirtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrcrtwir";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainsccreatetr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrcrwiz";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscdeletatr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrdeleta";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscdeletbtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrdeletb";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscdeletctr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrdeletc";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscdeletetr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrdelmsg";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetch1tr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetch1";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchbtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetchb";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchetr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetche";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchmtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetchm";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchptr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetchp";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchrtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetchr";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchstr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrfetchs";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscfetchctr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrftchct";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscgetdettr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrgetdet";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscgetmestr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrgetmsg";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// This task records UI while its service name follows the same pattern as
						// the TRANS services, because the recorded type comes from the case.
						case "ezwmainscilbo_lui":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","UI");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrilbo_l";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscinbox_tr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrinbox_";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscmodlsatr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrmodlsa";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscmodlsdtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrmodlsd";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscmodlsgtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrmodlsg";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscmodlsmtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrmodlsm";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscmodlsstr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrmodlss";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscmodlstui":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","UI");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrmodlst";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscnew_aitr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrnacadd";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);
						
						// Runs one wizard step. The step record is packed into the
						// txtperformedaction control, and its traversal type decides between
						// opening another screen and calling the perform service.
						case "ezwmainscperfortr":
							/// Start new Logic
                            string ezwz_TraversalName = "";

                            // GetControl must find this control, because its value is the only
                            // source of the step record.
                            IControl ctrl = GetControl("txtperformedaction");
                            string strCurrControl = ctrl.GetControlValue("txtperformedaction");
                            // The pattern "::#::" has no regex special meaning here, so
                            // Regex.Split cuts on that exact text. For example,
                            // "S1::#::2::#::Nm::#::ib::#::Launch::#::k1::#::x::#::t1::#::Act::#::Ui::#::y::#::sub"
                            // gives 12 parts.
                            string[] arrWizardData = System.Text.RegularExpressions.Regex.Split(strCurrControl, "::#::");

                            // Indexes up to 11 are read without a length check, so the value must
                            // split into at least 12 parts. Otherwise an IndexOutOfRangeException
                            // reaches the outer catch. Parts 6 and 10 are skipped.
                            string ezwz_ScreenID = arrWizardData[0];
                            string ezwz_ScreenVersion = arrWizardData[1];
                            string ezwz_ScreenName = arrWizardData[2];
                            string ezwz_ScreenILBO = arrWizardData[3];
                            // The traversal type, tray number, step number and step ID are
                            // lowercased, so "Launch" becomes "launch" for the comparison below
                            // and the target names are lowercase.
                            string ezwz_TraversalType = arrWizardData[4].ToLower();
                            string ezwz_TraversalKey = arrWizardData[5];
                            string ezwz_TraySrNo = arrWizardData[7].ToLower();
                            string ezwz_StepSrNo = arrWizardData[8].ToLower();
                            string ezwz_StepID = arrWizardData[9].ToLower();
                            string ezwz_LinkSubData = arrWizardData[11];

                            string ezwz_RedirectToKnown = "";
                            // Parts 12, 13 and 15 are optional and are read only when the array is
                            // long enough. Part 14 is skipped.
                            if (arrWizardData.Length > 12)
                            {
                                ezwz_RedirectToKnown = arrWizardData[12];
                                // Trimming turns a whitespace-only redirect value into an empty
                                // one, which the launch branch then replaces with "0".
                                ezwz_RedirectToKnown = ezwz_RedirectToKnown.Trim();
                            }

                            string ezwz_OU = string.Empty;
                            string ezwz_Role = string.Empty;

                            // With exactly 14 or 15 parts the OU is set but the role stays empty,
                            // because the role needs 16 parts.
                            if (arrWizardData.Length > 13) ezwz_OU = arrWizardData[13];
                            if (arrWizardData.Length > 15) ezwz_Role = arrWizardData[15];

                            ezwz_TraversalName = string.Empty;

                            // TRANS is recorded first. The launch branch overwrites it with LINK
                            // before subscribing, and the service branch keeps it.
                            m_CO.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
                            // Both "launch" and "edklaunch" open a traversal to the step's screen.
                            // Any other type, including an empty one, runs the perform service
                            // instead.
                            if (ezwz_TraversalType == "launch" || ezwz_TraversalType == "edklaunch")
                            {
								// The request's OU and role are replaced only by non-empty values,
								// so a short record leaves the request's own values in place.
								if (!string.IsNullOrEmpty(ezwz_OU)) ((VWMsgRequest)reqState).OU = ezwz_OU;
								if (!string.IsNullOrEmpty(ezwz_Role)) ((VWMsgRequest)reqState).Role = ezwz_Role;

                                // Part 8 becomes the target activity and part 9 the target ILBO.
                                // In the 12-part example these are "act" and "ui". They are held
                                // in class members along with the link sub-data from part 11.
                                ezwz_ChildActivityName = ezwz_StepSrNo;
                                ezwz_ChildIlboName = ezwz_StepID;
                                ezwz_SubData = ezwz_LinkSubData;

                                // An absent or empty redirect value becomes "0" before it is
                                // passed as the last argument of SubscribeLink.
                                if (ezwz_RedirectToKnown == null || ezwz_RedirectToKnown == "")
                                    ezwz_RedirectToKnown = "0";

                                m_CO.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
                                // SubscribeLink returns the traversal key that ties the next
                                // SubscribeData call to this link, so it has to be called first.
                                TraversalKey = m_DB.SubscribeLink("ezwizard", "ezwizard", ezwz_ChildActivityName, ezwz_ChildIlboName, ezwz_RedirectToKnown);
                                // A single InMessageMapping subscription named ezwizard is made on
                                // the ezwizard activity and view. The tskwiz link case instead
                                // maps controls one by one.
                                m_DB.SubscribeData(TraversalKey, "ezwizard", FlowAttribute.InMessageMapping, false, "ezwizard", "ezwizard", "ezwizard");

                                // The traversal names the step's activity and ILBO as the target
                                // and ezwizard/ezwizard as the source. It is set after the
                                // subscriptions and before the hand-off.
                                reqState.SetTraversal(ezwz_ChildActivityName, ezwz_ChildIlboName, "ezwizard", "ezwizard");
                                // When iEDKEIExists is true, the base class carries out the
                                // launch. Otherwise this method chooses between returning and
                                // launching.
                                if (iEDKEIExists == true)
                                {
                                    return base.BeginPerformTask(cb, reqState);
                                }
                                else
                                {
                                    // For edklaunch without iEDKEIExists, the subscriptions and
                                    // traversal stay registered but no screen is opened; an
                                    // already-completed empty response is returned.
                                    if(ezwz_TraversalType == "edklaunch")
                                        return m_SM.SetAsyncCompleted(new VWResponseState());

									// A plain launch opens the target screen through the screen
									// object launcher, using the traversal set above.
									return m_SOL.BeginLaunchScreenObject(cb, reqState);
                                }
                            }

                            else
                            {
                                ((VWMsgRequest)reqState).ServiceName = "ezwmscrsrperfor";
                                ((VWMsgRequest)reqState).TransactionScope = 0;
                                // Non-launch types call the perform service with TRANS still
                                // recorded in the context, and the request's OU and role
                                // untouched.
                                return BeginExecuteService(cb, reqState);
                            }
                        // End new logic
						
						case "ezwmainscsave1tr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrsave1";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscsavefatr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrsavefa";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscsaveprtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrsavepr";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscsaveustr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrsaveus";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscselmottr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrselmot";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscwizaratr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrstpadd";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscwizarptr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrstpsav";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscsystemtr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrsyswiz";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainsctabfettr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrtabfet";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// This task name has an underscore after "ezw", unlike its neighbours, so
						// the client must send exactly this string for the case to match.
						case "ezw_mainsctvwbusui":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","UI");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrtvwbus";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscupdatltr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrupdatl";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscupdatetr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrupdcm";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscuserwitr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrusrwiz";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscvalidatr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrvalida";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscwiz_fitr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrwiz_fi";
                            ((VWMsgRequest) reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscwizadstr":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
                            ((VWMsgRequest) reqState).ServiceName = "ezwmscrsrwstdel";
                            ((VWMsgRequest) reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// LINK-type tasks such as this one record LINK but only run a service; no
						// traversal or subscription is made.
						case "ezwmainscapplsmlk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrapplsm";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// Opens the managefavourites screen of the ezwizard activity without any
						// data subscriptions, and calls no service.
						case "ezwmainsclnkmanlk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
                            reqState.SetTraversal("ezwizard","managefavourites","ezwizard","ezwizard");
                            // This iEDKEIExists test picks the same two routes as every other
                            // screen-opening case: the base class, or the screen object launcher.
                            if (iEDKEIExists == true)
                            return base.BeginPerformTask(cb, reqState);
                            else
                            return m_SOL.BeginLaunchScreenObject(cb, reqState);
						
	 					// The help task records HELP, subscribes three screen controls as
	 					// OutMessageMapping data items, then opens the ezwizacthelp screen.
	 					case "ezwmainscnew_athp":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","HELP");
                            #region Subscription
                            // The key returned here is reused by all three SubscribeData calls
                            // below, which pair the data items activitydesc, activityname and
                            // actlaunchkey with their screen controls.
                            TraversalKey= m_DB.SubscribeLink("ezwizard","ezwizard","ezwizard","ezwizacthelp","12534");

                            m_DB.SubscribeData(TraversalKey, "activitydesc", FlowAttribute.OutMessageMapping, false, "ezwizard", "txtnew_activitydesc","txtnew_activitydesc");
                            m_DB.SubscribeData(TraversalKey, "activityname", FlowAttribute.OutMessageMapping, false, "ezwizard", "dspnew_activityname","dspnew_activityname");
                            m_DB.SubscribeData(TraversalKey, "actlaunchkey", FlowAttribute.OutMessageMapping, false, "ezwizard", "hdnnew_activitykey","hdnnew_activitykey");
                            #endregion
                            
                            // The target ILBO here matches the one given to SubscribeLink above,
                            // so the subscriptions and the traversal point at the same screen.
                            reqState.SetTraversal("ezwizard","ezwizacthelp","ezwizard","ezwizard");
                            if (iEDKEIExists == true)
                            return base.BeginPerformTask(cb, reqState);
                            else
                            return m_SOL.BeginLaunchScreenObject(cb, reqState);

						case "ezwmainscstepdilk": 
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrstpdtx";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscstepdllk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrstpdel";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscstepedlk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrstpedt";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// Records LINK and returns an already-completed empty response. No
						// service, traversal or subscription is made.
						case "ezwmainscsteplalk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
                            return m_SM.SetAsyncCompleted(new VWResponseState());

						// Opens ezwizard_linkui after subscribing 25 hidden controls as
						// InMessageMapping data items: ten general controls and three each of
						// date, datetime, int, num and time controls.
						case "ezwmainsctskwizlk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
                            #region Subscription
                            TraversalKey= m_DB.SubscribeLink("ezwizard","ezwizard","ezwizard","ezwizard_linkui","12533");

                            // Each call binds a data item to the hidden control with the same name
                            // plus an "hdn" prefix, for example wiz_link_ctrl1 to
                            // hdnwiz_link_ctrl1. All calls share the traversal key from above.
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl1", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl1","hdnwiz_link_ctrl1");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl10", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl10","hdnwiz_link_ctrl10");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl2", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl2","hdnwiz_link_ctrl2");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl3", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl3","hdnwiz_link_ctrl3");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl4", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl4","hdnwiz_link_ctrl4");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl5", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl5","hdnwiz_link_ctrl5");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl6", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl6","hdnwiz_link_ctrl6");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl7", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl7","hdnwiz_link_ctrl7");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl8", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl8","hdnwiz_link_ctrl8");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_ctrl9", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_ctrl9","hdnwiz_link_ctrl9");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_date_ctrl1", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_date_ctrl1","hdnwiz_link_date_ctrl1");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_date_ctrl2", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_date_ctrl2","hdnwiz_link_date_ctrl2");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_date_ctrl3", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_date_ctrl3","hdnwiz_link_date_ctrl3");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_datetime_ctrl1", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_datetime_ctrl1","hdnwiz_link_datetime_ctrl1");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_datetime_ctrl2", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_datetime_ctrl2","hdnwiz_link_datetime_ctrl2");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_datetime_ctrl3", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_datetime_ctrl3","hdnwiz_link_datetime_ctrl3");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_int_ctrl1", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_int_ctrl1","hdnwiz_link_int_ctrl1");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_int_ctrl2", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_int_ctrl2","hdnwiz_link_int_ctrl2");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_int_ctrl3", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_int_ctrl3","hdnwiz_link_int_ctrl3");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_num_ctrl1", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_num_ctrl1","hdnwiz_link_num_ctrl1");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_num_ctrl2", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_num_ctrl2","hdnwiz_link_num_ctrl2");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_num_ctrl3", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_num_ctrl3","hdnwiz_link_num_ctrl3");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_time_ctrl1", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_time_ctrl1","hdnwiz_link_time_ctrl1");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_time_ctrl2", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_time_ctrl2","hdnwiz_link_time_ctrl2");
                            m_DB.SubscribeData(TraversalKey, "wiz_link_time_ctrl3", FlowAttribute.InMessageMapping, false, "ezwizard", "hdnwiz_link_time_ctrl3","hdnwiz_link_time_ctrl3");
                            #endregion
                            
                            // The traversal target ezwizard_linkui matches the ILBO given to
                            // SubscribeLink, so the 25 subscriptions apply to the screen being
                            // opened.
                            reqState.SetTraversal("ezwizard","ezwizard_linkui","ezwizard","ezwizard");
                            if (iEDKEIExists == true)
                            return base.BeginPerformTask(cb, reqState);
                            else
                            return m_SOL.BeginLaunchScreenObject(cb, reqState);

						case "ezwmainscwizadelk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrwizade";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscwizarllk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrwizdel";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// Among the LINK-recording service cases, only this one uses
						// TransactionScope 2.
						case "ezwmainscwizarnlk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrwiznam";
                            ((VWMsgRequest)reqState).TransactionScope = 2;
                            return BeginExecuteService(cb, reqState);

						case "ezwmainscwizarulk":
							m_CO.SetContextValue("SCT_LASTTASK_TYPE","LINK");
							((VWMsgRequest)reqState).ServiceName = "ezwmscrsrwizaru";
                            ((VWMsgRequest)reqState).TransactionScope = 0;
                            return BeginExecuteService(cb, reqState);

						// Handles a standard wizard link described by the RVWRTQS_WIZARDDET
						// query-string value. The savetask action gathers captured values into
						// ezwz_SubData and completes; any other action opens the traversal target.
						case "tskstdwizardlink":
                            // ezwz_TraversalKey, ezwz_TraversalType, ezwz_RedirectToKnown and
                            // ezwz_TraversalName are declared in the perform case. C# switch
                            // sections share one scope, so this case assigns them before using
                            // them.
                            string ezwz_ChildScreenControl = string.Empty;
                            string ezwz_ChildScreenActivity = string.Empty;
                            string ezwz_ChildScreenILBO = string.Empty;
                            string ezwz_TraversalActivity = string.Empty;
                            string ezwz_TraversalILBO = string.Empty;
                            string ezwz_ActionType = string.Empty;
                            string ezwz_parentStepSno = string.Empty;
                            string ezwz_StepSno = string.Empty;
                            string ezwz_ParentScreenControl = string.Empty;
                            string ezwz_parentControlVersion = string.Empty;
                            string ezwz_controlVersion = string.Empty;
                            string ezwz_captParam = string.Empty;
                            string ezwz_captValues = string.Empty;
                            // The whole value is lowercased, keys and values alike. If the query
                            // parameter is absent, ToLower is called on null, and the resulting
                            // exception goes to the outer catch.
                            string strQueryString = HttpContext.Current.Request.QueryString["RVWRTQS_WIZARDDET"].ToLower();
                            Dictionary<string, string> dicWizard = new Dictionary<string, string>();
                            // For example, "ActnType:SaveTask,TC:C1,TA:Act,TI:Ui" becomes
                            // "actntype:savetask,tc:c1,ta:act,ti:ui", which splits into four
                            // pairs.
                            string[] arrParams = strQueryString.Split(',');
                            foreach (string strParam in arrParams)
                            {
                                // Pieces without a colon are skipped. With extra colons only the
                                // first two segments are kept, so "sc:a:b" stores sc=a.
                                // Dictionary.Add throws on a repeated key.
                                string[] arrSplit = strParam.Split(':');
                                if (arrSplit.Length > 1)
                                    dicWizard.Add(arrSplit[0], arrSplit[1]);
                            }
                            // The actntype, tc, ta and ti entries are required; the indexer throws
                            // KeyNotFoundException when any of them is missing.
                            ezwz_ActionType = dicWizard["actntype"];
                            ezwz_TraversalKey = dicWizard["tc"];
                            ezwz_TraversalActivity = dicWizard["ta"];
                            ezwz_TraversalILBO = dicWizard["ti"];
                            ezwz_TraversalActivity = ezwz_TraversalActivity.ToLower();
                            ezwz_TraversalILBO = ezwz_TraversalILBO.ToLower();
                            // The traversal target is stored in the same class members the perform
                            // case fills, and both the link branch and the savetask branch set it.
                            ezwz_ChildActivityName = ezwz_TraversalActivity;
                            ezwz_ChildIlboName = ezwz_TraversalILBO;
                            // The savetask action also requires the sc, sa, si, lnkt, psno and sno
                            // entries, read with the same throwing indexer.
                            if (ezwz_ActionType == "savetask")
                            {
                                ezwz_ChildScreenControl = dicWizard["sc"];
                                ezwz_ChildScreenActivity = dicWizard["sa"];
                                ezwz_ChildScreenILBO = dicWizard["si"];
                                ezwz_ChildScreenActivity = ezwz_ChildScreenActivity.ToLower();
                                ezwz_ChildScreenILBO = ezwz_ChildScreenILBO.ToLower();
                                ezwz_TraversalType = dicWizard["lnkt"];
                                ezwz_parentStepSno = dicWizard["psno"];
                                ezwz_StepSno = dicWizard["sno"];
                                // The XML source is read from the hdnnew_activitykey control of
                                // the ezwizard screen. The queries below expect a link_data root
                                // with step and ilbo sections holding di elements.
                                string strWizardData = GetWizardControlValue("ezwizard", "ezwizard", "hdnnew_activitykey", "hdnnew_activitykey");
                                // When no XML is stored, ezwz_SubData becomes empty and the task
                                // still completes normally.
                                if (strWizardData != null && strWizardData != "")
                                {
                                    XmlDocument xDoc = new XmlDocument();
                                    // Parse and attribute errors are traced and not rethrown.
                                    // Whatever was gathered before the error still reaches
                                    // ezwz_SubData.
                                    try
                                    {
                                        xDoc.LoadXml(strWizardData);

                                        // Step links match di nodes by target and source step
                                        // numbers. Every other link type matches by step number
                                        // plus source and target ILBO.
                                        if (ezwz_TraversalType == "step")
                                        {
                                            // tsq is compared with sno and ssq with psno. For
                                            // example, sno 3 and psno 1 select di nodes with
                                            // tsq='3' and ssq='1'.
                                            XmlNodeList xList = xDoc.SelectNodes("//link_data/step/di[@tsq='" + ezwz_StepSno + "' and @ssq='" + ezwz_parentStepSno + "']");
                                            if (xList != null && xList.Count > 0)
                                            {
                                                for (int i = 0; i < xList.Count; i++)
                                                {
                                                    XmlNode xNode = xList[i];
                                                    // All four attributes must be present. GetNamedItem
                                                    // returns null for a missing one, and reading its
                                                    // Value then throws into the inner catch.
                                                    ezwz_ParentScreenControl = xNode.Attributes.GetNamedItem("scid").Value;
                                                    ezwz_parentControlVersion = xNode.Attributes.GetNamedItem("scvn").Value;
                                                    ezwz_ChildScreenControl = xNode.Attributes.GetNamedItem("tcid").Value;
                                                    ezwz_controlVersion = xNode.Attributes.GetNamedItem("tcvn").Value;
                                                    // The captured value is the source screen control
                                                    // named by scid at version scvn, read from the child
                                                    // screen's activity and ILBO.
                                                    ezwz_captValues = GetWizardControlValue(ezwz_ChildScreenActivity, ezwz_ChildScreenILBO, ezwz_ParentScreenControl, ezwz_parentControlVersion);
                                                    // Entries are joined with "~~:~~", and the fields of
                                                    // one entry with "::~::". Two matching nodes give
                                                    // "t1::~::v1::~::val1~~:~~t2::~::v2::~::val2".
                                                    if (ezwz_captParam != "")
                                                        ezwz_captParam += "~~:~~";
                                                    ezwz_captParam += ezwz_ChildScreenControl + "::~::" + ezwz_controlVersion + "::~::" + ezwz_captValues;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // sil and til are compared with lowercased ILBO names,
                                            // so the XML must store them in lowercase to match.
                                            XmlNodeList xList = xDoc.SelectNodes("//link_data/ilbo/di[@sq='" + ezwz_StepSno + "' and @sil='" + ezwz_ChildScreenILBO + "' and @til='" + ezwz_TraversalILBO + "']");
                                            if (xList != null && xList.Count > 0)
                                            {
                                                for (int i = 0; i < xList.Count; i++)
                                                {
                                                    XmlNode xNode = xList[i];
                                                    ezwz_ParentScreenControl = xNode.Attributes.GetNamedItem("scid").Value;
                                                    ezwz_parentControlVersion = xNode.Attributes.GetNamedItem("scvn").Value;
                                                    ezwz_ChildScreenControl = xNode.Attributes.GetNamedItem("tcid").Value;
                                                    ezwz_controlVersion = xNode.Attributes.GetNamedItem("tcvn").Value;
                                                    ezwz_captValues = GetWizardControlValue(ezwz_ChildScreenActivity, ezwz_ChildScreenILBO, ezwz_ParentScreenControl, ezwz_parentControlVersion);
                                                    if (ezwz_captParam != "")
                                                        ezwz_captParam += "~~:~~";
                                                    ezwz_captParam += ezwz_ChildScreenControl + "::~::" + ezwz_controlVersion + "::~::" + ezwz_captValues;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception armex)
                                    {
                                        // Only the exception message is traced, under the ezwizard
                                        // category, and only when info tracing is on.
                                        Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "WIZARD>>>" + armex.Message, "ezwizard");
                                    }
                                }
                                // savetask ends here with an already-completed response. No screen
                                // is opened and no traversal is subscribed.
                                ezwz_SubData = ezwz_captParam;
                                return m_SM.SetAsyncCompleted(new VWResponseState());
                            }
                            else
                            {
                                // Other actions always subscribe with redirect "0", whereas the
                                // perform case takes that value from the step record.
                                ezwz_TraversalName = string.Empty;
                                ezwz_RedirectToKnown = "0";


                                m_CO.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
                                // The same subscribe-then-traverse order as the launch branch:
                                // SubscribeLink yields the key, SubscribeData uses it, then
                                // SetTraversal names the target.
                                TraversalKey = m_DB.SubscribeLink("ezwizard", "ezwizard", ezwz_ChildActivityName, ezwz_ChildIlboName, ezwz_RedirectToKnown);
                                m_DB.SubscribeData(TraversalKey, "ezwizard", FlowAttribute.InMessageMapping, false, "ezwizard", "ezwizard", "ezwizard");

                                reqState.SetTraversal(ezwz_ChildActivityName, ezwz_ChildIlboName, "ezwizard", "ezwizard");
                                if (iEDKEIExists == true)
                                    return base.BeginPerformTask(cb, reqState);
                                else
                                    return m_SOL.BeginLaunchScreenObject(cb, reqState);
                            }

					// Unknown tasks go to the base class when iEDKEIExists is true; otherwise they
					// complete at once with an empty response.
					default :
							if (iEDKEIExists == true)
							return base.BeginPerformTask(cb, reqState);
		                    return m_SM.SetAsyncCompleted(new VWResponseState());
				}
                //*-- User Code Unlock--*\\
            }
            catch(Exception ex)
			 { 
				// The message records the control, event name and event details along with the
				// code ILBO0009 and the exception text.
				FillMessageObject("ezwizard : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", ex.Message);
				// Rethrowing after the message object is filled lets the caller of
				// BeginPerformTask see the failure.
				throw ex;
		    }
       }
        #endregion
	}
}

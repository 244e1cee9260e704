#pragma warning disable 1591

namespace ezwizard
{
	using System;
	using System.Web;
	using Ramco.VW.RT.Web.Core;
	using System.Text.RegularExpressions;
	using System.Web.UI.HtmlControls;
	using Ramco.VW.RT.Web.Controls;
	using Ramco.VW.RT.State;
	using System.Diagnostics;


	internal sealed partial class ezwizard: CILBO
	{
		/// <summary>
		/// Runs the task raised by an event on the ezwizard screen, selected by sEventName. Returns
		/// true when the task ran or was launched, and false when its service fails or an exception
		/// is caught. sTargetURL is set only by the cases that launch a screen object; all other
		/// paths leave it empty.
		/// </summary>
		public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
			// An out parameter must be assigned before any return, including the catch path, so it
			// is set first.
			sTargetURL = string.Empty;

			// Stays 0 unless a case calls SubscribeLink. That id must then be passed to every
			// SubscribeData call for the same link.
			long lSubscription = 0;

			bool bRslt = false;
			IDataBroker iDb;
			IScreenObjectLauncher iSOL;
			IMessage iMsg;
			IContext iCtx;
			IReportManager iRM;
			ISessionManager iSM;
			Ramco.VW.RT.Web.Controls.IControl iCtrl;
			string sData;
			string[] arr;
			string sPerformedAction, sPerformedActionText, sPerformedActiondetails, sParameter, sWordBtnText, sCapId, sChildActivityName, sChildIlboName, sSubData, sInput;

			try
			{
				// Written only when the trace switch allows info level. The full event details go
				// into the trace text.
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ezwizard");

				lSubscription = 0;
				bRslt = false;


				// If the session has no "SessionManager" entry, the cast yields null and the next
				// call throws. The catch below reports that and returns false.
				iSM = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				iDb = iSM.GetDataBroker();
				iSOL = iSM.GetScreenObjectLauncher();
				iMsg = iSM.GetMessageObject();
				iRM = iSM.GetReportManager();
				iCtx = iSM.GetContextObject();

				// Subscribe for the data operation switch service
				// and call the "ExecuteService()" method of CILBO class

				switch (sEventName) 			{
					// Every service case first records the task type ("UI", "TRANS", "LINK" or
					// "HELP") in context, then runs one service. The service name does not follow
					// from the event name: here it matches, but in most cases it differs. The
					// switch compares strings exactly and is case-sensitive, so an event name must
					// match its case label character for character.
					case "ezwmainscdelet1ui":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "UI");
						bRslt = ExecuteService("ezwmainscdelet1ui");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscapplsdtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrapplsd");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscapplsrtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrapplsr");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscbtngovtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrbtngov");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainsccrtwirtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrcrtwir");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainsccreatetr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrcrwiz");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscdeletatr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrdeleta");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscdeletbtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrdeletb");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscdeletctr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrdeletc");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscdeletetr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrdelmsg");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetch1tr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetch1");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchbtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetchb");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchetr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetche");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchmtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetchm");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchptr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetchp");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchrtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetchr");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchstr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrfetchs");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscfetchctr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrftchct");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscgetdettr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrgetdet");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscgetmestr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrgetmsg");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscilbo_lui":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "UI");
						bRslt = ExecuteService("ezwmscrsrilbo_l");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscinbox_tr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrinbox_");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscmodlsatr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrmodlsa");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscmodlsdtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrmodlsd");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscmodlsgtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrmodlsg");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscmodlsmtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrmodlsm");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscmodlsstr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrmodlss");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscmodlstui":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "UI");
						bRslt = ExecuteService("ezwmscrsrmodlst");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscnew_aitr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrnacadd");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscperfortr":
						// The control value is a list of fields joined by "::#::". Indexes 0 to 11
						// are required; a shorter value throws IndexOutOfRangeException, which the
						// catch turns into a false return. Indexes 6, 7 and 10 are not read here.
						// A null value makes Regex.Split throw ArgumentNullException.
						iCtrl = GetControl("txtperformedaction");
						sData = iCtrl.GetControlValue("txtperformedaction");
						// "::#::" has no regex metacharacters under the default options, so it
						// splits on the literal text. For example, "a::#::b" gives { "a", "b" }.
						arr = System.Text.RegularExpressions.Regex.Split(sData, "::#::");
						sPerformedAction = arr[0];
						sPerformedActionText = arr[1];
						sPerformedActiondetails = arr[2];
						sParameter = arr[3];
						// The button text and the child names are lower-cased, so the "launch" and
						// "edklaunch" tests below ignore case. The child names reach the link and
						// launch calls lower-cased.
						sWordBtnText = (arr[4]).ToLower();
						sCapId = arr[5];
						sChildActivityName = (arr[8]).ToLower();
						sChildIlboName = (arr[9]).ToLower();
					    sSubData = arr[11];
					    sInput = "";
						// A 13th field is optional. When present it is trimmed and used as the
						// link input; otherwise sInput stays empty.
						if (arr.Length > 12)
						{
						    sInput = arr[12];
						    sInput = sInput.Trim();
						}
					    

						sTargetURL = string.Empty;

						// The launch path never runs a service. It stores the child activity, ILBO
						// and sub data in ezwz_ fields and then opens the child screen.
						if (sWordBtnText == "launch" || sWordBtnText == "edklaunch")
						{
							ezwz_ChildActivityName = sChildActivityName;
							ezwz_ChildIlboName = sChildIlboName;
							ezwz_SubData = sSubData;
							// An empty input becomes "0" before it is passed as the last
							// SubscribeLink argument. For example, a 12-field value links with
							// "0".
							if(sInput == null || sInput == "") sInput = "0";

							iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");

							iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
							// The link must be subscribed first, because SubscribeData needs the
							// id it returns.
							lSubscription = iDb.SubscribeLink("ezwizard", "ezwizard", sChildActivityName, sChildIlboName, sInput);

                            // Subscribes the "ezwizard" item to the link as context data.
                            iDb.SubscribeData(lSubscription, "ezwizard", FlowAttribute.Context, false, "ezwizard", "ezwizard", "ezwizard");
							
							// "edklaunch" uses the EDK launcher with "ezwizard" as the last
							// argument. Plain "launch" uses LaunchScreenObject with an empty last
							// argument.
							if(sWordBtnText == "edklaunch")
								sTargetURL = iSOL.LaunchEDKScreenObject(sChildActivityName, sChildIlboName, "ezwizard", "ezwizard", "ezwizard"); 
							else
								sTargetURL = iSOL.LaunchScreenObject(sChildActivityName, sChildIlboName, "ezwizard", "ezwizard", "");
							return true;
						}

						// Any other button text falls through to the ezwmscrsrperfor service. The
						// fields parsed above are not used on this path.
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrperfor");

						if (bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscsave1tr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrsave1");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscsavefatr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrsavefa");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscsaveprtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrsavepr");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscsaveustr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrsaveus");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscselmottr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrselmot");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwizaratr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrstpadd");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwizarptr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrstpsav");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscsystemtr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrsyswiz");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainsctabfettr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrtabfet");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					// This label contains an underscore after "ezw", unlike the other labels. It
					// only matches an event name spelled the same way.
					case "ezw_mainsctvwbusui":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "UI");
						bRslt = ExecuteService("ezwmscrsrtvwbus");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscupdatltr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrupdatl");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscupdatetr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrupdcm");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscuserwitr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrusrwiz");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscvalidatr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrvalida");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwiz_fitr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrwiz_fi");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwizadstr":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bRslt = ExecuteService("ezwmscrsrwstdel");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					// These LINK cases run a service and do not launch anything, so sTargetURL
					// stays empty and the result is the service result.
					case "ezwmainscapplsmlk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrapplsm");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					// Opens managefavourites directly. No service runs and no data is subscribed;
					// the raising control id is passed through.
					case "ezwmainsclnkmanlk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						sTargetURL = iSOL.LaunchScreenObject("ezwizard", "managefavourites", "ezwizard", "ezwizard", sControlID);
                        return true;
					// Help link: "12534" is passed as the link key. The three subscriptions use
					// FlowAttribute.Output and map the help screen's activitydesc, activityname
					// and actlaunchkey onto this screen's txtnew_activitydesc, dspnew_activityname
					// and hdnnew_activitykey. They are registered before the launch call.
					case "ezwmainscnew_athp":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "HELP");
						lSubscription = iDb.SubscribeLink("ezwizard", "ezwizard", "ezwizard", "ezwizacthelp", "12534");
                        iDb.SubscribeData(lSubscription, "activitydesc", FlowAttribute.Output, false, "ezwizard", "txtnew_activitydesc", "txtnew_activitydesc");
						iDb.SubscribeData(lSubscription, "activityname", FlowAttribute.Output, false, "ezwizard", "dspnew_activityname", "dspnew_activityname");
						iDb.SubscribeData(lSubscription, "actlaunchkey", FlowAttribute.Output, false, "ezwizard", "hdnnew_activitykey", "hdnnew_activitykey");
						sTargetURL = iSOL.LaunchScreenObject("ezwizard", "ezwizacthelp", "ezwizard", "ezwizard", sControlID);
						return true;
						
					case "ezwmainscstepdilk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrstpdtx");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscstepdllk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrstpdel");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscstepedlk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrstpedt");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					// Only records the task type. Nothing is launched or run, so the result is
					// true with an empty sTargetURL.
					case "ezwmainscsteplalk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						return true;
						
					// Opens ezwizard_linkui with link key "12533". The subscriptions pass 25
					// hidden fields as context data: 10 general, plus 3 each of date, datetime,
					// int, num and time. A new field needs its own SubscribeData line before the
					// launch call.
					case "ezwmainsctskwizlk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						lSubscription = iDb.SubscribeLink("ezwizard", "ezwizard", "ezwizard", "ezwizard_linkui", "12533");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl1", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl1", "hdnwiz_link_ctrl1");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl10", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl10", "hdnwiz_link_ctrl10");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl2", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl2", "hdnwiz_link_ctrl2");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl3", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl3", "hdnwiz_link_ctrl3");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl4", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl4", "hdnwiz_link_ctrl4");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl5", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl5", "hdnwiz_link_ctrl5");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl6", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl6", "hdnwiz_link_ctrl6");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl7", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl7", "hdnwiz_link_ctrl7");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl8", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl8", "hdnwiz_link_ctrl8");
						iDb.SubscribeData(lSubscription, "wiz_link_ctrl9", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_ctrl9", "hdnwiz_link_ctrl9");

						iDb.SubscribeData(lSubscription, "wiz_link_date_ctrl1", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_date_ctrl1", "hdnwiz_link_date_ctrl1");
						iDb.SubscribeData(lSubscription, "wiz_link_date_ctrl2", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_date_ctrl2", "hdnwiz_link_date_ctrl2");
						iDb.SubscribeData(lSubscription, "wiz_link_date_ctrl3", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_date_ctrl3", "hdnwiz_link_date_ctrl3");

						iDb.SubscribeData(lSubscription, "wiz_link_datetime_ctrl1", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_datetime_ctrl1", "hdnwiz_link_datetime_ctrl1");
						iDb.SubscribeData(lSubscription, "wiz_link_datetime_ctrl2", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_datetime_ctrl2", "hdnwiz_link_datetime_ctrl2");
						iDb.SubscribeData(lSubscription, "wiz_link_datetime_ctrl3", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_datetime_ctrl3", "hdnwiz_link_datetime_ctrl3");

						iDb.SubscribeData(lSubscription, "wiz_link_int_ctrl1", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_int_ctrl1", "hdnwiz_link_int_ctrl1");
						iDb.SubscribeData(lSubscription, "wiz_link_int_ctrl2", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_int_ctrl2", "hdnwiz_link_int_ctrl2");
						iDb.SubscribeData(lSubscription, "wiz_link_int_ctrl3", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_int_ctrl3", "hdnwiz_link_int_ctrl3");

						iDb.SubscribeData(lSubscription, "wiz_link_num_ctrl1", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_num_ctrl1", "hdnwiz_link_num_ctrl1");
						iDb.SubscribeData(lSubscription, "wiz_link_num_ctrl2", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_num_ctrl2", "hdnwiz_link_num_ctrl2");
						iDb.SubscribeData(lSubscription, "wiz_link_num_ctrl3", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_num_ctrl3", "hdnwiz_link_num_ctrl3");

						iDb.SubscribeData(lSubscription, "wiz_link_time_ctrl1", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_time_ctrl1", "hdnwiz_link_time_ctrl1");
						iDb.SubscribeData(lSubscription, "wiz_link_time_ctrl2", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_time_ctrl2", "hdnwiz_link_time_ctrl2");
						iDb.SubscribeData(lSubscription, "wiz_link_time_ctrl3", FlowAttribute.Context, false, "ezwizard", "hdnwiz_link_time_ctrl3", "hdnwiz_link_time_ctrl3");

						// The launch comes after all subscriptions on the same id have been
						// registered.
						sTargetURL = iSOL.LaunchScreenObject("ezwizard", "ezwizard_linkui", "ezwizard", "ezwizard", sControlID);
						return true;

					case "ezwmainscwizadelk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrwizade");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwizarllk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrwizdel");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwizarnlk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrwiznam");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					case "ezwmainscwizarulk":
						iCtx.SetContextValue("SCT_LASTTASK_TYPE", "LINK");
						bRslt = ExecuteService("ezwmscrsrwizaru");

						if(bRslt == true)
						{
							//Place any additional actions required before returning
							return true;
						}
						else
						{
							//Place any additional actions required before returning
							return false;
						} 
					// Unknown events go to the base class only when iEDKEIExists is true.
					// Otherwise the switch breaks and the method returns true with an empty
					// sTargetURL, so an unmatched event counts as success.
					default:
						if (iEDKEIExists == true)
						{
							return base.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL);
						} 
						break;
				}

				//Place any additional actions required before returning success
				return true;
			}
				// End of try block
			
			catch(Exception eXcptn)
			{
				// Any exception in a case is reported through the message object under code
				// "ILBO0009", with the control, event and details, and the method returns false.
				// The exception is not rethrown.
				FillMessageObject("ezwizard : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", eXcptn.Message);
				return false;
			} //End of Catch
		}
//End of PerformTask method decleration
	}
	//End of ezwizard class decleration
}
//End of namespace declaration

/*
 * Resolves control identifiers of the ezwizard screen to the control fields held by this partial
 * class, and routes data-item and variable requests, falling back to the CILBO base whenever
 * iEDKEIExists is set. GetControlX does the lookup, and GetControl wraps it so that an unknown id
 * becomes an exception instead of null. SetDataItem copies values that arrive on the
 * "ezwizardlinkid" link into the hidden link controls and then also hands them to the base.
 * GetDataItem, GetDataItemInstances and GetVariable keep nothing of their own and only delegate or
 * return an empty default. Each method fills a message object with its own ILBO code on failure
 * and rethrows.
 */
using System;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Web.Controls;

namespace ezwizard
{
    sealed partial class ezwizard :CILBO
    {

        /// <summary>
        /// Returns the control for an id, or null when nothing matches and iEDKEIExists is false.
        /// The id is lowercased and switched on. Most ids return an existing m_con field, so
        /// callers share that control's state. "ezwizard" builds a new control, and any other id
        /// goes to the base class lookup when iEDKEIExists is set.
        /// </summary>
        public override IControl GetControlX(string sControlID)
        {
			try
			{
				#region Record Level Trace
                // The message is concatenated before WriteLineIf tests the switch, so this string
                // is built on every call even when info tracing is off.
                System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetControlX(sControlID = \"" + sControlID + "\")" , "ezwizard ");
				#endregion

				// Lowercasing makes the lookup case-insensitive, so "TxtIlboName" and "txtiloname"
				// reach the same branch. Every case label must therefore be written in lowercase,
				// or it can never match. A null id throws here, and the catch below reports it.
				switch(sControlID.ToLower())
				{
                    // Each of these branches hands back the same field instance on every call, so
                    // a value set through the returned control is seen by later lookups of the
                    // same id.
                    case "chkchksearchsubonly":
                    return m_conchkchksearchsubonly;
                    case "chksetasdefault1":
                    return m_conchksetasdefault1;
                    case "cmbapplsthdr_viewtype":
                    return m_concmbapplsthdr_viewtype;
                    case "cmbcmbsearchby":
                    return m_concmbcmbsearchby;
                    case "cmbcmbviewby":
                    return m_concmbcmbviewby;
                    case "cmbmodlst_businessprocess":
                    return m_concmbmodlst_businessprocess;
                    case "dspcategorysequencenoh":
                    return m_condspcategorysequencenoh;
                    case "dspnew_activityname":
                    return m_condspnew_activityname;
                    case "dspwizard_hdn_ctrl":
                    return m_condspwizard_hdn_ctrl;
                    case "hdnfrom_step_current_ilbo":
                    return m_conhdnfrom_step_current_ilbo;
                    case "hdnfrom_step_current_tab":
                    return m_conhdnfrom_step_current_tab;
                    case "hdnfrom_step_start_ilbo":
                    return m_conhdnfrom_step_start_ilbo;
                    case "hdnfrom_wizard_step":
                    return m_conhdnfrom_wizard_step;
                    case "hdnfrom_wizard_step_seq":
                    return m_conhdnfrom_wizard_step_seq;
                    case "hdnhdncustomer":
                    return m_conhdnhdncustomer;
                    case "hdnhdnproject":
                    return m_conhdnhdnproject;
                    case "hdnlaunch_activity":
                    return m_conhdnlaunch_activity;
                    case "hdnlaunch_component":
                    return m_conhdnlaunch_component;
                    case "hdnlaunch_ui":
                    return m_conhdnlaunch_ui;
                    case "hdnnew_activitykey":
                    return m_conhdnnew_activitykey;
                    case "hdnnew_wizardkey":
                    return m_conhdnnew_wizardkey;
                    case "hdnprj_hdn_ctrl":
                    return m_conhdnprj_hdn_ctrl;
                    case "hdnreturn_displaytext":
                    return m_conhdnreturn_displaytext;
                    case "hdnreturn_header_param":
                    return m_conhdnreturn_header_param;
                    case "hdnwiz_inbox_count":
                    return m_conhdnwiz_inbox_count;
                    case "hdnwiz_link_ctrl1":
                    return m_conhdnwiz_link_ctrl1;
                    case "hdnwiz_link_ctrl10":
                    return m_conhdnwiz_link_ctrl10;
                    case "hdnwiz_link_ctrl2":
                    return m_conhdnwiz_link_ctrl2;
                    case "hdnwiz_link_ctrl3":
                    return m_conhdnwiz_link_ctrl3;
                    case "hdnwiz_link_ctrl4":
                    return m_conhdnwiz_link_ctrl4;
                    case "hdnwiz_link_ctrl5":
                    return m_conhdnwiz_link_ctrl5;
                    case "hdnwiz_link_ctrl6":
                    return m_conhdnwiz_link_ctrl6;
                    case "hdnwiz_link_ctrl7":
                    return m_conhdnwiz_link_ctrl7;
                    case "hdnwiz_link_ctrl8":
                    return m_conhdnwiz_link_ctrl8;
                    case "hdnwiz_link_ctrl9":
                    return m_conhdnwiz_link_ctrl9;
                    case "hdnwiz_link_date_ctrl1":
                    return m_conhdnwiz_link_date_ctrl1;
                    case "hdnwiz_link_date_ctrl2":
                    return m_conhdnwiz_link_date_ctrl2;
                    case "hdnwiz_link_date_ctrl3":
                    return m_conhdnwiz_link_date_ctrl3;
                    case "hdnwiz_link_datetime_ctrl1":
                    return m_conhdnwiz_link_datetime_ctrl1;
                    case "hdnwiz_link_datetime_ctrl2":
                    return m_conhdnwiz_link_datetime_ctrl2;
                    case "hdnwiz_link_datetime_ctrl3":
                    return m_conhdnwiz_link_datetime_ctrl3;
                    case "hdnwiz_link_int_ctrl1":
                    return m_conhdnwiz_link_int_ctrl1;
                    case "hdnwiz_link_int_ctrl2":
                    return m_conhdnwiz_link_int_ctrl2;
                    case "hdnwiz_link_int_ctrl3":
                    return m_conhdnwiz_link_int_ctrl3;
                    case "hdnwiz_link_num_ctrl1":
                    return m_conhdnwiz_link_num_ctrl1;
                    case "hdnwiz_link_num_ctrl2":
                    return m_conhdnwiz_link_num_ctrl2;
                    case "hdnwiz_link_num_ctrl3":
                    return m_conhdnwiz_link_num_ctrl3;
                    case "hdnwiz_link_time_ctrl1":
                    return m_conhdnwiz_link_time_ctrl1;
                    case "hdnwiz_link_time_ctrl2":
                    return m_conhdnwiz_link_time_ctrl2;
                    case "hdnwiz_link_time_ctrl3":
                    return m_conhdnwiz_link_time_ctrl3;
                    case "hdnwizard_group_name":
                    return m_conhdnwizard_group_name;
                    case "hdnwizard_name":
                    return m_conhdnwizard_name;
                    case "hdnwizard_step_name":
                    return m_conhdnwizard_step_name;
                    case "hdnwizard_step_seq":
                    return m_conhdnwizard_step_seq;
                    case "hdnwizard_type_key":
                    return m_conhdnwizard_type_key;
                    case "mlactivityml":
                    return m_conmlactivityml;
                    case "mlapplist_ml":
                    return m_conmlapplist_ml;
                    case "mlcategorygrid":
                    return m_conmlcategorygrid;
                    case "mlfavgrid":
                    return m_conmlfavgrid;
                    case "mlmenu":
                    return m_conmlmenu;
                    case "mlmessageml":
                    return m_conmlmessageml;
                    case "mlmodulelistml":
                    return m_conmlmodulelistml;
                    case "mlpreferencedetails":
                    return m_conmlpreferencedetails;
                    case "mlroledetail":
                    return m_conmlroledetail;
                    case "mlroledetails":
                    return m_conmlroledetails;
                    case "mlselmod_list_activityml":
                    return m_conmlselmod_list_activityml;
                    case "mlupdatedetailsgrid":
                    return m_conmlupdatedetailsgrid;
                    case "mlwizardml":
                    return m_conmlwizardml;
                    case "mlwizardstepml":
                    return m_conmlwizardstepml;
                    case "radsubscriptionlevel":
                    return m_conradsubscriptionlevel;
                    case "txtactivityname3":
                    return m_contxtactivityname3;
                    case "txtactivitynamefav":
                    return m_contxtactivitynamefav;
                    case "txtactivitynameh":
                    return m_contxtactivitynameh;
                    case "txtactivitysequenceh":
                    return m_contxtactivitysequenceh;
                    case "txtapplsthdr_viewtext":
                    return m_contxtapplsthdr_viewtext;
                    case "txtbmhdrc1":
                    return m_contxtbmhdrc1;
                    case "txtbphdrsec1":
                    return m_contxtbphdrsec1;
                    case "txtcategorydescriptionh":
                    return m_contxtcategorydescriptionh;
                    case "txtcategoryh":
                    return m_contxtcategoryh;
                    case "txtcategorytype":
                    return m_contxtcategorytype;
                    case "txtcmbsearchfromdate":
                    return m_contxtcmbsearchfromdate;
                    case "txtcmbsearchtodate":
                    return m_contxtcmbsearchtodate;
                    case "txtcomment1":
                    return m_contxtcomment1;
                    case "txtcomponentname2":
                    return m_contxtcomponentname2;
                    case "txtcomponentnameh":
                    return m_contxtcomponentnameh;
                    case "txtcrtwizhdr_wizarddesc":
                    return m_contxtcrtwizhdr_wizarddesc;
                    case "txtcrtwizhdr_wizardname":
                    return m_contxtcrtwizhdr_wizardname;
                    case "txtdefaultsettings":
                    return m_contxtdefaultsettings;
                    case "txtfavoritescontent":
                    return m_contxtfavoritescontent;
                    case "txthdrtextctrl":
                    return m_contxthdrtextctrl;
                    case "txtilbo_listedit":
                    return m_contxtilbo_listedit;
                    case "txtilboname":
                    return m_contxtilboname;
                    case "txtisedkh":
                    return m_contxtisedkh;
                    case "txtlaunchdatetime":
                    return m_contxtlaunchdatetime;
                    case "txtmessagecount":
                    return m_contxtmessagecount;
                    case "txtmhdrc1":
                    return m_contxtmhdrc1;
                    case "txtmodlst_businessprocesstxt":
                    return m_contxtmodlst_businessprocesstxt;
                    case "txtnew_activitydesc":
                    return m_contxtnew_activitydesc;
                    case "txtnew_wizarddesc":
                    return m_contxtnew_wizarddesc;
                    case "txtnew_wizardname":
                    return m_contxtnew_wizardname;
                    case "txtnphdrc1":
                    return m_contxtnphdrc1;
                    case "txtperformedaction":
                    return m_contxtperformedaction;
                    case "txtshortcutkey":
                    return m_contxtshortcutkey;
                    case "txtstartilboh":
                    return m_contxtstartilboh;
                    case "txttoolshdrc1":
                    return m_contxttoolshdrc1;
                    case "txttvwbusinessprocesstreenodeid":
                    return m_contxttvwbusinessprocesstreenodeid;
                    case "txttxtviewby":
                    return m_contxttxtviewby;
                    // These three context controls resolve the same way as the screen controls
                    // above, through a lowercase match against the lowercased id.
                    case "rvwrt_cctxt_component":
					return m_conrvwrt_cctxt_component;
					case "rvwrt_cctxt_ou":
					return m_conrvwrt_cctxt_ou;
					case "rvwrt_lctxt_ou":
					return m_conrvwrt_lctxt_ou;
				// GetControl_EzWizard runs before the control is built, on every request for this
				// id.
				case "ezwizard":
							GetControl_EzWizard();
							// A new Edit is created each time, so two lookups of "ezwizard" return
							// two different objects, and nothing set on one is kept for the next
							// call.
							Edit l = new Edit(); 
							l.SetIdentity(sControlID,
                                    ControlType.Control);
							// The single view reuses the control id as its name and is declared
							// with the "char" type.
							l.AddView(sControlID, false, "char",
								string.Empty, string.Empty);
							return l;
				}

				 // Ids with no case here are passed to the base lookup only when iEDKEIExists is
				 // true. Otherwise null is returned, which GetControl turns into an "Invalid
				 // ControlID" exception.
				 if(iEDKEIExists) return base.GetControlX(sControlID);
				 return null;
			}
			catch(Exception ex)
			{
				// The failure is recorded under code ILBO0004 with the id in the context text. It
				// is then rethrown wrapped, so the original exception stays available as
				// InnerException.
				this.FillMessageObject("ezwizard : GetControlX(sControlID = \"" + sControlID + "\")", "ILBO0004", ex.Message);
				throw new Exception(ex.Message, ex);
			}
		}

		/// <summary>
		/// Strict form of GetControlX: a resolved control is returned unchanged, and a null result
		/// is turned into an exception.
		/// </summary>
		public override IControl GetControl(string controlID)
		{
			try
			{
				// A failure inside GetControlX has already filled one message before it arrives
				// here. It then passes through this catch as well, so a second ILBO0004 message is
				// filled with the same text.
				IControl uiControl = GetControlX(controlID);
				
				if(uiControl != null)
				   return uiControl;

				// This exception is raised inside the try, so it is caught just below. It is
				// reported under ILBO0004 and rethrown wrapped, with "Invalid ControlID" as the
				// message.
				throw new Exception("Invalid ControlID");
			}
			catch(Exception ex)
			{
				this.FillMessageObject("ezwizard : GetControl(controlID = \"" + controlID + "\")", "ILBO0004", ex.Message);
				throw new Exception(ex.Message, ex);
			}
		}

		#region Business Object Methods
		/// <summary>
		/// Data-item reads are not served from this class's controls. The result is the base value
		/// when iEDKEIExists is true, and string.Empty otherwise.
		/// </summary>
		public override string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
		{
			string sValue = string.Empty;
			// The flag is set to false and never changed in this method, so the inner test below
			// always passes.
			bool bCILBOContent = false;

			try
			{
				#region Record Level Trace
                System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDataItem(sLinkID = \"" + sLinkID +
                    "\", sDataItemName = \"" + sDataItemName +
                    "\", nInstance = " + nInstance + ")", "ezwizard ");
				#endregion

				// The inner if belongs to the outer one, so when iEDKEIExists is false control
				// drops through to return the empty sValue.
				if(iEDKEIExists)
					if(!bCILBOContent) return base.GetDataItem(sLinkID, sDataItemName, nInstance);
				return sValue;
			}
			catch(Exception ex)
			{
				// The link id, item name and instance are all written into the context text under
				// ILBO0005 before the exception is rethrown wrapped.
				this.FillMessageObject("ezwizard : GetDataItem(" + 
				"sLinkID = \"" + sLinkID + "\", " + 
				"sDataItemName = \"" + sDataItemName + "\", " + 
				"nInstance = " + nInstance + ")", "ILBO0005", ex.Message);
				throw new Exception(ex.Message, ex);
			}
		}

		/// <summary>
		/// Counts follow the same rule as GetDataItem: the base count when iEDKEIExists is true,
		/// and 0 otherwise.
		/// </summary>
		public override long GetDataItemInstances(string sLinkID, string sDataItemName)
		{
			long nCount = 0;
			bool bCILBOContent = false;

			try
			{
				#region Record Level Trace
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")" , "ezwizard ");
				#endregion

				if(iEDKEIExists)
					if(!bCILBOContent) return base.GetDataItemInstances(sLinkID, sDataItemName);
				// Reached only when iEDKEIExists is false, so the caller sees zero instances for
				// every link and item.
				return nCount;
			}
			catch(Exception ex)
			{
				// Recorded under ILBO0006, which separates count failures from value-read failures
				// in the message object.
				this.FillMessageObject("ezwizard : GetDataItemInstances(sLinkID = \"" +
					sLinkID + "\", " + 
					"sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", ex.Message);
				throw new Exception(ex.Message, ex);
			}
		}

		/// <summary>
		/// Writes an incoming value into a local link control when the link and item names match,
		/// then forwards the same call to the base unless the link is "ezeeview".
		/// </summary>
		public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			bool bCILBOContent;
			try
			{
				bCILBOContent = false;
				#region Record Level Trace
				// The value itself goes into the trace text, so whatever is passed in appears in
				// the trace output when info tracing is on.
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"SetDataItem(sLinkID = \"" + sLinkID + 
                    "\", sDataItemName = \"" + sDataItemName +
                    "\", nInstance = " + nInstance +
                    ", sValue = \"" + sValue + "\")" , "ezwizard ");
				#endregion

				// The link id is compared exactly as given, with no lowercasing as in GetControlX,
				// so "EzWizardLinkId" falls to the default branch.
				switch(sLinkID)
				{
                    // Twenty-five item names are tested: ten plain link controls and three each of
                    // the date, datetime, int, num and time kinds. The names are distinct, so at
                    // most one test matches. The value always goes to instance 0, whatever
                    // nInstance was passed.
                    case "ezwizardlinkid":
                        if (sDataItemName == "hdnwiz_link_ctrl1") m_conhdnwiz_link_ctrl1.SetControlValue("hdnwiz_link_ctrl1", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl2") m_conhdnwiz_link_ctrl2.SetControlValue("hdnwiz_link_ctrl2", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl3") m_conhdnwiz_link_ctrl3.SetControlValue("hdnwiz_link_ctrl3", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl4") m_conhdnwiz_link_ctrl4.SetControlValue("hdnwiz_link_ctrl4", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl5") m_conhdnwiz_link_ctrl5.SetControlValue("hdnwiz_link_ctrl5", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl6") m_conhdnwiz_link_ctrl6.SetControlValue("hdnwiz_link_ctrl6", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl7") m_conhdnwiz_link_ctrl7.SetControlValue("hdnwiz_link_ctrl7", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl8") m_conhdnwiz_link_ctrl8.SetControlValue("hdnwiz_link_ctrl8", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl9") m_conhdnwiz_link_ctrl9.SetControlValue("hdnwiz_link_ctrl9", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_ctrl10") m_conhdnwiz_link_ctrl10.SetControlValue("hdnwiz_link_ctrl10", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_date_ctrl1") m_conhdnwiz_link_date_ctrl1.SetControlValue("hdnwiz_link_date_ctrl1", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_date_ctrl2") m_conhdnwiz_link_date_ctrl2.SetControlValue("hdnwiz_link_date_ctrl2", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_date_ctrl3") m_conhdnwiz_link_date_ctrl3.SetControlValue("hdnwiz_link_date_ctrl3", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_datetime_ctrl1") m_conhdnwiz_link_datetime_ctrl1.SetControlValue("hdnwiz_link_datetime_ctrl1", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_datetime_ctrl2") m_conhdnwiz_link_datetime_ctrl2.SetControlValue("hdnwiz_link_datetime_ctrl2", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_datetime_ctrl3") m_conhdnwiz_link_datetime_ctrl3.SetControlValue("hdnwiz_link_datetime_ctrl3", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_int_ctrl1") m_conhdnwiz_link_int_ctrl1.SetControlValue("hdnwiz_link_int_ctrl1", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_int_ctrl2") m_conhdnwiz_link_int_ctrl2.SetControlValue("hdnwiz_link_int_ctrl2", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_int_ctrl3") m_conhdnwiz_link_int_ctrl3.SetControlValue("hdnwiz_link_int_ctrl3", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_num_ctrl1") m_conhdnwiz_link_num_ctrl1.SetControlValue("hdnwiz_link_num_ctrl1", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_num_ctrl2") m_conhdnwiz_link_num_ctrl2.SetControlValue("hdnwiz_link_num_ctrl2", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_num_ctrl3") m_conhdnwiz_link_num_ctrl3.SetControlValue("hdnwiz_link_num_ctrl3", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_time_ctrl1") m_conhdnwiz_link_time_ctrl1.SetControlValue("hdnwiz_link_time_ctrl1", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_time_ctrl2") m_conhdnwiz_link_time_ctrl2.SetControlValue("hdnwiz_link_time_ctrl2", sValue, 0);
                        if (sDataItemName == "hdnwiz_link_time_ctrl3") m_conhdnwiz_link_time_ctrl3.SetControlValue("hdnwiz_link_time_ctrl3", sValue, 0);
                        // Leaving the switch does not end the method. A value handled here still
                        // reaches the "ezeeview" check and, when iEDKEIExists is set, the base
                        // SetDataItem.
                        break;

                     default :
						break;
				}

                // For the "ezeeview" link the method stops here, so such values are never
                // forwarded to the base.
                if (sLinkID == "ezeeview")
                {
                    return;
                };

                // Every link other than "ezeeview" reaches this point. That includes
                // "ezwizardlinkid", whose value has already been written into a local control
                // above.
                if (iEDKEIExists)
					if(!bCILBOContent) base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
			}
			catch(Exception ex)
			{
				// Recorded under ILBO0007, with the value in the context text as well as the link,
				// item and instance.
				this.FillMessageObject("ezwizard : SetDataItem(sLinkID = \"" + sLinkID + "\", " +
					"sDataItemName = \"" + sDataItemName + "\", " + 
					"nInstance = " + nInstance + ", " + 
					"sValue = \"" + sValue + "\")", "ILBO0007", ex.Message);
				throw new Exception(ex.Message, ex);
			}
        }

		/// <summary>
		/// This class keeps no variables of its own. The base result is returned when iEDKEIExists
		/// is true, and null otherwise.
		/// </summary>
		public override IGlobalVariable GetVariable(string sVariable)
        {
			try
			{
				#region Record Level Trace
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetVariable(sVariable = \"" + sVariable + "\")" , "ezwizard ");
				#endregion
				if(iEDKEIExists)
					return base.GetVariable(sVariable);
				return null;
			}
			catch(Exception ex)
			{
				// Recorded under ILBO0008. The codes 0004 to 0008 differ by method, so a message
				// can be traced back to the call that failed.
				this.FillMessageObject("ezwizard : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", ex.Message);
				throw new Exception(ex.Message, ex);
			}
		}
		#endregion
    }
}

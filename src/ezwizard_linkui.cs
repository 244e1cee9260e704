/*
 * Backs a screen that has one tab, a save button, two sections and 28 hidden edit fields, and
 * moves data between those fields, incoming links and one backend service. The constructor stores
 * context values, loads the screen definition, then sets up the tab, the layout items, the data
 * views and the control registrations in that order. Values arriving over link "12533" are written
 * into the hidden fields by SetDataItem. PreProcess3, or its Begin/End pair, runs service
 * "ezwmainsesrfet" with every hidden field bound as a data source. Most overrides also call the
 * base class whenever iEDKEIExists is true.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using Ramco.VW.RT.State;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Core.Controls.LayoutControls;
using Plf.Ui.Ramco.Utility;


	namespace ezwizard
	{
		/// <summary>
		/// Sealed screen class deriving from CILBO. The attribute marks the type as serializable,
		/// so its instance fields, including every edit control and the context dictionary below,
		/// take part when an instance is serialized.
		/// </summary>
		[Serializable]
		sealed internal class ezwizard_linkui : CILBO
		{
			/// <summary>
			/// These three edits carry context rather than screen data. GetContextValue and
			/// SetContextValue route ICT_PARENTCOMPONENT, ICT_PARENTOU and ICT_LAUNCHINGOU through
			/// them. They are never added to _mainpage, and ResetControls does not clear them.
			/// </summary>
			private Ramco.VW.RT.Web.Controls.Edit m_conrvwrt_cctxt_component = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conrvwrt_cctxt_ou = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conrvwrt_lctxt_ou = new Ramco.VW.RT.Web.Controls.Edit();

			/// <summary>
			/// Each of the 28 hidden edits from here on appears in six places: registered on
			/// _mainpage in InitializeControls, given a view in AddViewInfo, cleared in
			/// ResetControls, resolved in GetControlX, and bound to a service data item in both
			/// ExecuteService and BeginExecuteService. Adding or renaming a field means changing
			/// all of them, plus SetDataItem if a link must fill it.
			/// </summary>
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnhdncustomer = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnhdnproject = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnprj_hdn_ctrl = new Ramco.VW.RT.Web.Controls.Edit();
			/// <summary>
			/// The three fields above and the ten ctrl fields from here get char views. The groups
			/// that follow are typed by their views as date, date-time, integer, numeric and time,
			/// with three fields each.
			/// </summary>
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl1 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl10 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl2 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl3 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl4 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl5 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl6 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl7 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl8 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_ctrl9 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_date_ctrl1 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_date_ctrl2 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_date_ctrl3 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_datetime_ctrl1 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_datetime_ctrl2 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_datetime_ctrl3 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_int_ctrl1 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_int_ctrl2 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_int_ctrl3 = new Ramco.VW.RT.Web.Controls.Edit();
			/// <summary>
			/// The numeric fields are the only ones whose view takes the session's
			/// SCT_FLOAT_PRECISION value. They are also the only ones bound to the service with the
			/// "FLOAT" type.
			/// </summary>
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_num_ctrl1 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_num_ctrl2 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_num_ctrl3 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_time_ctrl1 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_time_ctrl2 = new Ramco.VW.RT.Web.Controls.Edit();
			private Ramco.VW.RT.Web.Controls.Edit m_conhdnwiz_link_time_ctrl3 = new Ramco.VW.RT.Web.Controls.Edit();

			/// <summary>
			/// Layout objects, not data controls. InitializeLayoutControls names them and adds them
			/// to _mainpage, ResetLayoutControls clears them, and GetLayoutControl resolves them by
			/// name.
			/// </summary>
			private Button _btnwiz_save = new Button();

			private Section _hdrsec = new Section();
			private Section _prjhdnsection = new Section();

			/// <summary>
			/// The screen's single tab. InitializeTabControls names it "mainpage", and
			/// GetTabControl returns it for that name and for the empty name.
			/// </summary>
			private Tab _mainpage = new Tab ();

			/// <summary>
			/// Holds every context value whose name is not one of the three routed to edits.
			/// SetContextValue overwrites by key, so a repeated name keeps only the last value.
			/// GetContextValue returns null for a name that was never stored.
			/// </summary>
			private Dictionary<String,Object> htContextItems = new Dictionary<String,Object>();

			public ezwizard_linkui()
			{
				IsPreProcess1 = true;
				IsPreProcess3 = true;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"ezwizard_linkui()",
						"ezwizard_linkui "
					);
					// None of these six names is routed to an edit, so all six land in
					// htContextItems. Field initializers have already run by this point, so the
					// dictionary exists when SetContextValue is called from the constructor.
					SetContextValue("ICT_COMPONENTNAME","ezWizard");
					SetContextValue("ICT_COMPONENTDESCRIPTION","eZee Wizard");
					SetContextValue("ICT_ACTIVITYNAME","ezwizard");
					SetContextValue("ICT_ACTIVITYDESCRIPTION","eZee Wizard");
					SetContextValue("ICT_ILBOCODE","ezwizard_linkui");
					SetContextValue("ICT_ILBODESCRIPTION","ezwizard_linkui");

					// Loads the screen definition by component, activity and screen name. It runs
					// after the context values are stored and before any tab, layout or control
					// setup.
					LoadILBODefinition ( "ezWizard","ezwizard","ezwizard_linkui" );

					// The tab is set up first so _mainpage already has its identity and is
					// registered when the layout items and the hidden controls are added to it in
					// the calls below.
					InitializeTabControls();
					InitializeLayoutControls();

					// AddViewInfo reads the session's context object. Constructing this class
					// therefore needs a current HTTP context whose session holds a
					// "SessionManager" entry.
					AddViewInfo();

					InitializeControls();
				}
				catch (System.Exception exp)
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceError,
						"ezwizard_linkui()",
						"ezwizard_linkui "
					);
					// The new exception keeps the original as its inner exception. The error trace
					// above records only the method and class names, not the error text.
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Gives each hidden edit its name and the Hidden control type, then adds that same
			/// name to _mainpage. The name must match the one used in AddViewInfo, GetControlX and
			/// the service bindings. ResetControls calls this again after clearing, so it runs at
			/// construction and again on every reset.
			/// </summary>
			private void InitializeControls()
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"InitializeControls()",
						"ezwizard_linkui "
					);

					m_conhdnhdncustomer.SetIdentity("hdnhdncustomer",ControlType.Hidden);
					_mainpage.AddControl("hdnhdncustomer");

					m_conhdnhdnproject.SetIdentity("hdnhdnproject",ControlType.Hidden);
					_mainpage.AddControl("hdnhdnproject");

					m_conhdnprj_hdn_ctrl.SetIdentity("hdnprj_hdn_ctrl",ControlType.Hidden);
					_mainpage.AddControl("hdnprj_hdn_ctrl");

					m_conhdnwiz_link_ctrl1.SetIdentity("hdnwiz_link_ctrl1",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl1");

					m_conhdnwiz_link_ctrl10.SetIdentity("hdnwiz_link_ctrl10",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl10");

					m_conhdnwiz_link_ctrl2.SetIdentity("hdnwiz_link_ctrl2",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl2");

					m_conhdnwiz_link_ctrl3.SetIdentity("hdnwiz_link_ctrl3",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl3");

					m_conhdnwiz_link_ctrl4.SetIdentity("hdnwiz_link_ctrl4",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl4");

					m_conhdnwiz_link_ctrl5.SetIdentity("hdnwiz_link_ctrl5",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl5");

					m_conhdnwiz_link_ctrl6.SetIdentity("hdnwiz_link_ctrl6",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl6");

					m_conhdnwiz_link_ctrl7.SetIdentity("hdnwiz_link_ctrl7",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl7");

					m_conhdnwiz_link_ctrl8.SetIdentity("hdnwiz_link_ctrl8",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl8");

					m_conhdnwiz_link_ctrl9.SetIdentity("hdnwiz_link_ctrl9",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_ctrl9");

					m_conhdnwiz_link_date_ctrl1.SetIdentity("hdnwiz_link_date_ctrl1",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_date_ctrl1");

					m_conhdnwiz_link_date_ctrl2.SetIdentity("hdnwiz_link_date_ctrl2",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_date_ctrl2");

					m_conhdnwiz_link_date_ctrl3.SetIdentity("hdnwiz_link_date_ctrl3",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_date_ctrl3");

					m_conhdnwiz_link_datetime_ctrl1.SetIdentity("hdnwiz_link_datetime_ctrl1",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_datetime_ctrl1");

					m_conhdnwiz_link_datetime_ctrl2.SetIdentity("hdnwiz_link_datetime_ctrl2",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_datetime_ctrl2");

					m_conhdnwiz_link_datetime_ctrl3.SetIdentity("hdnwiz_link_datetime_ctrl3",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_datetime_ctrl3");

					m_conhdnwiz_link_int_ctrl1.SetIdentity("hdnwiz_link_int_ctrl1",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_int_ctrl1");

					m_conhdnwiz_link_int_ctrl2.SetIdentity("hdnwiz_link_int_ctrl2",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_int_ctrl2");

					m_conhdnwiz_link_int_ctrl3.SetIdentity("hdnwiz_link_int_ctrl3",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_int_ctrl3");

					m_conhdnwiz_link_num_ctrl1.SetIdentity("hdnwiz_link_num_ctrl1",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_num_ctrl1");

					m_conhdnwiz_link_num_ctrl2.SetIdentity("hdnwiz_link_num_ctrl2",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_num_ctrl2");

					m_conhdnwiz_link_num_ctrl3.SetIdentity("hdnwiz_link_num_ctrl3",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_num_ctrl3");

					m_conhdnwiz_link_time_ctrl1.SetIdentity("hdnwiz_link_time_ctrl1",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_time_ctrl1");

					m_conhdnwiz_link_time_ctrl2.SetIdentity("hdnwiz_link_time_ctrl2",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_time_ctrl2");

					m_conhdnwiz_link_time_ctrl3.SetIdentity("hdnwiz_link_time_ctrl3",ControlType.Hidden);
					_mainpage.AddControl("hdnwiz_link_time_ctrl3");

					// The base class version runs only after this screen's own controls are
					// registered, and only when iEDKEIExists is true. The same guard appears in
					// most overrides below.
					if(iEDKEIExists)
					{
						base.InitializeControls();
					}
				}
				catch (System.Exception exp)
				{
					// The error is recorded in the session message list under ILBO0001 before the
					// wrapped rethrow. The message entry therefore exists even if a caller catches
					// the exception.
					FillMessageObject("ezwizard_linkui : InitializeControls()","ILBO0001",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Clears all 28 hidden edits, then the layout items, then the tab, then, when
			/// iEDKEIExists is true, the base class. Finally it re-runs InitializeControls so each
			/// hidden edit gets its identity again and is added to _mainpage after the tab was
			/// cleared. The three context edits are left alone, so the parent component, parent OU
			/// and launching OU values survive a reset.
			/// </summary>
			public override void ResetControls()
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"ResetControls()",
						"ezwizard_linkui "
					);

					m_conhdnhdncustomer.ClearAll();
					m_conhdnhdnproject.ClearAll();
					m_conhdnprj_hdn_ctrl.ClearAll();
					m_conhdnwiz_link_ctrl1.ClearAll();
					m_conhdnwiz_link_ctrl10.ClearAll();
					m_conhdnwiz_link_ctrl2.ClearAll();
					m_conhdnwiz_link_ctrl3.ClearAll();
					m_conhdnwiz_link_ctrl4.ClearAll();
					m_conhdnwiz_link_ctrl5.ClearAll();
					m_conhdnwiz_link_ctrl6.ClearAll();
					m_conhdnwiz_link_ctrl7.ClearAll();
					m_conhdnwiz_link_ctrl8.ClearAll();
					m_conhdnwiz_link_ctrl9.ClearAll();
					m_conhdnwiz_link_date_ctrl1.ClearAll();
					m_conhdnwiz_link_date_ctrl2.ClearAll();
					m_conhdnwiz_link_date_ctrl3.ClearAll();
					m_conhdnwiz_link_datetime_ctrl1.ClearAll();
					m_conhdnwiz_link_datetime_ctrl2.ClearAll();
					m_conhdnwiz_link_datetime_ctrl3.ClearAll();
					m_conhdnwiz_link_int_ctrl1.ClearAll();
					m_conhdnwiz_link_int_ctrl2.ClearAll();
					m_conhdnwiz_link_int_ctrl3.ClearAll();
					m_conhdnwiz_link_num_ctrl1.ClearAll();
					m_conhdnwiz_link_num_ctrl2.ClearAll();
					m_conhdnwiz_link_num_ctrl3.ClearAll();
					m_conhdnwiz_link_time_ctrl1.ClearAll();
					m_conhdnwiz_link_time_ctrl2.ClearAll();
					m_conhdnwiz_link_time_ctrl3.ClearAll();

					ResetLayoutControls();
					ResetTabControls();
					
					if(iEDKEIExists)
					{
						base.ResetControls();
					}
					// Must come after ResetTabControls. Running it earlier would register the
					// controls on the tab before the tab is cleared.
					InitializeControls();
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : ResetControls()","ILBO0002",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Attaches one view to each edit. Every view takes a name equal to the control's, a
			/// boolean flag, a data type and two string settings. All hidden fields pass true for
			/// the flag. Only the three numeric views receive a non-empty last argument.
			/// </summary>
			private void AddViewInfo()
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"AddViewInfo()",
						"ezwizard_linkui "
					);

					// The session entry is cast directly. If no "SessionManager" entry exists,
					// appSManager is null and the next line throws; the catch records that as
					// ILBO0003 and rethrows it wrapped.
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];

					IContext appContext = appSManager.GetContextObject();
					m_conhdnhdncustomer.AddView("hdnhdncustomer",true,"char",string.Empty,string.Empty);
					m_conhdnhdnproject.AddView("hdnhdnproject",true,"char",string.Empty,string.Empty);
					m_conhdnprj_hdn_ctrl.AddView("hdnprj_hdn_ctrl",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl1.AddView("hdnwiz_link_ctrl1",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl10.AddView("hdnwiz_link_ctrl10",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl2.AddView("hdnwiz_link_ctrl2",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl3.AddView("hdnwiz_link_ctrl3",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl4.AddView("hdnwiz_link_ctrl4",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl5.AddView("hdnwiz_link_ctrl5",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl6.AddView("hdnwiz_link_ctrl6",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl7.AddView("hdnwiz_link_ctrl7",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl8.AddView("hdnwiz_link_ctrl8",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_ctrl9.AddView("hdnwiz_link_ctrl9",true,"char",string.Empty,string.Empty);
					m_conhdnwiz_link_date_ctrl1.AddView("hdnwiz_link_date_ctrl1",true,"date",string.Empty,string.Empty);
					m_conhdnwiz_link_date_ctrl2.AddView("hdnwiz_link_date_ctrl2",true,"date",string.Empty,string.Empty);
					m_conhdnwiz_link_date_ctrl3.AddView("hdnwiz_link_date_ctrl3",true,"date",string.Empty,string.Empty);
					m_conhdnwiz_link_datetime_ctrl1.AddView("hdnwiz_link_datetime_ctrl1",true,"date-time",string.Empty,string.Empty);
					m_conhdnwiz_link_datetime_ctrl2.AddView("hdnwiz_link_datetime_ctrl2",true,"date-time",string.Empty,string.Empty);
					m_conhdnwiz_link_datetime_ctrl3.AddView("hdnwiz_link_datetime_ctrl3",true,"date-time",string.Empty,string.Empty);
					m_conhdnwiz_link_int_ctrl1.AddView("hdnwiz_link_int_ctrl1",true,"integer",string.Empty,string.Empty);
					m_conhdnwiz_link_int_ctrl2.AddView("hdnwiz_link_int_ctrl2",true,"integer",string.Empty,string.Empty);
					m_conhdnwiz_link_int_ctrl3.AddView("hdnwiz_link_int_ctrl3",true,"integer",string.Empty,string.Empty);
					// The context value is cast to string, so SCT_FLOAT_PRECISION must hold a
					// string or null. Any other type throws InvalidCastException. The value is
					// read separately for each of the three numeric views.
					m_conhdnwiz_link_num_ctrl1.AddView("hdnwiz_link_num_ctrl1",true,"numeric",string.Empty,(string)appContext.GetContextValue("SCT_FLOAT_PRECISION"));
					m_conhdnwiz_link_num_ctrl2.AddView("hdnwiz_link_num_ctrl2",true,"numeric",string.Empty,(string)appContext.GetContextValue("SCT_FLOAT_PRECISION"));
					m_conhdnwiz_link_num_ctrl3.AddView("hdnwiz_link_num_ctrl3",true,"numeric",string.Empty,(string)appContext.GetContextValue("SCT_FLOAT_PRECISION"));
					m_conhdnwiz_link_time_ctrl1.AddView("hdnwiz_link_time_ctrl1",true,"time",string.Empty,string.Empty);
					m_conhdnwiz_link_time_ctrl2.AddView("hdnwiz_link_time_ctrl2",true,"time",string.Empty,string.Empty);
					m_conhdnwiz_link_time_ctrl3.AddView("hdnwiz_link_time_ctrl3",true,"time",string.Empty,string.Empty);

					// The three context edits get char views with the flag false. These views
					// exist even though the controls are reached only through GetControlX and the
					// context accessors.
					m_conrvwrt_lctxt_ou.AddView ("rvwrt_lctxt_ou",false ,"char" ,string.Empty ,string.Empty);
					m_conrvwrt_cctxt_ou.AddView ("rvwrt_cctxt_ou",false ,"char" ,string.Empty ,string.Empty);
					m_conrvwrt_cctxt_component.AddView ("rvwrt_cctxt_component",false ,"char" ,string.Empty ,string.Empty);

					if(iEDKEIExists)
					{
						base.AddViewInfo();
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : AddViewInfo()","ILBO0003",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Resolves a control ID case-insensitively by lowering it and matching one of 31
			/// lower-case names: 28 hidden fields and 3 context edits. For example,
			/// "HdnWiz_Link_Ctrl10" lowers to "hdnwiz_link_ctrl10" and returns
			/// m_conhdnwiz_link_ctrl10. A null ID makes ToLower throw, which is recorded as
			/// ILBO0004.
			/// </summary>
			public override IControl GetControlX(string sControlID)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf(	
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetControlX(sControlID = \""+ sControlID + "\")",
						"ezwizard_linkui "
					);
					switch (sControlID.ToLower())
					{
						case "hdnhdncustomer" : return m_conhdnhdncustomer;
						case "hdnhdnproject" : return m_conhdnhdnproject;
						case "hdnprj_hdn_ctrl" : return m_conhdnprj_hdn_ctrl;
						case "hdnwiz_link_ctrl1" : return m_conhdnwiz_link_ctrl1;
						case "hdnwiz_link_ctrl10" : return m_conhdnwiz_link_ctrl10;
						case "hdnwiz_link_ctrl2" : return m_conhdnwiz_link_ctrl2;
						case "hdnwiz_link_ctrl3" : return m_conhdnwiz_link_ctrl3;
						case "hdnwiz_link_ctrl4" : return m_conhdnwiz_link_ctrl4;
						case "hdnwiz_link_ctrl5" : return m_conhdnwiz_link_ctrl5;
						case "hdnwiz_link_ctrl6" : return m_conhdnwiz_link_ctrl6;
						case "hdnwiz_link_ctrl7" : return m_conhdnwiz_link_ctrl7;
						case "hdnwiz_link_ctrl8" : return m_conhdnwiz_link_ctrl8;
						case "hdnwiz_link_ctrl9" : return m_conhdnwiz_link_ctrl9;
						case "hdnwiz_link_date_ctrl1" : return m_conhdnwiz_link_date_ctrl1;
						case "hdnwiz_link_date_ctrl2" : return m_conhdnwiz_link_date_ctrl2;
						case "hdnwiz_link_date_ctrl3" : return m_conhdnwiz_link_date_ctrl3;
						case "hdnwiz_link_datetime_ctrl1" : return m_conhdnwiz_link_datetime_ctrl1;
						case "hdnwiz_link_datetime_ctrl2" : return m_conhdnwiz_link_datetime_ctrl2;
						case "hdnwiz_link_datetime_ctrl3" : return m_conhdnwiz_link_datetime_ctrl3;
						case "hdnwiz_link_int_ctrl1" : return m_conhdnwiz_link_int_ctrl1;
						case "hdnwiz_link_int_ctrl2" : return m_conhdnwiz_link_int_ctrl2;
						case "hdnwiz_link_int_ctrl3" : return m_conhdnwiz_link_int_ctrl3;
						case "hdnwiz_link_num_ctrl1" : return m_conhdnwiz_link_num_ctrl1;
						case "hdnwiz_link_num_ctrl2" : return m_conhdnwiz_link_num_ctrl2;
						case "hdnwiz_link_num_ctrl3" : return m_conhdnwiz_link_num_ctrl3;
						case "hdnwiz_link_time_ctrl1" : return m_conhdnwiz_link_time_ctrl1;
						case "hdnwiz_link_time_ctrl2" : return m_conhdnwiz_link_time_ctrl2;
						case "hdnwiz_link_time_ctrl3" : return m_conhdnwiz_link_time_ctrl3;
						case "rvwrt_cctxt_component" : return m_conrvwrt_cctxt_component;
						case "rvwrt_cctxt_ou" : return m_conrvwrt_cctxt_ou;
						case "rvwrt_lctxt_ou" : return m_conrvwrt_lctxt_ou;
						default :
							if(iEDKEIExists)
							{
								return base.GetControlX(sControlID);
							}
							// Without iEDKEIExists an unknown ID leaves the switch and the method
							// returns null. GetControl treats that null as an invalid ID.
							break;
					}
					return null;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetControlX(sControlID = \""+ sControlID + "\")","ILBO0004",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Strict form of GetControlX: it returns either a control or throws. A null result
			/// becomes an "Invalid ControlID" exception, which is recorded under ILBO0004 and
			/// rethrown wrapped. This happens whether the null came from this class or from the
			/// base class.
			/// </summary>
			public override IControl GetControl(string controlID)
			{
				try
				{
					IControl control = GetControlX(controlID);
					if(control != null)
					{
						return control;
					}
					throw new System.Exception("Invalid ControlID");
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetControl(controlID = \""+ controlID + "\")","ILBO0004",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// This screen defines no readable data items. The result is String.Empty unless
			/// iEDKEIExists is true, in which case the base class answers for every link and item
			/// name.
			/// </summary>
			public override String GetDataItem(String sLinkID, String sDataItemName, Int64 nInstance)
			{
				String result = String.Empty;
				bool bLinkFound = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetDataItem(sLinkID = \""+ sLinkID + "\", sDataItemName = \""+ sDataItemName + "\", nInstance = " + nInstance + ")",
						"ezwizard_linkui "
					);

					if(iEDKEIExists && (!bLinkFound))
					{
						return base.GetDataItem(sLinkID, sDataItemName, nInstance);
					}

					return result;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetDataItem(sLinkID = \""+ sLinkID + "\", sDataItemName = \""+ sDataItemName + "\", nInstance = " + nInstance + ")","ILBO0005",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Same arrangement as GetDataItem: 0 instances unless iEDKEIExists is true, in which
			/// case the base class answers.
			/// </summary>
			public override Int64 GetDataItemInstances(String sLinkID, String sDataItemName)
			{
				Int64 result = 0;
				bool bLinkFound = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetDataItemInstances(sLinkID = \""+ sLinkID + "\", sDataItemName = \""+ sDataItemName + "\")",
						"ezwizard_linkui "
					);

					if(iEDKEIExists && (!bLinkFound))
					{
						return base.GetDataItemInstances(sLinkID, sDataItemName);
					}

					return result;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetDataItemInstances(sLinkID = \""+ sLinkID + "\", sDataItemName = \""+ sDataItemName + "\")","ILBO0006",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Writes a value arriving over a link into the matching hidden edit. Links "ezeeview"
			/// and "0" are dropped. Link "12533" accepts 25 wiz_link item names; each maps to the
			/// hidden control named "hdn" plus the item name, and the method returns at once. Any
			/// other link, or an unknown item under "12533", goes to the base class when
			/// iEDKEIExists is true and is otherwise ignored.
			/// </summary>
			public override void SetDataItem(String sLinkID, String sDataItemName, Int64 nInstance, String sValue)
			{
				bool bLinkFound = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"SetDataItem(sLinkID = \""+ sLinkID + "\", sDataItemName = \""+ sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")",
						"ezwizard_linkui "
					);

			// Checked before the switch, so an "ezeeview" link never reaches the base class
			// either.
			if(sLinkID == "ezeeview")
				return;
			switch(sLinkID)
			{
				// Item names are compared case-sensitively with ==. For example, "WIZ_LINK_CTRL1"
				// matches none of the tests below and ends at the break. hdncustomer, hdnproject
				// and prj_hdn_ctrl cannot be set through this link.
				case "12533" :
				{
					if(sDataItemName == "wiz_link_ctrl1")
					{
						// Writes row 0 of the control whatever nInstance is. For example, item
						// "wiz_link_ctrl1" with any instance number lands in row 0 of
						// "hdnwiz_link_ctrl1".
						m_conhdnwiz_link_ctrl1.SetControlValue("hdnwiz_link_ctrl1",sValue,0);
								return;
					}
					if(sDataItemName == "wiz_link_ctrl10")
					{
						m_conhdnwiz_link_ctrl10.SetControlValue("hdnwiz_link_ctrl10",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl2")
					{
						m_conhdnwiz_link_ctrl2.SetControlValue("hdnwiz_link_ctrl2",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl3")
					{
						m_conhdnwiz_link_ctrl3.SetControlValue("hdnwiz_link_ctrl3",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl4")
					{
						m_conhdnwiz_link_ctrl4.SetControlValue("hdnwiz_link_ctrl4",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl5")
					{
						m_conhdnwiz_link_ctrl5.SetControlValue("hdnwiz_link_ctrl5",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl6")
					{
						m_conhdnwiz_link_ctrl6.SetControlValue("hdnwiz_link_ctrl6",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl7")
					{
						m_conhdnwiz_link_ctrl7.SetControlValue("hdnwiz_link_ctrl7",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl8")
					{
						m_conhdnwiz_link_ctrl8.SetControlValue("hdnwiz_link_ctrl8",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_ctrl9")
					{
						m_conhdnwiz_link_ctrl9.SetControlValue("hdnwiz_link_ctrl9",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_date_ctrl1")
					{
						m_conhdnwiz_link_date_ctrl1.SetControlValue("hdnwiz_link_date_ctrl1",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_date_ctrl2")
					{
						m_conhdnwiz_link_date_ctrl2.SetControlValue("hdnwiz_link_date_ctrl2",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_date_ctrl3")
					{
						m_conhdnwiz_link_date_ctrl3.SetControlValue("hdnwiz_link_date_ctrl3",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_datetime_ctrl1")
					{
						m_conhdnwiz_link_datetime_ctrl1.SetControlValue("hdnwiz_link_datetime_ctrl1",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_datetime_ctrl2")
					{
						m_conhdnwiz_link_datetime_ctrl2.SetControlValue("hdnwiz_link_datetime_ctrl2",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_datetime_ctrl3")
					{
						m_conhdnwiz_link_datetime_ctrl3.SetControlValue("hdnwiz_link_datetime_ctrl3",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_int_ctrl1")
					{
						m_conhdnwiz_link_int_ctrl1.SetControlValue("hdnwiz_link_int_ctrl1",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_int_ctrl2")
					{
						m_conhdnwiz_link_int_ctrl2.SetControlValue("hdnwiz_link_int_ctrl2",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_int_ctrl3")
					{
						m_conhdnwiz_link_int_ctrl3.SetControlValue("hdnwiz_link_int_ctrl3",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_num_ctrl1")
					{
						m_conhdnwiz_link_num_ctrl1.SetControlValue("hdnwiz_link_num_ctrl1",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_num_ctrl2")
					{
						m_conhdnwiz_link_num_ctrl2.SetControlValue("hdnwiz_link_num_ctrl2",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_num_ctrl3")
					{
						m_conhdnwiz_link_num_ctrl3.SetControlValue("hdnwiz_link_num_ctrl3",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_time_ctrl1")
					{
						m_conhdnwiz_link_time_ctrl1.SetControlValue("hdnwiz_link_time_ctrl1",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_time_ctrl2")
					{
						m_conhdnwiz_link_time_ctrl2.SetControlValue("hdnwiz_link_time_ctrl2",sValue,0);
						return;
					}
					if(sDataItemName == "wiz_link_time_ctrl3")
					{
						m_conhdnwiz_link_time_ctrl3.SetControlValue("hdnwiz_link_time_ctrl3",sValue,0);
						return;
					}
					// Reached only for item names not listed above. The break leads to the
					// base-class fallback after the switch.
					break;
				}
				// Link "0" is ignored outright, without the base-class fallback.
				case  "0":
				{
					return;
				}
			}

					// Reached for any link other than "12533", "0" and "ezeeview", and for
					// unlisted items under "12533".
					if(iEDKEIExists && (!bLinkFound))
						base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : SetDataItem(sLinkID = \""+ sLinkID + "\", sDataItemName = \""+ sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ILBO0007",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// No variables are defined here. The result is the base class's when iEDKEIExists is
			/// true, and null otherwise.
			/// </summary>
			public override IGlobalVariable GetVariable(String sVariable)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetVariable(sVariable = \""+ sVariable + "\")",
						"ezwizard_linkui "
					);

					if(iEDKEIExists)
					{
						return base.GetVariable(sVariable);
					}

					return null;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetVariable(sVariable = \""+ sVariable + "\")","ILBO0008",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Synchronous task entry. sTargetURL is set to empty before anything can fail, so the
			/// out value is defined on every path. The task itself is handled by the base class
			/// when iEDKEIExists is true; otherwise the method reports success. Unlike most methods
			/// here it does not rethrow: an exception, including a missing session manager, is
			/// recorded as ILBO0009 and becomes a false result.
			/// </summary>
			public override Boolean PerformTask(System.String sControlID,System.String sEventName,System.String sEventDetails, out System.String sTargetURL)
			{
				sTargetURL = String.Empty;
				IDataBroker appDataBroker;
				IScreenObjectLauncher appScreenObjectLauncher;
				IMessage appMessageObject;
				IContext appContext;
				IReportManager appReportManager;
				ISessionManager appSManager;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", 
						"ezwizard_linkui"
					);
					appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					appDataBroker = appSManager.GetDataBroker();
					appScreenObjectLauncher = appSManager.GetScreenObjectLauncher();
					appMessageObject = appSManager.GetMessageObject();
					appReportManager = appSManager.GetReportManager();
					appContext = appSManager.GetContextObject();

					if(iEDKEIExists)
					{
						return base.PerformTask(sControlID,sEventName,sEventDetails, out sTargetURL);
					}

					return true;
				}
				catch(System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009",exp.Message);
					return false;
				}
			}

			/// <summary>
			/// Starts an asynchronous task. PreTaskExecution runs first; if it returns false, the
			/// result of SetAsyncException(null) is returned and the base class is never called.
			/// Otherwise the base class starts the task when iEDKEIExists is true, or an
			/// already-completed result with an empty VWResponseState is returned. Errors are
			/// recorded as ILBO0009 and the same exception object is thrown again.
			/// </summary>
			public override IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState)
			{
				IDataBroker appDataBroker;
				IScreenObjectLauncher appScreenObjectLauncher;
				IMessage appMessageObject;
				IContext appContext;
				IReportManager appReportManager;
				ISessionManager appSManager;
				bool bReturnValue ;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", 
						"ezwizard_linkui"
					);
					appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					appDataBroker = appSManager.GetDataBroker();
					appScreenObjectLauncher = appSManager.GetScreenObjectLauncher();
					appMessageObject = appSManager.GetMessageObject();
					appReportManager = appSManager.GetReportManager();
					appContext = appSManager.GetContextObject();

					// Gates the task on pre-task checks. Returning early keeps a task that failed
					// them from being started by the base class.
					bReturnValue = PreTaskExecution ( reqState );
					if ( !bReturnValue )
					{
						return appSManager.SetAsyncException(null); 
					}

					String sTaskName = reqState.TaskName;

					if(iEDKEIExists)
					{
						return base.BeginPerformTask(cb,reqState);
					}
					else
					{
						return appSManager.SetAsyncCompleted(new VWResponseState()); 
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", exp.Message);
					throw exp;
				}

			}

			/// <summary>
			/// Completes a task started by BeginPerformTask. ar is expected to be a VWAsyncResult
			/// whose AsyncState is the original VWRequestState; both casts use as and run before
			/// the try. With iEDKEIExists the base class finishes the task. Otherwise
			/// PostTaskExecution runs for the task name and its result is returned. Exceptions
			/// inside the try are recorded as ILBO0009 and become false.
			/// </summary>
			public override bool EndPerformTask(IAsyncResult ar)
			{
				VWAsyncResult vwAsyncResult = ar as VWAsyncResult;
				VWRequestState reqState = vwAsyncResult.AsyncState as VWRequestState;

				bool bReturnValue = true;
				IDataBroker appDataBroker;
				IScreenObjectLauncher appScreenObjectLauncher;
				IMessage appMessageObject;
				IContext appContext;
				IReportManager appReportManager;
				ISessionManager appSManager;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo, 
						"EndPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", 
						"ezwizard_linkui"
					);
					appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					appDataBroker = appSManager.GetDataBroker();
					appScreenObjectLauncher = appSManager.GetScreenObjectLauncher();
					appMessageObject = appSManager.GetMessageObject();
					appReportManager = appSManager.GetReportManager();
					appContext = appSManager.GetContextObject();

					String sTaskName = reqState.TaskName;

					if(iEDKEIExists)
					{
						return base.EndPerformTask(ar);
					}
					else
					{
						if (bReturnValue)
							bReturnValue = PostTaskExecution ( reqState.TaskName );
						return bReturnValue;
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : PerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009",exp.Message);
					return false;
				}
			}

			/// <summary>
			/// Transfers data inward through the data broker for activity "ezwizard" and screen
			/// "ezwizard_linkui". The transfer happens before the base call. The return is the base
			/// result when iEDKEIExists is true, and true otherwise.
			/// </summary>
			public override Boolean PreProcess1()
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"PreProcess1()",
						"ezwizard_linkui "
					);
					IDataBroker appDataBroker;
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					appDataBroker = appSManager.GetDataBroker();
					appDataBroker.Transfer(TransferDirection.In,"ezwizard","ezwizard_linkui");
					if(iEDKEIExists)
					{
						return base.PreProcess1();
					}

					return true;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : PreProcess1()","ILBO0011",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Does the same inward transfer as PreProcess1 and calls the base class when
			/// iEDKEIExists is true. The method returns true on every path that does not throw.
			/// </summary>
			public override Boolean PreProcess2()
			{
				Boolean result = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"PreProcess2()",
						"ezwizard_linkui "
					);
					IDataBroker appDataBroker;
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					appDataBroker = appSManager.GetDataBroker();
					appDataBroker.Transfer(TransferDirection.In,"ezwizard","ezwizard_linkui");
					if(iEDKEIExists)
					{
						result = base.PreProcess2();
					}

					return true;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : PreProcess2()","ILBO0012",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// The asynchronous second pre-process step exists only through the base class. Without
			/// iEDKEIExists it throws, and the catch records the error as ILBO0012 and rethrows it
			/// wrapped.
			/// </summary>
			public override IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"BeginPreProcess2()",
						"ezwizard_linkui"
					);

					if(iEDKEIExists)
					{
						return base.BeginPreProcess2(cb, reqState);
					}
					else
					{
						throw new System.Exception("//No Initialization Tasks are defined for the ILBO.");
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : BeginPreProcess2()","ILBO0012",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Lets the base class finish when iEDKEIExists is true, then transfers data outward
			/// for the same activity and screen. It returns true whenever no exception occurs. The
			/// outward transfer comes after the base call, the reverse of the inward transfers that
			/// precede the base calls in PreProcess1 and PreProcess2.
			/// </summary>
			public override Boolean EndPreProcess2(IAsyncResult ar)
			{
				Boolean result = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"EndPreProcess2()",
						"ezwizard_linkui "
					);
					IDataBroker appDataBroker;
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					appDataBroker = appSManager.GetDataBroker();

					if(iEDKEIExists)
					{
						result = base.EndPreProcess2(ar);
					}

					appDataBroker.Transfer(TransferDirection.Out,"ezwizard","ezwizard_linkui");
					return true;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : EndPreProcess2()","ILBO0012",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Runs service ezwmainsesrfet through ExecuteService. A false result is returned
			/// immediately without calling the base class. Only after success does the base class
			/// run, when iEDKEIExists is true, and its result becomes the return value.
			/// </summary>
			public override Boolean PreProcess3()
			{
				Boolean result = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"PreProcess3()",
						"ezwizard_linkui "
					);
					result = ExecuteService("ezwmainsesrfet");
					if(!result)
					{
						return result;
					}

					if(iEDKEIExists)
					{
						result = base.PreProcess3();
					}

					return result;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : PreProcess3()","ILBO0013",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Asynchronous counterpart of PreProcess3. reqState must actually be a VWMsgRequest,
			/// because it is cast to set the service name and an atomic transaction scope.
			/// BeginExecuteService then reads that name back to choose its bindings.
			/// </summary>
			public override IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"BeginPreProcess3()",
						"ezwizard_linkui "
					);
					((VWMsgRequest) reqState).ServiceName = "ezwmainsesrfet";
					((VWMsgRequest) reqState).TransactionScope = TransactionScope.Atomic;
					return BeginExecuteService(cb,reqState);
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : BeginPreProcess3()","ILBO0013",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Ends the service call via EndExecuteService. The base class is consulted only when
			/// the service succeeded and iEDKEIExists is true, matching the short-circuit in
			/// PreProcess3.
			/// </summary>
			public override Boolean EndPreProcess3(IAsyncResult ar)
			{
				Boolean result = false;
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"EndPreProcess3()",
						"ezwizard_linkui "
					);
					result = EndExecuteService(ar);
					if(result && iEDKEIExists)
					{
						result = base.EndPreProcess3(ar);
					}

					return result;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : EndPreProcess3()","ILBO0013",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Three names are read from the context edits. Every other name comes from
			/// htContextItems, with null for names never stored. Matching is exact and
			/// case-sensitive, so "ict_parentou" is looked up in the dictionary, not in the edit. A
			/// null name reaches ContainsKey, which throws ArgumentNullException; that is recorded
			/// as ILBO0014.
			/// </summary>
			public override Object GetContextValue(String sContextName)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetContextValue(sContextName = \""+ sContextName + "\")",
						"ezwizard_linkui "
					);
					switch(sContextName)
					{
						case "ICT_PARENTCOMPONENT" :
							{
								return m_conrvwrt_cctxt_component.GetControlValue("rvwrt_cctxt_component");
							}
						case "ICT_PARENTOU" :
							{
								return m_conrvwrt_cctxt_ou.GetControlValue("rvwrt_cctxt_ou");
							}
						case "ICT_LAUNCHINGOU" :
							{
								return m_conrvwrt_lctxt_ou.GetControlValue("rvwrt_lctxt_ou");
							}
						default :
							if (htContextItems.ContainsKey(sContextName))
							{
								return htContextItems[sContextName];
							}
							else
							{
								return null;
							}
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetContextValue(sContextName = \""+ sContextName + "\")","ILBO0014",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Mirror of GetContextValue. The three routed names are written into their edits after
			/// a cast to String, so a non-string value there throws InvalidCastException, recorded
			/// as ILBO0015. Any other name is stored in htContextItems as an object of any type,
			/// replacing an earlier value with the same key.
			/// </summary>
			public override void SetContextValue(String sContextName,Object sContextValue)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"SetContextValue(sContextName = \""+ sContextName + "\", sContextValue = " + sContextValue + ")",
						"ezwizard_linkui "
					);
					switch(sContextName)
					{
						case "ICT_PARENTCOMPONENT" :
							{
								m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component",   (String) sContextValue);
								break;
							}
						case "ICT_PARENTOU" :
							{
								m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou",   (String) sContextValue);
								break;
							}
						case "ICT_LAUNCHINGOU" :
							{
								m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou",   (String) sContextValue);
								break;
							}
						default :
							{
								htContextItems[sContextName] = sContextValue;
								break;
							}
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : SetContextValue(sContextName = \""+ sContextName + "\", sContextValue = " + sContextValue + ")","ILBO0015",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Prepares the screen-info XML for task data. When context ICT_INLINE_TAB is the
			/// string "1", it ensures the control-info, layout-info and ii elements exist, then
			/// hands off to the base class. Otherwise it uses ObsoleteGetTaskData. No task name,
			/// including ezwmainsewiz_satr, adds anything of its own here.
			/// </summary>
			public override void GetTaskData(String sTabName, String sTaskName, XmlNode nodeScreenInfo )
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )",
						"ezwizard_linkui "
					);

					// The as-string conversion means a missing or non-string ICT_INLINE_TAB fails
					// the test instead of throwing. Such a call is sent to ObsoleteGetTaskData.
					if(((GetContextValue("ICT_INLINE_TAB") as string) == "1") &&
					   (string.CompareOrdinal((GetContextValue("ICT_INLINE_TAB") as string), "1") == 0))
					{
						ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
						IContext appContext = appSManager.GetContextObject();

						XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;

						XmlElement controlInfoElement = null;
						XmlElement iiElement = null;

						controlInfoElement = GetControlInfoElement(xmlDom, nodeScreenInfo);
						XmlNode layoutInfoElement = GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);

						// An ii element already present at trpi/scri/ii, searched from the
						// document root, is reused. A new ii is created and appended to
						// nodeScreenInfo only when none is found.
						if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
						{
							iiElement = xmlDom.CreateElement("ii");
							nodeScreenInfo.AppendChild(iiElement);
						}
						else
						{
							iiElement = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
						}
						switch (sTaskName.ToLower())
						{
							case "ezwmainsewiz_satr":
							break;
							}
						// The base class runs after the info elements above exist, so it can rely
						// on them being present.
						base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
					}
					else
					{
						ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
					}

				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Ensures a dtabs element exists; if none is found anywhere in the document, a new one
			/// is appended under trpi/scri/ii. It then adds a t child whose n attribute is tabName,
			/// unless one with that name already exists, so each tab is listed at most once. The
			/// eltDTabs argument is overwritten immediately. If dtabs is missing, the ii element
			/// must exist, or AppendChild on null throws.
			/// </summary>
			private void AddDirtyTab(XmlDocument xmlDom, XmlElement eltDTabs, String tabName)
			{
				XmlElement iiElement = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;

				eltDTabs = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
				if(eltDTabs == null)
				{
					eltDTabs = xmlDom.CreateElement("dtabs");
					iiElement.AppendChild(eltDTabs);
				}

				XmlElement eltTab = xmlDom.SelectSingleNode("//dtabs/t[@n='" + tabName + "']") as XmlElement;
				if(eltTab == null)
				{
					eltTab = xmlDom.CreateElement("t");
					eltTab.SetAttribute("n", tabName);
					eltDTabs.AppendChild(eltTab);
				}
			}

			/// <summary>
			/// Path used when inline tabs are off. It ensures a ci element exists, reusing the one
			/// at trpi/scri/ci or appending a new one to nodeScreenInfo, and then delegates to the
			/// base class. Errors are recorded as ILBO0017.
			/// </summary>
			private void ObsoleteGetTaskData(String sTabName, String sTaskName, XmlNode nodeScreenInfo )
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )",
						"ezwizard_linkui "
					);
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					IContext appContext = appSManager.GetContextObject();

					XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
					XmlElement eltCntrInfo = null;
					String sCntrID = String.Empty;

						if (xmlDom.SelectSingleNode("trpi/scri/ci") == null)
						{
							eltCntrInfo = xmlDom.CreateElement("ci");
							nodeScreenInfo.AppendChild(eltCntrInfo);
						}
						else
						{
							eltCntrInfo = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
						}

					base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// An empty tab name maps to the fixed page "ezwizard_ezwizard_linkui.htm". Any other
			/// name goes to the base class when iEDKEIExists is true. Without it the method throws
			/// "Invalid TabName", which the catch records as ILBO0018 and rethrows wrapped.
			/// </summary>
			public override String GetDisplayURL(String sTabName)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetDisplayURL(sTabName = \"" + sTabName + "\")",
						"ezwizard_linkui "
					);
					sTabName.ToLower();
					if(sTabName == string.Empty)
					{
						return "ezwizard_ezwizard_linkui.htm";
					}

					if(iEDKEIExists)
					{
						return base.GetDisplayURL(sTabName);
					}

					throw new System.Exception("Invalid TabName");
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetDisplayURL(sTabName = \"" + sTabName + "\")","ILBO0018",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}
			/// <summary>
			/// Synchronous service run. For ezwmainsesrfet, matched case-insensitively, it sets the
			/// execution context and segment "_hseg". It then binds each of the 28 service data
			/// items, with FlowAttribute.Ignore, to the hidden control named "hdn" plus the item
			/// name. With iEDKEIExists the configured executor is handed to the base class;
			/// otherwise it executes directly. Other names go to the base class with a null
			/// executor, or throw "Invalid Service".
			/// </summary>
			protected override Boolean ExecuteService(String sServiceName)
			{
				try
				{
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					IServiceExecutor appServiceExecutor = appSManager.GetServiceExecutor();
					if(sServiceName.ToLower() == "ezwmainsesrfet")
					{
						appServiceExecutor.SetExecutionContext("ezwizard","ezwmainsesrfet","ezwizard","ezwizard_linkui");
						// BeginExecuteService repeats this setup and every binding below, so a
						// change to the segment or bindings here needs the same change there.
						appServiceExecutor.SetSegmentContext("_hseg","2",false, FlowAttribute.Ignore, false);
						appServiceExecutor.SetServiceDataSource ( "hdncustomer" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnhdncustomer" , "hdnhdncustomer",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "hdnproject" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnhdnproject" , "hdnhdnproject",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "prj_hdn_ctrl" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnprj_hdn_ctrl" , "hdnprj_hdn_ctrl",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl1" , "hdnwiz_link_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl10" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl10" , "hdnwiz_link_ctrl10",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl2" , "hdnwiz_link_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl3" , "hdnwiz_link_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl4" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl4" , "hdnwiz_link_ctrl4",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl5" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl5" , "hdnwiz_link_ctrl5",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl6" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl6" , "hdnwiz_link_ctrl6",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl7" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl7" , "hdnwiz_link_ctrl7",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl8" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl8" , "hdnwiz_link_ctrl8",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl9" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl9" , "hdnwiz_link_ctrl9",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_date_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_date_ctrl1" , "hdnwiz_link_date_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_date_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_date_ctrl2" , "hdnwiz_link_date_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_date_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_date_ctrl3" , "hdnwiz_link_date_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_datetime_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_datetime_ctrl1" , "hdnwiz_link_datetime_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_datetime_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_datetime_ctrl2" , "hdnwiz_link_datetime_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_datetime_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_datetime_ctrl3" , "hdnwiz_link_datetime_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_int_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_int_ctrl1" , "hdnwiz_link_int_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_int_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_int_ctrl2" , "hdnwiz_link_int_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_int_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_int_ctrl3" , "hdnwiz_link_int_ctrl3",string.Empty);
						// The numeric items are the only bindings with a non-empty last argument,
						// "FLOAT". This matches the numeric views that take SCT_FLOAT_PRECISION in
						// AddViewInfo.
						appServiceExecutor.SetServiceDataSource ( "wiz_link_num_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_num_ctrl1" , "hdnwiz_link_num_ctrl1", "FLOAT");
						appServiceExecutor.SetServiceDataSource ( "wiz_link_num_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_num_ctrl2" , "hdnwiz_link_num_ctrl2", "FLOAT");
						appServiceExecutor.SetServiceDataSource ( "wiz_link_num_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_num_ctrl3" , "hdnwiz_link_num_ctrl3", "FLOAT");
						appServiceExecutor.SetServiceDataSource ( "wiz_link_time_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_time_ctrl1" , "hdnwiz_link_time_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_time_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_time_ctrl2" , "hdnwiz_link_time_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_time_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_time_ctrl3" , "hdnwiz_link_time_ctrl3",string.Empty);
						if(iEDKEIExists)
							return base.ExecuteService(appServiceExecutor,sServiceName);
						else
							return appServiceExecutor.ExecuteService();

					}

					// Any other service name gets no bindings from this class. The base class
					// receives a null executor when iEDKEIExists is true.
					if(iEDKEIExists)
					{
						return base.ExecuteService(null,sServiceName);
					}

					throw new System.Exception("Invalid Service");
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : ExecuteService(sServiceName = \"" + sServiceName + "\")","ILBO0019",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Asynchronous form of ExecuteService. PreServiceProcess runs first, with the
			/// request's service name passed for both arguments. The same bindings are then set,
			/// but here the name must be exactly "ezwmainsesrfet": the comparison is
			/// case-sensitive, so "EZWMAINSESRFET" goes to the base class. reqState must be a
			/// VWMsgRequest, because it is cast to read the name.
			/// </summary>
			protected override IAsyncResult BeginExecuteService ( AsyncCallback cb, VWRequestState reqState  )
			{
				try
				{
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					IServiceExecutor appServiceExecutor = appSManager.GetServiceExecutor();

					PreServiceProcess ( ((VWMsgRequest) reqState).ServiceName , ((VWMsgRequest)reqState).ServiceName );

					if(((VWMsgRequest) reqState).ServiceName == "ezwmainsesrfet")
					{
						appServiceExecutor.SetExecutionContext("ezwizard","ezwmainsesrfet","ezwizard","ezwizard_linkui");
						appServiceExecutor.SetSegmentContext("_hseg","2",false, FlowAttribute.Ignore, false);
						appServiceExecutor.SetServiceDataSource ( "hdncustomer" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnhdncustomer" , "hdnhdncustomer",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "hdnproject" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnhdnproject" , "hdnhdnproject",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "prj_hdn_ctrl" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnprj_hdn_ctrl" , "hdnprj_hdn_ctrl",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl1" , "hdnwiz_link_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl10" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl10" , "hdnwiz_link_ctrl10",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl2" , "hdnwiz_link_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl3" , "hdnwiz_link_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl4" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl4" , "hdnwiz_link_ctrl4",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl5" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl5" , "hdnwiz_link_ctrl5",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl6" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl6" , "hdnwiz_link_ctrl6",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl7" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl7" , "hdnwiz_link_ctrl7",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl8" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl8" , "hdnwiz_link_ctrl8",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_ctrl9" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_ctrl9" , "hdnwiz_link_ctrl9",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_date_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_date_ctrl1" , "hdnwiz_link_date_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_date_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_date_ctrl2" , "hdnwiz_link_date_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_date_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_date_ctrl3" , "hdnwiz_link_date_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_datetime_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_datetime_ctrl1" , "hdnwiz_link_datetime_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_datetime_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_datetime_ctrl2" , "hdnwiz_link_datetime_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_datetime_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_datetime_ctrl3" , "hdnwiz_link_datetime_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_int_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_int_ctrl1" , "hdnwiz_link_int_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_int_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_int_ctrl2" , "hdnwiz_link_int_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_int_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_int_ctrl3" , "hdnwiz_link_int_ctrl3",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_num_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_num_ctrl1" , "hdnwiz_link_num_ctrl1", "FLOAT");
						appServiceExecutor.SetServiceDataSource ( "wiz_link_num_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_num_ctrl2" , "hdnwiz_link_num_ctrl2", "FLOAT");
						appServiceExecutor.SetServiceDataSource ( "wiz_link_num_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_num_ctrl3" , "hdnwiz_link_num_ctrl3", "FLOAT");
						appServiceExecutor.SetServiceDataSource ( "wiz_link_time_ctrl1" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_time_ctrl1" , "hdnwiz_link_time_ctrl1",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_time_ctrl2" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_time_ctrl2" , "hdnwiz_link_time_ctrl2",string.Empty);
						appServiceExecutor.SetServiceDataSource ( "wiz_link_time_ctrl3" , FlowAttribute.Ignore , "ezwizard_linkui" , "hdnwiz_link_time_ctrl3" , "hdnwiz_link_time_ctrl3",string.Empty);
						// With iEDKEIExists the base overload receives the configured executor
						// along with the callback and request. Otherwise the executor starts the
						// call itself with the caller's callback.
						if(iEDKEIExists)
							return base.BeginExecuteService(cb, reqState, appServiceExecutor);
						else
							return appServiceExecutor.BeginExecuteService(cb,reqState);
					}

					if(iEDKEIExists)
					{
						return base.BeginExecuteService(cb, reqState, null);
					}

					throw new System.Exception("Invalid Service");
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : BeginExecuteService(sServiceName = \"" + ((VWMsgRequest) reqState).ServiceName + "\")","ILBO0019",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Completes an asynchronous service call. For ezwmainsesrfet the session's executor
			/// ends the call. Any other service, when iEDKEIExists is true, is completed entirely
			/// by the base class and returns early without PostServiceProcess. PostServiceProcess
			/// runs only after a successful end, and its result is returned.
			/// </summary>
			protected override bool EndExecuteService ( IAsyncResult ar  )
			{
				bool bReturnValue = true;
				// AsyncState is expected to be the request state given to BeginExecuteService. It
				// is later cast to VWMsgRequest to read the service name, including inside the
				// catch.
				VWRequestState reqState = ar.AsyncState as VWRequestState;
				try
				{
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					IServiceExecutor appServiceExecutor = appSManager.GetServiceExecutor();
					if(((VWMsgRequest) reqState).ServiceName == "ezwmainsesrfet")
					{
						bReturnValue = appServiceExecutor.EndExecuteService(ar);
					}
					else if(iEDKEIExists)
					{
						return base.EndExecuteService(ar);
					}

					if(bReturnValue)
					{
						bReturnValue = base.PostServiceProcess(reqState.TaskName, ((VWMsgRequest) reqState).ServiceName);
					}

					return bReturnValue;
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : EndExecuteService(sServiceName = \"" + ((VWMsgRequest) reqState).ServiceName + "\")","ILBO0019",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}
			/// <summary>
			/// Names the single tab "mainpage" and registers it with the screen. The constructor
			/// runs this before InitializeLayoutControls and InitializeControls, which both add
			/// items to this tab.
			/// </summary>
			private void InitializeTabControls()
			{
				_mainpage.SetIdentity ( "mainpage" ) ;
				this.AddTabControl ( _mainpage ) ;

				if(iEDKEIExists)
				{
					base.InitializeTabControls();
				}
			}
			/// <summary>
			/// Names the save button and the two sections and adds each to _mainpage.
			/// GetLayoutControl resolves the same three names.
			/// </summary>
			private void InitializeLayoutControls()
			{
				_btnwiz_save.SetIdentity("btnwiz_save");
				_mainpage.AddLayoutControl("btnwiz_save");

				_hdrsec.SetIdentity("hdrsec");
				_mainpage.AddLayoutControl("hdrsec");

				_prjhdnsection.SetIdentity("prjhdnsection");
				_mainpage.AddLayoutControl("prjhdnsection");

				if(iEDKEIExists)
				{
					base.InitializeLayoutControls();
				}
			}
			/// <summary>
			/// Clears the tab object and, when iEDKEIExists is true, the base tabs. ResetControls
			/// calls this after the hidden fields and layout items are cleared and before the
			/// controls are registered again.
			/// </summary>
			public override void ResetTabControls()
			{
				_mainpage.Clear();
				if(iEDKEIExists)
				{
					base.ResetTabControls();
				}
			}
			/// <summary>
			/// Clears the button and both sections. The base class layout items are cleared only
			/// when iEDKEIExists is true.
			/// </summary>
			public override void ResetLayoutControls()
			{
				_btnwiz_save.Clear();
				_hdrsec.Clear();
				_prjhdnsection.Clear();
				if(iEDKEIExists)
				{
					base.ResetLayoutControls();
				}
			}
			/// <summary>
			/// Both "mainpage" and the empty name resolve to _mainpage, consistent with
			/// GetDisplayURL treating an empty tab name as this screen's own page. Every other name
			/// is passed to the base class with no iEDKEIExists check. Errors are recorded as
			/// ILBO0105.
			/// </summary>
			public override ITabControl GetTabControl (string tabName)
			{
				try
				{
					switch(tabName)
					{
						case "mainpage" :
						case "" :
							return _mainpage;
					}
					return base.GetTabControl(tabName);
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetTabControl(tabName = \""+ tabName + "\")","ILBO0105",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Matches the three layout names case-sensitively. Any other name, including a
			/// differently cased one, is answered by the base class regardless of iEDKEIExists.
			/// Errors are recorded as ILBO0104.
			/// </summary>
			public override ILayoutControl GetLayoutControl(string layoutControlName)
			{
				try
				{
					switch(layoutControlName)
					{
						case "btnwiz_save" : return this._btnwiz_save;
						case "hdrsec" : return this._hdrsec;
						case "prjhdnsection" : return this._prjhdnsection;
					}
					return base.GetLayoutControl(layoutControlName);
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetLayoutControl(layoutControlName = \""+ layoutControlName + "\")","ILBO0104",exp.Message);
					throw new Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Only traces and delegates to the base class; this screen adds no update handling of
			/// its own. Failures, including a null nodeScreenInfo hit by the trace, are recorded as
			/// ILBO0010 and rethrown wrapped.
			/// </summary>
			public override void UpdateScreenData(String sTabName, XmlNode nodeScreenInfo)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\""+ nodeScreenInfo.OuterXml +"\")",
						"ezwizard_linkui "
					);
					base.UpdateScreenData(sTabName, nodeScreenInfo);
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\""+ nodeScreenInfo.OuterXml +"\")","ILBO0010",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Builds the screen-info XML for display. On the first call for a document, meaning no
			/// trpi/scri/ii exists yet, it creates ii with dst="1" and resets SCT_SETPAGE_STATUS to
			/// "0". For the empty tab name it also sets the active tab and the ttype attribute. It
			/// then adds dti and the control-info and layout-info elements. Later calls reuse ii
			/// and ci.
			/// </summary>
			public override void GetScreenData(String sTabName, XmlNode nodeScreenInfo )
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\""+ nodeScreenInfo.OuterXml +"\")",
						"ezwizard_linkui "
					);
					XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;

					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];

					IContext appContext = appSManager.GetContextObject();

					IAuthorizedActivitiesAndOULists authActOUInfo = appSManager.GetAuthorizedInfoObject();

					XmlElement eltScreenInfo;
					XmlElement eltDataInfo;
					XmlElement controlInfoElement;
					XmlNode layoutInfoElement;

					// The presence of ii marks the document as already prepared, so this whole
					// block runs at most once per document.
					if(xmlDom.SelectSingleNode("trpi/scri/ii") == null)
					{
						eltScreenInfo = xmlDom.CreateElement("ii");
						nodeScreenInfo.AppendChild(eltScreenInfo);
						eltScreenInfo.SetAttribute("dst", "1");

						appContext.SetContextValue("SCT_SETPAGE_STATUS","0");
						if(sTabName == string.Empty)
						{
							// ICT_ACTIVE_TAB is cast to string, so a non-string value stored under
							// that name throws InvalidCastException here.
							eltScreenInfo.SetAttribute("at" , (string)GetContextValue("ICT_ACTIVE_TAB"));

							if(((string)appContext.GetContextValue("SCT_LASTTASK_TYPE") == "HELP") && ( GetContextValue("ICT_PARENTILBO") != null ) )
							{
								// Checking if HelpTaskType is "" (empty) or null will not work as there are cases when HelpTaskType is set to "" in scenarios that matters for us.
								if(appContext.GetContextValue("ICT_HELPTASK_TYPE") == null)
								{
								// This is a case when the Help is executed from a link & it apparently seems the first task in the ILBO
								// To consider it the HELP Task Type, we need to copy it to ICT_HELPTASK_TYPE, before we reset it (just after this if-else)
									SetContextValue("ICT_HELPTASK_TYPE",appContext.GetContextValue("SCT_LASTTASK_TYPE"));
								}
							}
							// Example: help run from a link as this screen's first task.
							// ICT_HELPTASK_TYPE starts null, and the copy above sets it to "HELP".
							// The ttype attribute therefore becomes "HELP", and SCT_LASTTASK_TYPE
							// is reset to an empty string.
							if( (string)GetContextValue("ICT_HELPTASK_TYPE") == "HELP")
							{
								eltScreenInfo.SetAttribute("ttype", "HELP");
								appContext.SetContextValue("SCT_LASTTASK_TYPE","");
							}
							else
							{
								// If the 1st task in the ILBO is not Help we mark the ILBO as a Normal ILBO (not Help) at this point
								SetContextValue("ICT_HELPTASK_TYPE","NOTHELP");
								// The stored "NOTHELP" is no longer null, so later documents skip
								// the copy in the block above. Their ttype stays "NOTHELP" unless
								// ICT_HELPTASK_TYPE is set to "HELP" by some other call.
								eltScreenInfo.SetAttribute("ttype", "NOTHELP");
							}
						}

						// dti is created only in this first-call branch, after ii and its
						// attributes.
						eltDataInfo = xmlDom.CreateElement("dti");
						nodeScreenInfo.AppendChild(eltDataInfo);

						controlInfoElement = GetControlInfoElement(xmlDom, nodeScreenInfo);
						layoutInfoElement = GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
					}
					else
					{
						// Later calls reuse the ii and ci elements found in the document instead
						// of appending new ones.
						eltScreenInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
						controlInfoElement = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
					}

					// The tab name is lowered for the switch, so a null name throws here, and the
					// outer catch records it as ILBO0016.
					switch (sTabName.ToLower())
					{
						case 	"":
						{
							// For the screen's own page a base failure is only traced. The caller
							// still receives the ii, dti and info elements built above.
							try
							{
								base.GetScreenData(sTabName,nodeScreenInfo);
							}
							catch (System.Exception exp)
							{
								System.Diagnostics.Trace.WriteLineIf
								(
									SessionManager.m_ILActTraceSwitch.TraceError,
									exp.Message,
									"ezwizard_linkui : GetScreenData"
								);
							}
							break;
						}
						default :
						{
							// For any other tab, errors from the base class propagate to the outer
							// catch and are recorded as ILBO0016 before the wrapped rethrow.
							base.GetScreenData(sTabName, nodeScreenInfo);
							break;
						}
					}
				}
				catch (System.Exception exp)
				{
					FillMessageObject("ezwizard_linkui : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",exp.Message);
					throw new System.Exception(exp.Message, exp);
				}
			}

			/// <summary>
			/// Adds one message to the session message object with the error number, the text and
			/// the calling method's label, an empty fourth argument and the fixed "5". Every catch
			/// in this class calls it before rethrowing or returning false. Its own failures are
			/// caught and only traced, so the caller's rethrow or false return still takes place.
			/// </summary>
			private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
			{
				try
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceInfo,
						"FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")",
						"ezwizard_linkui "
					);
					// Reads the session manager the same way as the other methods, so a missing
					// session entry ends in the trace-only catch below.
					ISessionManager appSManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];

					IMessage appMessageObject = appSManager.GetMessageObject();

					appMessageObject.AddMessage(sErrNumber, sErrMessage, sMethod,string.Empty,"5");
				}
				catch (System.Exception exp)
				{
					System.Diagnostics.Trace.WriteLineIf
					(
						SessionManager.m_ILActTraceSwitch.TraceError,
						exp.Message,
						"ezwizard_linkui : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")"
					);
				}
			}
		}//End of class ezwizard_linkui : CILBO
	}//End of namespace ezwizard

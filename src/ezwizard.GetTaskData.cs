/*
 * Builds the response data for the ezwizard screen after a task runs. From the active tab and the
 * task name, it renders chosen controls into the controls-info element of the screen-info XML. It
 * passes the names of other tabs the task touched to AddDirtyTab. This path runs only when the
 * context value ICT_INLINE_TAB is exactly the string "1"; otherwise ObsoleteGetTaskData handles
 * the request. On the inline path, the base class's GetTaskData runs last with the same arguments.
 * Any exception goes to FillMessageObject with the call's arguments and is rethrown wrapped, so
 * callers see a plain Exception whose InnerException is the original.
 */
using System;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using enx = Ramco.VW.RT.Web.Core.ServiceExecutor;
using System.Web;
using Ramco.VW.RT.State;
using System.Xml.Xsl;
using Ramco.VW.RT.AsyncResult;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;
using System.Data.Common;



namespace ezwizard
{
  sealed partial class ezwizard : CILBO
  {
    #region "Generated Code"
    /// <summary>
    /// Overrides the CILBO hook. On the inline path, sTabName and sTaskName are lower-cased with
    /// the current culture before matching, so "Wizard" and "wizard" pick the same branch, and a
    /// null name throws NullReferenceException inside the try. nodeScreenInfo must not be null,
    /// because both the trace line and the catch block read its OuterXml.
    /// </summary>
    public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
    {
      // Handle all errors in this method
      try
      {
        // The argument string is built before WriteLineIf tests m_ILActTraceSwitch.TraceInfo, so
        // nodeScreenInfo.OuterXml is serialized on every call. The line itself is written only
        // when info-level tracing is on, under the category "ezwizard ".
        System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizard ");

        // The as-cast yields null when the context value is missing or is not a string, and null
        // never equals "1". So anything but the exact string "1", such as "true" or a boxed
        // integer 1, takes the ObsoleteGetTaskData path.
        if ((this.GetContextValue("ICT_INLINE_TAB") as string) == "1")
        {

          ISessionManager objSM;
          // Reads the object stored in the ASP.NET session under the key "SessionManager". If
          // another type is stored there, the cast throws InvalidCastException. If the entry is
          // missing, objSM is null and the next line throws NullReferenceException. Either failure
          // ends in the catch below and is rethrown.
          objSM = (ISessionManager)HttpContext.Current.Session["SessionManager"];
          Ramco.VW.RT.Web.Core.IContext context = objSM.GetContextObject();

          // Every element created below belongs to the document that owns nodeScreenInfo. oDoc is
          // captured here, so it keeps pointing at the original document even if a
          // GetTaskData_Tree call later reassigns nodeScreenInfo through its ref parameter.
          XmlDocument oDoc = nodeScreenInfo.OwnerDocument;
          XmlElement eleControlsInfo = null, eleScreenInfo = null;

          // eleControlsInfo is the one target for every RenderAsXML call in the switch. It is
          // fixed here, before any branch runs, so the controls rendered in a branch are appended
          // to the same element in the order the calls appear.
          eleControlsInfo = GetControlInfoElement(oDoc, nodeScreenInfo);
          XmlNode eleLayoutControlsInfo = GetLayoutControlInfoElement(oDoc, nodeScreenInfo);


          // The XPath is evaluated from the document node, so it matches only when the root
          // element is named trpi and has a scri child holding an ii element. When nothing
          // matches, a new ii element is created and appended under nodeScreenInfo instead.
          if (oDoc.SelectSingleNode("trpi/scri/ii") == null)
          {
            eleScreenInfo = oDoc.CreateElement("ii");
            nodeScreenInfo.AppendChild(eleScreenInfo);
          }
          else
            eleScreenInfo = oDoc.SelectSingleNode("trpi/scri/ii") as XmlElement;
          // elem is never assigned in this method, so every AddDirtyTab call below receives null
          // as its second argument; only the document and the tab name differ between those calls.
          XmlElement elem = null;

          // The outer switch picks the task and the inner switch picks the active tab. In most
          // branches, if the active tab holds the controls the task touches, those controls are
          // rendered into eleControlsInfo. Otherwise that tab's name is passed to AddDirtyTab and
          // nothing is rendered. A task name with no case, like the seven empty cases, renders
          // nothing and goes straight to base.GetTaskData.
          switch (sTaskName.ToLower())
          {
            #region "GetTaskData"
            // On the wizard tab, seven single-value controls and two list controls are rendered,
            // then m_conTree adds its own part. The same nine controls and tree call recur for
            // ezwmainscapplsrtr, ezwmainscmodlsatr, ezwmainscmodlsgtr and ezwmainscmodlsmtr, so
            // keeping these tasks alike means editing all five branches.
            case "ezw_mainsctvwbusui":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  // Throughout this method, the list controls whose names start with m_conml are
                  // rendered with RenderType.None, and single-value controls with
                  // RenderType.Optimum. m_condspwizard_hdn_ctrl in the ezwmainsccreatetr branch is
                  // the only non-list control given RenderType.None.
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  // htContextItems and nodeScreenInfo are both passed by ref, so the tree control
                  // may replace either one. The closing base.GetTaskData call receives whatever
                  // nodeScreenInfo holds afterwards, while oDoc and eleControlsInfo keep the
                  // values taken before the switch.
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);

                  break;
                default:
                  // For every tab other than wizard nothing is rendered; only the name "wizard"
                  // goes to AddDirtyTab, whichever tab is actually active.
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // The four header controls are rendered before the tab switch, so they go out whatever
            // the active tab is. Then each of the six known tabs renders its own controls and
            // passes the other five names to AddDirtyTab. For example, with sTabName "notepad",
            // m_contxtnhdrc1 is rendered and bookmark, businessprocess, myinbox, mytools and
            // wizard are passed on.
            case "ezwmainscapplsdtr":
              m_conhdnhdncustomer.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              m_conhdnhdnproject.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              m_contxtmhdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              switch (sTabName.ToLower())
              {
                case "bookmark":
                  // The bookmark tab adds only its header text; the five other tab names follow in
                  // the fixed order used by every case of this switch.
                  m_contxtbmhdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "businessprocess":
                  m_contxtbphdrsec1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "myinbox":
                  // The inbox tab renders nine single-value search and view controls plus the
                  // message list. It is the largest tab set in this task.
                  m_conchkchksearchsubonly.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conchksetasdefault1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbcmbsearchby.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbcmbviewby.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcmbsearchfromdate.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcmbsearchtodate.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomment1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtperformedaction.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttxtviewby.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "mytools":
                  m_contxttoolshdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "notepad":
                  m_contxtnphdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "wizard":
                  // Unlike the wizard case under ezw_mainsctvwbusui or under ezwmainscselmottr,
                  // this wizard case also renders m_conmlmodulelistml, making ten controls before
                  // the tree call.
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlmodulelistml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  // The tree call runs before the five AddDirtyTab calls. Those calls use oDoc,
                  // which was captured earlier, so they are not affected if the tree call replaces
                  // nodeScreenInfo.
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  break;
                default:
                  // An unrecognised tab means none of the six tabs was rendered, so all six names,
                  // wizard included, are passed to AddDirtyTab.
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // This task and the next render nothing and pass no tab name; control still falls
            // through to base.GetTaskData after the switch.
            case "ezwmainscapplseui":
              break;
            case "ezwmainscapplsmlk":
              break;
            case "ezwmainscapplsrtr":
              // Identical in content to the ezw_mainsctvwbusui branch: nine controls and the tree
              // on the wizard tab, otherwise only "wizard" goes to AddDirtyTab.
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Only the message list is refreshed on the inbox tab. Any other active tab causes
            // "myinbox" to be passed to AddDirtyTab.
            case "ezwmainscbtngovtr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // On the wizard1 tab this renders the activity and wizard name, description and hidden
            // key fields, then the step list. It also renders m_condspwizard_hdn_ctrl, which no
            // other branch renders.
            case "ezwmainsccreatetr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_condspwizard_hdn_ctrl.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // The wizard tab gets only the two wizard header texts and the selected activity list.
            // There is no tree call, unlike the other wizard-tab branches that render the
            // view-type fields.
            case "ezwmainsccrtwirtr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Same shape as ezwmainscbtngovtr: the message list on myinbox, otherwise only that
            // tab name passed on.
            case "ezwmainscdelet1ui":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // m_contxthdrtextctrl is rendered before the tab switch, so it goes out on every tab,
            // including tabs where the only other effect is passing "myinbox" to AddDirtyTab. No
            // other branch renders it.
            case "ezwmainscdeletatr":
              m_contxthdrtextctrl.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  // The set-as-default check, comment text and message list rendered here are the
                  // same three controls as in ezwmainscdeletetr, ezwmainscgetmestr and
                  // ezwmainscupdatetr.
                  m_conchksetasdefault1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomment1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // On the favorites tab only the favourites grid is rendered; any other tab passes
            // "favorites" on.
            case "ezwmainscdeletbtr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_conmlfavgrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            // Both favorites grids are rendered here, the category grid first; this is the only
            // branch that sends both in one response.
            case "ezwmainscdeletctr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_conmlcategorygrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlfavgrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            case "ezwmainscdeletetr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conchksetasdefault1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomment1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            case "ezwmainscezwz_vtr":
              break;
            // The menumap tab gets only m_conmlmenu; m_conmlroledetail, the other menumap list, is
            // rendered by ezwmainscgetdettr instead.
            case "ezwmainscfetch1tr":
              switch (sTabName.ToLower())
              {
                case "menumap":
                  m_conmlmenu.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "menumap");
                  break;
              }
              break;
            case "ezwmainscfetchbtr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_conmlfavgrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            // Renders the category grid alone, as ezwmainscsave1tr does, leaving the favourites
            // grid as it was.
            case "ezwmainscfetchctr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_conmlcategorygrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            // Only the message count text is rendered, not the message list, so the list on
            // myinbox keeps its earlier content.
            case "ezwmainscfetchetr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_contxtmessagecount.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // The menutag tab gets only its update-details grid. The four text fields on that tab
            // are rendered by ezwmainscupdatltr.
            case "ezwmainscfetchmtr":
              switch (sTabName.ToLower())
              {
                case "menutag":
                  m_conmlupdatedetailsgrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "menutag");
                  break;
              }
              break;
            // The only branch that renders m_conmlpreferencedetails; other tabs pass "preference"
            // to AddDirtyTab.
            case "ezwmainscfetchptr":
              switch (sTabName.ToLower())
              {
                case "preference":
                  m_conmlpreferencedetails.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "preference");
                  break;
              }
              break;
            // m_conmlroledetails rendered here on myinbox is a different field from
            // m_conmlroledetail rendered by ezwmainscgetdettr on menumap.
            case "ezwmainscfetchrtr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conmlroledetails.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            case "ezwmainscfetchstr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_conmlfavgrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            case "ezwmainscgetdettr":
              switch (sTabName.ToLower())
              {
                case "menumap":
                  m_conmlroledetail.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "menumap");
                  break;
              }
              break;
            case "ezwmainscgetmestr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conchksetasdefault1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomment1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // Renders the activity name and description, plus m_contxtilbo_listedit, which appears
            // in no other branch.
            case "ezwmainscilbo_lui":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtilbo_listedit.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscinbox_tr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            case "ezwmainsclnkmanlk":
              break;
            // Same nine controls and tree call as ezw_mainsctvwbusui on the wizard tab.
            case "ezwmainscmodlsatr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // The wizard tab gets six controls, including m_conmlmodulelistml, but not the
            // view-type, view-text, business-process text or tree-node fields, and there is no
            // tree call. ezwmainscmodlsstr renders exactly this set.
            case "ezwmainscmodlsdtr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlmodulelistml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Same nine controls and tree call as ezw_mainsctvwbusui on the wizard tab.
            case "ezwmainscmodlsgtr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Same nine controls and tree call as ezw_mainsctvwbusui on the wizard tab.
            case "ezwmainscmodlsmtr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            case "ezwmainscmodlsstr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlmodulelistml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Only the module list is rendered; all other wizard-tab fields keep their prior
            // values.
            case "ezwmainscmodlstui":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_conmlmodulelistml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Like the ezwmainscsystemtr set but with m_conradsubscriptionlevel and without
            // m_conmlwizardml. This is the only branch that renders the subscription-level
            // control.
            case "ezwmainscnew_aitr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conradsubscriptionlevel.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Renders only the activity name, key and description, with none of the wizard name,
            // description or key fields.
            case "ezwmainscnew_athp":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscperfortr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // On favorites only the category grid is rendered; any other tab passes "favorites"
            // on.
            case "ezwmainscsave1tr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_conmlcategorygrid.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            // Only the favorites content text is rendered.
            case "ezwmainscsavefatr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_contxtfavoritescontent.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            case "ezwmainscsaveprtr":
              break;
            // Renders the activity name and shortcut key texts on favorites; neither favorites
            // grid is touched.
            case "ezwmainscsaveustr":
              switch (sTabName.ToLower())
              {
                case "favorites":
                  m_contxtactivitynamefav.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtshortcutkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "favorites");
                  break;
              }
              break;
            // Same layout as ezwmainscapplsdtr: four header controls for every tab, then per-tab
            // rendering with the other five names passed on. The wizard case here leaves out
            // m_conmlmodulelistml, so it renders nine controls before the tree call rather than
            // ten.
            case "ezwmainscselmottr":
              m_conhdnhdncustomer.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              m_conhdnhdnproject.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              m_contxtmhdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
              switch (sTabName.ToLower())
              {
                case "bookmark":
                  m_contxtbmhdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "businessprocess":
                  m_contxtbphdrsec1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "myinbox":
                  m_conchkchksearchsubonly.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conchksetasdefault1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbcmbsearchby.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbcmbviewby.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcmbsearchfromdate.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcmbsearchtodate.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomment1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtperformedaction.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttxtviewby.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "mytools":
                  m_contxttoolshdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "notepad":
                  m_contxtnphdrc1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
                case "wizard":
                  m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_concmbmodlst_businessprocess.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlselmod_list_activityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  break;
                default:
                  // As in the ezwmainscapplsdtr branch, an unknown tab passes all six tab names to
                  // AddDirtyTab.
                  AddDirtyTab(oDoc, elem, "bookmark");
                  AddDirtyTab(oDoc, elem, "businessprocess");
                  AddDirtyTab(oDoc, elem, "myinbox");
                  AddDirtyTab(oDoc, elem, "mytools");
                  AddDirtyTab(oDoc, elem, "notepad");
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            // Renders the activity and wizard texts and the wizard list, but not the step list or
            // any hidden key. It is the only wizard1 branch with the wizard list and no step list.
            case "ezwmainscstepdilk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Seven activity and wizard fields, including the three hidden keys, plus the step
            // list; ezwmainscwizadelk renders the same set.
            case "ezwmainscstepdllk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Four visible texts plus the step list, without the hidden keys; ezwmainscwizaratr
            // renders the same set.
            case "ezwmainscstepedlk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscsteplalk":
              break;
            // The full wizard1 set: seven fields including hidden keys, the wizard list and the
            // step list. ezwmainsctabfettr, ezwmainscuserwitr, ezwmainscwizadstr and
            // ezwmainscwizarllk render the same nine.
            case "ezwmainscsystemtr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainsctabfettr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainsctskwizlk":
              break;
            // Same three inbox controls as ezwmainscdeletetr; any other tab passes "myinbox" on.
            case "ezwmainscupdatetr":
              switch (sTabName.ToLower())
              {
                case "myinbox":
                  m_conchksetasdefault1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomment1.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlmessageml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "myinbox");
                  break;
              }
              break;
            // Renders the four menutag text fields, activity, component, ilbo name and launch
            // time, but not the grid that ezwmainscfetchmtr refreshes.
            case "ezwmainscupdatltr":
              switch (sTabName.ToLower())
              {
                case "menutag":
                  m_contxtactivityname3.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtcomponentname2.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtilboname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtlaunchdatetime.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "menutag");
                  break;
              }
              break;
            case "ezwmainscuserwitr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Renders fourteen hidden fields describing the from-step, launch target, return
            // values and wizard step. None of the visible wizard1 fields or lists are included.
            case "ezwmainscvalidatr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_conhdnfrom_step_current_ilbo.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnfrom_step_current_tab.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnfrom_step_start_ilbo.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnfrom_wizard_step.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnfrom_wizard_step_seq.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnlaunch_activity.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnlaunch_component.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnlaunch_ui.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnreturn_displaytext.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnreturn_header_param.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_group_name.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_name.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_step_name.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_step_seq.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Only the application list is rendered on the wizard tab.
            case "ezwmainscwiz_fitr":
              switch (sTabName.ToLower())
              {
                case "wizard":
                  m_conmlapplist_ml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard");
                  break;
              }
              break;
            case "ezwmainscwizadelk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscwizadstr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscwizaratr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscwizarllk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Four visible texts plus the wizard and step lists, without hidden keys;
            // ezwmainscwizarulk renders the same set.
            case "ezwmainscwizarnlk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // The full wizard1 set plus m_conmlactivityml, which is rendered in this branch only,
            // ahead of the wizard and step lists.
            case "ezwmainscwizarptr":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_activitykey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnnew_wizardkey.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conhdnwizard_type_key.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlactivityml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            case "ezwmainscwizarulk":
              switch (sTabName.ToLower())
              {
                case "wizard1":
                  m_condspnew_activityname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_activitydesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizarddesc.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_contxtnew_wizardname.RenderAsXML(RenderType.Optimum, eleControlsInfo);
                  m_conmlwizardml.RenderAsXML(RenderType.None, eleControlsInfo);
                  m_conmlwizardstepml.RenderAsXML(RenderType.None, eleControlsInfo);
                  break;
                default:
                  AddDirtyTab(oDoc, elem, "wizard1");
                  break;
              }
              break;
            // Task names not listed above, and the seven empty cases, render nothing and pass no
            // tab name before base.GetTaskData runs.
            default:

              break;
              #endregion "GetTaskData"
          }
          // Runs only on the inline path and after the switch, so every control rendered above is
          // already in the document when the base method is called. The ObsoleteGetTaskData path
          // does not reach this call.
          base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
        }
        else
          ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
      }
        #region "Catch"
      catch (Exception ex)
      {
        // FillMessageObject receives a description with the call's arguments, the code "ILBO0017"
        // and the exception's message.
        FillMessageObject("ezwizard : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", ex.Message);

        // Wraps the caught exception in a new Exception with the same message, so callers that
        // catch a specific type such as XmlException see only Exception and must read
        // InnerException for the original type and stack trace.
        throw new Exception(ex.Message, ex);
      }
        #endregion "Catch"
    }
    #endregion "Generated Code"
  }
}

/*
 * Builds and moves the business process tree between a per-request context dictionary and screen
 * XML. GetTaskData_Tree takes the output data and service name from the session's service executor
 * and runs ProcessTree. ProcessTree picks the tree control for that service, fills the default
 * node image table and hands both to a shared Treecontrol, which fills the context.
 * GetScreenData_Tree then deep-copies the tree into the response, and UpdateScreenData_Tree copies
 * a posted selection back onto it. The image table and the Treecontrol instance are shared by all
 * calls until Clear empties and nulls them.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using Ramco.VW.RT.Web.Core;
using System.Xml;
using Plf.Ui.Ramco.Utility;


namespace ezwizard
{
    /// <summary>
    /// class for the Tree-Control Interface Operations
    /// </summary>
    public class ezwizard_tr
    {

        /// <summary>
        /// Node image table keyed as control~~nodetype~~imageproperty, for example
        /// "businessprocesstree~~root~~vwt_openimage" maps to the open-folder image; filled by
        /// Set_DefaultNodeConfig_Tree and passed whole to Treecontrol.PopulateTreeContext.
        /// </summary>
        private Dictionary<String, Object> oDefaultNTConfig = new Dictionary<string, object>();

        /// <summary>
        /// One Treecontrol serves both PopulateTreeContext and ResetTreeControls for the life of
        /// this object; Clear releases it.
        /// </summary>
        private Treecontrol oTreeControl = new Treecontrol();



        /// <summary>
        /// Returns true when the tree context was populated, and false if any step threw; the
        /// exception itself is discarded.
        /// </summary>
        public bool ProcessTree(ref Dictionary<string, object> cContextItemsTree, string sOutMTD, string sServiceName)
        {
            // A null service name makes ToLower throw inside this try, so the method returns false
            // instead of propagating.
            try
            {
                //Get the Tree initialization

                string[] sTreeControl = null;

                string[] sClearTreeControls = null;

                // Each of the eight listed services fills and clears the same single control,
                // "businessprocesstree"; any other service name leaves both arrays null and they
                // are passed on as null.
                switch (sServiceName.ToLower())
                {
                    case "ezwmscrsrapplsd":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrapplsm":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrapplsr":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrmodlsa":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrmodlsg":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrmodlsm":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrselmot":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                    case "ezwmscrsrtvwbus":
                        sTreeControl = new string[1];
                        sClearTreeControls = new string[1];
                        sClearTreeControls[0] = "businessprocesstree";
                        sTreeControl[0] = "businessprocesstree";
                        break;
                }

                // Must run before PopulateTreeContext so the image table is filled; on a second
                // call on the same instance the first duplicate Add throws inside that method,
                // which catches it, so the table keeps its first entries and this method continues
                // normally.
                Set_DefaultNodeConfig_Tree();

                PopulateTreeContext(ref cContextItemsTree, sOutMTD, sTreeControl, sClearTreeControls, oDefaultNTConfig);

            }
            catch (Exception ex)
            {
                // The condition is the constant false, so nothing is ever traced; only the false
                // return value reports the failure.
                System.Diagnostics.Trace.WriteLineIf(false, "ProcessTree", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// this method would fill the default node image configuration of the tree
        /// </summary>
        public Object Set_DefaultNodeConfig_Tree()
        {
            // Each key is added with Dictionary.Add, which throws on a duplicate key, so the
            // entries below are expected to go into an empty table; 3 node types (businessprocess,
            // root, subprocess) times 8 image properties gives 24 entries.
            try
            {
                //Update the Tree Images using the Control name  and Node Type(ex:folder or root)

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_openimage", "../Themes/Treecontrol/Images/folderopen.gif");

                // The not-expanded and expandable properties both use the not-expandable image,
                // here and for the other two node types.
                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_notexpandedimage", "../Themes/Treecontrol/Images/notexpandable.gif");

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_expandableimage", "../Themes/Treecontrol/Images/notexpandable.gif");

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_expandedimage", "../Themes/Treecontrol/Images/expanded.gif");

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_closeimage", "../Themes/Treecontrol/Images/folder.gif");

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_checkimage", "../Themes/Treecontrol/Images/folder.gif");

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~vwt_uncheckimage", "../Themes/Treecontrol/Images/unchecked.gif");

                oDefaultNTConfig.Add("businessprocesstree~~businessprocess~~chkbox_parial_chkimg", "../Themes/Treecontrol/Images/partchecked.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_openimage", "../Themes/Treecontrol/Images/folderopen.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_notexpandedimage", "../Themes/Treecontrol/Images/notexpandable.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_expandableimage", "../Themes/Treecontrol/Images/notexpandable.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_expandedimage", "../Themes/Treecontrol/Images/expanded.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_closeimage", "../Themes/Treecontrol/Images/folder.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_checkimage", "../Themes/Treecontrol/Images/folder.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~vwt_uncheckimage", "../Themes/Treecontrol/Images/unchecked.gif");

                oDefaultNTConfig.Add("businessprocesstree~~root~~chkbox_parial_chkimg", "../Themes/Treecontrol/Images/partchecked.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_openimage", "../Themes/Treecontrol/Images/folderopen.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_notexpandedimage", "../Themes/Treecontrol/Images/notexpandable.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_expandableimage", "../Themes/Treecontrol/Images/notexpandable.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_expandedimage", "../Themes/Treecontrol/Images/expanded.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_closeimage", "../Themes/Treecontrol/Images/folder.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_checkimage", "../Themes/Treecontrol/Images/folder.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~vwt_uncheckimage", "../Themes/Treecontrol/Images/unchecked.gif");

                oDefaultNTConfig.Add("businessprocesstree~~subprocess~~chkbox_parial_chkimg", "../Themes/Treecontrol/Images/partchecked.gif");

                // The return value carries no data: both the normal and the failure path return
                // null, so callers cannot tell whether the table was filled.
                return null;
            }
            catch (Exception ex)
            {
                // A failure here, such as a duplicate key or a table already nulled by Clear, is
                // swallowed, leaving whatever entries were added before the throw.
                System.Diagnostics.Trace.WriteLineIf(false, "Set_DefaultNodeConfig_Tree", ex.Message);
                return null;
            }
        }



        /// <summary>
        /// this method would do all the necessary operations to build the tree context
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        /// <param name="sOutMTD">business outdata</param>
        /// <param name="sTreeControl">tree control name</param>
        /// <param name="sClearTreeControls">tree control need to reset</param>
        /// <param name="oDefaultNTConfig">Default Node Image config information</param>
        public Object PopulateTreeContext(ref Dictionary<string, object> cContextItemsTree,
            string sOutMTD, string[] sTreeControl, string[] sClearTreeControls, Dictionary<string, object> oDefaultNTConfig)
        {
            // Delegates all work to the shared Treecontrol, passing the literal "ExtJs" as the
            // last argument. The oDefaultNTConfig parameter hides the field of the same name, so
            // whatever table the caller passes is used.
            return oTreeControl.PopulateTreeContext(ref cContextItemsTree, sOutMTD, sTreeControl, sClearTreeControls, oDefaultNTConfig, "ExtJs");
        }

        /// <summary>
        /// this method would update the node with its new node details
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        /// <param name="sTabName">tree control name</param>
        /// <param name="sTaskName">node detail collection name / task name</param>
        /// <param name="pScreenInfoNode">selected node details</param>
        public bool Update_TaskData_Tree(ref Dictionary<string, object> cContextItemsTree, string sTabName, string sTaskName, ref XmlNode pScreenInfoNode)
        {
            return false;
        }

        /// <summary>
        /// this method would build the tree context from the answer of the service the task ran, and render it
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        /// <param name="sTabName">tab name</param>
        /// <param name="sTaskName">task name</param>
        /// <param name="pScreenInfoNode">screen information of the response</param>
        public bool GetTaskData_Tree(ref Dictionary<string, object> cContextItemsTree, string sTabName, string sTaskName, ref XmlNode pScreenInfoNode)
        {
            // Needs a live HTTP request whose session holds an ISessionManager under
            // "SessionManager"; a missing context or session, or a wrong type, throws here and is
            // not caught by this method. sTaskName is not used.
            IServiceExecutor oServiceExecutor = ((ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"]).GetServiceExecutor();

            // The service executor supplies both the output data and the service name, so the
            // service that last ran decides which tree is built.
            if (!ProcessTree(ref cContextItemsTree, oServiceExecutor.OutMTD, oServiceExecutor.ServiceName))
                return false;

            // Rendering runs only after a successful ProcessTree, so the context holds a freshly
            // built tree when it is copied into the screen node.
            return GetScreenData_Tree(ref cContextItemsTree, sTabName, ref pScreenInfoNode);
        }

        /// <summary>
        /// this method would render the tree held in the context
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        /// <param name="sTabName">tab name</param>
        /// <param name="pScreenInfoNode">screen information of the response</param>
        public bool GetScreenData_Tree(ref Dictionary<string, object> cContextItemsTree, string sTabName, ref XmlNode pScreenInfoNode)
        {
            Object oTree = null;

            // Returns false without touching pScreenInfoNode when the context holds no
            // "businessprocesstree" entry; sTabName is not used.
            if (!cContextItemsTree.TryGetValue("businessprocesstree", out oTree))
                return false;

            // The stored tree belongs to another XmlDocument, so it is deep-imported into the
            // screen node's document before appending; the context keeps its own copy. A stored
            // value that is not an XmlNode makes the cast throw.
            pScreenInfoNode.AppendChild(pScreenInfoNode.OwnerDocument.ImportNode((XmlNode)oTree, true));

            return true;
        }

        /// <summary>
        /// this method would take the node selected in the tree into the context
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        /// <param name="sTabName">tab name</param>
        /// <param name="pScreenInfoNode">screen information posted</param>
        public bool UpdateScreenData_Tree(ref Dictionary<string, object> cContextItemsTree, string sTabName, ref XmlNode pScreenInfoNode)
        {
            Object oTree = null;

            // Looks only at direct children named c whose i attribute is "businessprocesstree";
            // when more than one matches, only the first is used.
            XmlElement oSelectedNode = pScreenInfoNode.SelectSingleNode("c[@i='businessprocesstree']") as XmlElement;

            if (oSelectedNode == null)
                return false;

            // The posted element is removed from the caller's screen node before the context is
            // checked, so it is gone even when the method then returns false.
            pScreenInfoNode.RemoveChild(oSelectedNode);

            // When the tree is in the context, only its sel attribute is overwritten with the
            // posted one; the rest of the stored tree is unchanged.
            if (!cContextItemsTree.TryGetValue("businessprocesstree", out oTree))
                return false;

            ((XmlElement)oTree).SetAttribute("sel", oSelectedNode.GetAttribute("sel"));

            return true;
        }

        /// <summary>
        /// this method would reset the tree
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        public bool ResetTreeControls(ref Dictionary<string, object> cContextItemsTree)
        {
            // Builds the same one-element control list that ProcessTree uses and asks the shared
            // Treecontrol to reset those controls in the context.
            string[] sTreeControl = null;

            try
            {
                sTreeControl = new string[1];

                sTreeControl[0] = "businessprocesstree";

                // Any exception, including one from a Treecontrol already released by Clear, falls
                // to the catch and yields false.
                return oTreeControl.ResetTreeControls(ref cContextItemsTree, sTreeControl);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(false, "ResetTreeControls", ex.Message);

            }

            return false;

        }

        /// <summary>
        /// this method would basically clean up/dispose the objects used in the interface
        /// </summary>
        public void Clear()
        {
            // Both objects are emptied before their references are dropped, because Clear on the
            // Treecontrol needs the live reference. After this, later calls on this object hit
            // null fields; a second Clear throws, since nothing here catches it.
            oTreeControl.Clear();
            oDefaultNTConfig.Clear();

            oTreeControl = null;

            oDefaultNTConfig = null;

        }


    }
}

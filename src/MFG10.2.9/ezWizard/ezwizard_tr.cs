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

        private Dictionary<String, Object> oDefaultNTConfig = new Dictionary<string, object>();

        private Treecontrol oTreeControl = new Treecontrol();



        public bool ProcessTree(ref Dictionary<string, object> cContextItemsTree, string sOutMTD, string sServiceName)
        {
            try
            {
                //Get the Tree initialization

                string[] sTreeControl = null;

                string[] sClearTreeControls = null;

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

                Set_DefaultNodeConfig_Tree();

                PopulateTreeContext(ref cContextItemsTree, sOutMTD, sTreeControl, sClearTreeControls, oDefaultNTConfig);

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(false, "ProcessTree", ex.Message.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// this method would fill the default node image configuration of the tree
        /// </summary>
        public Object Set_DefaultNodeConfig_Tree()
        {
            try
            {
                //Update the Tree Images using the Control name  and Node Type(ex:folder or root)

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folderopen.gif", "businessprocesstree~~businessprocess~~vwt_openimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/notexpandable.gif", "businessprocesstree~~businessprocess~~vwt_notexpandedimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/notexpandable.gif", "businessprocesstree~~businessprocess~~vwt_expandableimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/expanded.gif", "businessprocesstree~~businessprocess~~vwt_expandedimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folder.gif", "businessprocesstree~~businessprocess~~vwt_closeimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folder.gif", "businessprocesstree~~businessprocess~~vwt_checkimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/unchecked.gif", "businessprocesstree~~businessprocess~~vwt_uncheckimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/partchecked.gif", "businessprocesstree~~businessprocess~~chkbox_parial_chkimg");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folderopen.gif", "businessprocesstree~~root~~vwt_openimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/notexpandable.gif", "businessprocesstree~~root~~vwt_notexpandedimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/notexpandable.gif", "businessprocesstree~~root~~vwt_expandableimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/expanded.gif", "businessprocesstree~~root~~vwt_expandedimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folder.gif", "businessprocesstree~~root~~vwt_closeimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folder.gif", "businessprocesstree~~root~~vwt_checkimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/unchecked.gif", "businessprocesstree~~root~~vwt_uncheckimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/partchecked.gif", "businessprocesstree~~root~~chkbox_parial_chkimg");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folderopen.gif", "businessprocesstree~~subprocess~~vwt_openimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/notexpandable.gif", "businessprocesstree~~subprocess~~vwt_notexpandedimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/notexpandable.gif", "businessprocesstree~~subprocess~~vwt_expandableimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/expanded.gif", "businessprocesstree~~subprocess~~vwt_expandedimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folder.gif", "businessprocesstree~~subprocess~~vwt_closeimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/folder.gif", "businessprocesstree~~subprocess~~vwt_checkimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/unchecked.gif", "businessprocesstree~~subprocess~~vwt_uncheckimage");

                oDefaultNTConfig.Add("../Themes/Treecontrol/Images/partchecked.gif", "businessprocesstree~~subprocess~~chkbox_parial_chkimg");

                return null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(false, "Set_DefaultNodeConfig_Tree", ex.Message.ToString());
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
            Boolean oRetResult = false;

            return oRetResult;
        }

        /// <summary>
        /// this method would reset the tree
        /// </summary>
        /// <param name="cContextItemsTree">context item dictionary</param>
        public bool ResetTreeControls(ref Dictionary<string, object> cContextItemsTree)
        {
            string[] sTreeControl = null;

            try
            {
                sTreeControl = new string[1];

                sTreeControl[0] = "businessprocesstree";

                return oTreeControl.ResetTreeControls(ref cContextItemsTree, sTreeControl);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(false, "ResetTreeControls", ex.Message.ToString());

            }

            return false;

        }

        /// <summary>
        /// this method would basically clean up/dispose the objects used in the interface
        /// </summary>
        public void Clear()
        {
            oTreeControl.Clear();
            oDefaultNTConfig.Clear();

            oTreeControl = null;

            oDefaultNTConfig = null;

        }


    }
}

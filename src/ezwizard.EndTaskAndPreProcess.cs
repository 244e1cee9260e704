/*
 * Finishes asynchronous tasks and runs the pre-processing stages for the ezwizard screen object.
 * EndPerformTask reads the task name from the request state and then does one of three things: it
 * completes a service call through EndExecuteService, completes a screen launch by storing the
 * target URL in the response state, or handles one of a few tasks in its own way. Results that
 * succeed then go through PostTaskExecution. PreProcess2 and PreProcess3 each run a single
 * service, with a synchronous form and a Begin/End pair that name the same service. When
 * iEDKEIExists is set, each stage also hands off to the matching base method. GetContextValue and
 * SetContextValue keep context entries in htContextItems but route three reserved names to
 * controls.
 */
using Ramco.VW.RT.Web;
using Ramco.VW.RT.Web.Core;

using System;

using System.Web;
using System.Diagnostics;
using Ramco.VW.RT.Web.Controls;
using System.Collections.Generic;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.State;
using System.Text.RegularExpressions;


namespace ezwizard
{
    internal sealed partial class ezwizard : CILBO
    {
        /// <summary>
        /// Completes the task started for this request and returns whether it succeeded. Service
        /// tasks return the EndExecuteService result, launch tasks return true after setting
        /// resState.TargetURL, and any exception inside the try block becomes a message and a false
        /// return.
        /// </summary>
        public override bool EndPerformTask(IAsyncResult ar)
        {
            // These casts and property reads sit outside the try block. If ar is not a
            // VWAsyncResult, the exception goes to the caller instead of being turned into an
            // ILBO0009 message.
            VWAsyncResult vwAsyncResult = ar as VWAsyncResult;
            VWRequestState reqState = vwAsyncResult.AsyncState as VWRequestState;
            VWResponseState resState = vwAsyncResult.ResponseState;
            try
            {   
                //Block Code to Perform the Execution Method - Pl enter added code as required
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ezwizard");
                //Variable for holding the completion status of (Performing Task, LaunchScreen, ExecuteService) 
                bool bReturnStatus = true;
                // The session-scoped manager supplies the launcher used below to turn a finished
                // launch into a URL.
                ISessionManager sessionManager = HttpContext.Current.Session["SessionManager"] as ISessionManager;
                IDataBroker dataBroker = sessionManager.GetDataBroker();
                IScreenObjectLauncher screenObjectLauncher = sessionManager.GetScreenObjectLauncher();
                IMessage messageObject = sessionManager.GetMessageObject();
                IReportManager reportManager = sessionManager.GetReportManager();
                IContext contextObject = sessionManager.GetContextObject();
            
                // The task name picks the completion path. A case that breaks, rather than
                // returning, falls through to the PostTaskExecution step after the switch.
                switch (reqState.TaskName)
                {
                // Service tasks like this one store the service outcome in bReturnStatus, so a
                // failed service skips PostTaskExecution and the method returns false.
                case "ezwmainscdelet1ui":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscapplsdtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscapplsrtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscbtngovtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainsccrtwirtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainsccreatetr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscdeletatr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscdeletbtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscdeletctr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscdeletetr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetch1tr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchbtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchetr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchmtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchptr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchrtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchstr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscfetchctr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscgetdettr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscgetmestr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscilbo_lui":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscinbox_tr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscmodlsatr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscmodlsdtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscmodlsgtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscmodlsmtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscmodlsstr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscmodlstui":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscnew_aitr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                // Gets its behaviour from the hidden txtperformedaction value instead of from the
                // task name. The value is split on "::#::", and at least ten segments are needed.
                // Index 4 is the action type, and indexes 8 and 9 are passed as the application
                // and screen. A shorter value throws IndexOutOfRangeException, which the catch
                // block turns into a message and a false return.
                case "ezwmainscperfortr":
                 IControl hiddenControl = GetControl("txtperformedaction");
                   string hidden_action = hiddenControl.GetControlValue("txtperformedaction");
                   string [] hidden_actionElements = System.Text.RegularExpressions.Regex.Split(hidden_action,"::#::");
                   // Lower-casing lets "Launch", "LAUNCH" and "launch" all match the comparisons
                   // below.
                   string strActionType = hidden_actionElements[4].ToLower();
                   string sEdkApp = hidden_actionElements[8].ToLower();
                   string sEdkScreen = hidden_actionElements[9].ToLower();
                   string sActionDetails  = string.Empty;
                   
                   // Every branch of this if returns directly, so this task never reaches
                   // PostTaskExecution, whatever the action type.
                   if(strActionType == "launch")
                   {
                     // A plain launch finishes the asynchronous launch that was begun for this
                     // request and uses the URL it produces as the response target.
                     resState.TargetURL = screenObjectLauncher.EndLaunchScreenObject(ar);
                     return true;
                   }
                   else if(strActionType == "edklaunch")
                   {
                     // This branch does not call an End method on ar. It builds the target URL
                     // from segments 8 and 9, together with this screen's own name.
                     resState.TargetURL = screenObjectLauncher.LaunchEDKScreenObject(sEdkApp, sEdkScreen, "ezwizard", "ezwizard", "ezwizard");
                     return true;
                   }
                   else
                   {
                     // Any other action type is treated as a service call. Its result is returned
                     // as is, without running the post-task step.
                     bReturnStatus = EndExecuteService(ar);
                     if (!bReturnStatus) 
                     { 
                         return false; 
                     } 

                     return true; 
                   }
                   
                    
                case "ezwmainscsave1tr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscsavefatr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscsaveprtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscsaveustr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscselmottr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwizaratr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwizarptr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscsystemtr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainsctabfettr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezw_mainsctvwbusui":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscupdatltr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscupdatetr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscuserwitr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscvalidatr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwiz_fitr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwizadstr":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscapplsmlk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                // Launch-only tasks leave bReturnStatus true, so PostTaskExecution still runs
                // after the URL is stored.
                case "ezwmainsclnkmanlk":
                 resState.TargetURL = screenObjectLauncher.EndLaunchScreenObject(ar);
                 break;
                case "ezwmainscnew_athp":
                 resState.TargetURL = screenObjectLauncher.EndLaunchScreenObject(ar);
                 break;
                case "ezwmainscstepdilk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscstepdllk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscstepedlk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                // No completion work is done here, but bReturnStatus is still true, so the
                // post-task step still runs for this task.
                case "ezwmainscsteplalk":
                 break;
                case "ezwmainsctskwizlk":
                 resState.TargetURL = screenObjectLauncher.EndLaunchScreenObject(ar);
                 break;
                case "ezwmainscwizadelk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwizarllk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwizarnlk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                case "ezwmainscwizarulk":
                 //Execute Service completion
                 bReturnStatus = EndExecuteService(ar);
                 break;
                    

                // Decodes wizard details from the RVWRTQS_WIZARDDET query string, written as
                // comma-separated key:value pairs and lower-cased first. For example,
                // "ActnType:SaveTask,Step:2" becomes {actntype: savetask, step: 2}. If the
                // parameter is missing, ToLower throws on null, and the catch block reports it and
                // returns false.
                case "tskstdwizardlink":
                   string strQueryString = HttpContext.Current.Request.QueryString["RVWRTQS_WIZARDDET"].ToLower();
                   Dictionary<string, string> dicWizard = new Dictionary<string, string>();
                   // Dictionary.Add throws on a repeated key. For example, "actntype:a,actntype:b"
                   // ends in the catch block instead of keeping either value.
                   foreach (string pair in strQueryString.Split(','))
                   {
                       // A piece without a colon gives one element and is skipped. For "a:b:c"
                       // only "a" and "b" are used, and the rest is dropped.
                       string[] elements = pair.Split(':');
                       if (elements.Length > 1)
                           dicWizard.Add(elements[0], elements[1]);
                   }
                   // The lookup throws KeyNotFoundException if the query string had no actntype
                   // pair, which again ends in the catch block.
                   string ezwz_ActionType = dicWizard["actntype"];
                   
                   //if user is directed to save screen , do not open selection screen 
                   if(ezwz_ActionType!="savetask") 
                   resState.TargetURL = screenObjectLauncher.EndLaunchScreenObject(ar);
                    
                    
                  // Returns true whether or not a launch URL was set, and this task does not run
                  // PostTaskExecution.
                  return true;
                // An unknown task name goes to the base class when iEDKEIExists is set. Otherwise
                // it breaks with bReturnStatus still true, so PostTaskExecution runs for that
                // name.
                default:
                    if (iEDKEIExists)
                    {
                         return base.EndPerformTask(ar);
                    }
                    break;
               }
               //Executing PostTask here
               if (bReturnStatus)                    
               {   
                   // The post-task step runs only after a successful completion, and its result
                   // becomes the method's final result.
                   bReturnStatus = base.PostTaskExecution(reqState.TaskName);
               }
               //Return bReturnStatus
               return bReturnStatus;
               //Block Code Ends

            }
            catch (Exception e)
            {
                // Unlike the pre-process methods, this handler does not rethrow. The caller sees
                // only false, and the error detail is in the message object under code ILBO0009.
                FillMessageObject("ezwizard : PerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", e.Message);
                return false;
            }           
        }

        /// <summary>
        /// The first pre-process stage runs no service. It only moves current data out through the
        /// data broker, and when iEDKEIExists is set it returns the base result.
        /// </summary>
        public override bool PreProcess1()
        {
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess1()", "ezwizard ");
                ISessionManager sessionManager = (ISessionManager)(HttpContext.Current.Session["SessionManager"]);
                IDataBroker dataBroker = sessionManager.GetDataBroker();
                // The Output transfer with this screen's name on both sides runs before the base
                // stage. The base code therefore runs after the data has been moved.
                dataBroker.Transfer(TransferDirection.Output, "ezwizard", "ezwizard");
                if (iEDKEIExists)
                {
                     return base.PreProcess1();
                }
                return true;
            }
            catch (Exception e)
            {
                FillMessageObject("ezwizard : PreProcess1()", "ILBO0011", e.Message);
                // The wrapped exception keeps the original message and inner exception, so callers
                // still see the root cause after the message object has been filled.
                throw (new Exception(e.Message, e));
            }
        }

        /// <summary>
        /// Runs the ezwmscrsrinit service, then moves data out through the broker. The base stage
        /// runs only when the service succeeded.
        /// </summary>
        public override bool PreProcess2()
        {
            bool bRetval = false;
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess2()", "ezwizard ");
                ISessionManager sessionManager = (ISessionManager)(HttpContext.Current.Session["SessionManager"]);
                IDataBroker dataBroker = sessionManager.GetDataBroker();
                bRetval = ExecuteService("ezwmscrsrinit");
                // This transfer runs even when the service returned false. The data broker is
                // therefore updated before the failure is returned.
                dataBroker.Transfer(TransferDirection.Output, "ezwizard", "ezwizard");
                                            
                if (bRetval && iEDKEIExists)
                {
                     bRetval =  base.PreProcess2();
                }
                
                return bRetval;
            }
            catch (Exception e)
            {
                FillMessageObject("ezwizard : PreProcess2()", "ILBO0012", e.Message);
                throw (new Exception(e.Message, e));
            }
        }
        
         /// <summary>
         /// The asynchronous form of stage two. It sets the same service name as PreProcess2 and an
         /// Output transaction scope on the request state, then lets the base class start the call.
         /// EndPreProcess2 must be called with the result to finish it.
         /// </summary>
         public override IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState)
         {
             try
             {
                 Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess2()", "ezwizard");
                 reqState.ServiceName = "ezwmscrsrinit";
                 reqState.TransactionScope = TransactionScope.Output;
                 return base.BeginExecuteService(cb, reqState);
             }
             catch (Exception e)
             {
                 FillMessageObject("ezwizard : BeginPreProcess2()", "ILBO0012", e.Message);
                 throw (new Exception(e.Message, e));
             }
         }

         /// <summary>
         /// Completes the call started by BeginPreProcess2. The order differs from the synchronous
         /// PreProcess2: here the base stage runs before the data broker transfer, while
         /// PreProcess2 transfers first.
         /// </summary>
         public override bool EndPreProcess2(IAsyncResult ar)
         {
             bool bRetval = false;
             try
             {
                 Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess2()", "ezwizard ");
                 ISessionManager sessionManager = (ISessionManager)(HttpContext.Current.Session["SessionManager"]);
                 IDataBroker dataBroker = sessionManager.GetDataBroker();
                 bRetval = base.EndExecuteService(ar);
                 // base.EndPreProcess2 receives the same ar that was just ended as a service call,
                 // and it runs only when that service succeeded.
                 if (bRetval && iEDKEIExists) bRetval = base.EndPreProcess2(ar);
                 // The transfer happens whatever the result, just as in PreProcess2, so output
                 // data moves even after a failed service.
                 dataBroker.Transfer(TransferDirection.Output, "ezwizard", "ezwizard");
                 return bRetval;
             }
             catch (Exception e)
             {
                 FillMessageObject("ezwizard : EndPreProcess2()", "ILBO0012", e.Message);
                 throw (new Exception(e.Message, e));
             }
         }
         
         /// <summary>
         /// Runs the ezwmscrsrfet service. Unlike stage two, it makes no data broker transfer, and
         /// on failure it returns before any base stage.
         /// </summary>
         public override bool PreProcess3()
        {
            bool bRetval = false;
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess3()", "ezwizard ");
                bRetval = ExecuteService("ezwmscrsrfet");
                if  (!bRetval)
                {
                    return bRetval;        
                }
                if (iEDKEIExists)
                {
                     bRetval =  base.PreProcess3();
                }  
                return bRetval;
            }
            catch (Exception e)
            {
                FillMessageObject("ezwizard : PreProcess3()", "ILBO0013", e.Message);
                throw (new Exception(e.Message, e));
            }
        }
        
         /// <summary>
         /// The asynchronous form of stage three. It names the same service as PreProcess3 and uses
         /// an Output transaction scope, and EndPreProcess3 completes it.
         /// </summary>
         public override IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState)
         {
             try
             {
                 Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess3()", "ezwizard ");
                 reqState.ServiceName = "ezwmscrsrfet";
                 reqState.TransactionScope = TransactionScope.Output;
                 return base.BeginExecuteService(cb, reqState);
             }
             catch (Exception e)
             {
                 FillMessageObject("ezwizard : BeginPreProcess3()", "ILBO0013", e.Message);
                 throw (new Exception(e.Message, e));
             }
         }

         /// <summary>
         /// Ends the service call and runs the base stage only when that call succeeded, which
         /// matches the logic of PreProcess3.
         /// </summary>
         public override bool EndPreProcess3(IAsyncResult ar)
         {
             bool bRetval = false;
             try
             {
                 Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess3()", "ezwizard ");
                 bRetval = base.EndExecuteService(ar);
                 if (bRetval && iEDKEIExists) bRetval = base.EndPreProcess3(ar);
                 return bRetval;
             }
             catch (Exception e)
             {
                 FillMessageObject("ezwizard : EndPreProcess3()", "ILBO0013", e.Message);
                 throw (new Exception(e.Message, e));
             }
         }    
        

        /// <summary>
        /// Reads a context value. ICT_PARENTCOMPONENT, ICT_PARENTOU and ICT_LAUNCHINGOU are read
        /// from their controls, and any other name is looked up in htContextItems. An unknown name
        /// gives null.
        /// </summary>
        public override Object GetContextValue(string sContextName)
        {

            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetContextValue(sContextName = \"" + sContextName + "\")", "ezwizard ");
                // Names are compared with ordinal equality, so "ict_parentou" is not reserved and
                // is looked up in htContextItems instead.
                if (sContextName !="ICT_PARENTOU" && sContextName !="ICT_PARENTCOMPONENT" && sContextName !="ICT_LAUNCHINGOU")
                {   
                    if (htContextItems.ContainsKey(sContextName))
                    {
                        return htContextItems[sContextName];
                    }
                    else
                    {
                        return null;
                    }
                }
                else 
                {                
                    if(sContextName =="ICT_PARENTCOMPONENT")
                    {
                        
                       // The reserved names read from the controls on every call, so any value
                       // later set by SetContextValue is returned here.
                       return m_conrvwrt_cctxt_component.GetControlValue("rvwrt_cctxt_component"); 
                           
                    }
                    else if(sContextName =="ICT_PARENTOU")
                    {
                        return m_conrvwrt_cctxt_ou.GetControlValue("rvwrt_cctxt_ou"); 
                        
                         
                   }
                    else if(sContextName =="ICT_LAUNCHINGOU")
                    {
                        return m_conrvwrt_lctxt_ou.GetControlValue("rvwrt_lctxt_ou"); 
                        
                    }
                    else
                         return null;
                 }
            }
            catch (Exception e)
            {
                FillMessageObject("ezwizard : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014",e.Message);
                throw (new Exception(e.Message, e));
            }             
        }

        /// <summary>
        /// Stores a context value. Non-reserved names are added to htContextItems, or overwrite an
        /// existing entry, through the indexer. The three reserved names go only to their controls.
        /// </summary>
        public override void SetContextValue(string sContextName, Object sContextValue)
        {

            try
            {
                // A null value adds nothing to the trace text, because string concatenation treats
                // null as empty.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ezwizard ");
                if(sContextName !="ICT_PARENTOU" && sContextName !="ICT_PARENTCOMPONENT" && sContextName !="ICT_LAUNCHINGOU")
                {
                    // The indexer adds or replaces without throwing, so setting the same name
                    // twice keeps the second value.
                    htContextItems[sContextName] = sContextValue;
                }
                
                if(sContextName =="ICT_PARENTCOMPONENT")
                        {
                            // The (string) cast accepts null, but any value that is not a string
                            // throws InvalidCastException. The catch block then reports it as
                            // ILBO0015 and rethrows it.
                            m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component", (string) sContextValue);
                        }
                        else if(sContextName =="ICT_PARENTOU")
                        {
                            m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou", (string) sContextValue);
                        }
                        else if (sContextName =="ICT_LAUNCHINGOU")
                        {
                            m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou", (string)sContextValue);
                        }
            }
            catch (Exception e)
            {
                // The message includes both the name and the value. A failure on a reserved name
                // therefore shows which value could not be stored.
                FillMessageObject("ezwizard : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")","ILBO0015", e.Message);
                throw (new Exception(e.Message, e));
            }
            
 
        }
    }
}

/*
 * Creates and caches the page objects of one component's activity, keyed by four fixed codes, and
 * passes any other code to the CActivity base. GetILBO and DisposeILBO manage a single lazily
 * built instance per code. GetILBOEx and DisposeILBOEx manage separate indexed instances kept in
 * per-code dictionaries. Named context values live in a private dictionary. Every public method
 * records a failure in the session's message object through FillMessageObject, then rethrows it
 * wrapped.
 */
using System;
using System.Web;
using System.Collections.Generic;
using Ramco.VW.RT.Web.Core;
namespace ezwizard
{
     /// <summary>
     /// Activity holds a collection of ILBOs, related to one operation of a business component
     /// </summary>
	[System.Serializable()]
	public class activity:CActivity
	{
		/// <summary>
		/// Store behind GetContextValue and SetContextValue; string keys use the default comparer,
		/// so names are matched case-sensitively.
		/// </summary>
		private Dictionary<string, object> htContextItems = new Dictionary<string, object>();
		/// <summary>
		/// Each page code has one single-instance field plus a dictionary of indexed instances; the
		/// two are filled separately, so GetILBO and GetILBOEx never hand back the same object.
		/// </summary>
		ezwizacthelp m_oezwizacthelp = null;		private Dictionary<long, ezwizacthelp> m_oezwizacthelp_Cyclic = new Dictionary<long, ezwizacthelp>();
		ezwizard m_oezwizard = null;		private Dictionary<long, ezwizard> m_oezwizard_Cyclic = new Dictionary<long, ezwizard>();
		ezwizard_linkui m_oezwizard_linkui = null;		private Dictionary<long, ezwizard_linkui> m_oezwizard_linkui_Cyclic = new Dictionary<long, ezwizard_linkui>();
		managefavourites m_omanagefavourites = null;		private Dictionary<long, managefavourites> m_omanagefavourites_Cyclic = new Dictionary<long, managefavourites>();


		public activity():base()
		{
			ComponentName = "ezWizard";
			ActivityName = "ezwizard";
		}

		/// <summary>
		/// Codes are matched exactly. A known code builds its instance on the first call and
		/// returns that same instance until DisposeILBO clears it.
		/// </summary>
		public override IILBO GetILBO(string sILBOCode)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "GetILBO( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch(sILBOCode)
				{
					case "ezwizacthelp" :
						if (m_oezwizacthelp == null)
						{							m_oezwizacthelp = new ezwizacthelp();
						}
						return m_oezwizacthelp;
					case "ezwizard" :
						if (m_oezwizard == null)
						{							m_oezwizard = new ezwizard();
						}
						return m_oezwizard;
					case "ezwizard_linkui" :
						if (m_oezwizard_linkui == null)
						{							m_oezwizard_linkui = new ezwizard_linkui();
						}
						return m_oezwizard_linkui;
					case "managefavourites" :
						if (m_omanagefavourites == null)
						{							m_omanagefavourites = new managefavourites();
						}
						return m_omanagefavourites;
					default:
						return base.GetILBO(sILBOCode);
				}
			}
			catch(Exception e)
			{
				// The original exception is kept as InnerException, so callers see the same
				// message and the original stack stays reachable.
				this.FillMessageObject("activity : GetILBO( sILBOCode = \"" + sILBOCode + "\")", "Act0001", e.Message);
				throw new Exception(e.Message, e);
			}
		}

		/// <summary>
		/// Disposing only drops the cached reference, so the next GetILBO for that code builds a
		/// fresh instance; disposing a code that was never requested does nothing.
		/// </summary>
		public override void DisposeILBO(string sILBOCode)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "DisposeILBO( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch(sILBOCode)
				{
					case "ezwizacthelp" :
						if(m_oezwizacthelp != null)
						{
							m_oezwizacthelp = null;
						}
						break;
					case "ezwizard" :
						if(m_oezwizard != null)
						{
							m_oezwizard = null;
						}
						break;
					case "ezwizard_linkui" :
						if(m_oezwizard_linkui != null)
						{
							m_oezwizard_linkui = null;
						}
						break;
					case "managefavourites" :
						if(m_omanagefavourites != null)
						{
							m_omanagefavourites = null;
						}
						break;
					default:
						base.DisposeILBO(sILBOCode);
						break;
				}
			}
			catch(Exception e)
			{
				this.FillMessageObject("activity : DisposeILBO( sILBOCode = \"" + sILBOCode + "\")", "Act0002", e.Message);
				throw new Exception(e.Message, e);
			}
		}
		
		/// <summary>
		/// Instances are keyed by lILBOIndex minus one, e.g. index 1 is stored under key 0 and
		/// index 3 under key 2. Each index gets its own instance on first request, and that
		/// instance is reused afterwards.
		/// </summary>
		public override IILBO GetILBOEx(string sILBOCode, long lILBOIndex)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "GetILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch(sILBOCode)
				{
					case "ezwizacthelp" :
						if (!m_oezwizacthelp_Cyclic.ContainsKey(lILBOIndex-1))
						{							m_oezwizacthelp_Cyclic.Add( lILBOIndex-1, new ezwizacthelp());
						}
						return m_oezwizacthelp_Cyclic[lILBOIndex-1];
					case "ezwizard" :
						if (!m_oezwizard_Cyclic.ContainsKey(lILBOIndex-1))
						{							m_oezwizard_Cyclic.Add( lILBOIndex-1, new ezwizard());
						}
						return m_oezwizard_Cyclic[lILBOIndex-1];
					case "ezwizard_linkui" :
						if (!m_oezwizard_linkui_Cyclic.ContainsKey(lILBOIndex-1))
						{							m_oezwizard_linkui_Cyclic.Add( lILBOIndex-1, new ezwizard_linkui());
						}
						return m_oezwizard_linkui_Cyclic[lILBOIndex-1];
					case "managefavourites" :
						if (!m_omanagefavourites_Cyclic.ContainsKey(lILBOIndex-1))
						{							m_omanagefavourites_Cyclic.Add( lILBOIndex-1, new managefavourites());
						}
						return m_omanagefavourites_Cyclic[lILBOIndex-1];
					default:
						return base.GetILBOEx(sILBOCode, lILBOIndex);
				}
			}
			catch(Exception e)
			{
				this.FillMessageObject("activity : GetILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Act0001", e.Message);
				throw new Exception(e.Message, e);
			}
		}

		/// <summary>
		/// A positive index removes only that entry (key index minus one); Remove ignores a key
		/// that is absent. Zero or a negative index clears every indexed instance of that code,
		/// e.g. ("ezwizard", 2) drops key 1 while ("ezwizard", 0) empties the whole ezwizard
		/// dictionary.
		/// </summary>
		public override void DisposeILBOEx(string sILBOCode,long lILBOIndex)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "DisposeILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch(sILBOCode)
				{
					case "ezwizacthelp" :
						if (lILBOIndex > 0)
						{							m_oezwizacthelp_Cyclic.Remove(lILBOIndex-1);
						}
						else
						{							m_oezwizacthelp_Cyclic.Clear();
						}
						break;
					case "ezwizard" :
						if (lILBOIndex > 0)
						{							m_oezwizard_Cyclic.Remove(lILBOIndex-1);
						}
						else
						{							m_oezwizard_Cyclic.Clear();
						}
						break;
					case "ezwizard_linkui" :
						if (lILBOIndex > 0)
						{							m_oezwizard_linkui_Cyclic.Remove(lILBOIndex-1);
						}
						else
						{							m_oezwizard_linkui_Cyclic.Clear();
						}
						break;
					case "managefavourites" :
						if (lILBOIndex > 0)
						{							m_omanagefavourites_Cyclic.Remove(lILBOIndex-1);
						}
						else
						{							m_omanagefavourites_Cyclic.Clear();
						}
						break;
					default:
						base.DisposeILBOEx(sILBOCode, lILBOIndex);
						break;
				}
			}
			catch(Exception e)
			{
				this.FillMessageObject("activity : DisposeILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Act0002", e.Message);
				throw new Exception(e.Message, e);
			}
		}

		public override object GetContextValue(string sContextName)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "GetContextValue(sContextName = \"" + sContextName + "\")", "Activity ");

				// A name that was never set makes the indexer throw KeyNotFoundException, which is
				// then recorded as Act0003 and rethrown, so callers cannot treat a missing name as
				// null.
				return htContextItems[sContextName];
			}
			catch(Exception e)
			{
				this.FillMessageObject("activity : GetContextValue(sContextName = \"" + sContextName + "\")", "Act0003", e.Message);
				throw new Exception(e.Message, e);
			}
		}

		public override void SetContextValue(string sContextName, object sContextValue)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "activity  ");

				// Indexer assignment adds a new name or overwrites an existing one, so repeated
				// sets keep only the last value; a null value is stored as is.
				htContextItems[sContextName] =  sContextValue;
			}
			catch(Exception e)
			{
				this.FillMessageObject("activity : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "Act0004", e.Message);
				throw new Exception(e.Message, e);
			}
		}
		/// <summary>
		/// Posts an error to the message object of the session's "SessionManager" entry. Any
		/// failure here is only traced, so the caller still goes on to rethrow its own exception
		/// rather than this one.
		/// </summary>
		private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber+ "\", sErrMessage = \"" + sErrMessage + "\")", "activity  ");

				// Outside a web request, or without that session entry, this line fails; the catch
				// below absorbs the failure.
				ISessionManager oSessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IMessage oMesgObj = oSessionMgr.GetMessageObject();

				oMesgObj.AddMessage(sErrNumber, sErrMessage, sMethod, string.Empty, "5"); // 1.Error 2.Warning 3.Information  4.Success 5.Exception
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLineIf (SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "activity : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
			}
		}
	}
}

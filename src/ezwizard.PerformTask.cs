/*
 * Turns a named event from the ezwizard screen into the action it triggers. PerformTask takes the
 * SessionManager from the web session and gets its data broker, screen launcher and context object
 * from it. It then switches on the event name. Most cases record a last-task type in the context
 * and run one named service, returning false if that service fails. A few link and help events
 * subscribe data to a link and launch another screen, returning its URL through sTargetURL, and
 * one event parses a delimited control value to choose between launching a child screen and
 * running a service.
 */
namespace ezwizard
{
	using System;
	using Ramco.VW.RT.Web.Core;
	sealed partial class ezwizard : CILBO 
	{
		/// <summary>
		/// Returns true when the event was handled or not recognised, and false when a service
		/// reports failure or any step throws. sTargetURL is non-empty only on the paths that
		/// launch a screen.
		/// </summary>
		public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
            // An out parameter must be assigned before any return, so it is set first. This also
            // makes every early "return false" and every service-only path hand back an empty URL.
            sTargetURL = string.Empty;
			// bRet is used only by the performed-action case, and blnRet by every other case that
			// runs a service.
			bool bRet = false;
			// Receives the id returned by SubscribeLink, which the following SubscribeData calls
			// need in order to attach values to that same link.
			Int64 iLoadID = 0;
			bool blnRet = false ;

			// The locals from here to sPerfFlowHandler are read and written only in the
			// performed-action case.
			Ramco.VW.RT.Web.Controls.IControl ctl;
			string sValue;
			string[] val;
			
			string sPerfStepName;
			string sPerfStepDesc;
			string sPerfStepIlboId;
			string sPerfChildIlboName;
			string sPerfActionType;
			string sPerfActionMandatory;
			string sPerfChildActivityName;
			string sPerfActionIlboId;
			string sPerfStepIlboName;
			string sPerfSubData;
			string sPerfFlowHandler;
			try
			{
				// Writes only when the activity trace switch has info-level tracing enabled, so
				// the string is still built but nothing is written otherwise.
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" 
					+ sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ezwizard");

				// If the session holds no "SessionManager" entry, the cast yields null and the
				// next call throws a NullReferenceException, which the catch block turns into a
				// reported failure and a false result.
				ISessionManager sessMgr = (ISessionManager) System.Web.HttpContext.Current.Session["SessionManager"];
				IDataBroker iDB = sessMgr.GetDataBroker();
				IScreenObjectLauncher iSOL = sessMgr.GetScreenObjectLauncher();
				IMessageObject iMO = sessMgr.GetMessageObject();
				IReportManager iRM = sessMgr.GetReportManager();
				IContext iContext = sessMgr.GetContextObject();

				// A C# string switch compares ordinally and is case-sensitive, so an event name
				// that differs only in letter case falls to the default branch.
				switch (sEventName)
				{

#region Local Events
					// Events marked as UI record "UI" before their service runs. Because the
					// context value is set first, the service already sees the new task type.
					case "ezwmainscdelet1ui":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","UI");
						// On failure the method returns false right away and skips the final
						// "return true". On success, break leads to that return with an empty URL.
						blnRet = ExecuteService("ezwmainscdelet1ui");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;
#endregion Local Events

#region Task  Events
					// Each task case follows the same pattern: it records "TRANS", then runs a
					// service whose name is not the event name, so the event-to-service pairing
					// has to be read from each case.
					case "ezwmainscapplsdtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrapplsd");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscapplsrtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrapplsr");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscbtngovtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrbtngov");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainsccrtwirtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrcrtwir");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainsccreatetr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrcrwiz");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscdeletatr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrdeleta");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscdeletbtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrdeletb");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscdeletctr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrdeletc");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscdeletetr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrdelmsg");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetch1tr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetch1");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchbtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetchb");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchetr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetche");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchmtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetchm");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchptr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetchp");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchrtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetchr");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchstr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrfetchs");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscfetchctr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrftchct");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscgetdettr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrgetdet");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscgetmestr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrgetmsg");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					// This case sits among the task events but records "UI" instead of "TRANS".
					case "ezwmainscilbo_lui":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","UI");
						blnRet = this.ExecuteService("ezwmscrsrilbo_l");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscinbox_tr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrinbox_");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscmodlsatr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrmodlsa");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscmodlsdtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrmodlsd");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscmodlsgtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrmodlsg");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscmodlsmtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrmodlsm");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscmodlsstr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrmodlss");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					// This case also records "UI" even though its event is among the task events.
					case "ezwmainscmodlstui":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","UI");
						blnRet = this.ExecuteService("ezwmscrsrmodlst");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscnew_aitr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrnacadd");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscperfortr":
					{
      				    // If no control with this id exists and GetControl returns null, the next
      				    // line throws, and the catch block reports it.
      				    ctl = GetControl("txtperformedaction");
					    sValue = ctl.GetControlValue("txtperformedaction");
					    // The performed-action value is one string whose fields are joined by
					    // "::#::". Regex.Split treats the separator as a pattern, and it has no
					    // special characters, so it splits on the literal text. The input must
					    // yield at least 12 fields (indexes 0 to 11), or the index reads throw and
					    // the catch block reports the failure. Index 6 and index 10 are never
					    // read. Example:
					    // "v::#::e::#::p::#::c::#::Launch::#::t::#::x::#::y::#::act::#::ilo::#::z::#::key"
					    // splits into 12 fields, so sPerfActionType becomes "launch".
					    val = System.Text.RegularExpressions.Regex.Split(sValue,"::#::"); 			
					    sPerfStepName = val[0];
					    sPerfStepDesc = val[1];
					    sPerfStepIlboId = val[2];
					    sPerfStepIlboName = val[3];
					    // The action type, mandatory flag, child activity and child screen are
					    // lower-cased before use, so the comparisons below ignore the case of the
					    // incoming text.
					    sPerfActionType = val[4].ToLower();
					    sPerfActionIlboId = val[5];
					    sPerfActionMandatory = val[7].ToLower();
					    sPerfChildActivityName = val[8].ToLower();
					    sPerfChildIlboName = val[9].ToLower();
					    sPerfSubData = val[11];
					    sPerfFlowHandler = "";
					    // A 13th field is optional. When it is missing, sPerfFlowHandler stays empty
					    // here and becomes "0" for the launch paths below.
					    if (val.Length>12){
							sPerfFlowHandler = val[12];
							sPerfFlowHandler = sPerfFlowHandler.Trim();
                        }

                        // Set to empty again so that only the launch branch below can give a URL
                        // to the caller.
                        sTargetURL = string.Empty;

					    // Because the action type was lower-cased, "Launch" and "EDKLaunch" in the
					    // control value also take this branch.
					    if ((sPerfActionType == "launch") || (sPerfActionType == "edklaunch"))
					    {
						    // The child activity and screen are passed to SubscribeLink and to the
						    // launch call, and kept with the sub data for the child screen.
						    ezwz_ChildActivityName = sPerfChildActivityName;
						    ezwz_ChildIlboName = sPerfChildIlboName;
						    ezwz_SubData = sPerfSubData;
						    // The link subscription is given "0" when no flow handler was supplied,
						    // never an empty string.
						    if (sPerfFlowHandler == null || sPerfFlowHandler == "")
						    {
						        sPerfFlowHandler = "0";
					    	}
						    iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						    iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						    // The fifth argument is the flow handler, either trimmed from the 13th
						    // field or defaulted to "0". The returned load id ties the data
						    // subscription below to this link.
						    iLoadID = iDB.SubscribeLink("ezwizard","ezwizard",sPerfChildActivityName,sPerfChildIlboName,sPerfFlowHandler);
						    // Subscribes a single "ezwizard" data item with MandatoryReceive,
						    // using the same name for the screen, control and view arguments.
						    iDB.SubscribeData(iLoadID,"ezwizard",FlowAttribute.MandatoryReceive,false,"ezwizard","ezwizard","ezwizard");
						    // Only "edklaunch" uses the EDK launcher, which receives "ezwizard" as
						    // its last argument. A plain "launch" passes an empty string there.
						    if (sPerfActionType == "edklaunch"){
							    sTargetURL = iSOL.LaunchEDKScreenObject(sPerfChildActivityName,sPerfChildIlboName,"ezwizard","ezwizard", "ezwizard");
                            } else {
                                sTargetURL = iSOL.LaunchScreenObject(sPerfChildActivityName, sPerfChildIlboName, "ezwizard", "ezwizard", "");
                            }
                        } else 	{
						    iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						    bRet = ExecuteService("ezwmscrsrperfor");
						    if (!bRet) 
						    {
							    return false;
						    }
					    }
					}
					break;

					case "ezwmainscsave1tr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrsave1");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscsavefatr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrsavefa");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscsaveprtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrsavepr");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscsaveustr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrsaveus");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscselmottr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrselmot");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwizaratr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrstpadd");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwizarptr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrstpsav");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscsystemtr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrsyswiz");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainsctabfettr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrtabfet");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezw_mainsctvwbusui":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","UI");
						blnRet = this.ExecuteService("ezwmscrsrtvwbus");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscupdatltr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrupdatl");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscupdatetr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrupdcm");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscuserwitr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrusrwiz");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscvalidatr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrvalida");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwiz_fitr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrwiz_fi");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwizadstr":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						blnRet = this.ExecuteService("ezwmscrsrwstdel");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;
#endregion Task Events

#region Link Events

					// Link events either run a service after recording "LINK", or subscribe data,
					// launch a screen and return at once.
					case "ezwmainscapplsmlk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrapplsm");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					// Launches the managefavourites screen with no data subscription, passing the
					// triggering control id. It returns inside the case, so no break follows.
					case "ezwmainsclnkmanlk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
                        // The launcher's result becomes the navigation URL handed back to the
                        // caller.
                        sTargetURL = iSOL.LaunchScreenObject("ezwizard", "managefavourites", "ezwizard", "ezwizard", sControlID);
						return true;
					}

				// Records "HELP" instead of "LINK". It subscribes three values from the current
				// screen's controls to the help screen, then launches that screen.
				case "ezwmainscnew_athp":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","HELP");
						// The literal fifth argument sits in the same position that carries the
						// flow handler in the performed-action launch.
						iLoadID = iDB.SubscribeLink("ezwizard","ezwizard","ezwizard","ezwizacthelp","12534");
						// FlowAttribute.None is used for these three values, while the link to
						// ezwizard_linkui below uses MandatoryReceive for every item.
						iDB.SubscribeData(iLoadID,"activitydesc",FlowAttribute.None,false,"ezwizard","txtnew_activitydesc","txtnew_activitydesc");
						iDB.SubscribeData(iLoadID,"activityname",FlowAttribute.None,false,"ezwizard","dspnew_activityname","dspnew_activityname");
						iDB.SubscribeData(iLoadID,"actlaunchkey",FlowAttribute.None,false,"ezwizard","hdnnew_activitykey","hdnnew_activitykey");
						sTargetURL = iSOL.LaunchScreenObject("ezwizard","ezwizacthelp","ezwizard","ezwizard",sControlID);
						return true;
					}

					case "ezwmainscstepdilk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrstpdtx");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscstepdllk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrstpdel");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscstepedlk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrstpedt");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					// Only records the task type and reports success. No service runs and no
					// screen is launched, so the URL stays empty.
					case "ezwmainscsteplalk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						return true;
					}

					// Subscribes 25 data items to the ezwizard_linkui link: ten plain controls and
					// three each of date, datetime, int, num and time controls. Each item is bound
					// to a hidden control whose name is the data name prefixed with "hdn".
					case "ezwmainsctskwizlk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						// All 25 SubscribeData calls below must use this load id, or their values
						// would not travel with this link.
						iLoadID = iDB.SubscribeLink("ezwizard","ezwizard","ezwizard","ezwizard_linkui","12533");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl1",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl1","hdnwiz_link_ctrl1");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl10",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl10","hdnwiz_link_ctrl10");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl2",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl2","hdnwiz_link_ctrl2");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl3",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl3","hdnwiz_link_ctrl3");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl4",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl4","hdnwiz_link_ctrl4");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl5",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl5","hdnwiz_link_ctrl5");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl6",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl6","hdnwiz_link_ctrl6");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl7",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl7","hdnwiz_link_ctrl7");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl8",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl8","hdnwiz_link_ctrl8");
						iDB.SubscribeData(iLoadID,"wiz_link_ctrl9",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_ctrl9","hdnwiz_link_ctrl9");
						iDB.SubscribeData(iLoadID,"wiz_link_date_ctrl1",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_date_ctrl1","hdnwiz_link_date_ctrl1");
						iDB.SubscribeData(iLoadID,"wiz_link_date_ctrl2",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_date_ctrl2","hdnwiz_link_date_ctrl2");
						iDB.SubscribeData(iLoadID,"wiz_link_date_ctrl3",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_date_ctrl3","hdnwiz_link_date_ctrl3");
						iDB.SubscribeData(iLoadID,"wiz_link_datetime_ctrl1",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_datetime_ctrl1","hdnwiz_link_datetime_ctrl1");
						iDB.SubscribeData(iLoadID,"wiz_link_datetime_ctrl2",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_datetime_ctrl2","hdnwiz_link_datetime_ctrl2");
						iDB.SubscribeData(iLoadID,"wiz_link_datetime_ctrl3",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_datetime_ctrl3","hdnwiz_link_datetime_ctrl3");
						iDB.SubscribeData(iLoadID,"wiz_link_int_ctrl1",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_int_ctrl1","hdnwiz_link_int_ctrl1");
						iDB.SubscribeData(iLoadID,"wiz_link_int_ctrl2",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_int_ctrl2","hdnwiz_link_int_ctrl2");
						iDB.SubscribeData(iLoadID,"wiz_link_int_ctrl3",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_int_ctrl3","hdnwiz_link_int_ctrl3");
						iDB.SubscribeData(iLoadID,"wiz_link_num_ctrl1",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_num_ctrl1","hdnwiz_link_num_ctrl1");
						iDB.SubscribeData(iLoadID,"wiz_link_num_ctrl2",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_num_ctrl2","hdnwiz_link_num_ctrl2");
						iDB.SubscribeData(iLoadID,"wiz_link_num_ctrl3",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_num_ctrl3","hdnwiz_link_num_ctrl3");
						iDB.SubscribeData(iLoadID,"wiz_link_time_ctrl1",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_time_ctrl1","hdnwiz_link_time_ctrl1");
						iDB.SubscribeData(iLoadID,"wiz_link_time_ctrl2",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_time_ctrl2","hdnwiz_link_time_ctrl2");
						iDB.SubscribeData(iLoadID,"wiz_link_time_ctrl3",FlowAttribute.MandatoryReceive,false,"ezwizard","hdnwiz_link_time_ctrl3","hdnwiz_link_time_ctrl3");
						// The launch comes after every subscription, so the data is already
						// registered when the screen object is launched.
						sTargetURL = iSOL.LaunchScreenObject("ezwizard","ezwizard_linkui","ezwizard","ezwizard",sControlID);
						return true;
					}

					case "ezwmainscwizadelk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrwizade");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwizarllk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrwizdel");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwizarnlk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrwiznam");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;

					case "ezwmainscwizarulk":
					{
						iContext.SetContextValue("SCT_LASTTASK_TYPE","LINK");
						blnRet = this.ExecuteService("ezwmscrsrwizaru");
						if (!blnRet) 
						{
							return false;
						}
					}
					break;
					#endregion Link Events
				// An event that no case names goes to the base class only when iEDKEIExists is
				// true. Otherwise it is treated as handled, returning true with an empty URL.
				default:
				{

					if (iEDKEIExists)
						return (base.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL));
					else
						return true;
				}

				}
				// Reached after every case that ends in break, meaning its service succeeded or,
				// in the performed-action case, its launch finished.
				return true;
			}			
			catch(System.Exception e)
			{												
				// Records the event arguments, the message code "ILBO0009" and the exception text
				// in the message object. The method then returns false, and sTargetURL keeps
				// whatever value it had when the exception was thrown.
				FillMessageObject("ezwizard : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" 
					+ sEventName + "\", sEventDetails = \"" + sEventDetails + "\")" , "ILBO0009" ,e.Message );				
				return false ;
			}							
		}
	}
}

using System;
using System.Collections.Generic;
using Ramco.VW.RT.State;
using System.Web;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;

namespace ezwizard
{
    sealed partial class ezwizard : Ramco.VW.RT.Web.Core.CILBO
    {
        #region BeginPerformTask  

        public override System.IAsyncResult BeginPerformTask(System.AsyncCallback cb, Ramco.VW.RT.State.VWRequestState reqState)
        {
            long lFlowHandler = 0;
            Ramco.VW.RT.Web.Core.IDataBroker iDataBroker;
            Ramco.VW.RT.Web.Core.IScreenObjectLauncher iSOLauncher;
            Ramco.VW.RT.Web.Core.IContext iContextObject;
            Ramco.VW.RT.Web.Core.ISessionManager iSessionManager;
            string sParentIlboName = string.Empty;
            string sChildActivityName = string.Empty;
            string sChildIlboName = string.Empty;
            string sParentActivityName = string.Empty;
            try
            {
                bool bLog = Ramco.VW.RT.Web.Core.SessionManager.m_ILActTraceSwitch.TraceInfo;
                System.Diagnostics.Trace.WriteLineIf(bLog, "BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ezwizard");
                iSessionManager = (Ramco.VW.RT.Web.Core.ISessionManager)HttpContext.Current.Session["SessionManager"];
                iDataBroker = iSessionManager.GetDataBroker();
                iSOLauncher = iSessionManager.GetScreenObjectLauncher();
                Ramco.VW.RT.Web.Core.IMessage iMessage = iSessionManager.GetMessageObject();
                Ramco.VW.RT.Web.Core.IReportManager iReport = iSessionManager.GetReportManager();
                iContextObject = iSessionManager.GetContextObject();
                bool bPreSucceeded = PreTaskExecution(reqState);
                if (bPreSucceeded == false)
                {
                    return iSessionManager.SetAsyncException(null);
                }
                switch (reqState.TaskName)
                {
                    case "ezwmainscdelet1ui": //  --- delete activity

                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "UI" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        // --- START : MetaData Common Part
                        reqState.ServiceName = "ezwmainscdelet1ui";
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscapplsdtr":  //  --- task revert back
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrapplsd";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscapplsrtr":  //  --- task revert back
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrapplsr";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscbtngovtr":  //  --- preview submitted xml
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrbtngov";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainsccrtwirtr":  //  --- change wizard type
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrcrtwir";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainsccreatetr":  //  --- create wizard
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrcrwiz";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscdeletatr":  //  --- pname
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrdeleta";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscdeletbtr":  //  --- step delete
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrdeletb";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscdeletctr":  //  --- delete step
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrdeletc";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscdeletetr":  //  --- delete message
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrdelmsg";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetch1tr":  //  --- fetch from ilboid
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetch1";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchbtr":  //  --- fetch po id
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetchb";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchetr":  //   --- fetch to ilboid
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetche";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchmtr":  //  --- from
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetchm";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchptr":  //  --- fetch process
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetchp";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchrtr":  //  --- fetch activity name
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetchr";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchstr":  //  --- fetch stepname
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrfetchs";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscfetchctr":  //  --- tillid, policystep
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrftchct";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscgetdettr":  //  --- get additional det
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrgetdet";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscgetmestr":  //  --- gmessage
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrgetmsg";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscilbo_lui":  //  --- on chg of bo list
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "UI" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrilbo_l";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscinbox_tr":  //  --- add message to calling step inbox
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrinbox_";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscmodlsatr":  //  --- populate result to excel
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrmodlsa";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscmodlsdtr":  //  --- populate created step inbox, call child and forwardall
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrmodlsd";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscmodlsgtr":  //  --- edit step
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrmodlsg";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscmodlsmtr":  //  --- load default
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrmodlsm";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscmodlsstr":  //  --- save step
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrmodlss";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscmodlstui":  //  --- launch wizard
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "UI" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrmodlst";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscnew_aitr":  //  --- new activity
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrnacadd";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscperfortr":

                        IControl ctl1 = GetControl("txtperformedaction");
                        string strperformedaction = ctl1.GetControlValue("txtperformedaction");
                        string[] sInputArr = System.Text.RegularExpressions.Regex.Split(strperformedaction, "::#::");

                        string sPerfStepName = sInputArr[0];
                        string sPerfStepDesc = sInputArr[1];
                        string sPerfStepIlboId = sInputArr[2];
                        string sPerfStepIlboName = sInputArr[3];
                        string sPerfActionType = sInputArr[4].ToLower();
                        string sPerfActionIlboId = sInputArr[5];
                        string sPerfActionMandatory = sInputArr[7].ToLower();
                        string sPerfChildActivityName = sInputArr[8].ToLower();
                        string sPerfChildIlboName = sInputArr[9].ToLower();
                        string sPerfSubData = sInputArr[11];
                        String sPerfFlowHandler = "";
                        if (sInputArr.Length > 12)
                        {
                            sPerfFlowHandler = sInputArr[12];
                            sPerfFlowHandler = sPerfFlowHandler.Trim();
                        }
                        string perfouCode = string.Empty;
                        string perfnlsid = string.Empty;
                        string perfrole = string.Empty;
                        string perfusername = string.Empty;
                        if (sInputArr.Length > 13)
                        {
                            perfouCode = sInputArr[13];
                        }
                        if (sInputArr.Length > 14)
                        {
                            perfnlsid = sInputArr[14];
                        }
                        if (sInputArr.Length > 15)
                        {
                            perfrole = sInputArr[15];
                        }
                        if (sInputArr.Length > 16)
                        {
                            perfusername = sInputArr[16];
                        }

                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        if (sPerfActionType == "launch" || sPerfActionType == "edklaunch")
                        {
                            ezwz_ChildActivityName  = sPerfChildActivityName;
                            ezwz_ChildIlboName      = sPerfChildIlboName;
                            ezwz_SubData            = sPerfSubData;
                            if (sPerfFlowHandler == null || sPerfFlowHandler == "")
                            {
                                sPerfFlowHandler = "0";
                            }
                            if (!string.IsNullOrEmpty(perfouCode))
                            {
                                reqState.OU = perfouCode;
                            }
                            if (!string.IsNullOrEmpty(perfrole))
                            {
                                reqState.Role = perfrole;
                            }
                            // --- START : 20140312 - Change to differentiate Task Types
                            iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                            // --- END : 20140312 - Change to differentiate Task Types

                            lFlowHandler = iDataBroker.SubscribeLink("ezwizard", "ezwizard", sPerfChildActivityName, sPerfChildIlboName, sPerfFlowHandler);
                            iDataBroker.SubscribeData(lFlowHandler, "ezwizard", FlowAttribute.ATTR_BO, false, "ezwizard", "ezwizard", "ezwizard");
                            reqState.SetTraversal(sPerfChildActivityName, sPerfChildIlboName, "ezwizard", "ezwizard");
                            if (iEDKEIExists)
                            {
                                return base.BeginPerformTask(cb, reqState);
                            }
                            else
                            {
                                if (sPerfActionType == "edklaunch")
                                    return iSessionManager.SetAsyncCompleted(new VWResponseState());
                                else
                                    return iSOLauncher.BeginLaunchScreenObject(cb, reqState);
                            }
                        }
                        else
                        {
                            reqState.ServiceName = "ezwmscrsrperfor";    // --- The servicename to be invoked
                            reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                            break;
                        }

                    case "ezwmainscsave1tr":  //  --- save to ilboi
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrsave1";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscsavefatr":  //  --- save to ilboid
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrsavefa";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscsaveprtr":  //  --- populate created activity
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrsavepr";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscsaveustr":  //  --- save to ilboui
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrsaveus";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscselmottr":  //  --- preview selected xml
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrselmot";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwizaratr":  //  --- add account tree
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrstpadd";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwizarptr":  //  --- step save - useless
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrstpsav";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscsystemtr":  //  --- denorm
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrsyswiz";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainsctabfettr":  //  --- tab fetch details
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrtabfet";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezw_mainsctvwbusui":  //  --- populate tree with business water 
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "UI" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrtvwbus";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscupdatltr":  //  --- update last assit
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrupdatl";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscupdatetr":  //  --- update change msg inbox
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrupdcm";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscuserwitr":  //  --- change wiz
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrusrwiz";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscvalidatr":  //  --- wizard validation
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrvalida";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwiz_fitr":  //  --- wizard activityname
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrwiz_fi";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwizadstr":  //  --- delete step tree link
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "TRANS" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrwstdel";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscapplsmlk":  //  --- back to applications
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrapplsm";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainsclnkmanlk":  //  --- manage favourites linksUI
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        // --- START : Link Task Mode
                        reqState.SetTraversal("ezwizard", "managefavourites", "ezwizard", "ezwizard");
                        if (iEDKEIExists)
                        {
                            return base.BeginPerformTask(cb, reqState);
                        }
                        else
                        {
                            return iSOLauncher.BeginLaunchScreenObject(cb, reqState);
                        }
                    // --- END : Link Task Mode

                    case "ezwmainscnew_athp":  //  --- wizard activity link
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "HELP" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        // --- START : Link Task Mode
                        lFlowHandler = iDataBroker.SubscribeLink("ezwizard", "ezwizard", "ezwizard", "ezwizacthelp", "12534");
                        iDataBroker.SubscribeData(lFlowHandler, "activitydesc", FlowAttribute.ATTR_CTRL, false, "ezwizard", "txtnew_activitydesc", "txtnew_activitydesc");
                        iDataBroker.SubscribeData(lFlowHandler, "activityname", FlowAttribute.ATTR_CTRL, false, "ezwizard", "dspnew_activityname", "dspnew_activityname");
                        iDataBroker.SubscribeData(lFlowHandler, "actlaunchkey", FlowAttribute.ATTR_CTRL, false, "ezwizard", "hdnnew_activitykey", "hdnnew_activitykey");
                        reqState.SetTraversal("ezwizard", "ezwizacthelp", "ezwizard", "ezwizard");
                        if (iEDKEIExists)
                        {
                            return base.BeginPerformTask(cb, reqState);
                        }
                        else
                        {
                            return iSOLauncher.BeginLaunchScreenObject(cb, reqState);
                        }
                    // --- END : Link Task Mode

                    case "ezwmainscstepdilk":  //  --- attributes exe link_step
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrstpdtx";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscstepdllk":  //  --- wizard delete attribute 
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrstpdel";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscstepedlk":  //  --- wizard edit attribute
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrstpedt";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscsteplalk":  //  --- attribute popup exe
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        // --- START : Link Task Mode
                        return iSessionManager.SetAsyncCompleted(new VWResponseState());
                    // --- END : Link Task Mode

                    case "ezwmainsctskwizlk":  //  --- wizard wiz link
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        // --- START : Link Task Mode
                        lFlowHandler = iDataBroker.SubscribeLink("ezwizard", "ezwizard", "ezwizard", "ezwizard_linkui", "12533");
                        #region iDataBroker.SubscribeData
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl1", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl1", "hdnwiz_link_ctrl1");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl10", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl10", "hdnwiz_link_ctrl10");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl2", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl2", "hdnwiz_link_ctrl2");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl3", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl3", "hdnwiz_link_ctrl3");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl4", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl4", "hdnwiz_link_ctrl4");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl5", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl5", "hdnwiz_link_ctrl5");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl6", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl6", "hdnwiz_link_ctrl6");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl7", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl7", "hdnwiz_link_ctrl7");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl8", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl8", "hdnwiz_link_ctrl8");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_ctrl9", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_ctrl9", "hdnwiz_link_ctrl9");

                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_date_ctrl1", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_date_ctrl1", "hdnwiz_link_date_ctrl1");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_date_ctrl2", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_date_ctrl2", "hdnwiz_link_date_ctrl2");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_date_ctrl3", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_date_ctrl3", "hdnwiz_link_date_ctrl3");

                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_datetime_ctrl1", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_datetime_ctrl1", "hdnwiz_link_datetime_ctrl1");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_datetime_ctrl2", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_datetime_ctrl2", "hdnwiz_link_datetime_ctrl2");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_datetime_ctrl3", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_datetime_ctrl3", "hdnwiz_link_datetime_ctrl3");

                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_int_ctrl1", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_int_ctrl1", "hdnwiz_link_int_ctrl1");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_int_ctrl2", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_int_ctrl2", "hdnwiz_link_int_ctrl2");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_int_ctrl3", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_int_ctrl3", "hdnwiz_link_int_ctrl3");

                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_num_ctrl1", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_num_ctrl1", "hdnwiz_link_num_ctrl1");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_num_ctrl2", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_num_ctrl2", "hdnwiz_link_num_ctrl2");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_num_ctrl3", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_num_ctrl3", "hdnwiz_link_num_ctrl3");

                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_time_ctrl1", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_time_ctrl1", "hdnwiz_link_time_ctrl1");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_time_ctrl2", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_time_ctrl2", "hdnwiz_link_time_ctrl2");
                        iDataBroker.SubscribeData(lFlowHandler, "wiz_link_time_ctrl3", FlowAttribute.ATTR_BO, false, "ezwizard", "hdnwiz_link_time_ctrl3", "hdnwiz_link_time_ctrl3");
                        #endregion
                        reqState.SetTraversal("ezwizard", "ezwizard_linkui", "ezwizard", "ezwizard");
                        if (iEDKEIExists)
                        {
                            return base.BeginPerformTask(cb, reqState);
                        }
                        else
                        {
                            return iSOLauncher.BeginLaunchScreenObject(cb, reqState);
                        }
                    // --- END : Link Task Mode

                    case "ezwmainscwizadelk":  //  --- wizard delete wizard
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrwizade";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwizarllk":  //  --- wizard delete
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrwizdel";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwizarnlk":  //  --- wizard releasename exe
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrwiznam";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.JOIN;
                        break;
                    // --- END : MetaData Common Part

                    case "ezwmainscwizarulk":  //  --- wizard update wizard
                        // --- START : MetaData Common Part
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        reqState.ServiceName = "ezwmscrsrwizaru";    // --- The servicename to be invoked
                        reqState.TransactionScope = Ramco.VW.RT.State.VWRequestState.TRANSACTION_SCOPE.INDEPENDENT;
                        break;
                    // --- END : MetaData Common Part

                    case "tskstdwizardlink":  //  --- create wizard task link

                        // --- START : Link Task Mode
                        string sKeys_SubData    = string.Empty;
                        string sKeys_UI_In      = string.Empty;
                        string sKeys_Control    = string.Empty;
                        string sKeys_Attribute  = string.Empty;
                        string sKeys_ChildControl = string.Empty;
                        string sKeys_ChildAttribute = string.Empty;
                        string sKeys_Step       = string.Empty;
                        string sKeys_LinkFor    = string.Empty;
                        string sKeys_TSQ        = string.Empty;
                        string sKeys_TaskName   = string.Empty;
                        string sKeys_PStepID    = string.Empty;
                        string sKeys_SSQ        = string.Empty;

                        string sKeys_Wizard_Data = HttpContext.Current.Request.QueryString["RVWRTQS_WIZARDDET"].ToLower();
                        Dictionary<string, string> dictKeys = new Dictionary<string, string>();
                        string[] sKeyValues = sKeys_Wizard_Data.Split(',');
                        foreach (var sKeyValue in sKeyValues)
                        {
                            string[] sKeys = sKeyValue.Split(':');
                            if (sKeys.Length > 1)
                            {
                                dictKeys.Add(sKeys[0], sKeys[1]);
                            }
                        }

                        sKeys_LinkFor = dictKeys["actntype"];
                        sKeys_TaskName = dictKeys["tc"];
                        sChildActivityName = dictKeys["ta"];
                        sChildIlboName = dictKeys["ti"];
                        sChildActivityName = sChildActivityName.ToLower();
                        sChildIlboName = sChildIlboName.ToLower();
                        ezwz_ChildActivityName = sChildActivityName;
                        ezwz_ChildIlboName = sChildIlboName;

                        if (sKeys_LinkFor == "savetask")
                        {
                            sKeys_TSQ = dictKeys["sc"];
                            sParentActivityName = dictKeys["sa"];
                            sParentIlboName = dictKeys["si"];
                            sParentActivityName = sParentActivityName.ToLower();
                            sParentIlboName = sParentIlboName.ToLower();
                            sKeys_Step = dictKeys["lnkt"];
                            sKeys_PStepID = dictKeys["psno"];
                            sKeys_SSQ = dictKeys["sno"];

                            string sRootCtrl = GetWizardControlValue("ezwizard", "ezwizard", "hdnnew_activitykey", "hdnnew_activitykey");
                            if (sRootCtrl != null && sRootCtrl != "")
                            {
                                XmlDocument xml = new XmlDocument();
                                try
                                {
                                    xml.LoadXml(sRootCtrl);
                                    if (sKeys_Step == "step")
                                    {
                                        XmlNodeList xList = xml.SelectNodes("//link_data/step/di[@tsq='" + sKeys_SSQ + "' and @ssq='" + sKeys_PStepID + "']");
                                        if (xList != null && xList.Count > 0)
                                        {
                                            for (int i = 0; i < xList.Count; i++)
                                            {
                                                XmlNode xItem = xList[i];
                                                sKeys_Control = xItem.Attributes.GetNamedItem("scid").Value;
                                                sKeys_Attribute = xItem.Attributes.GetNamedItem("scvn").Value;
                                                sKeys_ChildControl = xItem.Attributes.GetNamedItem("tcid").Value;
                                                sKeys_ChildAttribute = xItem.Attributes.GetNamedItem("tcvn").Value;

                                                sKeys_UI_In = GetWizardControlValue(sParentActivityName, sParentIlboName, sKeys_Control, sKeys_Attribute);
                                                if (sKeys_SubData != "")
                                                {
                                                    sKeys_SubData = sKeys_SubData + "~~:~~";
                                                }
                                                sKeys_SubData = sKeys_SubData + sKeys_ChildControl + "::~::" + sKeys_ChildAttribute + "::~::" + sKeys_UI_In;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        XmlNodeList xList = xml.SelectNodes("//link_data/ilbo/di[@sq='" + sKeys_SSQ + "' and @sil='" + sParentIlboName + "' and @til='" + sChildIlboName + "']");
                                        if (xList != null && xList.Count > 0)
                                        {
                                            for (int i = 0; i < xList.Count; i++)
                                            {
                                                XmlNode xItem = xList[i];
                                                sKeys_Control = xItem.Attributes.GetNamedItem("scid").Value;
                                                sKeys_Attribute = xItem.Attributes.GetNamedItem("scvn").Value;
                                                sKeys_ChildControl = xItem.Attributes.GetNamedItem("tcid").Value;
                                                sKeys_ChildAttribute = xItem.Attributes.GetNamedItem("tcvn").Value;

                                                sKeys_UI_In = GetWizardControlValue(sParentActivityName, sParentIlboName, sKeys_Control, sKeys_Attribute);
                                                if (sKeys_SubData != "")
                                                {
                                                    sKeys_SubData = sKeys_SubData + "~~:~~";
                                                }
                                                sKeys_SubData = sKeys_SubData + sKeys_ChildControl + "::~::" + sKeys_ChildAttribute + "::~::" + sKeys_UI_In;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    System.Diagnostics.Trace.WriteLineIf(Ramco.VW.RT.Web.Core.SessionManager.m_ILActTraceSwitch.TraceInfo, "WIZARD>>>" + ex.Message, "ezwizard");
                                }
                            }

                            ezwz_SubData = sKeys_SubData;

                            return iSessionManager.SetAsyncCompleted(new VWResponseState());
                        }

                        sKeys_PStepID = string.Empty;
                        sPerfFlowHandler = "0";
                        // --- START : 20140312 - Change to differentiate Task Types
                        iContextObject.SetContextValue("SCT_LASTTASK_TYPE" , "LINK" );
                        // --- END : 20140312 - Change to differentiate Task Types

                        lFlowHandler = iDataBroker.SubscribeLink("ezwizard", "ezwizard", sChildActivityName, sChildIlboName, sPerfFlowHandler);
                        iDataBroker.SubscribeData(lFlowHandler, "ezwizard", FlowAttribute.ATTR_BO, false, "ezwizard", "ezwizard", "ezwizard");
                        reqState.SetTraversal(sChildActivityName, sChildIlboName, "ezwizard", "ezwizard");
                        if (iEDKEIExists)
                        {
                            return base.BeginPerformTask(cb, reqState);
                        }
                        else
                        {
                            return iSOLauncher.BeginLaunchScreenObject(cb, reqState);
                        }
                    // --- END : Link Task Mode

                    default:
                        // --- START : Task EDK Mode
                        if (iEDKEIExists)
                        {
                            return base.BeginPerformTask(cb, reqState);
                        }
                        else
                            return iSessionManager.SetAsyncCompleted(new VWResponseState());
                    // --- END : Task EDK Mode
                }

                return this.BeginExecuteService(cb, reqState);
            }
            catch (Exception ex)
            {
                //  --- We cant proceed, throw the exception. Transaction is supposed to be rolledback by application manager,
                //  --- no need to use tx.Rollback here.
                string sMessage = "ezwizard : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")";
                FillMessageObject(sMessage, "ILBO0009", ex.Message);
                throw (ex);
            }
        }

        #endregion 
    }

}

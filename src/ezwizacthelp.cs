/*
 * Drives a search screen: four header edits are sent as context parameters to a fetch service and
 * a search service, whose outputs fill a seven-column grid, and the selected grid rows are then
 * served as data items under link "12534". The constructor seeds context values, loads the screen
 * definition and registers the tab, layout and data controls. The framework then calls the
 * PreProcess stages, the task handlers and the XML render methods. Synchronous and Begin/End paths
 * repeat the same service mappings, and most overrides pass unknown names to the CILBO base when
 * iEDKEIExists is true.
 */
using System;
using Ramco.VW.RT.Web;
using System.Web;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core.Controls.LayoutControls;
using Ramco.VW.RT.State;
using Ramco.VW.RT.AsyncResult;
using System.Collections.Generic;
namespace ezwizard
{
	/// <summary>
	/// Every control below is created by a field initializer, so all of them exist before the
	/// constructor body calls SetContextValue and the initialization methods.
	/// </summary>
	[Serializable]
	internal sealed class ezwizacthelp: CILBO
	{
		#region Control Declarations

		/// <summary>
		/// The three rvwrt edits never get an identity and are never added to _mainpage in this
		/// class. AddViewInfo gives them views, and GetContextValue and SetContextValue use them to
		/// hold ICT_PARENTCOMPONENT, ICT_PARENTOU and ICT_LAUNCHINGOU.
		/// </summary>
		private Edit m_conrvwrt_cctxt_component = new Edit();
		private Edit m_conrvwrt_cctxt_ou = new Edit();
		private Edit m_conrvwrt_lctxt_ou = new Edit();
		/// <summary>
		/// These three edits are registered, viewed, reset and returned by GetControlX like the
		/// visible fields, but no service mapping, data item or render call in this class reads or
		/// writes them.
		/// </summary>
		private Edit m_conhdnhdncustomer = new Edit();
		private Edit m_conhdnhdnproject = new Edit();
		private Edit m_conhdnprj_hdn_ctrl = new Edit();
		/// <summary>
		/// Result grid whose columns "1" to "7" hold componentname, componentdesc, activityname,
		/// activitydesc, startilboname, startilbodesc and actlaunchkey, following the output
		/// mappings in ExecuteService. GetDataItem reads columns 3, 4 and 7 from the selected rows.
		/// </summary>
		private Multiline m_conmlactivityml = new Multiline();
		/// <summary>
		/// Search criteria: these four edits feed both services as context parameters and are
		/// rendered again after a search task.
		/// </summary>
		private Edit m_contxtactdesc = new Edit();
		private Edit m_contxtactname = new Edit();
		private Edit m_contxtcompdesc = new Edit();
		private Edit m_contxtcompname = new Edit();
		/// <summary>
		/// A search button and four sections, added to _mainpage by InitializeLayoutControls,
		/// cleared by ResetLayoutControls and returned by GetLayoutControl.
		/// </summary>
		private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button _btnsearch = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button();
		private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section _buttonsec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
		private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section _hdrsec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
		private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section _mlsec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
		private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section _prjhdnsection = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
		/// <summary>
		/// The only tab in this class. Every data and layout control is added to it, and
		/// GetTabControl returns it for both "mainpage" and the empty tab name.
		/// </summary>
		private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab _mainpage = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab();
		/// <summary>
		/// Holds every context value except the three redirected names. A missing key reads back as
		/// null, and setting the same name again overwrites the earlier value.
		/// </summary>
		private Dictionary<string, object> htContextItems = new Dictionary<string, object>();

		#endregion

		#region Class Specific Constructor, IL Operations

		/// <summary>
		/// Sets the pre-process flags, then seeds the ICT_* values through the overridden
		/// SetContextValue and loads the screen definition. After that it registers the tab, layout
		/// controls, views and data controls, in that order. A failure is traced and rethrown
		/// wrapped, with no message object entry.
		/// </summary>
		public ezwizacthelp()
			: base()
		{
			// Stages 1 and 3 are flagged here; IsPreProcess2 is not set anywhere in this class.
			IsPreProcess1 = true;
			IsPreProcess3 = true;

			try	
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,
					"ezwizacthelp()", "ezwizacthelp ");

            #region ILBO Code

            #region ILBO Context Info
            // None of these six names is a redirected one, so each goes into htContextItems, and
            // later GetContextValue calls return it from there.
            SetContextValue("ICT_COMPONENTNAME","ezWizard");
            SetContextValue("ICT_COMPONENTDESCRIPTION","eZee Wizard");
            SetContextValue("ICT_ACTIVITYNAME","ezwizard");
            SetContextValue("ICT_ACTIVITYDESCRIPTION","eZee Wizard");
            SetContextValue("ICT_ILBOCODE","ezwizacthelp");
            SetContextValue("ICT_ILBODESCRIPTION","eZWizActHelp");
            #endregion ILBO Context Info

            #region IL Control Initialization
            // The arguments are the component, activity and screen codes, the same ones seeded
            // just above.
            LoadILBODefinition("ezWizard","ezwizard","ezwizacthelp");
            #endregion IL Control Initialization

            #endregion ILBO Code
            // This runs first, so _mainpage already has its identity when InitializeLayoutControls
            // and InitializeControls add children to it.
            InitializeTabControls();
				InitializeLayoutControls();
				AddViewInfo();
				InitializeControls();
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError,
					"ezwizacthelp()", "ezwizacthelp ");

				// The caught exception becomes the InnerException, and its message is copied onto
				// the new one.
				throw new Exception(e.Message,e);
			}
		}

		#endregion

		#region IL Operations

		/// <summary>
		/// Gives each data control its id and type, then adds it to _mainpage by that id; the rvwrt
		/// edits are left out. It is called from the constructor and again at the end of
		/// ResetControls.
		/// </summary>
		private void InitializeControls()
		{
			try  
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,
					"InitializeControls()", "ezwizacthelp ");

				m_conhdnhdncustomer.SetIdentity("hdnhdncustomer",ControlType.Edit);
						
				_mainpage.AddControl("hdnhdncustomer");

				m_conhdnhdnproject.SetIdentity("hdnhdnproject",ControlType.Edit);
						
				_mainpage.AddControl("hdnhdnproject");

				m_conhdnprj_hdn_ctrl.SetIdentity("hdnprj_hdn_ctrl",ControlType.Edit);
						
				_mainpage.AddControl("hdnprj_hdn_ctrl");

				m_conmlactivityml.SetIdentity("mlactivityml",ControlType.Multiline);
						
				_mainpage.AddControl("mlactivityml");

				m_contxtactdesc.SetIdentity("txtactdesc",ControlType.Edit);
						
				_mainpage.AddControl("txtactdesc");

				m_contxtactname.SetIdentity("txtactname",ControlType.Edit);
						
				_mainpage.AddControl("txtactname");

				m_contxtcompdesc.SetIdentity("txtcompdesc",ControlType.Edit);
						
				_mainpage.AddControl("txtcompdesc");

				m_contxtcompname.SetIdentity("txtcompname",ControlType.Edit);
						
				_mainpage.AddControl("txtcompname");
		
				// The base initialization runs only after this class's controls are registered,
				// and only when iEDKEIExists is true.
				if (iEDKEIExists) 
				{
					base.InitializeControls();
				}
			}
			catch(Exception e)
			{
				// Each method reports under its own ILBO code, so the message entry shows where
				// the failure arose; GetControlX and GetControl share ILBO0004.
				FillMessageObject("ezwizacthelp : InitializeControls()", "ILBO0001", e.Message);
				throw new Exception(e.Message,e);
			}
		}
		
		/// <summary>
		/// Clears every data control value, then the layout controls and the tab, lets the base
		/// reset, and registers the data controls again. The rvwrt edits and htContextItems are not
		/// touched, so all context values, including the three redirected ones, survive a reset.
		/// </summary>
		public override void ResetControls()
		{
			try 
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,
					"ResetControls()", "ezwizacthelp ");

				
				m_conhdnhdncustomer.ClearAll();
				m_conhdnhdnproject.ClearAll();
				m_conhdnprj_hdn_ctrl.ClearAll();
				m_conmlactivityml.ClearAll();
				m_contxtactdesc.ClearAll();
				m_contxtactname.ClearAll();
				m_contxtcompdesc.ClearAll();
				m_contxtcompname.ClearAll();
				
				ResetLayoutControls();

				ResetTabControls();
				
				if (iEDKEIExists) 
				{
					base.ResetControls();
				}
        
				// This runs after ResetTabControls, which calls _mainpage.Clear(), so the data
				// controls are added back to the tab afterwards.
				InitializeControls();
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : ResetControls()", "ILBO0002", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Declares one char view per edit, named after its control, and seven display-only char
		/// columns "1" to "7" on the grid. The visible controls pass true as the second argument,
		/// and the three rvwrt views pass false.
		/// </summary>
		private void AddViewInfo()
		{
			try 			
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,
					"AddViewInfo()", "ezwizacthelp " );

				// The session manager is read from the ASP.NET session. With no current HTTP
				// context or session, this line throws, and the failure is recorded as ILBO0003.
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				
				// To Get the ContextObject
				IContext ctxt = sessMgr.GetContextObject();

				m_conhdnhdncustomer.AddView("hdnhdncustomer",true,"char",string.Empty,string.Empty);
					
				m_conhdnhdnproject.AddView("hdnhdnproject",true,"char",string.Empty,string.Empty);
					
				m_conhdnprj_hdn_ctrl.AddView("hdnprj_hdn_ctrl",true,"char",string.Empty,string.Empty);
					
				m_conmlactivityml.AddView("1",true,"char",string.Empty,string.Empty);
				// The paging settings are applied right after the first grid column is added, with
				// 36 as the page row count and 12 as the visible row count.
				m_conmlactivityml.SetPageRowCount(36);
				m_conmlactivityml.SetVisibleRowCount(12);
				m_conmlactivityml.SetColumnProperties("1","displayonly",string.Empty);
					
				m_conmlactivityml.AddView("2",true,"char",string.Empty,string.Empty);
				m_conmlactivityml.SetColumnProperties("2","displayonly",string.Empty);
					
				m_conmlactivityml.AddView("3",true,"char",string.Empty,string.Empty);
				m_conmlactivityml.SetColumnProperties("3","displayonly",string.Empty);
					
				m_conmlactivityml.AddView("4",true,"char",string.Empty,string.Empty);
				m_conmlactivityml.SetColumnProperties("4","displayonly",string.Empty);
					
				m_conmlactivityml.AddView("5",true,"char",string.Empty,string.Empty);
				m_conmlactivityml.SetColumnProperties("5","displayonly",string.Empty);
					
				m_conmlactivityml.AddView("6",true,"char",string.Empty,string.Empty);
				m_conmlactivityml.SetColumnProperties("6","displayonly",string.Empty);
					
				m_conmlactivityml.AddView("7",true,"char",string.Empty,string.Empty);
				m_conmlactivityml.SetColumnProperties("7","displayonly",string.Empty);
					
				m_contxtactdesc.AddView("txtactdesc",true,"char",string.Empty,string.Empty);
					
				m_contxtactname.AddView("txtactname",true,"char",string.Empty,string.Empty);
					
				m_contxtcompdesc.AddView("txtcompdesc",true,"char",string.Empty,string.Empty);
					
				m_contxtcompname.AddView("txtcompname",true,"char",string.Empty,string.Empty);

				//To render from Tree we require the following views to be added
				m_conrvwrt_lctxt_ou.AddView("rvwrt_lctxt_ou",false,"char",string.Empty,string.Empty);

				m_conrvwrt_cctxt_ou.AddView("rvwrt_cctxt_ou",false,"char",string.Empty,string.Empty);
					
				m_conrvwrt_cctxt_component.AddView("rvwrt_cctxt_component",false,"char",string.Empty,string.Empty);

				if (iEDKEIExists) 
				{
					base.AddViewInfo();
				}

			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : AddViewInfo()", "ILBO0003", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Maps a control id to its field, ignoring case, so "TxtActName" and "txtactname" both
		/// return m_contxtactname. Unknown ids go to the base when iEDKEIExists is true and
		/// otherwise yield null, which GetControl turns into an error. A null id throws on ToLower
		/// and is recorded as ILBO0004.
		/// </summary>
		public override IControl GetControlX(string sControlID)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetControlX(sControlID = \"" + sControlID + "\")", "ezwizacthelp ");
				switch(sControlID.ToLower())
				{
					case "hdnhdncustomer":
						{
							return m_conhdnhdncustomer;
						}
					case "hdnhdnproject":
						{
							return m_conhdnhdnproject;
						}
					case "hdnprj_hdn_ctrl":
						{
							return m_conhdnprj_hdn_ctrl;
						}
					case "mlactivityml":
						{
							return m_conmlactivityml;
						}
					case "txtactdesc":
						{
							return m_contxtactdesc;
						}
					case "txtactname":
						{
							return m_contxtactname;
						}
					case "txtcompdesc":
						{
							return m_contxtcompdesc;
						}
					case "txtcompname":
						{
							return m_contxtcompname;
						}
					case "rvwrt_cctxt_component":
						{
							return m_conrvwrt_cctxt_component;
						}
					case "rvwrt_cctxt_ou":
						{
							return m_conrvwrt_cctxt_ou;
						}
					case "rvwrt_lctxt_ou":
						{
							return m_conrvwrt_lctxt_ou;
						}
					default:
						{
							if (iEDKEIExists)
							{
								return base.GetControlX(sControlID);
							}
							else
							{
								return null;
							}
						}
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetControlX(sControlID = \"" + sControlID + "\")", "ILBO0004", e.Message);
				throw new Exception(e.Message,e);
			}
		}	

		/// <summary>
		/// Does the same lookup as GetControlX but never returns null: a missing control raises
		/// "Invalid ControlID". An error thrown inside GetControlX gets a second ILBO0004 entry
		/// here before it is rethrown.
		/// </summary>
		public override IControl GetControl(string controlID)
		{
			try
			{
				IControl ctrl = GetControlX( controlID );
				if( ctrl != null )
					return ctrl;
				else
					throw new Exception( "Invalid ControlID" );
			}
			catch( Exception e )
			{
				FillMessageObject( "ezwizacthelp : GetControl(controlID = \"" + controlID + "\")", "ILBO0004", e.Message );
				throw new Exception( e.Message, e );
			}
		}

		/// <summary>
		/// Serves values from the selected grid rows to link "12534". nInstance is passed to
		/// GetNthSelectedRow to choose the row, and the matching column of that row is returned;
		/// for activityname that is column 3, which the services fill from their activityname
		/// output. The link match is exact, and other links go to the base or fail.
		/// </summary>
		public override string GetDataItem(string sLinkID,string sDataItemName,long nInstance)
		{
			string sReturn = string.Empty;
			bool bPickDefault = false;
			long nSelectedRow;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ezwizacthelp ");

				switch(sLinkID)
				{
					case "12534":
						{
							switch(sDataItemName)
							{
								case "activitydesc":
								{
									// Columns 4, 3 and 7 here match the activitydesc, activityname
									// and actlaunchkey output mappings in ExecuteService and
									// BeginExecuteService. A change to one side has to be made on
									// the other as well.
									nSelectedRow = m_conmlactivityml.GetNthSelectedRow(nInstance);
									return m_conmlactivityml.GetControlValue("4",nSelectedRow);
								}
								case "activityname":
								{
									nSelectedRow = m_conmlactivityml.GetNthSelectedRow(nInstance);
									return m_conmlactivityml.GetControlValue("3",nSelectedRow);
								}
								case "actlaunchkey":
								{
									nSelectedRow = m_conmlactivityml.GetNthSelectedRow(nInstance);
									return m_conmlactivityml.GetControlValue("7",nSelectedRow);
								}
							}
							// Under the known link, an item name that is not listed returns an
							// empty string and does not fall through to the base.
							return sReturn;
						}
				}
            
				// If LinkID not found, get data from super class.
				if ((iEDKEIExists)&&(!bPickDefault))
				{
					// Any other link is handled only by the base; without it, the call fails with
					// "Invalid LinkID".
					sReturn = base.GetDataItem(sLinkID, sDataItemName,nInstance );
				}
				else if (!bPickDefault)
				{
					throw new Exception("Invalid LinkID");
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", e.Message);
				throw new Exception(e.Message,e);
			}

			return sReturn;
		}

		/// <summary>
		/// For each of the three items under link "12534", the instance count is the number of
		/// selected grid rows, matching the rows GetDataItem reads by instance. An unlisted item
		/// name under that link gives 0, and other links go to the base or fail with "Invalid
		/// LinkID".
		/// </summary>
		public override long GetDataItemInstances(string sLinkID,string sDataItemName)
		{
			long nRetVal=0;
			bool bPickDefault = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,
					"GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ezwizacthelp ");

				switch(sLinkID)
				{
					case "12534":
					{
						switch(sDataItemName)
						{
							case "activitydesc":
							{
								return m_conmlactivityml.GetNumSelectedRows();
							}
							case "activityname":
							{
								return m_conmlactivityml.GetNumSelectedRows();
							}
							case "actlaunchkey":
							{
								return m_conmlactivityml.GetNumSelectedRows();
							}
						}
						return 0;
					}
				}
            
				// If LinkID not found, get data from super class.
				if ((iEDKEIExists)&&(!bPickDefault))
				{
					nRetVal = base.GetDataItemInstances(sLinkID, sDataItemName);
				}
				else if (!bPickDefault)
				{
					throw new Exception("Invalid LinkID");
				}
				else
				{
					return nRetVal;
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", e.Message);
				throw new Exception(e.Message,e);
			}

			return nRetVal;
		}

		/// <summary>
		/// Takes in no data items itself. Link "ezeeview" is ignored outright, and any other link
		/// reaches the base only when iEDKEIExists is true; otherwise the value is dropped without
		/// an error.
		/// </summary>
		public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			try
			{
				bool bPickDefault = false;

				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ezwizacthelp ");
				if(sLinkID == "ezeeview")
					return;
				// If LinkID not found, get super class to handle.
				if ((iEDKEIExists)&&(!bPickDefault))
				{
					base.SetDataItem(sLinkID,sDataItemName, nInstance, sValue);
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", e.Message);
				throw new Exception(e.Message,e);				
			}
		}

		/// <summary>
		/// Defines no variables of its own: it returns the base's variable when iEDKEIExists is
		/// true, else null.
		/// </summary>
		public override IGlobalVariable GetVariable(string sVariable)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetVariable(sVariable = \"" + sVariable + "\")", "ezwizacthelp ");

				if (iEDKEIExists)
				{
					return base.GetVariable(sVariable);
				}
				else
				{
					return null;
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", e.Message);
				throw new Exception(e.Message,e);									
			}
		}

		/// <summary>
		/// Synchronous task dispatch keyed by the exact, case-sensitive event name. The search
		/// event marks the session's last task type as TRANS and runs the search service, and a
		/// service failure returns false. Unknown events go to the base or succeed as a no-op.
		/// Exceptions are recorded as ILBO0009 and become a false return rather than being
		/// rethrown.
		/// </summary>
		public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
		    sTargetURL=string.Empty;
			bool bReturn;
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ezwizacthelp");

				bool bTaskStatus = false;

				#region Evaluation Code
				//To retrieve the current session

				//To Retrieve the ContextObject
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker dataBroker = sessMgr.GetDataBroker();

				IScreenObjectLauncher screenObjectLauncher = sessMgr.GetScreenObjectLauncher();
				IMessage messageObject = sessMgr.GetMessageObject();
				IReportManager reportManager = sessMgr.GetReportManager();
				IContext ctxt = sessMgr.GetContextObject();

				switch (sEventName)
				{
					case "ezwmainsnsearchtr":
					{
						// With TRANS stored, GetScreenData's check for a HELP last task will not
						// match on the next fresh render unless something sets the value again.
						ctxt.SetContextValue("SCT_LASTTASK_TYPE","TRANS");
						bTaskStatus = ExecuteService("ezwmainsnsrsearch");
						if (!bTaskStatus)
						{
							return false;
						}

						bReturn=true;
						break;
					}
					default:
					{
						if (iEDKEIExists)
						{
							bReturn = base.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL);
							break;
						}
						else
						{
							bReturn=true;
							break;
						}
					}
				}
				#endregion

			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", e.Message);
				bReturn=false;
			}
			return bReturn;
		}

		/// <summary>
		/// Asynchronous start of a task, keyed by the lower-cased task name. PreTaskExecution runs
		/// first; if it fails, an async result carrying a null exception is returned and no service
		/// starts. For the search task, the request, which has to be a VWMsgRequest, gets the
		/// search service name and request-level transaction scope before BeginExecuteService.
		/// </summary>
		public override IAsyncResult BeginPerformTask(System.AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPerformTask(sControlID = \"" + reqState.Control  + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ezwizacthelp" );
				
				#region Get handles on the session, context and message manager
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker dataBroker = sessMgr.GetDataBroker();

				IScreenObjectLauncher screenObjectLauncher = sessMgr.GetScreenObjectLauncher();
				IMessage messageObject = sessMgr.GetMessageObject();
				IReportManager reportManager = sessMgr.GetReportManager();
				IContext ctxt = sessMgr.GetContextObject();
				#endregion


				//Fire initialize tasks
				bool bTaskStatus = PreTaskExecution(reqState);

				//if initialize task failed
				if (!bTaskStatus)
					return sessMgr.SetAsyncException(null);
				//Evaluation Section
				switch (reqState.TaskName.ToLower())
				{
					case "ezwmainsnsearchtr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE","TRANS");

						((VWMsgRequest)reqState).ServiceName = "ezwmainsnsrsearch";
						((VWMsgRequest)reqState).TransactionScope = (long)TransactionScopeType.VW_TSCOPE_REQUEST;
						return BeginExecuteService(cb, reqState);
					}
					default:
					{
						if (iEDKEIExists)
							return base.BeginPerformTask(cb, reqState);
						else
							return sessMgr.SetAsyncCompleted(new VWResponseState());
					}
				}	
			
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", e.Message);
				// Unlike most methods here, the caught exception object itself is rethrown instead
				// of being wrapped.
				throw e;							
			}
		}

		/// <summary>
		/// Completes a task started by BeginPerformTask. If ar is not a VWAsyncResult, the line
		/// after the cast throws before the try, so nothing is recorded. The search task's status
		/// comes from EndExecuteService. Unknown tasks are finished wholly by the base when
		/// iEDKEIExists is true and otherwise count as successful. Any exception becomes a false
		/// return.
		/// </summary>
		public override bool EndPerformTask(IAsyncResult ar)
		{
			VWAsyncResult aResult = ar as VWAsyncResult;
			VWRequestState reqState = aResult.AsyncState as VWRequestState;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPerformTask(sControlID = \"" + reqState.Control  + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ezwizacthelp" );
				
				bool bTaskStatus = true;

				#region Get handles on the session, context and message manager
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker dataBroker = sessMgr.GetDataBroker();

				IScreenObjectLauncher screenObjectLauncher = sessMgr.GetScreenObjectLauncher();
				IMessage messageObject = sessMgr.GetMessageObject();
				IReportManager reportManager = sessMgr.GetReportManager();
				IContext ctxt = sessMgr.GetContextObject();
				#endregion


				#region Hadnle async results here
				VWResponseState response = (VWResponseState)aResult.ResponseState;
				#endregion

				#region Evaluation Section
				//Evaluation Section
				switch (reqState.TaskName.ToLower())
				{
					case "ezwmainsnsearchtr":
					{
						bTaskStatus = EndExecuteService(ar);
						break;
					}
					default:
					{
						if (iEDKEIExists)
							return base.EndPerformTask(ar);
						else
							break;
					}
				}	
				#endregion
				#region Fire Post processing events
				// PostTaskExecution runs only when the status is still true, and its result
				// replaces that status.
				if (bTaskStatus == true)
					//Post Validation
					bTaskStatus = PostTaskExecution(reqState.TaskName);
				#endregion
				return bTaskStatus;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : PerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", e.Message);
				return false;
			}
		}

		/// <summary>
		/// Copies data from the parent to this screen through the data broker, naming the component
		/// as parent and this screen as child. It then returns the base's result when iEDKEIExists
		/// is true, else true.
		/// </summary>
		public override bool PreProcess1()
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess1()", "ezwizacthelp ");

				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker dataBroker = sessMgr.GetDataBroker();
				dataBroker.Transfer(TransferDirection.BROKER_PARENT_TO_CHILD,"ezwizard","ezwizacthelp");
			
				if (iEDKEIExists)
				{
					return base.PreProcess1();
				}
				return true;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : PreProcess1()", "ILBO0011", e.Message);
				throw new Exception(e.Message,e);				
			}
		}

		/// <summary>
		/// Performs the same transfer as PreProcess1, but the base result is ignored, and true is
		/// returned unless something throws.
		/// </summary>
		public override bool  PreProcess2()
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess2()", "ezwizacthelp ");

				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker dataBroker = sessMgr.GetDataBroker();
				dataBroker.Transfer(TransferDirection.BROKER_PARENT_TO_CHILD,"ezwizard","ezwizacthelp");
				
				if (iEDKEIExists)
				{
					base.PreProcess2();
				}
				return true;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : PreProcess2()", "ILBO0012", e.Message);
				throw new Exception(e.Message,e);				
			}		
		}

		/*Asynchronous operation of PreProcess2*/
		public override IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState)
		{
			// This level defines no stage-2 work. Without iEDKEIExists the call throws, and the
			// text is recorded as ILBO0012 and rethrown wrapped.
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess2()", "ezwizacthelp" );
				if (iEDKEIExists)
					return base.BeginPreProcess2(cb, reqState);
				else
					throw new Exception("//No Initialization Tasks are defined for the ILBO.");		
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : BeginPreProcess2()", "ILBO0012", e.Message);
				throw new Exception(e.Message,e);				
			}
		}

		/// <summary>
		/// Lets the base finish its stage-2 work first and then does the parent-to-child transfer,
		/// so here the transfer follows the base, while in PreProcess2 it comes before. Returns
		/// true when nothing throws.
		/// </summary>
		public override bool EndPreProcess2(IAsyncResult ar)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess2()", "ezwizacthelp ");
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker dataBroker = sessMgr.GetDataBroker();
				if (iEDKEIExists)
					base.EndPreProcess2(ar);
				dataBroker.Transfer(TransferDirection.BROKER_PARENT_TO_CHILD,"ezwizard","ezwizacthelp");
				return true;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : EndPreProcess2()", "ILBO0012", e.Message);
				throw new Exception(e.Message,e);				
			}		
		}


		/// <summary>
		/// Runs the fetch service, which fills the grid using the four search fields. A false
		/// result is returned at once and the base stage is skipped; only after a successful fetch
		/// does the base PreProcess3 run, and its result becomes the return value.
		/// </summary>
		public override bool PreProcess3()
		{
			bool bPreProcess3Status = false;
			try  		
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess3()", "ezwizacthelp ");

				bPreProcess3Status = ExecuteService("ezwmainsnsrfet");
				
				if (!bPreProcess3Status)
					return bPreProcess3Status;

				if (iEDKEIExists)
				{
					bPreProcess3Status = base.PreProcess3();
				}
				return bPreProcess3Status;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : PreProcess3()", "ILBO0013", e.Message);
				throw new Exception(e.Message,e);				
			}		
		}

		/// <summary>
		/// Async counterpart of PreProcess3: it names the fetch service on the request, which has
		/// to be a VWMsgRequest, sets request-level transaction scope and starts it. The base
		/// PreProcess3 is not involved.
		/// </summary>
		public override IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess3()", "ezwizacthelp ");

				((VWMsgRequest)reqState).ServiceName = "ezwmainsnsrfet";
				((VWMsgRequest)reqState).TransactionScope = (long)TransactionScopeType.VW_TSCOPE_REQUEST;
				return BeginExecuteService(cb, reqState);
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : BeginPreProcess3()", "ILBO0013", e.Message);
				throw new Exception(e.Message,e);				
			}		
		}

		/// <summary>
		/// Returns the fetch status from EndExecuteService, which also runs PostServiceProcess on
		/// success. No base stage-3 call is made.
		/// </summary>
		public override bool EndPreProcess3(IAsyncResult ar)
		{
			bool bPreProcess3Status = false;
			try  
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess3()", "ezwizacthelp ");

				bPreProcess3Status = EndExecuteService(ar);

				return bPreProcess3Status;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : EndPreProcess3()", "ILBO0013", e.Message);
				throw new Exception(e.Message,e);				
			}		
		}
		

		/// <summary>
		/// Reads from one of two stores: ICT_PARENTOU, ICT_PARENTCOMPONENT and ICT_LAUNCHINGOU come
		/// from the rvwrt edit controls, and every other name comes from htContextItems. A name
		/// never set returns null instead of throwing.
		/// </summary>
		public override object GetContextValue(string sContextName)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetContextValue(sContextName = \"" + sContextName +  "\")", "ezwizacthelp ");

				//Following Context Names will evaluated using the non-htContextItems member.
				if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName != "ICT_LAUNCHINGOU")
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
  				if (sContextName == "ICT_PARENTCOMPONENT")
  				{
  					return m_conrvwrt_cctxt_component.GetControlValue("rvwrt_cctxt_component");
  				}
  				else if (sContextName == "ICT_PARENTOU")
  				{
  					return m_conrvwrt_cctxt_ou.GetControlValue("rvwrt_cctxt_ou");
  				}
  				else if (sContextName == "ICT_LAUNCHINGOU")
  				{
  					return m_conrvwrt_lctxt_ou.GetControlValue("rvwrt_lctxt_ou");
  				}
				}
				
				return null;			
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetContextValue(sContextName = \"" + sContextName +  "\")", "ILBO0014", e.Message);
				throw new Exception(e.Message,e);				
			}
		}

		/// <summary>
		/// The three redirected names go only to their rvwrt edit and never into htContextItems;
		/// every other name goes into the dictionary, overwriting any earlier value. For the
		/// redirected names the value is cast to string, so a non-string value throws and is
		/// recorded as ILBO0015, while null passes the cast.
		/// </summary>
		public override void SetContextValue(string sContextName, object sContextValue)
		{
			try    
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ezwizacthelp ");
				
				//Following Context Names will be handled by htItems
				if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName != "ICT_LAUNCHINGOU")
				{
					htContextItems[sContextName] = sContextValue;
				}

				// Example: setting ICT_PARENTOU to "10" stores "10" in m_conrvwrt_cctxt_ou under
				// rvwrt_cctxt_ou, and GetContextValue("ICT_PARENTOU") reads it back from there;
				// htContextItems gains no key.
				if (sContextName == "ICT_PARENTCOMPONENT")
				{
					m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component", (string) sContextValue);
				}
				else if (sContextName == "ICT_PARENTOU" )
				{
					m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou", (string) sContextValue);
				}
				else if (sContextName == "ICT_LAUNCHINGOU" )
				{
					m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou", (string) sContextValue);
				}            
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", e.Message);
				throw new Exception(e.Message,e);				
			}			
		}

		/// <summary>
		/// Builds the XML reply for a task. The older path is used unless the context value
		/// ICT_INLINE_TAB is the string "1". A null or non-string value also takes the older path,
		/// because the as cast yields null and CompareOrdinal(null, "1") is nonzero.
		/// </summary>
		public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			string sDTagData = string.Empty;
			XmlDocument xmlTempDOM = new XmlDocument();
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizacthelp ");

				if (String.CompareOrdinal(GetContextValue("ICT_INLINE_TAB") as string, "1") != 0) 
				{
					#region Obsolete Implmentation
                    ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
					#endregion Obsolete Implmentation
				}
				else
				{
					#region Partial Page Rendering Implmentation

					// To Get the Handler of the Session
					ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];

					// To Get the ContextObject
					IContext ctxt = sessMgr.GetContextObject();

					// DirtyTab info is for the new architecture (PPR)
					// To get the XmlDocument 
					XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
					XmlElement eltCtrlInfo=null;
					XmlElement eltInlineInfo = null;

					// To render the Control(s) to the XMLDOM and create the DirtyTabInfo node for PPR.
					eltCtrlInfo = GetControlInfoElement(xmlDom, nodeScreenInfo); 
					GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);

					// To create the DirtyTabInfo i.e., where to append the controls. For new Architecture
					if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
					{
						// ii is looked up from the document root at trpi/scri/ii but created under
						// nodeScreenInfo, so it is reused on later calls when nodeScreenInfo is
						// that scri node.
						eltInlineInfo = xmlDom.CreateElement("ii");
						nodeScreenInfo.AppendChild(eltInlineInfo);
					}	
					else
						eltInlineInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;

					// Task names are lower-cased, so any casing of the search task renders the
					// same set. Other tasks add no control data here but still reach the base call
					// below.
					switch (sTaskName.ToLower())
					{

						case "ezwmainsnsearchtr":
						{
							
							
									// After a search, the four search fields and the grid send
									// their data.
									m_contxtactdesc.RenderAsXML(RenderType.RENDER_DATA,eltCtrlInfo);
									m_contxtactname.RenderAsXML(RenderType.RENDER_DATA,eltCtrlInfo);
									m_contxtcompdesc.RenderAsXML(RenderType.RENDER_DATA,eltCtrlInfo);
									m_contxtcompname.RenderAsXML(RenderType.RENDER_DATA,eltCtrlInfo);
									m_conmlactivityml.RenderAsXML(RenderType.RENDER_DATA,eltCtrlInfo);

							break;
						}
					}	
    
    					// The base call runs for every task on this path, after this class's own
    					// renders.
    					base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
					#endregion Partial Page Rendering Implmentation
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Ensures ii has one dtabs child and that dtabs holds one t element whose n attribute is
		/// tabName, creating each only when missing, so repeated calls add no duplicates. The
		/// passed eltDTabs is replaced by a document-wide lookup, and trpi/scri/ii has to exist
		/// when dtabs must be created.
		/// </summary>
		private void AddDirtyTab(XmlDocument xmlDom,XmlElement eltDTabs,string tabName)
		{
			XmlElement eltDTabInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
			eltDTabs = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
			if (eltDTabs == null)
			{
				eltDTabs = xmlDom.CreateElement("dtabs");
				eltDTabInfo.AppendChild(eltDTabs);
			}
			XmlElement eltTab = xmlDom.SelectSingleNode("//dtabs/t[@n='"+tabName+"']") as XmlElement;
			if (eltTab == null)
			{
				eltTab = xmlDom.CreateElement("t");
				eltTab.SetAttribute("n",tabName);
				eltDTabs.AppendChild(eltTab);
			}
		}

		/// <summary>
		/// Older rendering path: it makes sure a ci element exists, looked up at trpi/scri/ci and
		/// otherwise appended to the screen-info node, then hands all rendering to the base
		/// GetTaskData.
		/// </summary>
		private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			string sDTagData = string.Empty;
			XmlDocument xmlTempDOM = new XmlDocument();
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizacthelp ");

				// To Get the Handler of the Session
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];

				// To Get the ContextObject
				IContext ctxt = sessMgr.GetContextObject();

				// DirtyTab info is for the new architecture (PPR)
				// To get the XmlDocument 
				XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
			
				// To create the DirtyTabInfo i.e., where to append the controls. For new Architecture
				XmlElement eltCtrlInfo;
				if (xmlDom.SelectSingleNode("trpi/scri/ci") == null)
				{
					eltCtrlInfo = xmlDom.CreateElement("ci");
					nodeScreenInfo.AppendChild(eltCtrlInfo);
				}	
				else
					eltCtrlInfo = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
												
    				base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Only the empty tab name, the main page, maps to a page here, matched on the lower-cased
		/// name. Other names go to the base, or fail with "Invalid TabName" when iEDKEIExists is
		/// false; a null name throws on ToLower.
		/// </summary>
		public override string GetDisplayURL(string sTabName)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDisplayURL(sTabName = \"" + sTabName + "\")", "ezwizacthelp ");

				switch (sTabName.ToLower()) 
				{
					case ""://Main info
					{
						return "ezwizard_ezwizacthelp.htm";
					}
				}

				if (iEDKEIExists)
				{
					return base.GetDisplayURL(sTabName);
				}
				else
				{
					throw new Exception("Invalid TabName");
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Runs one of two services synchronously, matched case-insensitively. Both are set up
		/// alike: the execution context names component, service, activity and this screen; the
		/// four search edits feed the _hseg segment as context parameters; seven outputs of the
		/// activimlout segment land in grid columns 1 to 7. The executor then runs through the base
		/// when iEDKEIExists is true, otherwise directly.
		/// </summary>
		protected override bool ExecuteService(string sServiceName)
		{
			try
			{
				#region Get handles on the session, context and message manager
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IServiceExecutor serviceExecutor = sessMgr.GetServiceExecutor();
				#endregion
            
				if (sServiceName.ToLower() == "ezwmainsnsrfet") 
				{
					#region Set context info
					serviceExecutor.SetExecutionContext("ezwizard","ezwmainsnsrfet","ezwizard","ezwizacthelp");
					#endregion
					#region Input Parameter mapping
					#region Parameter Section
					#region ContextParameter Section...
					serviceExecutor.SetSegmentContext("_hseg","2",false,FlowAttribute.CONTEXTPARAM, false);
					serviceExecutor.SetServiceDataSource("actdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactdesc","txtactdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("actname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactname","txtactname",string.Empty);
					serviceExecutor.SetServiceDataSource("compdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompdesc","txtcompdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("compname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompname","txtcompname",string.Empty);
					#endregion ContextParameter Section...
					#region Out Parameter Section...
					// Output mapping by grid column: 1 componentname, 2 componentdesc, 3
					// activityname, 4 activitydesc, 5 startilboname, 6 startilbodesc, 7
					// actlaunchkey.
					serviceExecutor.SetSegmentContext("activimlout","2",true,FlowAttribute.OUTPUT, false);
					serviceExecutor.SetServiceDataSource("activitydesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","4",string.Empty);
					serviceExecutor.SetServiceDataSource("activityname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","3",string.Empty);
					serviceExecutor.SetServiceDataSource("actlaunchkey",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","7",string.Empty);
					serviceExecutor.SetServiceDataSource("componentdesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","2",string.Empty);
					serviceExecutor.SetServiceDataSource("componentname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","1",string.Empty);
					serviceExecutor.SetServiceDataSource("startilbodesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","6",string.Empty);
					serviceExecutor.SetServiceDataSource("startilboname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","5",string.Empty);
					#endregion Out Parameter Section...
					#endregion
					#endregion
					if (iEDKEIExists) 
					{
						return base.ExecuteService(serviceExecutor, sServiceName);
					}
					else
					{
						return serviceExecutor.ExecuteService();
					}
				}
				else if (sServiceName.ToLower() == "ezwmainsnsrsearch") 
				{
					#region Set context info
					// The search service receives exactly the same inputs and outputs as the
					// fetch. These four mapping blocks, here and in BeginExecuteService, repeat
					// the same lines and have to stay in step with GetDataItem's column numbers.
					serviceExecutor.SetExecutionContext("ezwizard","ezwmainsnsrsearch","ezwizard","ezwizacthelp");
					#endregion
					#region Input Parameter mapping
					#region Parameter Section
					#region ContextParameter Section...
					serviceExecutor.SetSegmentContext("_hseg","2",false,FlowAttribute.CONTEXTPARAM, false);
					serviceExecutor.SetServiceDataSource("actdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactdesc","txtactdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("actname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactname","txtactname",string.Empty);
					serviceExecutor.SetServiceDataSource("compdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompdesc","txtcompdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("compname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompname","txtcompname",string.Empty);
					#endregion ContextParameter Section...
					#region Out Parameter Section...
					serviceExecutor.SetSegmentContext("activimlout","2",true,FlowAttribute.OUTPUT, false);
					serviceExecutor.SetServiceDataSource("activitydesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","4",string.Empty);
					serviceExecutor.SetServiceDataSource("activityname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","3",string.Empty);
					serviceExecutor.SetServiceDataSource("actlaunchkey",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","7",string.Empty);
					serviceExecutor.SetServiceDataSource("componentdesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","2",string.Empty);
					serviceExecutor.SetServiceDataSource("componentname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","1",string.Empty);
					serviceExecutor.SetServiceDataSource("startilbodesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","6",string.Empty);
					serviceExecutor.SetServiceDataSource("startilboname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","5",string.Empty);
					#endregion Out Parameter Section...
					#endregion
					#endregion
					if (iEDKEIExists) 
					{
						return base.ExecuteService(serviceExecutor, sServiceName);
					}
					else
					{
						return serviceExecutor.ExecuteService();
					}
				}
			
				// Any other service name goes to the base with no executor prepared, or fails with
				// "Invalid Service".
				if (iEDKEIExists) 
				{
					return base.ExecuteService(null, sServiceName);
				}
				else
				{
					throw new Exception("Invalid Service");
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Async version of ExecuteService that reads the service name from the request, which has
		/// to be a VWMsgRequest. PreServiceProcess is called first, with the service name in both
		/// arguments, before any mapping. Matching here is exact and case-sensitive, unlike the
		/// synchronous version, and BeginPerformTask and BeginPreProcess3 set the names as
		/// lower-case literals.
		/// </summary>
		protected override IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				#region Get handles on the session, context and message manager
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IServiceExecutor serviceExecutor = sessMgr.GetServiceExecutor();
				#endregion

				//Indicate the pre execution of the service
				PreServiceProcess (((VWMsgRequest)reqState).ServiceName, ((VWMsgRequest)reqState).ServiceName);
				//Actions to be performed for the particular service
				if (((VWMsgRequest)reqState).ServiceName == "ezwmainsnsrfet")
				{
					#region Set context info
					serviceExecutor.SetExecutionContext("ezwizard","ezwmainsnsrfet","ezwizard","ezwizacthelp");
					#endregion
					#region Input Parameter mapping
					#region Parameter Section
					#region ContextParameter Section...
					serviceExecutor.SetSegmentContext("_hseg","2",false,FlowAttribute.CONTEXTPARAM, false);
					serviceExecutor.SetServiceDataSource("actdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactdesc","txtactdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("actname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactname","txtactname",string.Empty);
					serviceExecutor.SetServiceDataSource("compdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompdesc","txtcompdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("compname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompname","txtcompname",string.Empty);
					#endregion ContextParameter Section...
					#region Out Parameter Section...
					serviceExecutor.SetSegmentContext("activimlout","2",true,FlowAttribute.OUTPUT, false);
					serviceExecutor.SetServiceDataSource("activitydesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","4",string.Empty);
					serviceExecutor.SetServiceDataSource("activityname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","3",string.Empty);
					serviceExecutor.SetServiceDataSource("actlaunchkey",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","7",string.Empty);
					serviceExecutor.SetServiceDataSource("componentdesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","2",string.Empty);
					serviceExecutor.SetServiceDataSource("componentname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","1",string.Empty);
					serviceExecutor.SetServiceDataSource("startilbodesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","6",string.Empty);
					serviceExecutor.SetServiceDataSource("startilboname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","5",string.Empty);
					#endregion Out Parameter Section...
					#endregion
					#endregion
					if (iEDKEIExists) 
					{
						return base.BeginExecuteService(cb, reqState,serviceExecutor);
					}
					else
					{ 
						return serviceExecutor.BeginExecuteService(cb,reqState); 
					}
				}
				else if (((VWMsgRequest)reqState).ServiceName == "ezwmainsnsrsearch")
				{
					#region Set context info
					serviceExecutor.SetExecutionContext("ezwizard","ezwmainsnsrsearch","ezwizard","ezwizacthelp");
					#endregion
					#region Input Parameter mapping
					#region Parameter Section
					#region ContextParameter Section...
					serviceExecutor.SetSegmentContext("_hseg","2",false,FlowAttribute.CONTEXTPARAM, false);
					serviceExecutor.SetServiceDataSource("actdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactdesc","txtactdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("actname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtactname","txtactname",string.Empty);
					serviceExecutor.SetServiceDataSource("compdesc",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompdesc","txtcompdesc",string.Empty);
					serviceExecutor.SetServiceDataSource("compname",FlowAttribute.CONTEXTPARAM,"ezwizacthelp","txtcompname","txtcompname",string.Empty);
					#endregion ContextParameter Section...
					#region Out Parameter Section...
					serviceExecutor.SetSegmentContext("activimlout","2",true,FlowAttribute.OUTPUT, false);
					serviceExecutor.SetServiceDataSource("activitydesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","4",string.Empty);
					serviceExecutor.SetServiceDataSource("activityname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","3",string.Empty);
					serviceExecutor.SetServiceDataSource("actlaunchkey",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","7",string.Empty);
					serviceExecutor.SetServiceDataSource("componentdesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","2",string.Empty);
					serviceExecutor.SetServiceDataSource("componentname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","1",string.Empty);
					serviceExecutor.SetServiceDataSource("startilbodesc",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","6",string.Empty);
					serviceExecutor.SetServiceDataSource("startilboname",FlowAttribute.OUTPUT,"ezwizacthelp","mlactivityml","5",string.Empty);
					#endregion Out Parameter Section...
					#endregion
					#endregion
					if (iEDKEIExists) 
					{
						return base.BeginExecuteService(cb, reqState,serviceExecutor);
					}
					else
					{ 
						return serviceExecutor.BeginExecuteService(cb,reqState); 
					}
				}
				else
				{
					if (iEDKEIExists) 
					{
						// Unknown services go to the base with a null executor; PreServiceProcess
						// has already run for them by this point.
						return base.BeginExecuteService(cb, reqState,null);
					}
					else
					{
						throw new Exception("Invalid Service");
					}
				}
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : BeginExecuteService(sServiceName = \"" + ((VWMsgRequest)reqState).ServiceName + "\")", "ILBO0019", e.Message);
				throw new Exception(e.Message,e);
			}
		}

		/// <summary>
		/// Finishes either known service through the session's executor and returns its status.
		/// Other names are finished wholly by the base when iEDKEIExists is true; otherwise bStat
		/// stays true. PostServiceProcess runs only when the status is true, receiving the task
		/// name and service name, and its result becomes the return value.
		/// </summary>
		protected override bool EndExecuteService(IAsyncResult ar)
		{
			bool bStat = true;

			VWRequestState reqState = ar.AsyncState as VWRequestState;
			try
			{
				#region Get the handles for Context and SessionManager
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IServiceExecutor serviceExecutor = sessMgr.GetServiceExecutor();
				#endregion
				// The exact comparison matches how BeginExecuteService chose the service.
				if (((VWMsgRequest)reqState).ServiceName == "ezwmainsnsrfet")
				{
					bStat = serviceExecutor.EndExecuteService(ar);
				}
				else if (((VWMsgRequest)reqState).ServiceName == "ezwmainsnsrsearch")
				{
					bStat = serviceExecutor.EndExecuteService(ar);
				}
				else if (iEDKEIExists)
				{
					return base.EndExecuteService(ar);
				}
				#region Conditionally Execute PostServiceProcess events

				if (bStat)
					bStat = base.PostServiceProcess (reqState.TaskName, ((VWMsgRequest)reqState).ServiceName);

				#endregion
        
				return bStat;
			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : EndExecuteService(sServiceName = \"" + ((VWMsgRequest)reqState).ServiceName + "\")", "ILBO0019", e.Message);
				throw new Exception(e.Message,e);
			}
		}
		#endregion

		#region Tab Controls

		/// <summary>
		/// Gives _mainpage the id "mainpage" and adds it as a tab before the base adds its own.
		/// </summary>
		private void InitializeTabControls()
		{
			_mainpage.SetIdentity( "mainpage" );
			AddTabControl( _mainpage );
			if( iEDKEIExists ) 
				base.InitializeTabControls();
		}

		#endregion

		#region Layout Controls

		/// <summary>
		/// Gives the search button and four sections their ids and adds each to _mainpage by id.
		/// This runs after InitializeTabControls, so the tab already has its identity.
		/// </summary>
		private void InitializeLayoutControls()
		{
			_btnsearch.SetIdentity("btnsearch");
			_mainpage.AddLayoutControl("btnsearch");
			_buttonsec.SetIdentity("buttonsec");
			_mainpage.AddLayoutControl("buttonsec");
			_hdrsec.SetIdentity("hdrsec");
			_mainpage.AddLayoutControl("hdrsec");
			_mlsec.SetIdentity("mlsec");
			_mainpage.AddLayoutControl("mlsec");
			_prjhdnsection.SetIdentity("prjhdnsection");
			_mainpage.AddLayoutControl("prjhdnsection");
			if( iEDKEIExists ) 
				base.InitializeLayoutControls();
		}

		#endregion

		#region reset method for the control within a tab

		/// <summary>
		/// Clears the main tab's contents; ResetControls adds the data controls back afterwards.
		/// </summary>
		public override void ResetTabControls()
		{
			_mainpage.Clear();
			if( iEDKEIExists ) 
				base.ResetTabControls();
		}
		#endregion

		#region reset method for the control within a tab

		/// <summary>
		/// Clears the five layout controls, then lets the base clear its own when iEDKEIExists is
		/// true.
		/// </summary>
		public override void ResetLayoutControls()
		{
			_btnsearch.Clear();
			_buttonsec.Clear();
			_hdrsec.Clear();
			_mlsec.Clear();
			_prjhdnsection.Clear();
			if( iEDKEIExists ) 
				base.ResetLayoutControls();
		}
		#endregion

		#region Get the tab control

		/// <summary>
		/// ITabControl object reference of the tabName tab.
		/// </summary>
		/// <param name="tabName">
		/// tabName specifies which tab the Tab Control exists.
		/// </param>
		/// <returns>ITabControl object</returns>
		public override ITabControl GetTabControl( string tabName )
		{
			try
			{
				// Matching is exact: "mainpage" and "" return _mainpage, and every other name,
				// "MainPage" included, goes to the base without checking iEDKEIExists.
				switch( tabName )
				{
					case "mainpage" :
					case "" :
						return _mainpage;
					default :
						return base.GetTabControl( tabName );
				}
			}
			catch( Exception exc )
			{
				FillMessageObject("ezwizacthelp : GetTabControl(tabName = \"" + tabName + "\")", "ILBO0105", exc.Message);
				throw new Exception( exc.Message, exc );
			}
		}

		#endregion

		#region Get the layout control

		/// <summary>
		/// ILayoutControl object reference of the tabName tab.
		/// </summary>
		/// <param name="layoutControlName">
		/// layoutControlName specifies which layout control need to be rendered.
		/// </param>
		/// <returns>ILayoutControl object</returns>
		public override ILayoutControl GetLayoutControl( string layoutControlName )
		{
			try
			{
				// Exact-case lookup of the five layout controls; other names go straight to the
				// base without checking iEDKEIExists.
				switch( layoutControlName )
				{
					case "btnsearch" :
						return _btnsearch;
					case "buttonsec" :
						return _buttonsec;
					case "hdrsec" :
						return _hdrsec;
					case "mlsec" :
						return _mlsec;
					case "prjhdnsection" :
						return _prjhdnsection;
					default :
						return base.GetLayoutControl( layoutControlName );
				}
			}
			catch( Exception exc )
			{
				FillMessageObject("ezwizacthelp : GetLayoutControl(layoutControlName = \"" + layoutControlName + "\")", "ILBO0104", exc.Message);
				throw new Exception( exc.Message, exc );
			}
		}
        #endregion

        #region UpdateScreenData

        /// <summary>
        /// Adds only tracing and error recording (ILBO0010) around the base, which handles the
        /// whole update.
        /// </summary>
        public override void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ezwizacthelp ");
				
				base.UpdateScreenData(sTabName, nodeScreenInfo);
        

			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", e.Message);
				throw new Exception(e.Message,e);
			}
		}
		#endregion

		#region GetScreenData

		/// <summary>
		/// Renders screen data. When trpi/scri/ii is absent, it creates ii with dst="1" and resets
		/// SCT_SETPAGE_STATUS to "0". For the main tab it also records the active tab and the HELP
		/// or NOTHELP page type. Then it adds a dti element and renders control and layout
		/// information. Later calls reuse the existing ii, and the data fill comes from the base.
		/// </summary>
		public override void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ezwizacthelp ");

				// To get the XmlDocument 
				XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IContext ctxt = sessMgr.GetContextObject();
				sessMgr.GetAuthorizedInfoObject();
				#region _ecp_PPInitialization_Req

				// To render the screen if there is no screeninfo node.
				XmlElement eltScreenInfo;
				if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
				{
					eltScreenInfo = xmlDom.CreateElement("ii");
					nodeScreenInfo.AppendChild(eltScreenInfo);
					
					// This is a screen mode. For popup mode it has value '0'
					eltScreenInfo.SetAttribute("dst", "1");
					
					// To create a new entry with setpage status to 0 (normally by Axis state manager)
					ctxt.SetContextValue("SCT_SETPAGE_STATUS", "0");

					// To set the majoractive tab info in the DTAGINFO node, this is applicable for 
					// the New Page Opening ILBO not for the Container ILBOs
					if (sTabName == string.Empty)
					{
						// The cast requires a string: a non-string ICT_ACTIVE_TAB value throws and
						// is recorded as ILBO0016.
						eltScreenInfo.SetAttribute("at", (string)GetContextValue("ICT_ACTIVE_TAB"));

						//To identify when it is a HELP/NOTHELP task
                        //GetContextValue("ICT_PARENTILBO") IS to ensure which task is changing the ict variable to help. If the context variable is not initialised then take as it is.
						if ((string)ctxt.GetContextValue("SCT_LASTTASK_TYPE") == "HELP" && GetContextValue("ICT_PARENTILBO") != null && GetContextValue("ICT_HELPTASK_TYPE") == null)
						{
							SetContextValue("ICT_HELPTASK_TYPE", ctxt.GetContextValue("SCT_LASTTASK_TYPE")); // So that new page can be fetched later.
						}
						// Example: opened from a help task with SCT_LASTTASK_TYPE "HELP",
						// ICT_PARENTILBO set and ICT_HELPTASK_TYPE unset, the copy above stores
						// "HELP", ttype becomes HELP and the session value is cleared. A later
						// fresh render still sees "HELP" here. Likewise, once NOTHELP is stored
						// the value never changes, because the copy above requires it to be unset.
						if ((string)GetContextValue("ICT_HELPTASK_TYPE") == "HELP")
						{
							eltScreenInfo.SetAttribute("ttype", "HELP");
							// reset Transaction to Empty, but this resetting is for woorkin mode so setting it to empty.
							ctxt.SetContextValue("SCT_LASTTASK_TYPE", "");
						}
						else
						{ // NOTHELP indicates the blank screen or the transaction on the screen.
							SetContextValue("ICT_HELPTASK_TYPE", "NOTHELP");
							eltScreenInfo.SetAttribute("ttype", "NOTHELP");
						}
					}

					// To create the DTag Info Node
					XmlElement eltDTagInfo = xmlDom.CreateElement("dti");
					nodeScreenInfo.AppendChild(eltDTagInfo);
					
					GetControlInfoElement(xmlDom, nodeScreenInfo);
					GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
					
				}
				else
				{
					eltScreenInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
					XmlElement eltCtrlInfo = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
				}
				#endregion

				// For the main tab, a failure in the base fill is only traced and the render goes
				// on; for any other tab it propagates and is recorded as ILBO0016.
				switch (sTabName.ToLower())
				{					
					case ""://For Main tab
					{
						#region ListBox Data
						// To fetch data from the datasource to control in partial page mode
						try 
						{
							base.GetScreenData(sTabName, nodeScreenInfo);
						}
						catch(Exception ex)
						{
							System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, ex.Message, "ezwizacthelp : GetScreenData");
						}
						
						#endregion
						break;
					}
					default:
					{
						#region ListBox Data For "_system_tabs" segment of the resultset(taglist region also)
						// To fetch data from the datasource to control in partial page mode
						base.GetScreenData(sTabName, nodeScreenInfo);
						#endregion
						break;
					}
				}

			}
			catch(Exception e)
			{
				FillMessageObject("ezwizacthelp : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", e.Message);
				throw new Exception(e.Message,e);
			}
		}
		#endregion

		#region FillMessageObject

		/// <summary>
		/// Adds one entry to the session's message object with the error code, the text and the
		/// method description, passing "5" as the last argument. Errors here, a missing session
		/// included, are only traced and never thrown, so the caller's own rethrow still happens.
		/// </summary>
		private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")", "ezwizacthelp ");
				ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IMessage messageObject = sessMgr.GetMessageObject();
				messageObject.AddMessage(sErrNumber, sErrMessage,sMethod,String.Empty,"5");
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "ezwizacthelp : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
			}

		}
        #endregion
    }
}

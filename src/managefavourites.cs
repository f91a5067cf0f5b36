/*
 * Runs a two-tab screen for keeping groups and the items in each group. The group tab holds a grid
 * of groups. The groupitem tab holds a combo, a name field and an item grid. Three hidden fields
 * sit on mainpage. The constructor sets context values, loads the screen definition, then
 * registers tabs, layout controls, views and controls, in that order. A load runs an init service
 * that fills the combo, then a fetch service. Events map to five services, run synchronously
 * through ExecuteService or asynchronously through its Begin/End pair, with unmatched names passed
 * to the base when iEDKEIExists is true.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.Web.Core.Controls.LayoutControls;
using Ramco.VW.RT.State;
using Ramco.VW.RT.AsyncResult;
namespace ezwizard
{
	#region ILBO
	/// <summary>
	/// The control fields and htContextItems are per-instance state that every method below reads
	/// or writes, so one object holds one screen's values.
	/// </summary>
	[Serializable]
	sealed class managefavourites : CILBO		
	{
		#region Constructor

		/// <summary>
		/// The order of steps matters. InitializeTabControls names the tabs before
		/// InitializeLayoutControls and InitializeControls attach buttons, sections and data
		/// controls to them by name.
		/// </summary>
		public managefavourites()
		{	
				// These flags go with the PreProcess2 and PreProcess3 overrides below, which run
				// the init service and then the fetch service while the screen loads.
				IsPreProcess2 = true;
		IsPreProcess3 = true;
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"managefavourites()","managefavourites ");
				// These calls use this class's SetContextValue. Names other than the three
				// launch-context keys go into htContextItems, which already exists because field
				// initializers run before the constructor body.
				SetContextValue("ICT_COMPONENTNAME", "ezWizard");
                SetContextValue("ICT_COMPONENTDESCRIPTION","eZee Wizard");
                SetContextValue("ICT_ACTIVITYNAME","ezwizard");
                SetContextValue("ICT_ACTIVITYDESCRIPTION","eZee Wizard");
				// The same screen code is passed to LoadILBODefinition and used as the screen
				// argument in every service binding below.
				SetContextValue("ICT_ILBOCODE","managefavourites");
				SetContextValue("ICT_ILBODESCRIPTION","Manage Favourites");
				// GetScreenData reads ICT_ACTIVE_TAB on a first main-page render to set the ii
				// element's 'at' attribute, so the group tab is the one shown first.
				SetContextValue("ICT_ACTIVE_TAB","group");

				// The definition is loaded before the Initialize steps, which then register tabs,
				// layout controls and controls on this object.
				LoadILBODefinition("ezWizard", "ezwizard", "managefavourites");

				// Initialize the ILBO Tab controls with default values
				InitializeTabControls();

				// Initialize the Layout controls with default values
				InitializeLayoutControls();

				// Add the ViewInfo for the controls of the ILBO
				AddViewInfo();

				// InitControls reads data from EDK and updates the iLBO control..
				InitializeControls();

			}
			catch(Exception err)
			{
				// The original exception is wrapped with its own message and kept as
				// InnerException, so callers see the same text; most methods below follow this
				// pattern after recording an error code.
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, "managefavourites()","managefavourites ");
				throw new Exception(err.Message, err);
			}


		}

		#endregion Constructor

		#region Private Members

		/// <summary>
		/// Holds context values for every name except ICT_PARENTOU, ICT_PARENTCOMPONENT and
		/// ICT_LAUNCHINGOU, which live in the edit controls below; a missing key reads back as
		/// null.
		/// </summary>
		private Dictionary < string , object > htContextItems = new Dictionary < string , object >();
		/// <summary>
		/// These three edits store launch context rather than screen data: SetContextValue writes
		/// them, GetContextValue reads them and AddViewInfo gives them views that are not visible.
		/// </summary>
		private Ramco.VW.RT.Web.Controls.Edit m_conrvwrt_cctxt_component		= new Ramco.VW.RT.Web.Controls.Edit();
		private Ramco.VW.RT.Web.Controls.Edit m_conrvwrt_cctxt_ou		= new Ramco.VW.RT.Web.Controls.Edit();
		private Ramco.VW.RT.Web.Controls.Edit m_conrvwrt_lctxt_ou		= new Ramco.VW.RT.Web.Controls.Edit();
	



	/// <summary>
	/// Each data control gets its identity and tab in InitializeControls and its views in
	/// AddViewInfo, and GetControlX maps its id back to the field.
	/// </summary>
	private Ramco.VW.RT.Web.Controls.Combo m_concmbgroupdesc		= new Ramco.VW.RT.Web.Controls.Combo();
	private Ramco.VW.RT.Web.Controls.Edit m_condspgroupname		= new Ramco.VW.RT.Web.Controls.Edit();
	private Ramco.VW.RT.Web.Controls.Edit m_conhdnhdncustomer		= new Ramco.VW.RT.Web.Controls.Edit();
	private Ramco.VW.RT.Web.Controls.Edit m_conhdnhdnproject		= new Ramco.VW.RT.Web.Controls.Edit();
	private Ramco.VW.RT.Web.Controls.Edit m_conhdnprj_hdn_ctrl		= new Ramco.VW.RT.Web.Controls.Edit();
	/// <summary>
	/// The group grid uses views 1 to 3 and the item grid views 1 and 2; the service bindings
	/// address grid columns by these same view ids.
	/// </summary>
	private Ramco.VW.RT.Web.Controls.Multiline m_conmlgruopgrd		= new Ramco.VW.RT.Web.Controls.Multiline();
	private Ramco.VW.RT.Web.Controls.Multiline m_conmlitemgrd		= new Ramco.VW.RT.Web.Controls.Multiline();
	/// <summary>
	/// Buttons, sections and the three tabs; InitializeLayoutControls and InitializeTabControls
	/// name them, and GetLayoutControl and GetTabControl map those names back to these fields.
	/// </summary>
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button 		_btnfetch = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button 		_btnsave = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button 		_btnitemfetch = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button 		_btnitemsave = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Button();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section 		_groupmlsec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section 		_grouptasksec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section 		_itemhdrsec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section 		_itemmlsec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section 		_itemtasksec = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section 		_prjhdnsection = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Section();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab		_group = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab		_groupitem = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab();
	private Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab		_mainpage = new Ramco.VW.RT.Web.Core.Controls.LayoutControls.Tab();

		#endregion Private Members

		#region Overridden Methods

		#region InitializeControls

		/// <summary>
		/// Gives each data control its id and control type and attaches it to a tab: the combo,
		/// name field and item grid go to groupitem, the group grid to group and the hidden fields
		/// to mainpage. GetTaskData renders controls per tab along the same lines.
		/// </summary>
		private void InitializeControls()
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"InitializeControls()","managefavourites ");
				m_concmbgroupdesc.SetIdentity("cmbgroupdesc", ControlType.chrDropDown);
				_groupitem.AddControl("cmbgroupdesc");
				m_condspgroupname.SetIdentity("dspgroupname", ControlType.chrText);
				_groupitem.AddControl("dspgroupname");
				m_conhdnhdncustomer.SetIdentity("hdnhdncustomer", ControlType.chrHidden);
				_mainpage.AddControl("hdnhdncustomer");
				m_conhdnhdnproject.SetIdentity("hdnhdnproject", ControlType.chrHidden);
				_mainpage.AddControl("hdnhdnproject");
				m_conhdnprj_hdn_ctrl.SetIdentity("hdnprj_hdn_ctrl", ControlType.chrHidden);
				_mainpage.AddControl("hdnprj_hdn_ctrl");
				m_conmlgruopgrd.SetIdentity("mlgruopgrd", ControlType.chrMultiline);
				_group.AddControl("mlgruopgrd");
				m_conmlitemgrd.SetIdentity("mlitemgrd", ControlType.chrMultiline);
				_groupitem.AddControl("mlitemgrd");

				// The base step runs last and only when iEDKEIExists is true; otherwise the screen
				// registers just the seven controls above, and the three launch-context edits stay
				// off every tab.
				if (iEDKEIExists)
				{
					base.InitializeControls();
				}
			}
			catch(Exception err)
			{
				// The error goes into the session message object under ILBO0001 before it is
				// rethrown, so it is reported and still propagates.
				FillMessageObject("managefavourites : InitializeControls()","ILBO0001",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion InitializeControls

		#region ResetControls

		/// <summary>
		/// Clears the data controls, then the layout controls, then the tabs, lets the base reset,
		/// and ends by calling InitializeControls so each data control gets its identity and tab
		/// membership again after the Clear calls.
		/// </summary>
		public override void ResetControls()
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"ResetControls()","managefavourites ");
				// The three launch-context edits are not in this list, so the values behind
				// ICT_PARENTOU, ICT_PARENTCOMPONENT and ICT_LAUNCHINGOU survive a reset.
				m_concmbgroupdesc.ClearAll();
				m_condspgroupname.ClearAll();
				m_conhdnhdncustomer.ClearAll();
				m_conhdnhdnproject.ClearAll();
				m_conhdnprj_hdn_ctrl.ClearAll();
				m_conmlgruopgrd.ClearAll();
				m_conmlitemgrd.ClearAll();


				ResetLayoutControls();
				ResetTabControls();

				if (iEDKEIExists)
				{
					base.ResetControls();
				}
				InitializeControls();
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : ResetControls()","ILBO0002",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion ResetControls

		#region AddViewInfo

		/// <summary>
		/// Declares views with a view name, a visibility flag and a data type, and sets column
		/// styles for the grids; the grid view ids are the column ids that the service bindings
		/// use, for example groupdescml to mlgruopgrd view 1.
		/// </summary>
		private void AddViewInfo()
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"AddViewInfo()","managefavourites ");
				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IContext ctxt = mgr.GetContextObject();

				m_concmbgroupdesc.AddView("cmbgroupdesc",true,"char","","");
				m_condspgroupname.AddView("dspgroupname",true,"char","","");
				m_conhdnhdncustomer.AddView("hdnhdncustomer",true,"char","","");
				m_conhdnhdnproject.AddView("hdnhdnproject",true,"char","","");
				m_conhdnprj_hdn_ctrl.AddView("hdnprj_hdn_ctrl",true,"char","","");
				// Group grid columns are 1 (char, editable), 2 (char, display only) and 3
				// (integer, editable), bound to groupdescml, groupnameml and sequenceno in the
				// services.
				m_conmlgruopgrd.AddView("1",true,"char","","");
				// The grid holds 36 rows per page with 12 visible at once, so a full page is three
				// visible heights (36 / 12 = 3); the item grid below uses the same numbers.
				m_conmlgruopgrd.SetPageRowCount(36);
				m_conmlgruopgrd.SetVisibleRowCount(12);
				m_conmlgruopgrd.SetColumnProperties("1", "editbox","");
				m_conmlgruopgrd.AddView("2",true,"char","","");
				m_conmlgruopgrd.SetColumnProperties("2", "displayonly","");
				m_conmlgruopgrd.AddView("3",true,"integer","","");
				m_conmlgruopgrd.SetColumnProperties("3", "editbox","");
				// In the item grid only column 2, the integer bound to itemsequence, is editable;
				// column 1, bound to itemdesc, is display only.
				m_conmlitemgrd.AddView("1",true,"char","","");
				m_conmlitemgrd.SetPageRowCount(36);
				m_conmlitemgrd.SetVisibleRowCount(12);
				m_conmlitemgrd.SetColumnProperties("1", "displayonly","");
				m_conmlitemgrd.AddView("2",true,"integer","","");
				m_conmlitemgrd.SetColumnProperties("2", "editbox","");
				// The launch-context edits get views with the visibility flag false, so their
				// values travel with the screen without being shown.
				m_conrvwrt_lctxt_ou.AddView("rvwrt_lctxt_ou", false, "char", "", "");
 				m_conrvwrt_cctxt_ou.AddView("rvwrt_cctxt_ou", false, "char", "", "");
 				m_conrvwrt_cctxt_component.AddView("rvwrt_cctxt_component", false, "char", "", "");


				if (iEDKEIExists)
				{
					base.AddViewInfo();
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : AddViewInfo()","ILBO0003",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion AddViewInfo

		#region GetControlX

		/// <summary>
		/// The id is lower-cased first, so the lookup ignores case. Unknown ids go to the base when
		/// iEDKEIExists is true and otherwise give null, which GetControl turns into an error.
		/// </summary>
		public override IControl GetControlX(string sControlID)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetControlX(sControlID = \"" + sControlID + "\")","managefavourites ");
				// A null id throws at ToLower; the catch records ILBO0004 and rethrows it wrapped.
				switch(sControlID.ToLower())
				{

				case "cmbgroupdesc":
					return m_concmbgroupdesc;
				case "dspgroupname":
					return m_condspgroupname;
				case "hdnhdncustomer":
					return m_conhdnhdncustomer;
				case "hdnhdnproject":
					return m_conhdnhdnproject;
				case "hdnprj_hdn_ctrl":
					return m_conhdnprj_hdn_ctrl;
				case "mlgruopgrd":
					return m_conmlgruopgrd;
				case "mlitemgrd":
					return m_conmlitemgrd;
				// The launch-context edits can be found by id even though InitializeControls never
				// attaches them to a tab.
				case "rvwrt_cctxt_component":		 				 			
 					return m_conrvwrt_cctxt_component;
 				case "rvwrt_cctxt_ou":		 				 			
 					return m_conrvwrt_cctxt_ou;
 				case "rvwrt_lctxt_ou":		 				 			
 					return m_conrvwrt_lctxt_ou;
				default:
					if (iEDKEIExists)
					{
						return base.GetControlX(sControlID);
					}
					break;
				}
				return null;
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetControlX(sControlID = \"" + sControlID + "\")","ILBO0004",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetControlX

		#region GetControl

		/// <summary>
		/// Strict form of GetControlX: a null result becomes an 'Invalid ControlID' exception,
		/// which is recorded under ILBO0004 (the same code GetControlX uses) and rethrown wrapped.
		/// </summary>
		public override IControl GetControl(string controlID)
		{
			try
			{
				IControl control= GetControlX(controlID);
				if(control != null)
				{
					return control;
				}
				else
				{
					throw new Exception("Invalid ControlID");
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetControl(controlID = \"" + controlID + "\")","ILBO0004",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetControl

		#region GetDataItem

		/// <summary>
		/// The screen keeps no data items of its own: the value comes from the base when
		/// iEDKEIExists is true and is an empty string otherwise.
		/// </summary>
		public override string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
		{
			string sValue = string.Empty;
			bool bAbort = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","managefavourites ");
				if (iEDKEIExists && !bAbort)
				{
					return base.GetDataItem(sLinkID, sDataItemName, nInstance);
				}
				else
				{
					return sValue;
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","ILBO0005",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetDataItem

		#region GetDataItemInstances

		/// <summary>
		/// The count comes from the base or is 0, so a caller looping over instances does nothing
		/// when iEDKEIExists is false.
		/// </summary>
		public override long GetDataItemInstances(string sLinkID, string sDataItemName)
		{
			long nInstanceCount = 0;
			bool bAbort = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","managefavourites ");
				if (iEDKEIExists && !bAbort)
				{
					return base.GetDataItemInstances(sLinkID, sDataItemName);
				}
				else
				{
					return nInstanceCount;
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","ILBO0006",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetDataItemInstances

		#region SetDataItem

		/// <summary>
		/// Writes reach only the base; with iEDKEIExists false the call has no effect at all.
		/// </summary>
		public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			bool bAbort = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","managefavourites ");
				// Values on the 'ezeeview' link are dropped before the base sees them; the
				// comparison is exact and case-sensitive, so a link named 'EzeeView' is passed
				// through.
				if (sLinkID == "ezeeview")
				{
					return;
				}
				if (iEDKEIExists && !bAbort)
				{
					base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ILBO0007",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion SetDataItem

		#region GetVariable

		/// <summary>
		/// Global variables come only from the base; null comes back when iEDKEIExists is false, so
		/// callers have to handle null.
		/// </summary>
		public override IGlobalVariable GetVariable(string sVariable)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetVariable(sVariable = \"" + sVariable + "\")","managefavourites ");
				if (iEDKEIExists)
				{
					return base.GetVariable(sVariable);
				}
				else
				{
					return null;
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetVariable(sVariable = \"" + sVariable + "\")","ILBO0008",err.Message);

				throw new Exception(err.Message, err);
			}
		
		}

		#endregion GetVariable

		#region PerformTask

		/// <summary>
		/// Method used to run the task
		/// </summary>
		/// <param name="sControlID">ControlID for which the task to performed </param>
		/// <param name="sEventName">Name of the Event</param>
		/// <param name="sEventDetails">URL string containing the event Details</param>
		/// <param name="sTargetURL">out parameter containg the redirect URL for the particular task</param>
		/// <returns>
		/// Returns true on success false on failure
		/// </returns>

		public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
			// Each of the five known events records a task type in the session context and runs
			// one service. A failed service or any exception gives false, with the exception
			// recorded under ILBO0009 and not rethrown; success gives true.
			System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PerformTask(sControlID = \"" +sControlID+"\",  sEventName = \""+sEventName+"\", sEventDetails = \""+sEventDetails+"\")","managefavourites" );

			// For the five local events sTargetURL stays empty; only the base path in the default
			// case can set it.
			sTargetURL = string.Empty;
			bool bTaskPerformed = false;
			try
			{
				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IDataBroker db = mgr.GetDataBroker();
				Ramco.VW.RT.Web.Core.IScreenObjectLauncher sol = mgr.GetScreenObjectLauncher();
				IMessage msgObject = mgr.GetMessageObject();
				Ramco.VW.RT.Web.Core.IReportManager report = mgr.GetReportManager();
				IContext ctxt = mgr.GetContextObject();

				// Event names are matched exactly and case-sensitively here, unlike control ids in
				// GetControlX.
				switch(sEventName)
				{
				// The only event marked 'UI'; the others are 'TRANS'. Its service reads the header
				// controls and writes only the item grid.
				case "ezwmains4groupdui":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "UI");
						bTaskPerformed = ExecuteService("ezwmngfavsrgroupd");
						if (!bTaskPerformed)
						{
							return false;
						}
						break;
					}
				case "ezwmains4fetch1tr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bTaskPerformed = ExecuteService("ezwmngfavsrgrpfet");
						if (!bTaskPerformed)
						{
							return false;
						}
						break;
					}
				case "ezwmains4save1tr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bTaskPerformed = ExecuteService("ezwmngfavsrgrpsav");
						if (!bTaskPerformed)
						{
							return false;
						}
						break;
					}
				case "ezwmains4itemfetr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bTaskPerformed = ExecuteService("ezwmngfavsritemfe");
						if (!bTaskPerformed)
						{
							return false;
						}
						break;
					}
				case "ezwmains4itemsatr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						bTaskPerformed = ExecuteService("ezwmngfavsritemsa");
						if (!bTaskPerformed)
						{
							return false;
						}
						// After a successful item save SCT_SETPAGE_STATUS becomes '1';
						// GetScreenData sets it back to '0' when it builds a fresh ii element.
						ctxt.SetContextValue("SCT_SETPAGE_STATUS", "1");
						break;
					}
				default:
						if (iEDKEIExists)
						{
						    return base.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL);
						}
						// With no local case and iEDKEIExists false, an unknown event counts as
						// performed, not as an error.
						bTaskPerformed = true;
						break;
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : PerformTask(sControlID = \"" +sControlID+"\",  sEventName = \""+sEventName+"\", sEventDetails = \""+sEventDetails+"\")","ILBO0009",err.Message);
				// Unlike most methods here, PerformTask keeps the exception after recording it and
				// reports failure only through the return value.
				bTaskPerformed = false;
			}

			return bTaskPerformed;
		}

		#endregion PerformTask

		#region BeginPerformTask

		/// <summary>
		/// Method used to run the Task in an asynchronous way
		/// </summary>
		/// <param name="cb">AsyncCallback object.</param>
		/// <param name="reqState">VWRequestState object holding the task details.</param>
		/// <returns>
		/// An IAsyncResult Indicating the outstanding request
		/// </returns>
		public override System.IAsyncResult BeginPerformTask(
			System.AsyncCallback cb,
			VWRequestState reqState)
		{
			// Async twin of PerformTask. It switches on reqState.TaskName rather than an event
			// name, writes the service name and transaction scope onto reqState, and starts the
			// service; EndPerformTask must then be called with the returned result.
			System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"BeginPerformTask(sControlID = \"" +reqState.Control+"\",  sEventName = \""+reqState.EventName+"\", sEventDetails = \""+reqState.EventDetails+"\")","managefavourites" );
			
			try
			{
				ISessionManager 	mgr 			= (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IDataBroker 		db 				= mgr.GetDataBroker();			
				IScreenObjectLauncher sol			= mgr.GetScreenObjectLauncher();
				IMessage			msgObject		= mgr.GetMessageObject();
				IReportManager report				= mgr.GetReportManager();
				IContext			ctxt			= mgr.GetContextObject();	

				// If the pre-task step fails, no service starts and the result of
				// SetAsyncException(null) is returned instead.
				bool bSuccess = PreTaskExecution(reqState);

				if(!bSuccess)
					return mgr.SetAsyncException(null);

				switch(reqState.TaskName)
				{
				case "ezwmains4groupdui":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "UI");
						reqState.ServiceName = "ezwmngfavsrgroupd";
						// Only this UI task uses the default transaction scope; every other
						// service started here, and the init and fetch services at load, use
						// NotSupported.
						reqState.TransactionScope = TransactionScopeType.Default;
						return BeginExecuteService(cb, reqState);
					}
				case "ezwmains4fetch1tr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						reqState.ServiceName = "ezwmngfavsrgrpfet";
						reqState.TransactionScope = TransactionScopeType.NotSupported;
						return BeginExecuteService(cb, reqState);
					}
				case "ezwmains4save1tr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						reqState.ServiceName = "ezwmngfavsrgrpsav";
						reqState.TransactionScope = TransactionScopeType.NotSupported;
						return BeginExecuteService(cb, reqState);
					}
				case "ezwmains4itemfetr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						reqState.ServiceName = "ezwmngfavsritemfe";
						reqState.TransactionScope = TransactionScopeType.NotSupported;
						return BeginExecuteService(cb, reqState);
					}
				case "ezwmains4itemsatr":
					{
						ctxt.SetContextValue("SCT_LASTTASK_TYPE", "TRANS");
						reqState.ServiceName = "ezwmngfavsritemsa";
						reqState.TransactionScope = TransactionScopeType.NotSupported;
						return BeginExecuteService(cb, reqState);
					}

				default:
 						if (iEDKEIExists)
 						{
							return base.BeginPerformTask(cb, reqState); 						    
 						}
					break;
				}
				// Reached only for unknown tasks when iEDKEIExists is false: an already completed
				// result with an empty response state is returned, so the End call still has a
				// result to finish.
				return mgr.SetAsyncCompleted(new VWResponseState()); 
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : BeginPerformTask(sControlID = \"" +reqState.Control+"\",  sEventName = \""+reqState.EventName+"\", sEventDetails = \""+reqState.EventDetails+"\")","ILBO0009",err.Message);
				// The error is recorded under ILBO0009 and the caught exception itself is
				// rethrown, not wrapped as in the other methods.
				throw err;
			}
		}
		#endregion BeginPerformTask

		#region EndPerformTask

		/// <summary>
		/// Method used to End an Asynchronous task
		/// </summary>
		/// <param name="ar">An IAsyncResult Interface which provides information on a particular task</param>
		/// <returns>
		/// Boolean Indicating the status
		/// </returns>
		public override bool EndPerformTask(IAsyncResult ar)
		{
			// Recovers the request state that BeginPerformTask filled; its TaskName picks the same
			// case here as it did there.
			VWAsyncResult result  = ar as VWAsyncResult;
			VWRequestState reqState   = result.AsyncState as VWRequestState;

			System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"EndPerformTask(sControlID = \"" +reqState.Control+"\",  sEventName = \""+reqState.EventName+"\", sEventDetails = \""+reqState.EventDetails+"\")","managefavourites" );
			bool bSuccess = true;

			try
			{
				ISessionManager 	mgr 			= (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IDataBroker 		db 				= mgr.GetDataBroker();			
				IScreenObjectLauncher sol			= mgr.GetScreenObjectLauncher();
				IMessage			msgObject		= mgr.GetMessageObject();
				IReportManager report				= mgr.GetReportManager();
				IContext			ctxt			= mgr.GetContextObject();	

				IResponseState reqRes    = result.ResponseState;

				switch(reqState.TaskName)
				{
				// All five local tasks finish the same way, through this class's
				// EndExecuteService, which also runs PostServiceProcess when the service succeeds.
				case "ezwmains4groupdui":
					{
						bSuccess = EndExecuteService(ar);
						break;
					}
				case "ezwmains4fetch1tr":
					{
						bSuccess = EndExecuteService(ar);
						break;
					}
				case "ezwmains4save1tr":
					{
						bSuccess = EndExecuteService(ar);
						break;
					}
				case "ezwmains4itemfetr":
					{
						bSuccess = EndExecuteService(ar);
						break;
					}
				case "ezwmains4itemsatr":
					{
						bSuccess = EndExecuteService(ar);
						break;
					}
						
 				default:
 						if (iEDKEIExists)
 						{
						    return base.EndPerformTask(ar);
 						}
 						break;
				}
				// PostTaskExecution runs only after a successful local task, because the base path
				// has already returned; exceptions are recorded under ILBO0009 and turned into
				// false.
				if(bSuccess)
					bSuccess = base.PostTaskExecution(reqState.TaskName);

			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : PerformTask(sControlID = \"" +reqState.Control+"\",  sEventName = \""+reqState.EventName+"\", sEventDetails = \""+reqState.EventDetails+"\")","ILBO0009",err.Message);
				bSuccess = false;
			}

			return bSuccess;
		}

	#endregion EndPerformTask

		#region PreProcess1

		/// <summary>
		/// Runs no service of its own: it defers to the base when iEDKEIExists is true and
		/// otherwise reports success.
		/// </summary>
		public override bool PreProcess1()
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PreProcess1()","managefavourites ");
                if (iEDKEIExists)
                {
                    return base.PreProcess1();
                }
                return true;
                
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : PreProcess1()","ILBO0011",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion PreProcess1

		#region PreProcess2

		/// <summary>
		/// Runs the init service, which fills the group description combo through the groupdcbseg
		/// output segment.
		/// </summary>
		public override bool PreProcess2()
		{
			bool bSuccess = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PreProcess2()","managefavourites ");
				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IDataBroker db = mgr.GetDataBroker();

				// The extension object's step runs only after the init service succeeds, so a
				// failed init stops the load.
				bSuccess = ExecuteService("ezwmngfavsrinit");								

				if (bSuccess && iEDKEIExists)
				{
					bSuccess = base.PreProcess2();
				}
				// Gives the init result when iEDKEIExists is false, or the base's result after a
				// successful init; an exception is recorded under ILBO0012 and rethrown.
				return bSuccess;
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : PreProcess2()","ILBO0012",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion PreProcess2

		#region BeginPreProcess2

		/// <summary>
		/// Async form of PreProcess2: starts the init service with no transaction scope;
		/// EndPreProcess2 finishes it and then gives the base its turn.
		/// </summary>
		public override System.IAsyncResult BeginPreProcess2(System.AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"BeginPreProcess2()","managefavourites" );
				// Any service name already on reqState is overwritten; BeginExecuteService picks
				// its bindings from this value.
				reqState.ServiceName = "ezwmngfavsrinit";
				reqState.TransactionScope = TransactionScopeType.NotSupported;
				return BeginExecuteService(cb, reqState);			
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : BeginPreProcess2()","ILBO0012",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion BeginPreProcess2

		#region EndPreProcess2

		/// <summary>
		/// The same async result goes to the base after this class's EndExecuteService has finished
		/// it, and only if that succeeded.
		/// </summary>
		public override bool EndPreProcess2(IAsyncResult ar)
		{
			bool bSuccess = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"EndPreProcess2()","managefavourites ");
				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IDataBroker db = mgr.GetDataBroker();

				bSuccess = EndExecuteService(ar);							

				if (bSuccess && iEDKEIExists)
				{
					bSuccess = base.EndPreProcess2(ar);
				}
				return bSuccess;
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : EndPreProcess2()","ILBO0012",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion EndPreProcess2

		#region PreProcess3

		/// <summary>
		/// Second load step: the fetch service sends the header fields and fills both grids in one
		/// call, and the base step runs only if it succeeded.
		/// </summary>
		public override bool PreProcess3()
		{
			bool bSuccess = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"PreProcess3()","managefavourites ");
				bSuccess = ExecuteService("ezwmngfavsrfet");								

				if (!bSuccess)
				{
					return bSuccess;
				}

				if (iEDKEIExists)
				{
					bSuccess= base.PreProcess3();
				}
				return bSuccess;
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : PreProcess3()","ILBO0013",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion PreProcess3

		#region BeginPreProcess3

		/// <summary>
		/// Async start of the same fetch; its bindings come from the ezwmngfavsrfet branch of
		/// BeginExecuteService.
		/// </summary>
		public override System.IAsyncResult BeginPreProcess3(System.AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"BeginPreProcess3()","managefavourites ");
				reqState.ServiceName = "ezwmngfavsrfet";
				reqState.TransactionScope = TransactionScopeType.NotSupported;
				return BeginExecuteService(cb, reqState);			
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : BeginPreProcess3()","ILBO0013",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion BeginPreProcess3

		#region EndPreProcess3

		/// <summary>
		/// Returns the service result as it is; unlike EndPreProcess2 it makes no base call.
		/// </summary>
		public override bool EndPreProcess3(IAsyncResult ar)
		{
			bool bSuccess = false;

			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"EndPreProcess3()","managefavourites ");
				bSuccess = EndExecuteService(ar);							

				return bSuccess;
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : EndPreProcess3()","ILBO0013",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion EndPreProcess3

		#region GetContextValue


		/// <summary>
		/// Method to GetContext object
		/// </summary>
		/// <param name="sContextName">Name of the context</param>
		/// <returns>String containing the value of the context</returns>
		
		public override object GetContextValue(string sContextName)
		{
			// The three launch-context names are read from their edit controls; every other name
			// comes from htContextItems. A missing name gives null rather than an exception.
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetContextValue(sContextName = \"" + sContextName + "\")","managefavourites ");
				if (sContextName == "ICT_PARENTOU" || sContextName == "ICT_PARENTCOMPONENT" || sContextName == "ICT_LAUNCHINGOU")
				{
					if (sContextName == "ICT_PARENTCOMPONENT")
					{
						return m_conrvwrt_cctxt_component.GetControlValue("rvwrt_cctxt_component");
					}

 					if (sContextName == "ICT_PARENTOU")
 					{
						return m_conrvwrt_cctxt_ou.GetControlValue("rvwrt_cctxt_ou");
 					}

 					if (sContextName == "ICT_LAUNCHINGOU")
 					{
						return m_conrvwrt_lctxt_ou.GetControlValue("rvwrt_lctxt_ou");
 					}

					return null;
				}
				else
				{
					// The dictionary uses the default case-sensitive string comparer, so
					// 'ict_active_tab' and 'ICT_ACTIVE_TAB' are separate keys.
					if(htContextItems.ContainsKey(sContextName))
						return htContextItems[sContextName];
					else
						return null;
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetContextValue(sContextName = \"" + sContextName + "\")","ILBO0014",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetContextValue		

		#region SetContextValue

		/// <summary>
		/// Method to SetContextObject
		/// </summary>
		/// <param name="sContextName">Name of the context</param>
		/// <param name="sContextValue">String containing the context Value</param>

		public override void SetContextValue(string sContextName, object sContextValue)
		{
			// Ordinary names are stored in htContextItems and the three launch-context names in
			// their edit controls. Those three values are cast to string, so a non-string value
			// throws InvalidCastException, which is recorded under ILBO0015 and rethrown.
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = "+ sContextValue + ")","managefavourites ");
				if (sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT" && sContextName != "ICT_LAUNCHINGOU")
				{
					// Indexer assignment adds or replaces, so setting a name twice keeps the last
					// value and never fails on a duplicate.
					htContextItems[sContextName] = sContextValue;
				}

 				if (sContextName == "ICT_PARENTCOMPONENT")
 				{
					m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component",(string)sContextValue);
 					return;
 				}

 				if (sContextName == "ICT_PARENTOU")
 				{
					m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou",(string)sContextValue);
 					return;
 				}
 				
 				if (sContextName == "ICT_LAUNCHINGOU")
 				{				
					m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou",(string)sContextValue);
 					return;
 				}
 
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = "+ sContextValue + ")","ILBO0015",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion SetContextValue

		#region GetTaskData

		/// <summary>
		/// This method will be called before executing a service/task. This method should call the 
		/// helper method to populate the Control information to a Dom. This method then calls its 
		/// EDK's GetTaskData, which inturn populates the Control values from the EDK to the Dom. 
		/// nodeScreenInfo is the resultant Dom having the Control information and values from EDK. 
		/// This dom will be flowed to view process. 
		/// Technically this method prepares the node for transmission, it also populates the Context 
		/// and Control values. 
		/// </summary>
		/// <param name="sTabName">Name of the Tab containing the control info</param>
		/// <param name="sTaskName">Name of the task for which the control information is required</param>
		/// <param name="nodeScreenInfo">An Empty XmlDocument in which the Control Information 
		/// will be appended</param>
		public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			string sResult = string.Empty;
			XmlDocument xmlDOM;

			System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","managefavourites ");
			
			try	
			{					
 				// The inline path runs only when ICT_INLINE_TAB is the string "1". For example, a
 				// stored int 1 is not a string, the 'as' cast gives null, the compare fails and
 				// ObsoleteGetTaskData is used.
 				if (string.CompareOrdinal(GetContextValue("ICT_INLINE_TAB") as string, "1") == 0)
 				{
					
 					ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
 					IContext ctxt = mgr.GetContextObject();
					

					xmlDOM = nodeScreenInfo.OwnerDocument;
					XmlElement eltControlInfo = null; 
 					XmlElement eltIInfo = null;

					// The control-info element is added first, then the layout info; the per-task
					// renders below write into eltControlInfo.
					eltControlInfo = GetControlInfoElement(xmlDOM, nodeScreenInfo);
 
					GetLayoutControlInfoElement(xmlDOM, nodeScreenInfo);

 					// An existing trpi/scri/ii element is reused, otherwise one is added under
 					// nodeScreenInfo; AddDirtyTab needs this element to hang dtabs from.
 					if (xmlDOM.SelectSingleNode("trpi/scri/ii") == null)
 					{
 						eltIInfo = xmlDOM.CreateElement("ii");
 						nodeScreenInfo.AppendChild(eltIInfo);
 					}
 					else
 					{
 						eltIInfo = xmlDOM.SelectSingleNode("trpi/scri/ii") as XmlElement;
 					}

					XmlElement eltDTabs = null; 

					// For each task, the controls of the current tab are rendered into the
					// request, and other tabs the task touches are only listed under dtabs.
					// Example: ezwmains4fetch1tr sent from groupitem renders nothing and lists
					// 'group'.
					switch(sTaskName.ToLower())
					{
					case "ezwmains4fetch1tr":
						{
							switch(sTabName.ToLower())
							{
							case "group":
								{
									// Grids use the inline-task render type; single-value controls
									// use plain chrRender.
									m_conmlgruopgrd.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									break;
								}
							default:
								{
									AddDirtyTab(xmlDOM, eltDTabs, "group");
									break;
								}
							}
							break;
						}
					case "ezwmains4groupdui":
						{
							// The hidden fields are rendered whatever the tab, because the
							// matching service reads them as header inputs.
							m_conhdnhdncustomer.RenderAsXML(RenderType.chrRender, eltControlInfo);
							m_conhdnhdnproject.RenderAsXML(RenderType.chrRender, eltControlInfo);
							m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.chrRender, eltControlInfo);

							switch(sTabName.ToLower())
							{
							// The group-detail service reads the combo and name and writes the
							// item grid, so all three are sent when the request comes from
							// groupitem.
							case "groupitem":
								{
									m_concmbgroupdesc.RenderAsXML(RenderType.chrRender, eltControlInfo);
									m_condspgroupname.RenderAsXML(RenderType.chrRender, eltControlInfo);
									m_conmlitemgrd.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									break;
								}
							default:
								{
									AddDirtyTab(xmlDOM, eltDTabs, "groupitem");
									break;
								}
							}
							break;
						}
					case "ezwmains4itemfetr":
						{
							switch(sTabName.ToLower())
							{
							case "groupitem":
								{
									// Only the item grid is sent, matching ezwmngfavsritemfe,
									// which marks every header field Ignore and writes only
									// itemgrmlout.
									m_conmlitemgrd.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									break;
								}
							default:
								{
									AddDirtyTab(xmlDOM, eltDTabs, "groupitem");
									break;
								}
							}
							break;
						}
					case "ezwmains4itemsatr":
						{
							m_conhdnhdncustomer.RenderAsXML(RenderType.chrRender, eltControlInfo);
							m_conhdnhdnproject.RenderAsXML(RenderType.chrRender, eltControlInfo);
							m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.chrRender, eltControlInfo);

							switch(sTabName.ToLower())
							{
							case "groupitem":
								{
									m_concmbgroupdesc.RenderAsXML(RenderType.chrRender, eltControlInfo);
									m_condspgroupname.RenderAsXML(RenderType.chrRender, eltControlInfo);
									m_conmlitemgrd.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									break;
								}
							default:
								{
									AddDirtyTab(xmlDOM, eltDTabs, "groupitem");
									break;
								}
							}
							break;
						}
					// Group save touches both tabs: from group it renders the group grid and lists
					// groupitem, from groupitem it renders that tab's controls and lists group,
					// and from any other tab it lists both.
					case "ezwmains4save1tr":
						{	
							m_conhdnhdncustomer.RenderAsXML(RenderType.chrRender, eltControlInfo);
							m_conhdnhdnproject.RenderAsXML(RenderType.chrRender, eltControlInfo);
							m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.chrRender, eltControlInfo);

							switch(sTabName.ToLower())
							{
							case "group":
								{
									m_conmlgruopgrd.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									AddDirtyTab(xmlDOM, eltDTabs, "groupitem");
									break;
								}
							case "groupitem":
								{
									m_condspgroupname.RenderAsXML(RenderType.chrRender, eltControlInfo);
									// In this branch the combo uses the inline-task render type,
									// unlike the chrRender used for it in the other tasks.
									m_concmbgroupdesc.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									m_conmlitemgrd.RenderAsXML(RenderType.chrRenderInlineTask, eltControlInfo);
									AddDirtyTab(xmlDOM, eltDTabs, "group");
									break;
								}
							default:
								{
									AddDirtyTab(xmlDOM, eltDTabs, "group");
									AddDirtyTab(xmlDOM, eltDTabs, "groupitem");
									break;
								}
							}
							break;
						}
					}

					// The base runs after this screen's controls are in the node, so it adds its
					// data to a node that already holds them.
					base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
				}
				else
				{
					ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetTaskData

		#region AddDirtyTab

		/// <summary>
		/// Makes sure trpi/scri/ii has a dtabs child holding one t element per tab name. Calling it
		/// twice with 'group' and once with 'groupitem' leaves two t elements, n='group' and
		/// n='groupitem'.
		/// </summary>
		private void AddDirtyTab(XmlDocument xmlDom, XmlElement eltDTabs, string tabName)
		{
			XmlElement eltIInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
			// The eltDTabs argument is replaced by this lookup, so callers may pass null, as
			// GetTaskData does; the // search reuses a dtabs element found anywhere in the
			// document.
			eltDTabs = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
			if (eltDTabs == null)
			{
				eltDTabs = xmlDom.CreateElement("dtabs");
				eltIInfo.AppendChild(eltDTabs);
			}

			// tabName goes into the XPath literal as it is; the callers pass only the fixed words
			// 'group' and 'groupitem'.
			XmlElement eltTab = xmlDom.SelectSingleNode("//dtabs/t[@n='" + tabName + "']") as XmlElement;
			if (eltTab == null)
			{
				eltTab = xmlDom.CreateElement("t");
				eltTab.SetAttribute("n", tabName);
				eltDTabs.AppendChild(eltTab);
			}
		}

		#endregion AddDirtyTab

		#region ObsoleteGetTaskData

		/// <summary>
		/// Used when the tab is not inline: it makes sure a ci element exists under trpi/scri,
		/// adding one to nodeScreenInfo if needed, and leaves all rendering to the base.
		/// </summary>
		private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","managefavourites ");
				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IContext ctxt = mgr.GetContextObject();

				XmlDocument xmlDOM = nodeScreenInfo.OwnerDocument;
				XmlElement eltControlInfo = null;

				if (xmlDOM.SelectSingleNode("trpi/scri/ci") == null)
				{
					eltControlInfo = xmlDOM.CreateElement("ci");
					nodeScreenInfo.AppendChild(eltControlInfo);
				}
				else
				{
					eltControlInfo = xmlDOM.SelectSingleNode("trpi/scri/ci") as XmlElement;
				}

				base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion ObsoleteGetTaskData

		#region GetDisplayURL

		/// <summary>
		/// Maps a tab to its page file, ignoring case: group and groupitem have their own pages and
		/// an empty name means the main page. Other names go to the base or, with iEDKEIExists
		/// false, raise 'Invalid TabName' under ILBO0018; a null name throws at ToLower.
		/// </summary>
		public override string GetDisplayURL(string sTabName)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetDisplayURL(sTabName = \"" + sTabName + "\")","managefavourites ");
				switch(sTabName.ToLower())
				{
				case "group":
					return "ezwizard_managefavourites_group.htm";
				case "groupitem":
					return "ezwizard_managefavourites_groupitem.htm";
				default:
					if (sTabName == string.Empty)
					{
						return "ezwizard_managefavourites.htm";
					}
					if (iEDKEIExists)
					{
						return base.GetDisplayURL(sTabName);
					}
					throw new Exception("Invalid TabName");
				}
			}
			catch(Exception err)
			{
				FillMessageObject("managefavourites : GetDisplayURL(sTabName = \"" + sTabName + "\")","ILBO0018",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetDisplayURL

		#region ExecuteService



		/// <summary>
 		/// This method gets a new instance of the Service Executor (which is a D2Klet in J2EE). Once the Service 
		/// Executor is instantiated it connects to the specified Service. Service will run against the defined branch,
		/// so defining the Service Execution Context Information also becomes important. After setting the Execution
		/// Context, it would need to set the Context values so that the Service is instantiated with the context 
		/// information. 
		/// 
		/// Then it needs to Set the Datasources for each parameter by specifying the Segment id, link id, control id
		/// and variable 		
		/// </summary>
		/// <param name="sServiceName">Name of the Service</param>
		/// <returns>Boolean indicating the status.</returns>
 		protected override bool ExecuteService(string sServiceName)
 		{
 			try
 			{
 				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
 				// Binds each service's inputs and outputs to screen controls, then runs it. In
 				// each segment context, the third argument marks a multi-row segment.
 				// Inputs come from the controls, Output fields write back to the grids or combo,
 				// and Ignore fields are declared but not moved. Each binding must stay identical
 				// to its twin in BeginExecuteService, or the sync and async runs will read or
 				// write different data.
 				Ramco.VW.RT.Web.Core.IServiceExecutor svc = mgr.GetServiceExecutor();
 
 				// The name is lower-cased before matching, so 'EZWMNGFAVSRFET' picks this branch;
 				// BeginExecuteService compares names exactly instead.
 				if (sServiceName.ToLower() == "ezwmngfavsrfet")
 				{
					svc.SetExecutionContext("ezwizard", "ezwmngfavsrfet", "ezwizard", "managefavourites");
					// The header segment sends all five header fields, and both grid segments come
					// back as outputs, so this one service fills the group list and the item list
					// together.
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					// In SetServiceDataSource the fourth argument names the control and the fifth
					// its view, so 'mlgruopgrd' with '1' binds groupdescml to group grid column 1.
					svc.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					// When an extension object exists, the base class runs the bound service and
 					// its result is returned.
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 						return svc.ExecuteService();
 					}
 				}
 				else if (sServiceName.ToLower() == "ezwmngfavsrgroupd")
 				{
					// Same header inputs as the fetch branch, but only the item grid segment is
					// written back.
					svc.SetExecutionContext("ezwizard", "ezwmngfavsrgroupd", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 						return svc.ExecuteService();
 					}
 				}
 				else if (sServiceName.ToLower() == "ezwmngfavsrgrpfet")
 				{
					svc.SetExecutionContext("ezwizard", "ezwmngfavsrgrpfet", "ezwizard", "managefavourites");
					// Every header field here is Ignore and groupdesc and groupname are not bound
					// at all, so this service takes nothing from the screen and only refills the
					// group grid.
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Ignore, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Ignore, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Ignore, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", "");
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 						return svc.ExecuteService();
 					}
 				}
 				else if (sServiceName.ToLower() == "ezwmngfavsrgrpsav")
 				{
 					// Group save reads the header, declares the editable grid segments (with their
 					// modeflag fields) as Ignore, and binds output segments that refill the combo
 					// and both grids afterwards.
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsrgrpsav", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					// groupdcbseg takes the same arguments here as in the init branch, so the
					// combo list is rebuilt in the same way after a save.
					svc.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetSegmentContext("gruopgml", "2", true, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("modeflag", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "modeflag", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "3", "");
					svc.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", "");
					svc.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "2", "");
					svc.SetServiceDataSource("modeflag", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "modeflag", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 						return svc.ExecuteService();
 					}
 				}
 				else if (sServiceName.ToLower() == "ezwmngfavsrinit")
 				{
 					// The init service has no inputs; its only binding fills the group combo.
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsrinit", "ezwizard", "managefavourites");
					svc.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 						return svc.ExecuteService();
 					}
 				}
 				else if (sServiceName.ToLower() == "ezwmngfavsritemfe")
 				{
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsritemfe", "ezwizard", "managefavourites");
					// Item fetch sends nothing, since every header field is Ignore, and only
					// refills the item grid.
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Ignore, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Ignore, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Ignore, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Ignore, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Ignore, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 						return svc.ExecuteService();
 					}
 				}
 				else if (sServiceName.ToLower() == "ezwmngfavsritemsa")
 				{
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsritemsa", "ezwizard", "managefavourites");
					// Item save reads the header, declares itemgrml as Ignore and refills the item
					// grid from itemgrmlout; unlike group save it rebuilds neither the combo nor
					// the group grid.
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "2", "");
					svc.SetServiceDataSource("modeflag", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "modeflag", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.ExecuteService(svc, sServiceName);
 					}
 					else
 					{
 					    return svc.ExecuteService();
 					}
				}
				// An unknown name still reaches the base, with a null executor, when iEDKEIExists
				// is true; otherwise it is an 'Invalid Service' error recorded under ILBO0019.
				if (iEDKEIExists)
				{
				    return base.ExecuteService((IServiceExecutor)null, sServiceName);
				}
				else
				{
					throw new Exception("Invalid Service");
				}
 			}
 			catch (Exception err)
 			{
				FillMessageObject("managefavourites : ExecuteService(sServiceName = \"" + sServiceName + "\")","ILBO0019",err.Message);
 
 				throw new Exception(err.Message, err);
 			}
 		}

		#endregion ExecuteService

		#region BeginExecuteService

		/// <summary>
 		/// Begins executing a service asynchronously.
 		/// </summary>
 		/// <param name="cb">AsyncCallback object.</param>
 		/// <param name="reqState">VWRequestState object.</param>
 		/// <returns>IAsyncResult object that refers to the Service Execution.</returns>
 		protected override System.IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
 		{
 			try


 			{
 				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
 				Ramco.VW.RT.Web.Core.IServiceExecutor svc = mgr.GetServiceExecutor();

				// PreServiceProcess runs for every service before any binding, with the service
				// name given in both arguments.
				base.PreServiceProcess(reqState.ServiceName, reqState.ServiceName);

 				// Compared exactly and case-sensitively; the callers set reqState.ServiceName to
 				// the lower-case names used below.
 				if (reqState.ServiceName == "ezwmngfavsrfet")
 				{
					svc.SetExecutionContext("ezwizard", "ezwmngfavsrfet", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					// Whichever way the service starts, the returned IAsyncResult has to be passed
 					// to EndExecuteService to get the outcome.
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 						return svc.BeginExecuteService(cb, reqState);
 					}
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrgroupd")
 				{
					svc.SetExecutionContext("ezwizard", "ezwmngfavsrgroupd", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 						return svc.BeginExecuteService(cb, reqState);
 					}
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrgrpfet")
 				{
					svc.SetExecutionContext("ezwizard", "ezwmngfavsrgrpfet", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Ignore, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Ignore, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Ignore, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", "");
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 						return svc.BeginExecuteService(cb, reqState);
 					}
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrgrpsav")
 				{
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsrgrpsav", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetSegmentContext("gruopgml", "2", true, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("modeflag", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "modeflag", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Ignore, "managefavourites", "mlgruopgrd", "3", "");
					svc.SetSegmentContext("gruopgmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("groupdescml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "1", "");
					svc.SetServiceDataSource("groupnameml", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "2", "");
					svc.SetServiceDataSource("sequenceno", FlowAttribute.Output, "managefavourites", "mlgruopgrd", "3", "");
					svc.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "2", "");
					svc.SetServiceDataSource("modeflag", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "modeflag", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 						return svc.BeginExecuteService(cb, reqState);
 					}
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrinit")
 				{
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsrinit", "ezwizard", "managefavourites");
					svc.SetSegmentContext("groupdcbseg", "1", true, FlowAttribute.Output, true);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Output, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 						return svc.BeginExecuteService(cb, reqState);
 					}
 				}
 				else if (reqState.ServiceName == "ezwmngfavsritemfe")
 				{
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsritemfe", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Ignore, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Ignore, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Ignore, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Ignore, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Ignore, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 						return svc.BeginExecuteService(cb, reqState);
 					}
 				}
 				else if (reqState.ServiceName == "ezwmngfavsritemsa")
 				{
 					svc.SetExecutionContext("ezwizard", "ezwmngfavsritemsa", "ezwizard", "managefavourites");
					svc.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);
					svc.SetServiceDataSource("groupdesc", FlowAttribute.Input, "managefavourites", "cmbgroupdesc", "cmbgroupdesc", "");
					svc.SetServiceDataSource("groupname", FlowAttribute.Input, "managefavourites", "dspgroupname", "dspgroupname", "");
					svc.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "managefavourites", "hdnhdncustomer", "hdnhdncustomer", "");
					svc.SetServiceDataSource("hdnproject", FlowAttribute.Input, "managefavourites", "hdnhdnproject", "hdnhdnproject", "");
					svc.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "managefavourites", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", "");
					svc.SetSegmentContext("itemgrml", "2", true, FlowAttribute.Ignore, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "2", "");
					svc.SetServiceDataSource("modeflag", FlowAttribute.Ignore, "managefavourites", "mlitemgrd", "modeflag", "");
					svc.SetSegmentContext("itemgrmlout", "2", true, FlowAttribute.Output, false);
					svc.SetServiceDataSource("itemdesc", FlowAttribute.Output, "managefavourites", "mlitemgrd", "1", "");
					svc.SetServiceDataSource("itemsequence", FlowAttribute.Output, "managefavourites", "mlitemgrd", "2", "");
 					if (iEDKEIExists)
 					{
 						return base.BeginExecuteService(cb, reqState, svc);
 					}
 					else
 					{
 					    return svc.BeginExecuteService(cb, reqState);
 					}
				}
				if (iEDKEIExists)
				{
				    // Unknown services are passed on with a null executor, as in the synchronous
				    // fallback.
				    return base.BeginExecuteService(cb, reqState, null);
				}
				else
				{
					throw new Exception("Invalid Service");
				}
 			}
 			catch (Exception err)
 			{
				FillMessageObject("managefavourites : BeginExecuteService(sServiceName = \"" + reqState.ServiceName + "\")","ILBO0019",err.Message);
 
 				throw new Exception(err.Message, err);
 			}
 		}

		#endregion BeginExecuteService

		#region EndExecuteService

		/// <summary>
		/// Finishes any of the seven local services through the executor and runs
		/// PostServiceProcess on success. Unknown names go straight to the base when iEDKEIExists
		/// is true; when it is false, bResult stays true and PostServiceProcess still runs.
		/// </summary>
		protected override bool EndExecuteService(IAsyncResult ar)
		{
			bool bResult = true;
 			// reqState is read before the try so the catch can name the service in the ILBO0019
 			// message.
 			VWRequestState reqState = ar.AsyncState as VWRequestState;
 			try
 			{
 				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
 				Ramco.VW.RT.Web.Core.IServiceExecutor svc = mgr.GetServiceExecutor();

 				if (reqState.ServiceName == "ezwmngfavsrfet")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrgroupd")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrgrpfet")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrgrpsav")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}
 				else if (reqState.ServiceName == "ezwmngfavsrinit")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}
 				else if (reqState.ServiceName == "ezwmngfavsritemfe")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}
 				else if (reqState.ServiceName == "ezwmngfavsritemsa")
 				{
 					bResult = svc.EndExecuteService(ar);
 				}

				else if (iEDKEIExists)
				{
					return base.EndExecuteService(ar);
				}
 
				if(bResult)
					bResult = base.PostServiceProcess(reqState.TaskName, reqState.ServiceName);
 
			}
			catch (Exception err)
 			{
				FillMessageObject("managefavourites : EndExecuteService(sServiceName = \"" + reqState.ServiceName + "\")","ILBO0019",err.Message);
 
 				throw new Exception(err.Message, err);
 			}
			return bResult;
		}
 
		#endregion EndExecuteService
 
		#endregion Overridden Methods
 
		#region ILBO's Initialization & Configuration

		#region TabControls

		/// <summary>
		/// Names and registers the three tabs: group and groupitem hold the visible controls and
		/// mainpage the hidden fields. It must run before the layout and control steps, which
		/// attach items to these tabs.
		/// </summary>
		private void InitializeTabControls()
		{
			_group.SetIdentity("group");
			AddTabControl(_group);

			_groupitem.SetIdentity("groupitem");
			AddTabControl(_groupitem);

			_mainpage.SetIdentity("mainpage");
			AddTabControl(_mainpage);

			if (iEDKEIExists)
			{
				base.InitializeTabControls();
			}
		}

		#endregion Tab Controls

		#region LayoutControls

		/// <summary>
		/// Attaches each layout item to its tab by name: two buttons and two sections to group, two
		/// buttons and three sections to groupitem, and one section to mainpage.
		/// </summary>
		private void InitializeLayoutControls()
		{
	
		_btnfetch.SetIdentity("btnfetch");
		_group.AddLayoutControl("btnfetch");	
		_btnitemfetch.SetIdentity("btnitemfetch");
		_groupitem.AddLayoutControl("btnitemfetch");	
		_btnitemsave.SetIdentity("btnitemsave");
		_groupitem.AddLayoutControl("btnitemsave");	
		_btnsave.SetIdentity("btnsave");
		_group.AddLayoutControl("btnsave");	
		_groupmlsec.SetIdentity("groupmlsec");
		_group.AddLayoutControl("groupmlsec");	
		_grouptasksec.SetIdentity("grouptasksec");
		_group.AddLayoutControl("grouptasksec");	
		_itemhdrsec.SetIdentity("itemhdrsec");
		_groupitem.AddLayoutControl("itemhdrsec");	
		_itemmlsec.SetIdentity("itemmlsec");
		_groupitem.AddLayoutControl("itemmlsec");	
		_itemtasksec.SetIdentity("itemtasksec");
		_groupitem.AddLayoutControl("itemtasksec");	
		_prjhdnsection.SetIdentity("prjhdnsection");
		_mainpage.AddLayoutControl("prjhdnsection");	

			if (iEDKEIExists)
			{
				base.InitializeLayoutControls();
			}
		}	

		#endregion LayoutControls

		#region ResetControls

		/// <summary>
		/// Clears the three tabs and then any of the base's; ResetControls calls this after
		/// ResetLayoutControls and before InitializeControls.
		/// </summary>
		public override void ResetTabControls()
		{
	
		_group.Clear();

		_groupitem.Clear();

		_mainpage.Clear();

			if (iEDKEIExists)
			{
				base.ResetTabControls();
			}
		}
		#endregion ResetControls

		#region ResetLayoutControls

		/// <summary>
		/// Clears all ten buttons and sections, then the base's when iEDKEIExists is true.
		/// </summary>
		public override void ResetLayoutControls()
		{
	
		_btnfetch.Clear();
		_btnitemfetch.Clear();
		_btnitemsave.Clear();
		_btnsave.Clear();
		_groupmlsec.Clear();
		_grouptasksec.Clear();
		_itemhdrsec.Clear();
		_itemmlsec.Clear();
		_itemtasksec.Clear();
		_prjhdnsection.Clear();
			if (iEDKEIExists)
			{
				base.ResetLayoutControls();
			}
		}

		#endregion ResetLayoutControls

		#region GetTabControl

		/// <summary>
		/// Names are matched exactly and case-sensitively; both 'mainpage' and the empty string
		/// give the main tab. Any other name goes to the base whatever iEDKEIExists is, and a
		/// failure is recorded under ILBO0105.
		/// </summary>
		public override ITabControl GetTabControl(string tabName)
		{
			ITabControl tabCtrl;
			try
			{
				switch(tabName)
				{
				case "group":
					{
						tabCtrl = _group;
						break;
					}
				case "groupitem":
					{
						tabCtrl = _groupitem;
						break;
					}
				case "mainpage":
				case "":
					{
						tabCtrl= _mainpage;
						break;
					}
				default:
					tabCtrl = base.GetTabControl(tabName);
					break;
				}
			}
			catch (Exception err)
			{
				FillMessageObject("managefavourites : GetTabControl(tabName = \"" + tabName + "\")","ILBO0105",err.Message);
 
				throw new Exception(err.Message, err);
			}
			return tabCtrl;
		}

		#endregion  GetTabControl

		#region GetLayoutControl

		/// <summary>
		/// Same shape as GetTabControl for the ten layout controls; unknown names go to the base
		/// and failures are recorded under ILBO0104.
		/// </summary>
		public override ILayoutControl GetLayoutControl(string layoutControlName)
		{
			ILayoutControl layoutCtrl;
			try
			{
				switch(layoutControlName)
				{
				case "btnfetch":
					{
						layoutCtrl = _btnfetch;
						break;
					}
				case "btnitemfetch":
					{
						layoutCtrl = _btnitemfetch;
						break;
					}
				case "btnitemsave":
					{
						layoutCtrl = _btnitemsave;
						break;
					}
				case "btnsave":
					{
						layoutCtrl = _btnsave;
						break;
					}
				case "groupmlsec":
					{
						layoutCtrl = _groupmlsec;
						break;
					}
				case "grouptasksec":
					{
						layoutCtrl = _grouptasksec;
						break;
					}
				case "itemhdrsec":
					{
						layoutCtrl = _itemhdrsec;
						break;
					}
				case "itemmlsec":
					{
						layoutCtrl = _itemmlsec;
						break;
					}
				case "itemtasksec":
					{
						layoutCtrl = _itemtasksec;
						break;
					}
				case "prjhdnsection":
					{
						layoutCtrl = _prjhdnsection;
						break;
					}
				default:
					layoutCtrl = base.GetLayoutControl(layoutControlName);
					break;
				}
			}
			catch (Exception err)
			{
				FillMessageObject("managefavourites : GetLayoutControl(layoutControlName = \"" + layoutControlName + "\")","ILBO0104",err.Message);
 
				throw new Exception(err.Message, err);
			}
			return layoutCtrl;
		}

		#endregion GetLayoutControl

		#region UpdateScreenData

		/// <summary>
		/// Adds only tracing and error recording around the base, which applies the incoming screen
		/// data.
		/// </summary>
		public override void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","managefavourites ");
				base.UpdateScreenData(sTabName, nodeScreenInfo);
			}
			catch (Exception err)
			{
				FillMessageObject("managefavourites : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion UpdateScreenData

		#region GetScreeData

		/// <summary>
		/// Builds the response for a render. When no trpi/scri/ii exists yet, it creates ii with
		/// dst='1', resets SCT_SETPAGE_STATUS to '0' and adds dti, control and layout info; later
		/// calls reuse ii. The base then fills in the tab's data.
		/// </summary>
		public override void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","managefavourites ");
				XmlElement eltII; 
				XmlElement eltDTI; 
 				XmlDocument xmlDOM = nodeScreenInfo.OwnerDocument;
 				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IContext ctxt = mgr.GetContextObject();
				mgr.GetAuthorizedInfoObject(); 

				if (xmlDOM.SelectSingleNode("trpi/scri/ii") == null)
				{
					eltII = xmlDOM.CreateElement("ii");
					nodeScreenInfo.AppendChild(eltII);
					eltII.SetAttribute("dst", "1");
					ctxt.SetContextValue("SCT_SETPAGE_STATUS", "0");

					// Only a render of the main page (empty tab name) sets the active tab and the
					// help-task type.
					if(sTabName == string.Empty)
					{
						eltII.SetAttribute("at", (string)GetContextValue("ICT_ACTIVE_TAB"));
						// When SCT_LASTTASK_TYPE is 'HELP', ICT_PARENTILBO is set and
						// ICT_HELPTASK_TYPE is still null, the type is copied, ii gets
						// ttype='HELP' and the last task type is cleared; otherwise 'NOTHELP' is
						// stored and sent.
						if(((string)ctxt.GetContextValue("SCT_LASTTASK_TYPE") == "HELP") && (GetContextValue("ICT_PARENTILBO") != null) && (GetContextValue("ICT_HELPTASK_TYPE")==null))
							SetContextValue("ICT_HELPTASK_TYPE", ctxt.GetContextValue("SCT_LASTTASK_TYPE"));

						if((string)GetContextValue("ICT_HELPTASK_TYPE") == "HELP")
						{
							eltII.SetAttribute("ttype", "HELP");
							// Clearing the last task type stops a later first render from copying
							// 'HELP' again, though ICT_HELPTASK_TYPE itself keeps 'HELP'.
							ctxt.SetContextValue("SCT_LASTTASK_TYPE", "");
						}
						else
						{
							SetContextValue("ICT_HELPTASK_TYPE", "NOTHELP");
							eltII.SetAttribute("ttype", "NOTHELP");
						}
					}
					eltDTI = xmlDOM.CreateElement("dti");
					nodeScreenInfo.AppendChild(eltDTI);
		
						// Incase of first execution add the control information to the eltControlInfo element	
						GetControlInfoElement(xmlDOM, nodeScreenInfo);
						GetLayoutControlInfoElement(xmlDOM, nodeScreenInfo);
				}
				else
				{
					eltII = xmlDOM.SelectSingleNode("trpi/scri/ii") as XmlElement;
					XmlElement eltCI = xmlDOM.SelectSingleNode("trpi/scri/ci") as XmlElement;
				}
				switch(sTabName.ToLower())
				{
				case "group":
					{
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;
					}
				case "groupitem":
					{
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;
					}
				default:
					{
						// For the main page, a base failure is only traced and the render goes on;
						// for any other tab it reaches the outer catch, is recorded as ILBO0016
						// and rethrown.
						if(sTabName == string.Empty)
						{
							try
							{
								base.GetScreenData(sTabName, nodeScreenInfo);
							}
							catch (Exception exc)
							{
								System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, exc.Message, "managefavourites : GetScreenData");
							}
						}
						else
							base.GetScreenData(sTabName, nodeScreenInfo);

						break;
					}
				}
			}
			catch (Exception err)
			{
				FillMessageObject("managefavourites : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",err.Message);

				throw new Exception(err.Message, err);
			}
		}

		#endregion GetScreenData

		#region Error Functions

		/// <summary>
		/// Adds the error to the session message object with its code, the calling method text and
		/// the fixed value '5'. A failure here is only traced, so reporting an error never replaces
		/// the exception the caller is about to throw.
		/// </summary>
		private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			try
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo,"FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")","managefavourites ");
				ISessionManager mgr = (ISessionManager)System.Web.HttpContext.Current.Session["SessionManager"];
				IMessage msgObject = mgr.GetMessageObject();
				msgObject.AddMessage(sErrNumber, sErrMessage, sMethod, string.Empty, "5");
			}
			catch(Exception err)
			{
				System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, err.Message, "managefavourites : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
			}
		} 
		#endregion Error Functions
		
		#endregion ILBO's Initialization & Configuration
	}

	#endregion
}

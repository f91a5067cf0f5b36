/*
 * Backs one web screen of the ezwizard component on the Ramco VW runtime by overriding the CILBO
 * hooks. It declares 28 hidden edit controls, three context edits, one tab, a button and two
 * sections, registers them in the constructor and resolves them by ID for the framework. Values
 * come in through SetDataItem from link 12533 or through the data broker's inbound transfer in the
 * pre-process steps. They go out through service ezwmainsesrfet, which binds every hidden edit as
 * an input on both the synchronous ExecuteService path and the
 * BeginExecuteService/EndExecuteService pair. Many overrides fall through to the base class only
 * when iEDKEIExists is true and otherwise return a fixed default or throw. Failures are recorded
 * through FillMessageObject and mostly rethrown wrapped, with the original kept as the inner
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Web;
using SettingsSchema;
using Ramco.VW.Utl.Profile;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Core.Controls.LayoutControls;
using Ramco.VW.RT.Web.Controls;
using Ramco.VW.RT.State;
using Ramco.VW.RT.Service;
using Ramco.VW.RT.Utility;
using Ramco.VW.RT.AsyncResult;
using Ramco.VW.RT.ReportManager;

namespace ezwizard
{
	/// <summary>
	/// If an instance is serialized, every field below, including the control objects and the
	/// context dictionary, is serialized with it.
	/// </summary>
	[Serializable()]
	internal sealed class ezwizard_linkui : CILBO
	{

		/// <summary>
		/// The three rvwrt edits hold ICT_PARENTCOMPONENT, ICT_PARENTOU and ICT_LAUNCHINGOU for
		/// GetContextValue and SetContextValue. AddViewInfo gives them a view, but they never get
		/// an identity or a place on _mainpage, and ResetControls here does not clear them.
		/// </summary>
		Edit m_conrvwrt_cctxt_component = new Edit();
		Edit m_conrvwrt_cctxt_ou = new Edit();
		Edit m_conrvwrt_lctxt_ou = new Edit();
		/// <summary>
		/// The hidden edits map one-to-one onto the data items of service ezwmainsesrfet. Each is
		/// registered in InitializeControls, typed in AddViewInfo, cleared in ResetControls, bound
		/// in ExecuteService and BeginExecuteService and resolved in GetControlX, and wiz_link ones
		/// are also set in SetDataItem. Adding or renaming one means touching all of these.
		/// </summary>
		Edit m_conhdnhdncustomer = new Edit();
		Edit m_conhdnhdnproject = new Edit();
		Edit m_conhdnprj_hdn_ctrl = new Edit();
		Edit m_conhdnwiz_link_ctrl1 = new Edit();
		Edit m_conhdnwiz_link_ctrl10 = new Edit();
		Edit m_conhdnwiz_link_ctrl2 = new Edit();
		Edit m_conhdnwiz_link_ctrl3 = new Edit();
		Edit m_conhdnwiz_link_ctrl4 = new Edit();
		Edit m_conhdnwiz_link_ctrl5 = new Edit();
		Edit m_conhdnwiz_link_ctrl6 = new Edit();
		Edit m_conhdnwiz_link_ctrl7 = new Edit();
		Edit m_conhdnwiz_link_ctrl8 = new Edit();
		Edit m_conhdnwiz_link_ctrl9 = new Edit();
		Edit m_conhdnwiz_link_date_ctrl1 = new Edit();
		Edit m_conhdnwiz_link_date_ctrl2 = new Edit();
		Edit m_conhdnwiz_link_date_ctrl3 = new Edit();
		Edit m_conhdnwiz_link_datetime_ctrl1 = new Edit();
		Edit m_conhdnwiz_link_datetime_ctrl2 = new Edit();
		Edit m_conhdnwiz_link_datetime_ctrl3 = new Edit();
		Edit m_conhdnwiz_link_int_ctrl1 = new Edit();
		Edit m_conhdnwiz_link_int_ctrl2 = new Edit();
		Edit m_conhdnwiz_link_int_ctrl3 = new Edit();
		Edit m_conhdnwiz_link_num_ctrl1 = new Edit();
		Edit m_conhdnwiz_link_num_ctrl2 = new Edit();
		Edit m_conhdnwiz_link_num_ctrl3 = new Edit();
		Edit m_conhdnwiz_link_time_ctrl1 = new Edit();
		Edit m_conhdnwiz_link_time_ctrl2 = new Edit();
		Edit m_conhdnwiz_link_time_ctrl3 = new Edit();
		/// <summary>
		/// These are layout controls attached to _mainpage by InitializeLayoutControls and returned
		/// by GetLayoutControl; the button is not reachable through GetControlX.
		/// </summary>
		Button _btnwiz_save = new Button();
		Section _hdrsec = new Section();
		Section _prjhdnsection = new Section();
		Tab _mainpage = new Tab();
		/// <summary>
		/// Holds every context value except the three edit-backed keys. SetContextValue writes it,
		/// so a repeated key overwrites, and GetContextValue reads it, returning null for a missing
		/// key. As a field initializer it already exists when the constructor's SetContextValue
		/// calls run.
		/// </summary>
		Dictionary<string, object> htContextItems = new Dictionary<string, object>();

		/// <summary>
		/// Setup order: the tab is registered first, layout controls are attached to it, views and
		/// data types are assigned, and last the hidden edits get identities and join the tab. Any
		/// failure is traced and rethrown wrapped, so the caller never receives a half-built
		/// instance.
		/// </summary>
		public ezwizard_linkui()
			: base()
		{
			// Only IsPreProcess1 and IsPreProcess3 are switched on here. The PreProcess1 override
			// below performs the broker transfer, and PreProcess3 runs ezwmainsesrfet.
			IsPreProcess1 = true;
			IsPreProcess3 = true;
			try
			{
							//instantiate ILBO

				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ezwizard_linkui()", "ezwizard_linkui ");

				//Initialize Context variables 
				SetContextValue("ICT_COMPONENTNAME", "ezWizard");
				// These calls, like the one before them, go through the SetContextValue override
				// in this class, so they land in htContextItems and GetContextValue can read them
				// right away.
				SetContextValue("ICT_COMPONENTDESCRIPTION", "eZee Wizard");
				SetContextValue("ICT_ACTIVITYNAME", "ezwizard");
				SetContextValue("ICT_ACTIVITYDESCRIPTION", "eZee Wizard");
				SetContextValue("ICT_ILBOCODE", "ezwizard_linkui");
				SetContextValue("ICT_ILBODESCRIPTION", "ezwizard_linkui");

				// Loads the screen definition for component ezWizard, activity ezwizard and ILBO
				// ezwizard_linkui before any control is set up.
				LoadILBODefinition("ezWizard", "ezwizard", "ezwizard_linkui"); 
				InitializeTabControls();//For initializing the Tab Controls
				InitializeLayoutControls();//For initializing the  Section, grid Controls.
				// AddViewInfo runs before InitializeControls, so views are attached to edits that
				// have no identity yet; each AddView call names its control explicitly.
				AddViewInfo(); //For setting IView values
				InitializeControls();//For initializing the global variable 
			}
			catch (Exception ex)
			{
				// Here the error is only traced, not passed to FillMessageObject, and the rethrown
				// exception carries the message plus the original as inner exception.
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, "ezwizard_linkui()", "ezwizard_linkui ");
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Pairs SetIdentity with _mainpage.AddControl for each hidden edit. It runs from the
		/// constructor and again at the end of ResetControls, so the same identities and tab
		/// membership are set again after a reset.
		/// </summary>
		private void InitializeControls()
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "InitializeControls()", "ezwizard_linkui ");
        //Initialize variables
				m_conhdnhdncustomer.SetIdentity("hdnhdncustomer", ControlType.Edit);
						_mainpage.AddControl("hdnhdncustomer");
				m_conhdnhdnproject.SetIdentity("hdnhdnproject", ControlType.Edit);
						_mainpage.AddControl("hdnhdnproject");
				m_conhdnprj_hdn_ctrl.SetIdentity("hdnprj_hdn_ctrl", ControlType.Edit);
						_mainpage.AddControl("hdnprj_hdn_ctrl");
				m_conhdnwiz_link_ctrl1.SetIdentity("hdnwiz_link_ctrl1", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl1");
				m_conhdnwiz_link_ctrl10.SetIdentity("hdnwiz_link_ctrl10", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl10");
				m_conhdnwiz_link_ctrl2.SetIdentity("hdnwiz_link_ctrl2", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl2");
				m_conhdnwiz_link_ctrl3.SetIdentity("hdnwiz_link_ctrl3", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl3");
				m_conhdnwiz_link_ctrl4.SetIdentity("hdnwiz_link_ctrl4", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl4");
				m_conhdnwiz_link_ctrl5.SetIdentity("hdnwiz_link_ctrl5", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl5");
				m_conhdnwiz_link_ctrl6.SetIdentity("hdnwiz_link_ctrl6", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl6");
				m_conhdnwiz_link_ctrl7.SetIdentity("hdnwiz_link_ctrl7", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl7");
				m_conhdnwiz_link_ctrl8.SetIdentity("hdnwiz_link_ctrl8", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl8");
				m_conhdnwiz_link_ctrl9.SetIdentity("hdnwiz_link_ctrl9", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_ctrl9");
				m_conhdnwiz_link_date_ctrl1.SetIdentity("hdnwiz_link_date_ctrl1", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_date_ctrl1");
				m_conhdnwiz_link_date_ctrl2.SetIdentity("hdnwiz_link_date_ctrl2", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_date_ctrl2");
				m_conhdnwiz_link_date_ctrl3.SetIdentity("hdnwiz_link_date_ctrl3", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_date_ctrl3");
				m_conhdnwiz_link_datetime_ctrl1.SetIdentity("hdnwiz_link_datetime_ctrl1", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_datetime_ctrl1");
				m_conhdnwiz_link_datetime_ctrl2.SetIdentity("hdnwiz_link_datetime_ctrl2", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_datetime_ctrl2");
				m_conhdnwiz_link_datetime_ctrl3.SetIdentity("hdnwiz_link_datetime_ctrl3", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_datetime_ctrl3");
				m_conhdnwiz_link_int_ctrl1.SetIdentity("hdnwiz_link_int_ctrl1", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_int_ctrl1");
				m_conhdnwiz_link_int_ctrl2.SetIdentity("hdnwiz_link_int_ctrl2", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_int_ctrl2");
				m_conhdnwiz_link_int_ctrl3.SetIdentity("hdnwiz_link_int_ctrl3", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_int_ctrl3");
				m_conhdnwiz_link_num_ctrl1.SetIdentity("hdnwiz_link_num_ctrl1", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_num_ctrl1");
				m_conhdnwiz_link_num_ctrl2.SetIdentity("hdnwiz_link_num_ctrl2", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_num_ctrl2");
				m_conhdnwiz_link_num_ctrl3.SetIdentity("hdnwiz_link_num_ctrl3", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_num_ctrl3");
				m_conhdnwiz_link_time_ctrl1.SetIdentity("hdnwiz_link_time_ctrl1", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_time_ctrl1");
				m_conhdnwiz_link_time_ctrl2.SetIdentity("hdnwiz_link_time_ctrl2", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_time_ctrl2");
				m_conhdnwiz_link_time_ctrl3.SetIdentity("hdnwiz_link_time_ctrl3", ControlType.Edit);
						_mainpage.AddControl("hdnwiz_link_time_ctrl3");
        // The base class adds its controls only when iEDKEIExists; without it this method
        // registers just the edits listed above.
        if (iEDKEIExists) 
				base.InitializeControls();
			}
			catch (Exception ex)
			{
				// Error codes mark the failing method family. Related methods share a code: all
				// task methods log ILBO0009, and the execute-service methods log ILBO0019.
				FillMessageObject("ezwizard_linkui : InitializeControls()", "ILBO0001", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}//end of function

		/// <summary>
		/// Clears the hidden edits, then the layout controls, the tab and the base state. It then
		/// calls InitializeControls so the edits are added back to _mainpage after ResetTabControls
		/// has cleared it. The rvwrt context edits are left untouched.
		/// </summary>
		public override void ResetControls()
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ResetControls()", "ezwizard_linkui ");
			    //clear Global Variables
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
				// The tab is cleared late so that InitializeControls can re-add the edits to it
				// directly afterwards.
				ResetLayoutControls();
				ResetTabControls();
				if (iEDKEIExists) 
				base.ResetControls();
				InitializeControls();
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : ResetControls()", "ILBO0002", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}//end of function

		/// <summary>
		/// Attaches one view per control with its data type. The customer, project, prj and ten
		/// generic link edits are char; the typed groups of three are date, date-time, integer,
		/// numeric and time. It reads the context object from session state, so it needs a live
		/// HttpContext with a SessionManager entry.
		/// </summary>
		private void AddViewInfo()
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "AddViewInfo()", "ezwizard_linkui ");
				
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IContext context = sessionMgr.GetContextObject();
				
				m_conhdnhdncustomer.AddView("hdnhdncustomer", true, "char", string.Empty, string.Empty);
				m_conhdnhdnproject.AddView("hdnhdnproject", true, "char", string.Empty, string.Empty);
				m_conhdnprj_hdn_ctrl.AddView("hdnprj_hdn_ctrl", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl1.AddView("hdnwiz_link_ctrl1", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl10.AddView("hdnwiz_link_ctrl10", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl2.AddView("hdnwiz_link_ctrl2", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl3.AddView("hdnwiz_link_ctrl3", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl4.AddView("hdnwiz_link_ctrl4", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl5.AddView("hdnwiz_link_ctrl5", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl6.AddView("hdnwiz_link_ctrl6", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl7.AddView("hdnwiz_link_ctrl7", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl8.AddView("hdnwiz_link_ctrl8", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_ctrl9.AddView("hdnwiz_link_ctrl9", true, "char", string.Empty, string.Empty);
				m_conhdnwiz_link_date_ctrl1.AddView("hdnwiz_link_date_ctrl1", true, "date", string.Empty, string.Empty);
				m_conhdnwiz_link_date_ctrl2.AddView("hdnwiz_link_date_ctrl2", true, "date", string.Empty, string.Empty);
				m_conhdnwiz_link_date_ctrl3.AddView("hdnwiz_link_date_ctrl3", true, "date", string.Empty, string.Empty);
				m_conhdnwiz_link_datetime_ctrl1.AddView("hdnwiz_link_datetime_ctrl1", true, "date-time", string.Empty, string.Empty);
				m_conhdnwiz_link_datetime_ctrl2.AddView("hdnwiz_link_datetime_ctrl2", true, "date-time", string.Empty, string.Empty);
				m_conhdnwiz_link_datetime_ctrl3.AddView("hdnwiz_link_datetime_ctrl3", true, "date-time", string.Empty, string.Empty);
				m_conhdnwiz_link_int_ctrl1.AddView("hdnwiz_link_int_ctrl1", true, "integer", string.Empty, string.Empty);
				m_conhdnwiz_link_int_ctrl2.AddView("hdnwiz_link_int_ctrl2", true, "integer", string.Empty, string.Empty);
				m_conhdnwiz_link_int_ctrl3.AddView("hdnwiz_link_int_ctrl3", true, "integer", string.Empty, string.Empty);
				// Numeric views take the session's SCT_FLOAT_PRECISION. If that value is stored as
				// anything other than a string, the cast throws InvalidCastException and
				// construction ends through the catch below.
				m_conhdnwiz_link_num_ctrl1.AddView("hdnwiz_link_num_ctrl1", true, "numeric", string.Empty, (string)context.GetContextValue("SCT_FLOAT_PRECISION"));
				m_conhdnwiz_link_num_ctrl2.AddView("hdnwiz_link_num_ctrl2", true, "numeric", string.Empty, (string)context.GetContextValue("SCT_FLOAT_PRECISION"));
				m_conhdnwiz_link_num_ctrl3.AddView("hdnwiz_link_num_ctrl3", true, "numeric", string.Empty, (string)context.GetContextValue("SCT_FLOAT_PRECISION"));
				m_conhdnwiz_link_time_ctrl1.AddView("hdnwiz_link_time_ctrl1", true, "time", string.Empty, string.Empty);
				m_conhdnwiz_link_time_ctrl2.AddView("hdnwiz_link_time_ctrl2", true, "time", string.Empty, string.Empty);
				m_conhdnwiz_link_time_ctrl3.AddView("hdnwiz_link_time_ctrl3", true, "time", string.Empty, string.Empty);

				// The rvwrt views pass false where the hidden edits pass true.
				m_conrvwrt_lctxt_ou.AddView("rvwrt_lctxt_ou", false, "char", string.Empty, string.Empty);
				m_conrvwrt_cctxt_ou.AddView("rvwrt_cctxt_ou", false, "char", string.Empty, string.Empty);
				m_conrvwrt_cctxt_component.AddView("rvwrt_cctxt_component", false, "char", string.Empty, string.Empty);

        if (iEDKEIExists) 
				base.AddViewInfo();
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : AddViewInfo()", "ILBO0003", ex.Message);
				throw (new Exception(ex.Message, ex));

			}
		}

		/// <summary>
		/// Lower-cases the ID before matching, so "HdnHdnCustomer" and "hdnhdncustomer" return the
		/// same edit. Unknown IDs go to the base class when iEDKEIExists and otherwise yield null,
		/// which GetControl turns into an error. A null ID fails in ToLower and surfaces as a
		/// wrapped exception logged under ILBO0004.
		/// </summary>
		public override IControl GetControlX(string sControlID)
		{
			try
			{
				// The trace text is built on every call because arguments are evaluated before
				// WriteLineIf checks the switch; this holds for every trace call in the class.
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetControlX(sControlID = \"" + sControlID + "\")", "ezwizard_linkui ");
				switch (sControlID.ToLower())
				{
			
					case "hdnhdncustomer":
						return m_conhdnhdncustomer;

					case "hdnhdnproject":
						return m_conhdnhdnproject;

					case "hdnprj_hdn_ctrl":
						return m_conhdnprj_hdn_ctrl;

					case "hdnwiz_link_ctrl1":
						return m_conhdnwiz_link_ctrl1;

					case "hdnwiz_link_ctrl10":
						return m_conhdnwiz_link_ctrl10;

					case "hdnwiz_link_ctrl2":
						return m_conhdnwiz_link_ctrl2;

					case "hdnwiz_link_ctrl3":
						return m_conhdnwiz_link_ctrl3;

					case "hdnwiz_link_ctrl4":
						return m_conhdnwiz_link_ctrl4;

					case "hdnwiz_link_ctrl5":
						return m_conhdnwiz_link_ctrl5;

					case "hdnwiz_link_ctrl6":
						return m_conhdnwiz_link_ctrl6;

					case "hdnwiz_link_ctrl7":
						return m_conhdnwiz_link_ctrl7;

					case "hdnwiz_link_ctrl8":
						return m_conhdnwiz_link_ctrl8;

					case "hdnwiz_link_ctrl9":
						return m_conhdnwiz_link_ctrl9;

					case "hdnwiz_link_date_ctrl1":
						return m_conhdnwiz_link_date_ctrl1;

					case "hdnwiz_link_date_ctrl2":
						return m_conhdnwiz_link_date_ctrl2;

					case "hdnwiz_link_date_ctrl3":
						return m_conhdnwiz_link_date_ctrl3;

					case "hdnwiz_link_datetime_ctrl1":
						return m_conhdnwiz_link_datetime_ctrl1;

					case "hdnwiz_link_datetime_ctrl2":
						return m_conhdnwiz_link_datetime_ctrl2;

					case "hdnwiz_link_datetime_ctrl3":
						return m_conhdnwiz_link_datetime_ctrl3;

					case "hdnwiz_link_int_ctrl1":
						return m_conhdnwiz_link_int_ctrl1;

					case "hdnwiz_link_int_ctrl2":
						return m_conhdnwiz_link_int_ctrl2;

					case "hdnwiz_link_int_ctrl3":
						return m_conhdnwiz_link_int_ctrl3;

					case "hdnwiz_link_num_ctrl1":
						return m_conhdnwiz_link_num_ctrl1;

					case "hdnwiz_link_num_ctrl2":
						return m_conhdnwiz_link_num_ctrl2;

					case "hdnwiz_link_num_ctrl3":
						return m_conhdnwiz_link_num_ctrl3;

					case "hdnwiz_link_time_ctrl1":
						return m_conhdnwiz_link_time_ctrl1;

					case "hdnwiz_link_time_ctrl2":
						return m_conhdnwiz_link_time_ctrl2;

					case "hdnwiz_link_time_ctrl3":
						return m_conhdnwiz_link_time_ctrl3;

					case "rvwrt_cctxt_component":
						return m_conrvwrt_cctxt_component;

					case "rvwrt_cctxt_ou":
						return m_conrvwrt_cctxt_ou;

					case "rvwrt_lctxt_ou":
						return m_conrvwrt_lctxt_ou;
				}

          // Only IDs not matched above reach this point. Layout controls such as btnwiz_save are
          // not in the switch; they come from GetLayoutControl.
          if (iEDKEIExists) 
			    return base.GetControlX(sControlID);

				return null;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : GetControlX(sControlID = \"" + sControlID + "\")", "ILBO0004", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

		}

		/// <summary>
		/// Strict form of GetControlX: a null result becomes an "Invalid ControlID" exception. That
		/// exception is raised inside this try, so it is logged under ILBO0004, the code
		/// GetControlX uses, and then rethrown wrapped.
		/// </summary>
		public override IControl GetControl(string controlID)
		{
			try
			{
				IControl oControl;
				oControl = GetControlX(controlID);
				if (!(oControl == null))
				{
					return oControl;
				}

				throw (new Exception("Invalid ControlID"));
			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : GetControl(controlID = \"" + controlID + "\")", "ILBO0004", e.Message);
				throw (new Exception(e.Message, e));

			}
		}

		/// <summary>
		/// Nothing is read locally. With iEDKEIExists the base class answers; otherwise the result
		/// is the empty string for every link and item.
		/// </summary>
		public override string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
		{
			bool bServHandled = false;
			string sValue = string.Empty;

			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ezwizard_linkui ");

				if (iEDKEIExists && !bServHandled)
				{
					return base.GetDataItem(sLinkID, sDataItemName, nInstance);
				}
				else
					return sValue;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ILBO0005", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Follows the same pattern as GetDataItem: the base count with iEDKEIExists, otherwise 0.
		/// </summary>
		public override long GetDataItemInstances(string sLinkID, string sDataItemName)
		{
			bool bServHandled = false;
			long nDataItemInstances = 0;

			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ezwizard_linkui ");

				if (iEDKEIExists && !bServHandled)
				{
					return base.GetDataItemInstances(sLinkID, sDataItemName);
				}
				else
					return nDataItemInstances;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Routes incoming link data into the hidden edits. Each wiz_link item of link 12533 goes
		/// to the edit whose ID adds an "hdn" prefix, at instance 0 whatever nInstance says. For
		/// example, ("12533", "wiz_link_num_ctrl2", 3, "7.5") stores "7.5" in hdnwiz_link_num_ctrl2
		/// at instance 0. Name matching is exact and case-sensitive.
		/// </summary>
		public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			try
			{

				bool bServHandled = false;
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ezwizard_linkui ");
				// Link "ezeeview" is discarded before any routing, so neither the edits nor the
				// base class see its values.
				if (sLinkID == "ezeeview")
				{
					return;
				}

				switch (sLinkID)
				{
					case "12533":
						if (sDataItemName == "wiz_link_ctrl1")
						{
							m_conhdnwiz_link_ctrl1.SetControlValue("hdnwiz_link_ctrl1", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl10")
						{
							m_conhdnwiz_link_ctrl10.SetControlValue("hdnwiz_link_ctrl10", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl2")
						{
							m_conhdnwiz_link_ctrl2.SetControlValue("hdnwiz_link_ctrl2", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl3")
						{
							m_conhdnwiz_link_ctrl3.SetControlValue("hdnwiz_link_ctrl3", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl4")
						{
							m_conhdnwiz_link_ctrl4.SetControlValue("hdnwiz_link_ctrl4", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl5")
						{
							m_conhdnwiz_link_ctrl5.SetControlValue("hdnwiz_link_ctrl5", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl6")
						{
							m_conhdnwiz_link_ctrl6.SetControlValue("hdnwiz_link_ctrl6", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl7")
						{
							m_conhdnwiz_link_ctrl7.SetControlValue("hdnwiz_link_ctrl7", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl8")
						{
							m_conhdnwiz_link_ctrl8.SetControlValue("hdnwiz_link_ctrl8", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_ctrl9")
						{
							m_conhdnwiz_link_ctrl9.SetControlValue("hdnwiz_link_ctrl9", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_date_ctrl1")
						{
							m_conhdnwiz_link_date_ctrl1.SetControlValue("hdnwiz_link_date_ctrl1", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_date_ctrl2")
						{
							m_conhdnwiz_link_date_ctrl2.SetControlValue("hdnwiz_link_date_ctrl2", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_date_ctrl3")
						{
							m_conhdnwiz_link_date_ctrl3.SetControlValue("hdnwiz_link_date_ctrl3", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_datetime_ctrl1")
						{
							m_conhdnwiz_link_datetime_ctrl1.SetControlValue("hdnwiz_link_datetime_ctrl1", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_datetime_ctrl2")
						{
							m_conhdnwiz_link_datetime_ctrl2.SetControlValue("hdnwiz_link_datetime_ctrl2", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_datetime_ctrl3")
						{
							m_conhdnwiz_link_datetime_ctrl3.SetControlValue("hdnwiz_link_datetime_ctrl3", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_int_ctrl1")
						{
							m_conhdnwiz_link_int_ctrl1.SetControlValue("hdnwiz_link_int_ctrl1", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_int_ctrl2")
						{
							m_conhdnwiz_link_int_ctrl2.SetControlValue("hdnwiz_link_int_ctrl2", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_int_ctrl3")
						{
							m_conhdnwiz_link_int_ctrl3.SetControlValue("hdnwiz_link_int_ctrl3", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_num_ctrl1")
						{
							m_conhdnwiz_link_num_ctrl1.SetControlValue("hdnwiz_link_num_ctrl1", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_num_ctrl2")
						{
							m_conhdnwiz_link_num_ctrl2.SetControlValue("hdnwiz_link_num_ctrl2", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_num_ctrl3")
						{
							m_conhdnwiz_link_num_ctrl3.SetControlValue("hdnwiz_link_num_ctrl3", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_time_ctrl1")
						{
							m_conhdnwiz_link_time_ctrl1.SetControlValue("hdnwiz_link_time_ctrl1", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_time_ctrl2")
						{
							m_conhdnwiz_link_time_ctrl2.SetControlValue("hdnwiz_link_time_ctrl2", sValue, (long)0);
							return;
						}
						if (sDataItemName == "wiz_link_time_ctrl3")
						{
							m_conhdnwiz_link_time_ctrl3.SetControlValue("hdnwiz_link_time_ctrl3", sValue, (long)0);
							return;
						}
						// An item name not listed above, for example hdncustomer or prj_hdn_ctrl,
						// breaks out to the base fallback instead of returning.
						break;
					// Values from link "0" are dropped outright and never reach the base class.
					case "0":
						return;
				}
				// Other link IDs and unmatched items reach the base class only when iEDKEIExists;
				// otherwise the value is discarded without error.
				if (iEDKEIExists && !bServHandled)
				{
					base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
					return;
				}
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// No local variables are defined here: the result is the base lookup with iEDKEIExists,
		/// else null.
		/// </summary>
		public override IGlobalVariable GetVariable(string sVariable)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetVariable(sVariable = \"" + sVariable + "\")", "ezwizard_linkui ");

				if (iEDKEIExists)
				{
					return base.GetVariable(sVariable);
				}
				else
					return null;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Synchronous task entry. sTargetURL starts empty and only the base call can set it.
		/// Without iEDKEIExists a task reports success unless fetching the session objects throws.
		/// Exceptions are not rethrown: they are logged under ILBO0009 and returned as false.
		/// </summary>
		public override bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL)
		{
			sTargetURL = string.Empty;
			ISessionManager sessionMgr;
			IDataBroker databroker;
			ScreenObjectLauncher screenObjectLauncher;
			IMessage messageObject;
			ReportManager reportManager;
			IContext icontext;
			bool bSuccess;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")",
					"ezwizard_linkui");

				// Needs HttpContext.Current with a SessionManager in session state; if either is
				// missing this throws and the method returns false.
				sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				databroker = sessionMgr.GetDataBroker();
				screenObjectLauncher = sessionMgr.GetScreenObjectLauncher();
				messageObject = sessionMgr.GetMessageObject();
				reportManager = sessionMgr.GetReportManager();
				icontext = sessionMgr.GetContextObject();
				if (iEDKEIExists)
				{
					bSuccess = base.PerformTask(sControlID, sEventName, sEventDetails, out sTargetURL);
				}
				else
					bSuccess = true;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")", "ILBO0009", ex.Message);
				bSuccess = false;
			}
			return bSuccess;
		}

		/// <summary>
		/// Async task entry. It runs PreTaskExecution first, and on failure returns
		/// sessionMgr.SetAsyncException(null) without starting the task. Without iEDKEIExists it
		/// completes at once with an empty VWResponseState. On error it logs ILBO0009 and rethrows
		/// the same exception object instead of wrapping it.
		/// </summary>
		public override IAsyncResult BeginPerformTask(AsyncCallback cb, VWRequestState reqState)
		{
			ISessionManager sessionMgr;
			IDataBroker databroker;
			ScreenObjectLauncher screenObjectLauncher;
			IMessage messageObject;
			ReportManager reportManager;
			IContext icontext;
			bool bSuccess;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")",
					"ezwizard_linkui");

				sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				databroker = sessionMgr.GetDataBroker();
				screenObjectLauncher = sessionMgr.GetScreenObjectLauncher();
				messageObject = sessionMgr.GetMessageObject();
				reportManager = sessionMgr.GetReportManager();
				icontext = sessionMgr.GetContextObject();

				bSuccess = base.PreTaskExecution(reqState);
				if (!bSuccess)
					return sessionMgr.SetAsyncException(null);

				// sTaskName is read from the request but does not take part in the branch below.
				string sTaskName = reqState.TaskName;
				if (iEDKEIExists)
				{
					return base.BeginPerformTask(cb, reqState);
				}
				else
					return sessionMgr.SetAsyncCompleted(new VWResponseState());
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : BeginPerformTask(sControlID = \"" + reqState.Control + "\",  sEventName = \"" + reqState.EventName + "\", sEventDetails = \"" + reqState.EventDetails + "\")", "ILBO0009", ex.Message);
				throw (ex);
			}
		}

		/// <summary>
		/// Expects ar to be a VWAsyncResult whose AsyncState is a VWRequestState. Both conversions
		/// run before the try, so they are outside the logging below. With iEDKEIExists the base
		/// class finishes the task; otherwise PostTaskExecution runs here and decides the result.
		/// Exceptions become false.
		/// </summary>
		public override bool EndPerformTask(IAsyncResult ar)
		{
			VWAsyncResult aResult = ar as VWAsyncResult;
			VWRequestState aState = aResult.AsyncState as VWRequestState;
			ISessionManager sessionMgr;
			IDataBroker databroker;
			ScreenObjectLauncher screenObjectLauncher;
			IMessage messageObject;
			ReportManager reportManager;
			IContext icontext;
			bool bSuccess;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPerformTask(sControlID = \"" + aState.Control + "\",  sEventName = \"" + aState.EventName + "\", sEventDetails = \"" + aState.EventDetails + "\")",
					"ezwizard_linkui");

				bSuccess = true;
				sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				databroker = sessionMgr.GetDataBroker();
				screenObjectLauncher = sessionMgr.GetScreenObjectLauncher();
				messageObject = sessionMgr.GetMessageObject();
				reportManager = sessionMgr.GetReportManager();
				icontext = sessionMgr.GetContextObject();
				VWResponseState oState = (VWResponseState)aResult.ResponseState;
				string sTaskName = aState.TaskName;
				if (iEDKEIExists)
				{
					return base.EndPerformTask(ar);
				}
				else
				{
					// bSuccess was set to true above, so on this path PostTaskExecution alone
					// decides the outcome.
					if (bSuccess)
						bSuccess = base.PostTaskExecution(aState.TaskName);
					return bSuccess;
				}
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : PerformTask(sControlID = \"" + aState.Control + "\",  sEventName = \"" + aState.EventName + "\", sEventDetails = \"" + aState.EventDetails + "\")", "ILBO0009", ex.Message);
				bSuccess = false;
			}
			return bSuccess;
		}

		/// <summary>
		/// Pulls data for activity ezwizard and ILBO ezwizard_linkui into this screen through the
		/// broker's inbound transfer before the base step. Returns the base result with
		/// iEDKEIExists, else true.
		/// </summary>
		public override bool PreProcess1()
		{
			try
			{

				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess1()", "ezwizard_linkui ");
				
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker databroker = sessionMgr.GetDataBroker();
				databroker.Transfer(TransferDirection.In, "ezwizard", "ezwizard_linkui");

				if (iEDKEIExists)
				{
					return base.PreProcess1();
				}
				else
					return true;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : PreProcess1()", "ILBO0011", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Repeats PreProcess1's inbound transfer. The base result is ignored, so this returns true
		/// whenever no exception escapes.
		/// </summary>
		public override bool PreProcess2()
		{
			try
			{
							//Set default-services input from common area;
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess2()", "ezwizard_linkui ");

				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IDataBroker databroker = sessionMgr.GetDataBroker();
				databroker.Transfer(TransferDirection.In, "ezwizard", "ezwizard_linkui");

				if (iEDKEIExists)
				     base.PreProcess2();
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : PreProcess2()", "ILBO0012", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

					return true;

		}
		/// <summary>
		/// There is no async work here. Without iEDKEIExists the call raises an exception that is
		/// logged under ILBO0012 and rethrown wrapped, so the async PreProcess2 path only succeeds
		/// when the base class supplies it.
		/// </summary>
		public override IAsyncResult BeginPreProcess2(AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess2()", "ezwizard_linkui");
				//Initialize iar as the application doesn't require anything to be performed here
				if (iEDKEIExists)
				{
					return base.BeginPreProcess2(cb, reqState);
				}
				else
					throw (new Exception("//No Initialization Tasks are defined for the ILBO."));
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : BeginPreProcess2()", "ILBO0012", ex.Message);
				throw (new Exception(ex.Message, ex));

			}
		}
	
		/// <summary>
		/// Runs the base step first, ignoring its result, then the inbound broker transfer. This is
		/// the reverse of PreProcess2, which transfers before calling the base. Returns true unless
		/// something throws.
		/// </summary>
		public override bool EndPreProcess2(IAsyncResult ar)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess2()", "ezwizard_linkui ");
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];

				IDataBroker databroker = sessionMgr.GetDataBroker();

				if (iEDKEIExists)
				{
					base.EndPreProcess2(ar);
				}

				databroker.Transfer(TransferDirection.In, "ezwizard", "ezwizard_linkui");

				return true;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : EndPreProcess2()", "ILBO0012", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

		}
		/// <summary>
		/// Runs ezwmainsesrfet through ExecuteService, which sends all hidden edits as inputs. If
		/// it returns false, the base step is skipped and false is returned. Otherwise the base
		/// result replaces it when iEDKEIExists.
		/// </summary>
		public override bool PreProcess3()
		{
			bool bService = false;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "PreProcess3()", "ezwizard_linkui ");

				bService = ExecuteService("ezwmainsesrfet");
				if (!bService)
				{
					return bService;
				}
				if (iEDKEIExists)
				{
					bService = base.PreProcess3();
				}

			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : PreProcess3()", "ILBO0013", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
			return bService;
		}

		/// <summary>
		/// Async form of PreProcess3. reqState must be a VWMsgRequest: it is cast to set the
		/// service name and a transaction scope of 0, and BeginExecuteService then dispatches on
		/// that name. No base pre-process step runs on this path.
		/// </summary>
		public override IAsyncResult BeginPreProcess3(AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "BeginPreProcess3()", "ezwizard_linkui ");

				((VWMsgRequest)reqState).ServiceName = "ezwmainsesrfet";
				((VWMsgRequest)reqState).TransactionScope = 0;

				return BeginExecuteService(cb, reqState);
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : BeginPreProcess3()", "ILBO0013", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}
		
		/// <summary>
		/// Returns EndExecuteService's result directly; for ezwmainsesrfet that result already
		/// includes PostServiceProcess.
		/// </summary>
		public override bool EndPreProcess3(IAsyncResult ar)
		{
			bool bService = false;
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "EndPreProcess3()", "ezwizard_linkui ");
				bService = EndExecuteService(ar);

				return bService;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : EndPreProcess3()", "ILBO0013", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// ICT_PARENTOU, ICT_PARENTCOMPONENT and ICT_LAUNCHINGOU are answered from the rvwrt edits;
		/// every other name comes from htContextItems, or null if never set. The session context
		/// and the base class are never consulted. A null name fails in ContainsKey with
		/// ArgumentNullException and is logged as ILBO0014.
		/// </summary>
		public override object GetContextValue(string sContextName)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetContextValue(sContextName = \"" + sContextName + "\")", "ezwizard_linkui ");

				if (sContextName == "ICT_PARENTOU" || sContextName == "ICT_PARENTCOMPONENT" || sContextName == "ICT_LAUNCHINGOU")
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
					else
						return null;
				}
				else
				{
					if (htContextItems.ContainsKey(sContextName))
						return htContextItems[sContextName];
					else
						return null;
				}
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : GetContextValue(sContextName = \"" + sContextName + "\")", "ILBO0014", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

		}

		/// <summary>
		/// Counterpart of GetContextValue: the three edit-backed keys go only into their rvwrt
		/// edits, and every other key goes only into htContextItems. For the edit-backed keys the
		/// value is cast to string, so a non-string value throws and is logged as ILBO0015.
		/// </summary>
		public override void SetContextValue(string sContextName, object sContextValue)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ezwizard_linkui ");

				// Example: ("ICT_ACTIVE_TAB", "mainpage") is stored in the dictionary, then falls
				// through the chain below without a match; ("ICT_PARENTOU", "OU1") skips the
				// dictionary and ends in the rvwrt_cctxt_ou edit.
				if(sContextName != "ICT_PARENTOU" && sContextName != "ICT_PARENTCOMPONENT"  && sContextName != "ICT_LAUNCHINGOU" )
				{
					htContextItems[sContextName] = sContextValue;
				}

				if (sContextName == "ICT_PARENTCOMPONENT")
				{
					m_conrvwrt_cctxt_component.SetControlValue("rvwrt_cctxt_component", (string)sContextValue);
					return ;
				}
				else if (sContextName == "ICT_PARENTOU")
				{
					m_conrvwrt_cctxt_ou.SetControlValue("rvwrt_cctxt_ou", (string)sContextValue);
					return ;
				}
				else if (sContextName == "ICT_LAUNCHINGOU")
				{
					m_conrvwrt_lctxt_ou.SetControlValue("rvwrt_lctxt_ou", (string)sContextValue);
					return ;	
				}
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")", "ILBO0015", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

		}

		/// <summary>
		/// Takes the inline path only when ICT_INLINE_TAB is exactly "1" by ordinal comparison. Any
		/// other value, null included, goes to ObsoleteGetTaskData. The inline path adds control
		/// and layout info to the screen document, makes sure an ii element exists, then lets the
		/// base class add the task data.
		/// </summary>
		public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			string sTaskInfo = string.Empty;
			XmlElement elementScreenInfo;

			XmlDocument xmlTempDOM = new XmlDocument();
			try
			{
				// This message reads nodeScreenInfo.OuterXml, so a null nodeScreenInfo fails here,
				// and again in the catch block.
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizard_linkui ");

				ISessionManager sessionMgr;
				XmlDocument xmlDom;
				XmlElement eltInlineInfo;
				if (string.CompareOrdinal(GetContextValue("ICT_INLINE_TAB") as string, "1") == 0)
				{
					sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
					IContext icontext = sessionMgr.GetContextObject();

					xmlDom = nodeScreenInfo.OwnerDocument;
					eltInlineInfo = null;
					this.GetControlInfoElement(xmlDom, nodeScreenInfo);
					this.GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
					
					// The lookup starts at the document root (trpi/scri/ii), while a missing ii is
					// appended to nodeScreenInfo. The two agree only when nodeScreenInfo is the
					// trpi/scri node.
					if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
					{
						eltInlineInfo = xmlDom.CreateElement("ii");
						nodeScreenInfo.AppendChild(eltInlineInfo);
					}
					else
						eltInlineInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
					// The task-name switch has no cases, so every task reaches the base call with
					// the same prepared document.
					switch (sTaskName.ToLower())
					{
					}
					base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
				}
				else
				{
						// Any value of ICT_INLINE_TAB other than "1" lands here.
						ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
				}

			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", e.Message);
				throw (new Exception(e.Message, e));
			}
		}
/// <summary>
/// Records tabName under a dtabs element. If no dtabs exists anywhere in the document, one is
/// created under trpi/scri/ii, which must already exist. Each t element is added at most once: two
/// calls with "mainpage" leave a single t with n="mainpage". The eltDTabs argument is replaced by
/// the lookup. tabName sits inside a single-quoted XPath literal, so it must not contain an
/// apostrophe.
/// </summary>
private void AddDirtyTab(XmlDocument xmlDom,XmlElement eltDTabs, string tabName)
		{
			XmlElement eltInlineInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;

			eltDTabs = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
			if (eltDTabs == null)
			{
				eltDTabs = xmlDom.CreateElement("dtabs");
				eltInlineInfo.AppendChild(eltDTabs);
			}

			XmlElement eltTab = xmlDom.SelectSingleNode("//dtabs/t[@n='" + tabName + "']") as XmlElement;
			if (eltTab == null)
			{ 
				eltTab = xmlDom.CreateElement("t");
				eltTab.SetAttribute("n",tabName);
				eltDTabs.AppendChild(eltTab);
			}
		}

		/// <summary>
		/// Non-inline path: makes sure a ci element exists, looked up at trpi/scri/ci and appended
		/// to nodeScreenInfo when absent, then calls the base GetTaskData. It adds no control or
		/// layout info, unlike the inline path.
		/// </summary>
		private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
		{
			string sTaskInfo = string.Empty;
			XmlElement elementScreenInfo;

			XmlDocument xmlTempDOM = new XmlDocument();
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizard_linkui ");

				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IContext icontext = sessionMgr.GetContextObject();

				XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;

				XmlElement eltControlInfo;
				if (xmlDom.SelectSingleNode("trpi/scri/ci") == null)
				{
					eltControlInfo = xmlDom.CreateElement("ci");
					nodeScreenInfo.AppendChild(eltControlInfo);
				}
				else
					eltControlInfo = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;

				base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", e.Message);
				throw (new Exception(e.Message, e));
			}
		}

		/// <summary>
		/// An empty tab name maps to page ezwizard_ezwizard_linkui.htm. Any other name goes to the
		/// base class with iEDKEIExists, and otherwise raises "Invalid TabName", logged as
		/// ILBO0018.
		/// </summary>
		public override string GetDisplayURL(string sTabName)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDisplayURL(sTabName = \"" + sTabName + "\")", "ezwizard_linkui ");

                sTabName.ToLower();

                if (sTabName == string.Empty) 
                    return ("ezwizard_ezwizard_linkui.htm");

                if (iEDKEIExists) 	
			    return base.GetDisplayURL(sTabName);

				throw (new Exception("Invalid TabName"));
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : GetDisplayURL(sTabName = \"" + sTabName + "\")", "ILBO0018", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

		}

		/// <summary>
		/// Only ezwmainsesrfet is configured here, matched case-insensitively. The executor gets
		/// the execution context, the input segment _hseg, and one input binding per hidden edit,
		/// 28 in all, each mapping a service item such as wiz_link_ctrl1 to control
		/// hdnwiz_link_ctrl1 on this ILBO. The three numeric items carry "FLOAT"; the rest pass an
		/// empty type. BeginExecuteService repeats these bindings, so the two must be changed
		/// together.
		/// </summary>
		protected override bool ExecuteService(string sServiceName)
		{
			try
			{
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IServiceExecutor serviceExec = sessionMgr.GetServiceExecutor();

				if (sServiceName.ToLower() == "ezwmainsesrfet")
				{
					serviceExec.SetExecutionContext("ezwizard", "ezwmainsesrfet", "ezwizard", "ezwizard_linkui");

					serviceExec.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);

					serviceExec.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "ezwizard_linkui", "hdnhdncustomer", "hdnhdncustomer", string.Empty);

					serviceExec.SetServiceDataSource("hdnproject", FlowAttribute.Input, "ezwizard_linkui", "hdnhdnproject", "hdnhdnproject", string.Empty);

					serviceExec.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "ezwizard_linkui", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl1", "hdnwiz_link_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl10", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl10", "hdnwiz_link_ctrl10", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl2", "hdnwiz_link_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl3", "hdnwiz_link_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl4", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl4", "hdnwiz_link_ctrl4", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl5", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl5", "hdnwiz_link_ctrl5", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl6", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl6", "hdnwiz_link_ctrl6", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl7", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl7", "hdnwiz_link_ctrl7", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl8", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl8", "hdnwiz_link_ctrl8", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl9", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl9", "hdnwiz_link_ctrl9", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_date_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_date_ctrl1", "hdnwiz_link_date_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_date_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_date_ctrl2", "hdnwiz_link_date_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_date_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_date_ctrl3", "hdnwiz_link_date_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_datetime_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_datetime_ctrl1", "hdnwiz_link_datetime_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_datetime_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_datetime_ctrl2", "hdnwiz_link_datetime_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_datetime_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_datetime_ctrl3", "hdnwiz_link_datetime_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_int_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_int_ctrl1", "hdnwiz_link_int_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_int_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_int_ctrl2", "hdnwiz_link_int_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_int_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_int_ctrl3", "hdnwiz_link_int_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_num_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_num_ctrl1", "hdnwiz_link_num_ctrl1", "FLOAT");

					serviceExec.SetServiceDataSource("wiz_link_num_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_num_ctrl2", "hdnwiz_link_num_ctrl2", "FLOAT");

					serviceExec.SetServiceDataSource("wiz_link_num_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_num_ctrl3", "hdnwiz_link_num_ctrl3", "FLOAT");

					serviceExec.SetServiceDataSource("wiz_link_time_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_time_ctrl1", "hdnwiz_link_time_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_time_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_time_ctrl2", "hdnwiz_link_time_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_time_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_time_ctrl3", "hdnwiz_link_time_ctrl3", string.Empty);

          // With iEDKEIExists the prepared executor is passed to the base class to run; otherwise
          // it runs here and its result is returned.
          if (iEDKEIExists)
					return base.ExecuteService(serviceExec, sServiceName);
          else
					return serviceExec.ExecuteService();

				}

				// Any other service name goes to the base class with a null executor when
				// iEDKEIExists, or fails with "Invalid Service" logged under ILBO0019.
				if (iEDKEIExists)
  			  return base.ExecuteService(null, sServiceName);
				throw (new Exception("Invalid Service"));

			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Async form of ExecuteService. PreServiceProcess runs first for every service name, with
		/// the name passed as both arguments. Here the name must match "ezwmainsesrfet" exactly,
		/// case included, while the synchronous path lower-cases it first. So "EZWMAINSESRFET" is
		/// configured there but goes to the base class or "Invalid Service" here.
		/// </summary>
		protected override IAsyncResult BeginExecuteService(AsyncCallback cb, VWRequestState reqState)
		{
			try
			{
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IServiceExecutor serviceExec = sessionMgr.GetServiceExecutor();

				PreServiceProcess(((VWMsgRequest)reqState).ServiceName, ((VWMsgRequest)reqState).ServiceName);

				if (((VWMsgRequest)reqState).ServiceName == "ezwmainsesrfet")
				{
					serviceExec.SetExecutionContext("ezwizard", "ezwmainsesrfet", "ezwizard", "ezwizard_linkui");

					serviceExec.SetSegmentContext("_hseg", "2", false, FlowAttribute.Input, false);

					serviceExec.SetServiceDataSource("hdncustomer", FlowAttribute.Input, "ezwizard_linkui", "hdnhdncustomer", "hdnhdncustomer", string.Empty);

					serviceExec.SetServiceDataSource("hdnproject", FlowAttribute.Input, "ezwizard_linkui", "hdnhdnproject", "hdnhdnproject", string.Empty);

					serviceExec.SetServiceDataSource("prj_hdn_ctrl", FlowAttribute.Input, "ezwizard_linkui", "hdnprj_hdn_ctrl", "hdnprj_hdn_ctrl", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl1", "hdnwiz_link_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl10", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl10", "hdnwiz_link_ctrl10", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl2", "hdnwiz_link_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl3", "hdnwiz_link_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl4", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl4", "hdnwiz_link_ctrl4", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl5", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl5", "hdnwiz_link_ctrl5", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl6", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl6", "hdnwiz_link_ctrl6", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl7", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl7", "hdnwiz_link_ctrl7", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl8", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl8", "hdnwiz_link_ctrl8", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_ctrl9", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_ctrl9", "hdnwiz_link_ctrl9", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_date_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_date_ctrl1", "hdnwiz_link_date_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_date_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_date_ctrl2", "hdnwiz_link_date_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_date_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_date_ctrl3", "hdnwiz_link_date_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_datetime_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_datetime_ctrl1", "hdnwiz_link_datetime_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_datetime_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_datetime_ctrl2", "hdnwiz_link_datetime_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_datetime_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_datetime_ctrl3", "hdnwiz_link_datetime_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_int_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_int_ctrl1", "hdnwiz_link_int_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_int_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_int_ctrl2", "hdnwiz_link_int_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_int_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_int_ctrl3", "hdnwiz_link_int_ctrl3", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_num_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_num_ctrl1", "hdnwiz_link_num_ctrl1", "FLOAT");

					serviceExec.SetServiceDataSource("wiz_link_num_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_num_ctrl2", "hdnwiz_link_num_ctrl2", "FLOAT");

					serviceExec.SetServiceDataSource("wiz_link_num_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_num_ctrl3", "hdnwiz_link_num_ctrl3", "FLOAT");

					serviceExec.SetServiceDataSource("wiz_link_time_ctrl1", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_time_ctrl1", "hdnwiz_link_time_ctrl1", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_time_ctrl2", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_time_ctrl2", "hdnwiz_link_time_ctrl2", string.Empty);

					serviceExec.SetServiceDataSource("wiz_link_time_ctrl3", FlowAttribute.Input, "ezwizard_linkui", "hdnwiz_link_time_ctrl3", "hdnwiz_link_time_ctrl3", string.Empty);

          // The prepared executor goes to the base class with iEDKEIExists; otherwise its own
          // BeginExecuteService starts the call with the caller's callback and state.
          if (iEDKEIExists)
					return base.BeginExecuteService(cb, reqState, serviceExec);
					else
 					return serviceExec.BeginExecuteService(cb, reqState);

				}
				if (iEDKEIExists)
   			  return base.BeginExecuteService(cb, reqState, null);
				throw (new Exception("Invalid Service"));
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : BeginExecuteService(sServiceName = \"" + ((VWMsgRequest)reqState).ServiceName + "\")", "ILBO0019", ex.Message);
				throw (new Exception(ex.Message, ex));
			}
		}

		/// <summary>
		/// Finishes the async service; ar.AsyncState is expected to be a VWMsgRequest. For
		/// ezwmainsesrfet the executor ends the call. For another name with iEDKEIExists, the base
		/// result is returned as is, with no post-processing here. Without iEDKEIExists nothing is
		/// ended, bSuccess stays true and PostServiceProcess still runs for that name.
		/// </summary>
		protected override bool EndExecuteService(IAsyncResult ar)
		{
			bool bSuccess = true;
			VWRequestState aState = ar.AsyncState as VWRequestState;
			try
			{
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IServiceExecutor serviceExec = sessionMgr.GetServiceExecutor();

				if (((VWMsgRequest)aState).ServiceName == "ezwmainsesrfet")
				{
					bSuccess = serviceExec.EndExecuteService(ar);
				}
				else
					if (iEDKEIExists) 
					    return base.EndExecuteService(ar);
				   
				   // A false result from the executor skips PostServiceProcess, and false is
				   // returned.
				   if (bSuccess)
					   bSuccess = base.PostServiceProcess(aState.TaskName, ((VWMsgRequest)aState).ServiceName);

				   return bSuccess;
			}
			catch (Exception ex)
			{
				FillMessageObject("ezwizard_linkui : EndExecuteService(sServiceName = \"" + ((VWMsgRequest)aState).ServiceName + "\")", "ILBO0019", ex.Message);
				throw (new Exception(ex.Message, ex));
			}

		}

		/// <summary>
		/// Names the single tab "mainpage" and registers it. It runs first in the constructor,
		/// before InitializeLayoutControls and InitializeControls add members to _mainpage.
		/// </summary>
		private void InitializeTabControls()
		{
			_mainpage.SetIdentity("mainpage");
			AddTabControl(_mainpage);
			if (iEDKEIExists)
				base.InitializeTabControls();
		}

		/// <summary>
		/// Attaches the save button and both sections to _mainpage as layout controls under the
		/// same IDs GetLayoutControl switches on.
		/// </summary>
		private void InitializeLayoutControls()
		{
			_btnwiz_save.SetIdentity("btnwiz_save");
			_mainpage.AddLayoutControl("btnwiz_save");
			_hdrsec.SetIdentity("hdrsec");
			_mainpage.AddLayoutControl("hdrsec");
			_prjhdnsection.SetIdentity("prjhdnsection");
			_mainpage.AddLayoutControl("prjhdnsection");
			if (iEDKEIExists)
				base.InitializeLayoutControls();
		}

		/// <summary>
		/// Clears the tab before the base tab reset; ResetControls calls this just before
		/// InitializeControls re-adds the hidden edits.
		/// </summary>
		public override void ResetTabControls()
		{
			_mainpage.Clear();
			if (iEDKEIExists)
				base.ResetTabControls();
		}

		/// <summary>
		/// Clears the button and both sections before the base layout reset.
		/// </summary>
		public override void ResetLayoutControls()
		{
			_btnwiz_save.Clear();
			_hdrsec.Clear();
			_prjhdnsection.Clear();
			if (iEDKEIExists)
				base.ResetLayoutControls();
		}

		/// <summary>
		/// Both "mainpage" and the empty name resolve to the one tab, with case-sensitive matching.
		/// Any other name goes to the base class without the iEDKEIExists check the other lookups
		/// use; failures are logged as ILBO0105.
		/// </summary>
		public override ITabControl GetTabControl(string tabName)
		{
			try
			{
				switch (tabName)
				{
					case "mainpage":
					case "":
						return _mainpage;
				}
				return (base.GetTabControl(tabName));
			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : GetTabControl(tabName = \"" + tabName + "\")", "ILBO0105", e.Message);
				throw (new Exception(e.Message, e));
			}
		}

		/// <summary>
		/// Returns the button or a section by exact ID; other names go to the base class
		/// unconditionally, and failures are logged as ILBO0104.
		/// </summary>
		public override ILayoutControl GetLayoutControl(string layoutControlName)
		{
			try
			{
				switch (layoutControlName)
				{
					case "btnwiz_save":
						return _btnwiz_save;
					case "hdrsec":
						return _hdrsec;
					case "prjhdnsection":
						return _prjhdnsection;
				}
				return (base.GetLayoutControl(layoutControlName));
			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : GetLayoutControl(layoutControlName = \"" + layoutControlName + "\")", "ILBO0104", e.Message);
				throw (new Exception(e.Message, e));
			}
		}

		/// <summary>
		/// Adds nothing beyond tracing and ILBO0010 error logging; the base class applies the
		/// incoming screen data.
		/// </summary>
		public override void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ezwizard_linkui ");
				base.UpdateScreenData(sTabName, nodeScreenInfo);
			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ILBO0010", e.Message);
				throw (new Exception(e.Message, e));
			}
		}

		/// <summary>
		/// Builds the outgoing screen document. A missing trpi/scri/ii marks the first pass for a
		/// document. On that pass it creates ii with dst="1", sets the session's SCT_SETPAGE_STATUS
		/// to "0", and adds dti plus the control and layout info. Later passes reuse the existing
		/// elements, and the base class then fills in the data.
		/// </summary>
		public override void GetScreenData(string sTabName, XmlNode nodeScreenInfo)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")", "ezwizard_linkui ");

				XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
				XmlElement eltILInfo;
				XmlElement eltDataElement;

				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IContext icontext = sessionMgr.GetContextObject();
				IAuthorizationProvider authorizationProvider = sessionMgr.GetAuthorizedInfoObject();
				if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
				{
					eltILInfo = xmlDom.CreateElement("ii");
					nodeScreenInfo.AppendChild(eltILInfo);
					eltILInfo.SetAttribute("dst", "1");
					icontext.SetContextValue("SCT_SETPAGE_STATUS","0");
				
					// Only the default (empty) tab sets the active-tab attribute and settles the
					// help mode, which is kept in ICT_HELPTASK_TYPE so it holds for later
					// requests.
					if (sTabName == string.Empty)
					{
						eltILInfo.SetAttribute("at",(string)GetContextValue("ICT_ACTIVE_TAB"));
						// ICT_HELPTASK_TYPE is copied from the session's last task type only when
						// it is still unset, the last type is HELP and a parent ILBO is recorded.
						// Example: a first call with last type HELP and a parent stores HELP and
						// sets ttype HELP. A first call with any other last type stores NOTHELP,
						// and since the key is then set, later calls keep NOTHELP.
						if (((string)icontext.GetContextValue("SCT_LASTTASK_TYPE") == "HELP") && (GetContextValue("ICT_PARENTILBO") != null) && (GetContextValue("ICT_HELPTASK_TYPE") == null))
						{
							SetContextValue("ICT_HELPTASK_TYPE", icontext.GetContextValue("SCT_LASTTASK_TYPE"));
						}
						if ((string)GetContextValue("ICT_HELPTASK_TYPE") == "HELP")
						{
							eltILInfo.SetAttribute("ttype","HELP");
							// The session's last task type is blanked once this screen has
							// recorded HELP in its own context.
							icontext.SetContextValue("SCT_LASTTASK_TYPE","");
						}
						else
						{
							SetContextValue("ICT_HELPTASK_TYPE","NOTHELP");
							eltILInfo.SetAttribute("ttype","NOTHELP");
						}
					}

					eltDataElement = xmlDom.CreateElement("dti");
					nodeScreenInfo.AppendChild(eltDataElement);
					

					this.GetControlInfoElement(xmlDom, nodeScreenInfo);
					
					this.GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);
					
				}
				else
				{
					eltILInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
					eltDataElement = xmlDom.SelectSingleNode("trpi/scri/ci") as XmlElement;
				}
			
				// For the default tab a base failure is only traced, and the partly built document
				// stands. For a named tab, base failures are logged as ILBO0016 and rethrown
				// wrapped.
				switch(sTabName.ToLower())
				{
					case "":
						try
						{
							base.GetScreenData(sTabName, nodeScreenInfo);
						}
						catch (Exception exx)
						{
							Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, exx.Message, "ezwizard_linkui : GetScreenData");
						}
						break;
					default:
						base.GetScreenData(sTabName, nodeScreenInfo);
						break;
				}
			}
			catch (Exception e)
			{
				FillMessageObject("ezwizard_linkui : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")", "ILBO0016", e.Message);
				throw (new Exception(e.Message, e));
			}
		}

		/// <summary>
		/// Adds an entry with the given code, message and method label to the session message
		/// object, passing "5" as the last argument. Any failure, including a missing HttpContext
		/// or session, is traced and never thrown. Calling it from a catch block therefore cannot
		/// replace the exception being handled.
		/// </summary>
		private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")", "ezwizard_linkui ");
				ISessionManager sessionMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				IMessage messageObject = sessionMgr.GetMessageObject();
				messageObject.AddMessage(sErrNumber, sErrMessage, sMethod, string.Empty, "5");
			}
			catch (Exception e)
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, e.Message, "ezwizard_linkui : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
			}
		}
	}
}

/*
 * Declares the ezwizard screen's controls and tabs, builds them when the screen is constructed,
 * and supplies helpers for wizard-step data and error reporting. The constructor sets context
 * values and loads the definition, then registers the tabs, gives each control its view, and
 * finally gives each control an identity and adds its id to one tab. The helpers reach the session
 * through the "SessionManager" item of the current HttpContext session, the same item the host
 * stores. Most steps turn a failure into a coded session message and rethrow it wrapped, keeping
 * the original as inner exception.
 */
namespace ezwizard
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Web;
    using System.Xml;
    using Ramco.VW.RT.Web.Core;
    using Ramco.VW.RT.Web.Controls;
    using Ramco.VW.RT.Web.Core.Controls.LayoutControls;

    /// <summary>
    /// Control declarations, construction and helpers of the wizard screen, in the style of the
    /// sibling screens. Each control has one view named as its id and sits on the tab under which
    /// GetTaskData renders it; the others sit on the main page.
    /// </summary>
    sealed partial class ezwizard : CILBO
    {
        #region Control Declarations

        /// <summary>
        /// Every control object is created here as a field initializer, so all of them exist before
        /// the constructor body runs. InitializeControls and AddViewInfo then configure these same
        /// instances rather than creating new ones, which is why each field is read-only in
        /// practice even though it is not marked so.
        /// </summary>
        private Edit m_conchkchksearchsubonly = new Edit();
        private Edit m_conchksetasdefault1 = new Edit();
        /// <summary>
        /// Combo fields receive ControlType.chrDropDown in InitializeControls, every Edit field
        /// receives ControlType.Edit and every Multiline field ControlType.Multiline, so the
        /// declared class and the identity type always agree except for the tree.
        /// </summary>
        private Combo m_concmbapplsthdr_viewtype = new Combo();
        /// <summary>
        /// This and cmbcmbviewby go on the myinbox tab, while the two combos declared around them
        /// go on the wizard tab.
        /// </summary>
        private Combo m_concmbcmbsearchby = new Combo();
        private Combo m_concmbcmbviewby = new Combo();
        private Combo m_concmbmodlst_businessprocess = new Combo();
        private Edit m_condspcategorysequencenoh = new Edit();
        private Edit m_condspnew_activityname = new Edit();
        private Edit m_condspwizard_hdn_ctrl = new Edit();
        /// <summary>
        /// The hdnfrom_* group, like the hdnwizard_*, hdnlaunch_*, hdnnew_* and hdnreturn_* fields,
        /// is placed on the wizard1 tab, while hdnhdncustomer, hdnhdnproject, hdnprj_hdn_ctrl and
        /// all the hdnwiz_* fields are placed on mainpage.
        /// </summary>
        private Edit m_conhdnfrom_step_current_ilbo = new Edit();
        private Edit m_conhdnfrom_step_current_tab = new Edit();
        private Edit m_conhdnfrom_step_start_ilbo = new Edit();
        private Edit m_conhdnfrom_wizard_step = new Edit();
        private Edit m_conhdnfrom_wizard_step_seq = new Edit();
        private Edit m_conhdnhdncustomer = new Edit();
        private Edit m_conhdnhdnproject = new Edit();
        private Edit m_conhdnlaunch_activity = new Edit();
        private Edit m_conhdnlaunch_component = new Edit();
        private Edit m_conhdnlaunch_ui = new Edit();
        private Edit m_conhdnnew_activitykey = new Edit();
        private Edit m_conhdnnew_wizardkey = new Edit();
        private Edit m_conhdnprj_hdn_ctrl = new Edit();
        private Edit m_conhdnreturn_displaytext = new Edit();
        private Edit m_conhdnreturn_header_param = new Edit();
        private Edit m_conhdnwiz_inbox_count = new Edit();
        /// <summary>
        /// Ten fields numbered 1 to 10, declared and registered with ctrl10 directly after ctrl1,
        /// plus three each of the date, datetime, int, num and time variants below; all twenty-five
        /// are Edit controls with a "char" view placed on mainpage.
        /// </summary>
        private Edit m_conhdnwiz_link_ctrl1 = new Edit();
        private Edit m_conhdnwiz_link_ctrl10 = new Edit();
        private Edit m_conhdnwiz_link_ctrl2 = new Edit();
        private Edit m_conhdnwiz_link_ctrl3 = new Edit();
        private Edit m_conhdnwiz_link_ctrl4 = new Edit();
        private Edit m_conhdnwiz_link_ctrl5 = new Edit();
        private Edit m_conhdnwiz_link_ctrl6 = new Edit();
        private Edit m_conhdnwiz_link_ctrl7 = new Edit();
        private Edit m_conhdnwiz_link_ctrl8 = new Edit();
        private Edit m_conhdnwiz_link_ctrl9 = new Edit();
        private Edit m_conhdnwiz_link_date_ctrl1 = new Edit();
        private Edit m_conhdnwiz_link_date_ctrl2 = new Edit();
        private Edit m_conhdnwiz_link_date_ctrl3 = new Edit();
        private Edit m_conhdnwiz_link_datetime_ctrl1 = new Edit();
        private Edit m_conhdnwiz_link_datetime_ctrl2 = new Edit();
        private Edit m_conhdnwiz_link_datetime_ctrl3 = new Edit();
        private Edit m_conhdnwiz_link_int_ctrl1 = new Edit();
        private Edit m_conhdnwiz_link_int_ctrl2 = new Edit();
        private Edit m_conhdnwiz_link_int_ctrl3 = new Edit();
        private Edit m_conhdnwiz_link_num_ctrl1 = new Edit();
        private Edit m_conhdnwiz_link_num_ctrl2 = new Edit();
        private Edit m_conhdnwiz_link_num_ctrl3 = new Edit();
        private Edit m_conhdnwiz_link_time_ctrl1 = new Edit();
        private Edit m_conhdnwiz_link_time_ctrl2 = new Edit();
        private Edit m_conhdnwiz_link_time_ctrl3 = new Edit();
        private Edit m_conhdnwizard_group_name = new Edit();
        private Edit m_conhdnwizard_name = new Edit();
        private Edit m_conhdnwizard_step_name = new Edit();
        private Edit m_conhdnwizard_step_seq = new Edit();
        private Edit m_conhdnwizard_type_key = new Edit();
        /// <summary>
        /// Multiline fields: activityml, wizardml and wizardstepml go on wizard1; applist_ml,
        /// modulelistml and selmod_list_activityml on wizard; categorygrid and favgrid on
        /// favorites; menu and roledetail on menumap; messageml and roledetails on myinbox;
        /// preferencedetails on preference; updatedetailsgrid on menutag.
        /// </summary>
        private Multiline m_conmlactivityml = new Multiline();
        private Multiline m_conmlapplist_ml = new Multiline();
        private Multiline m_conmlcategorygrid = new Multiline();
        private Multiline m_conmlfavgrid = new Multiline();
        private Multiline m_conmlmenu = new Multiline();
        private Multiline m_conmlmessageml = new Multiline();
        private Multiline m_conmlmodulelistml = new Multiline();
        private Multiline m_conmlpreferencedetails = new Multiline();
        private Multiline m_conmlroledetail = new Multiline();
        private Multiline m_conmlroledetails = new Multiline();
        private Multiline m_conmlselmod_list_activityml = new Multiline();
        private Multiline m_conmlupdatedetailsgrid = new Multiline();
        private Multiline m_conmlwizardml = new Multiline();
        private Multiline m_conmlwizardstepml = new Multiline();
        /// <summary>
        /// Declared as an Edit and given ControlType.Edit, like the two chk fields; it sits on
        /// wizard1 with a "char" view of the same name.
        /// </summary>
        private Edit m_conradsubscriptionlevel = new Edit();
        private Edit m_contxtactivityname3 = new Edit();
        private Edit m_contxtactivitynamefav = new Edit();
        private Edit m_contxtactivitynameh = new Edit();
        private Edit m_contxtactivitysequenceh = new Edit();
        private Edit m_contxtapplsthdr_viewtext = new Edit();
        private Edit m_contxtbmhdrc1 = new Edit();
        private Edit m_contxtbphdrsec1 = new Edit();
        private Edit m_contxtcategorydescriptionh = new Edit();
        private Edit m_contxtcategoryh = new Edit();
        private Edit m_contxtcategorytype = new Edit();
        private Edit m_contxtcmbsearchfromdate = new Edit();
        private Edit m_contxtcmbsearchtodate = new Edit();
        private Edit m_contxtcomment1 = new Edit();
        private Edit m_contxtcomponentname2 = new Edit();
        private Edit m_contxtcomponentnameh = new Edit();
        private Edit m_contxtcrtwizhdr_wizarddesc = new Edit();
        private Edit m_contxtcrtwizhdr_wizardname = new Edit();
        private Edit m_contxtdefaultsettings = new Edit();
        private Edit m_contxtfavoritescontent = new Edit();
        private Edit m_contxthdrtextctrl = new Edit();
        private Edit m_contxtilbo_listedit = new Edit();
        private Edit m_contxtilboname = new Edit();
        private Edit m_contxtisedkh = new Edit();
        private Edit m_contxtlaunchdatetime = new Edit();
        private Edit m_contxtmessagecount = new Edit();
        private Edit m_contxtmhdrc1 = new Edit();
        private Edit m_contxtmodlst_businessprocesstxt = new Edit();
        private Edit m_contxtnew_activitydesc = new Edit();
        private Edit m_contxtnew_wizarddesc = new Edit();
        private Edit m_contxtnew_wizardname = new Edit();
        private Edit m_contxtnphdrc1 = new Edit();
        private Edit m_contxtperformedaction = new Edit();
        private Edit m_contxtshortcutkey = new Edit();
        private Edit m_contxtstartilboh = new Edit();
        private Edit m_contxttoolshdrc1 = new Edit();
        private Edit m_contxttvwbusinessprocesstreenodeid = new Edit();
        private Edit m_contxttxtviewby = new Edit();
        /// <summary>
        /// Declared after the alphabetical run and registered last in InitializeControls, on
        /// wizard1 next to dspnew_activityname.
        /// </summary>
        private Edit m_condspnew_wizardname = new Edit();
        /// <summary>
        /// These three rvwrt fields are placed on no tab; AddViewInfo gives each a view with false
        /// as the second argument, the only views registered that way.
        /// </summary>
        private Edit m_conrvwrt_cctxt_component = new Edit();
        private Edit m_conrvwrt_cctxt_ou = new Edit();
        private Edit m_conrvwrt_lctxt_ou = new Edit();
        /// <summary>
        /// Given identity "tree" with ControlType.Multiline and a "tree" view, and added to no tab.
        /// </summary>
        private Tree m_conTree = new Tree();
        /// <summary>
        /// Tab objects for the twelve tabs; InitializeTabControls names and registers them in this
        /// declaration order, mainpage first.
        /// </summary>
        private Tab _mainpage = new Tab();
        private Tab _wizard = new Tab();
        private Tab _wizard1 = new Tab();
        private Tab _myinbox = new Tab();
        private Tab _favorites = new Tab();
        private Tab _menumap = new Tab();
        private Tab _menutag = new Tab();
        private Tab _preference = new Tab();
        private Tab _bookmark = new Tab();
        private Tab _businessprocess = new Tab();
        private Tab _mytools = new Tab();
        private Tab _notepad = new Tab();
        private Dictionary<string, object> htContextItems = new Dictionary<string, object>();

        /// <summary>
        /// The screen a wizard step launches and the values it hands to that screen: items
        /// "control::~::view::~::value" joined by "~~:~~".
        /// </summary>
        private string ezwz_ChildActivityName = string.Empty;
        /// <summary>
        /// Read together with ezwz_ChildActivityName by GetControl_EzWizard to find the child
        /// screen in the session; when no open screen matches both names, nothing is handed over.
        /// </summary>
        private string ezwz_ChildIlboName = string.Empty;
        /// <summary>
        /// Empty by default, and GetControl_EzWizard returns at once while it is empty, so a launch
        /// without sub data leaves the child's controls as they are.
        /// </summary>
        private string ezwz_SubData = string.Empty;

        #endregion Control Declarations

        #region Constructor
        /// <summary>
        /// Construction order is context values, then LoadILBODefinition with component "ezWizard"
        /// and activity and ILBO code "ezwizard", then tabs, views and control identities. Any
        /// failure is traced and rethrown wrapped, so no partly built screen is returned to the
        /// caller.
        /// </summary>
        public ezwizard()
            : base()
        {
            try
            {
                // Info-level trace of construction; the category "ezwizard " with its trailing
                // space is the one every trace call in this class uses.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ezwizard()", "ezwizard ");
                // The component, activity and ILBO names and their descriptions are stored as
                // ICT_* context values before the definition is loaded and before any tab or
                // control is set up.
                SetContextValue("ICT_COMPONENTNAME", "ezWizard");
                SetContextValue("ICT_COMPONENTDESCRIPTION", "eZee Wizard");
                SetContextValue("ICT_ACTIVITYNAME", "ezwizard");
                SetContextValue("ICT_ACTIVITYDESCRIPTION", "eZee Wizard");
                SetContextValue("ICT_ILBOCODE", "ezwizard");
                SetContextValue("ICT_ILBODESCRIPTION", "eZee Wizard");
                LoadILBODefinition("ezWizard", "ezwizard", "ezwizard");
                // Tabs are registered before InitializeControls adds control ids to them, and
                // AddViewInfo touches only the control objects, not the tabs.
                InitializeTabControls();
                AddViewInfo();
                InitializeControls();
            }
            catch (Exception exc)
            {
                // At error level the trace line names the constructor; exc.Message and exc itself
                // travel on in the new exception as its message and InnerException.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, "ezwizard()", "ezwizard ");
                throw new Exception(exc.Message, exc);
            }
        }
        #endregion Constructor

        #region Initialization
        /// <summary>
        /// Each tab receives its identity string before AddTabControl registers it, and all twelve
        /// are registered in a fixed order with mainpage first; the identity strings are the same
        /// as the field names without the leading underscore.
        /// </summary>
        private void InitializeTabControls()
        {
            _mainpage.SetIdentity("mainpage");
            AddTabControl(_mainpage);
            _wizard.SetIdentity("wizard");
            AddTabControl(_wizard);
            _wizard1.SetIdentity("wizard1");
            AddTabControl(_wizard1);
            _myinbox.SetIdentity("myinbox");
            AddTabControl(_myinbox);
            _favorites.SetIdentity("favorites");
            AddTabControl(_favorites);
            _menumap.SetIdentity("menumap");
            AddTabControl(_menumap);
            _menutag.SetIdentity("menutag");
            AddTabControl(_menutag);
            _preference.SetIdentity("preference");
            AddTabControl(_preference);
            _bookmark.SetIdentity("bookmark");
            AddTabControl(_bookmark);
            _businessprocess.SetIdentity("businessprocess");
            AddTabControl(_businessprocess);
            _mytools.SetIdentity("mytools");
            AddTabControl(_mytools);
            _notepad.SetIdentity("notepad");
            AddTabControl(_notepad);
        }

        /// <summary>
        /// Gives every control its id and control type, then adds that id to the tab that holds it,
        /// for example chkchksearchsubonly to myinbox and cmbapplsthdr_viewtype to wizard. Each
        /// pair uses the same string for SetIdentity and AddControl, and a control appears on
        /// exactly one tab.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // myinbox holds the two chk fields, the searchby and viewby combos, the search
                // from and to dates, comment, message count, performed action, viewby text and the
                // messageml and roledetails grids.
                m_conchkchksearchsubonly.SetIdentity("chkchksearchsubonly", ControlType.Edit);
                _myinbox.AddControl("chkchksearchsubonly");
                m_conchksetasdefault1.SetIdentity("chksetasdefault1", ControlType.Edit);
                _myinbox.AddControl("chksetasdefault1");
                // Combos are typed chrDropDown; cmbapplsthdr_viewtype and
                // cmbmodlst_businessprocess go on wizard, the other two on myinbox.
                m_concmbapplsthdr_viewtype.SetIdentity("cmbapplsthdr_viewtype", ControlType.chrDropDown);
                _wizard.AddControl("cmbapplsthdr_viewtype");
                m_concmbcmbsearchby.SetIdentity("cmbcmbsearchby", ControlType.chrDropDown);
                _myinbox.AddControl("cmbcmbsearchby");
                m_concmbcmbviewby.SetIdentity("cmbcmbviewby", ControlType.chrDropDown);
                _myinbox.AddControl("cmbcmbviewby");
                m_concmbmodlst_businessprocess.SetIdentity("cmbmodlst_businessprocess", ControlType.chrDropDown);
                _wizard.AddControl("cmbmodlst_businessprocess");
                // dspcategorysequencenoh is on mainpage, while the other dsp fields,
                // dspnew_activityname, dspwizard_hdn_ctrl and dspnew_wizardname, are on wizard1.
                m_condspcategorysequencenoh.SetIdentity("dspcategorysequencenoh", ControlType.Edit);
                _mainpage.AddControl("dspcategorysequencenoh");
                m_condspnew_activityname.SetIdentity("dspnew_activityname", ControlType.Edit);
                _wizard1.AddControl("dspnew_activityname");
                m_condspwizard_hdn_ctrl.SetIdentity("dspwizard_hdn_ctrl", ControlType.Edit);
                _wizard1.AddControl("dspwizard_hdn_ctrl");
                m_conhdnfrom_step_current_ilbo.SetIdentity("hdnfrom_step_current_ilbo", ControlType.Edit);
                _wizard1.AddControl("hdnfrom_step_current_ilbo");
                m_conhdnfrom_step_current_tab.SetIdentity("hdnfrom_step_current_tab", ControlType.Edit);
                _wizard1.AddControl("hdnfrom_step_current_tab");
                m_conhdnfrom_step_start_ilbo.SetIdentity("hdnfrom_step_start_ilbo", ControlType.Edit);
                _wizard1.AddControl("hdnfrom_step_start_ilbo");
                m_conhdnfrom_wizard_step.SetIdentity("hdnfrom_wizard_step", ControlType.Edit);
                _wizard1.AddControl("hdnfrom_wizard_step");
                m_conhdnfrom_wizard_step_seq.SetIdentity("hdnfrom_wizard_step_seq", ControlType.Edit);
                _wizard1.AddControl("hdnfrom_wizard_step_seq");
                m_conhdnhdncustomer.SetIdentity("hdnhdncustomer", ControlType.Edit);
                _mainpage.AddControl("hdnhdncustomer");
                m_conhdnhdnproject.SetIdentity("hdnhdnproject", ControlType.Edit);
                _mainpage.AddControl("hdnhdnproject");
                m_conhdnlaunch_activity.SetIdentity("hdnlaunch_activity", ControlType.Edit);
                _wizard1.AddControl("hdnlaunch_activity");
                m_conhdnlaunch_component.SetIdentity("hdnlaunch_component", ControlType.Edit);
                _wizard1.AddControl("hdnlaunch_component");
                m_conhdnlaunch_ui.SetIdentity("hdnlaunch_ui", ControlType.Edit);
                _wizard1.AddControl("hdnlaunch_ui");
                m_conhdnnew_activitykey.SetIdentity("hdnnew_activitykey", ControlType.Edit);
                _wizard1.AddControl("hdnnew_activitykey");
                m_conhdnnew_wizardkey.SetIdentity("hdnnew_wizardkey", ControlType.Edit);
                _wizard1.AddControl("hdnnew_wizardkey");
                m_conhdnprj_hdn_ctrl.SetIdentity("hdnprj_hdn_ctrl", ControlType.Edit);
                _mainpage.AddControl("hdnprj_hdn_ctrl");
                m_conhdnreturn_displaytext.SetIdentity("hdnreturn_displaytext", ControlType.Edit);
                _wizard1.AddControl("hdnreturn_displaytext");
                m_conhdnreturn_header_param.SetIdentity("hdnreturn_header_param", ControlType.Edit);
                _wizard1.AddControl("hdnreturn_header_param");
                m_conhdnwiz_inbox_count.SetIdentity("hdnwiz_inbox_count", ControlType.Edit);
                _mainpage.AddControl("hdnwiz_inbox_count");
                // All twenty-five hdnwiz_link_* controls, from here through the time variants, go
                // on mainpage together with hdnwiz_inbox_count.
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
                m_conhdnwizard_group_name.SetIdentity("hdnwizard_group_name", ControlType.Edit);
                _wizard1.AddControl("hdnwizard_group_name");
                m_conhdnwizard_name.SetIdentity("hdnwizard_name", ControlType.Edit);
                _wizard1.AddControl("hdnwizard_name");
                m_conhdnwizard_step_name.SetIdentity("hdnwizard_step_name", ControlType.Edit);
                _wizard1.AddControl("hdnwizard_step_name");
                m_conhdnwizard_step_seq.SetIdentity("hdnwizard_step_seq", ControlType.Edit);
                _wizard1.AddControl("hdnwizard_step_seq");
                m_conhdnwizard_type_key.SetIdentity("hdnwizard_type_key", ControlType.Edit);
                _wizard1.AddControl("hdnwizard_type_key");
                // Multiline fields get ControlType.Multiline; only the tab they are added to
                // differs between them here.
                m_conmlactivityml.SetIdentity("mlactivityml", ControlType.Multiline);
                _wizard1.AddControl("mlactivityml");
                m_conmlapplist_ml.SetIdentity("mlapplist_ml", ControlType.Multiline);
                _wizard.AddControl("mlapplist_ml");
                m_conmlcategorygrid.SetIdentity("mlcategorygrid", ControlType.Multiline);
                _favorites.AddControl("mlcategorygrid");
                m_conmlfavgrid.SetIdentity("mlfavgrid", ControlType.Multiline);
                _favorites.AddControl("mlfavgrid");
                m_conmlmenu.SetIdentity("mlmenu", ControlType.Multiline);
                _menumap.AddControl("mlmenu");
                m_conmlmessageml.SetIdentity("mlmessageml", ControlType.Multiline);
                _myinbox.AddControl("mlmessageml");
                m_conmlmodulelistml.SetIdentity("mlmodulelistml", ControlType.Multiline);
                _wizard.AddControl("mlmodulelistml");
                m_conmlpreferencedetails.SetIdentity("mlpreferencedetails", ControlType.Multiline);
                _preference.AddControl("mlpreferencedetails");
                m_conmlroledetail.SetIdentity("mlroledetail", ControlType.Multiline);
                _menumap.AddControl("mlroledetail");
                m_conmlroledetails.SetIdentity("mlroledetails", ControlType.Multiline);
                _myinbox.AddControl("mlroledetails");
                m_conmlselmod_list_activityml.SetIdentity("mlselmod_list_activityml", ControlType.Multiline);
                _wizard.AddControl("mlselmod_list_activityml");
                m_conmlupdatedetailsgrid.SetIdentity("mlupdatedetailsgrid", ControlType.Multiline);
                _menutag.AddControl("mlupdatedetailsgrid");
                m_conmlwizardml.SetIdentity("mlwizardml", ControlType.Multiline);
                _wizard1.AddControl("mlwizardml");
                m_conmlwizardstepml.SetIdentity("mlwizardstepml", ControlType.Multiline);
                _wizard1.AddControl("mlwizardstepml");
                m_conradsubscriptionlevel.SetIdentity("radsubscriptionlevel", ControlType.Edit);
                _wizard1.AddControl("radsubscriptionlevel");
                // menutag holds txtactivityname3, txtcomponentname2, txtilboname,
                // txtlaunchdatetime and the updatedetailsgrid.
                m_contxtactivityname3.SetIdentity("txtactivityname3", ControlType.Edit);
                _menutag.AddControl("txtactivityname3");
                m_contxtactivitynamefav.SetIdentity("txtactivitynamefav", ControlType.Edit);
                _favorites.AddControl("txtactivitynamefav");
                m_contxtactivitynameh.SetIdentity("txtactivitynameh", ControlType.Edit);
                _mainpage.AddControl("txtactivitynameh");
                m_contxtactivitysequenceh.SetIdentity("txtactivitysequenceh", ControlType.Edit);
                _mainpage.AddControl("txtactivitysequenceh");
                m_contxtapplsthdr_viewtext.SetIdentity("txtapplsthdr_viewtext", ControlType.Edit);
                _wizard.AddControl("txtapplsthdr_viewtext");
                // bookmark, businessprocess, mytools and notepad each hold a single Edit control:
                // txtbmhdrc1, txtbphdrsec1, txttoolshdrc1 and txtnphdrc1 respectively.
                m_contxtbmhdrc1.SetIdentity("txtbmhdrc1", ControlType.Edit);
                _bookmark.AddControl("txtbmhdrc1");
                m_contxtbphdrsec1.SetIdentity("txtbphdrsec1", ControlType.Edit);
                _businessprocess.AddControl("txtbphdrsec1");
                m_contxtcategorydescriptionh.SetIdentity("txtcategorydescriptionh", ControlType.Edit);
                _mainpage.AddControl("txtcategorydescriptionh");
                m_contxtcategoryh.SetIdentity("txtcategoryh", ControlType.Edit);
                _mainpage.AddControl("txtcategoryh");
                m_contxtcategorytype.SetIdentity("txtcategorytype", ControlType.Edit);
                _mainpage.AddControl("txtcategorytype");
                m_contxtcmbsearchfromdate.SetIdentity("txtcmbsearchfromdate", ControlType.Edit);
                _myinbox.AddControl("txtcmbsearchfromdate");
                m_contxtcmbsearchtodate.SetIdentity("txtcmbsearchtodate", ControlType.Edit);
                _myinbox.AddControl("txtcmbsearchtodate");
                m_contxtcomment1.SetIdentity("txtcomment1", ControlType.Edit);
                _myinbox.AddControl("txtcomment1");
                m_contxtcomponentname2.SetIdentity("txtcomponentname2", ControlType.Edit);
                _menutag.AddControl("txtcomponentname2");
                m_contxtcomponentnameh.SetIdentity("txtcomponentnameh", ControlType.Edit);
                _mainpage.AddControl("txtcomponentnameh");
                // Besides its combos and grids, wizard holds the two crtwizhdr text fields,
                // applsthdr view text, the modlst business process text and
                // txttvwbusinessprocesstreenodeid.
                m_contxtcrtwizhdr_wizarddesc.SetIdentity("txtcrtwizhdr_wizarddesc", ControlType.Edit);
                _wizard.AddControl("txtcrtwizhdr_wizarddesc");
                m_contxtcrtwizhdr_wizardname.SetIdentity("txtcrtwizhdr_wizardname", ControlType.Edit);
                _wizard.AddControl("txtcrtwizhdr_wizardname");
                m_contxtdefaultsettings.SetIdentity("txtdefaultsettings", ControlType.Edit);
                _mainpage.AddControl("txtdefaultsettings");
                m_contxtfavoritescontent.SetIdentity("txtfavoritescontent", ControlType.Edit);
                _favorites.AddControl("txtfavoritescontent");
                m_contxthdrtextctrl.SetIdentity("txthdrtextctrl", ControlType.Edit);
                _mainpage.AddControl("txthdrtextctrl");
                m_contxtilbo_listedit.SetIdentity("txtilbo_listedit", ControlType.Edit);
                _wizard1.AddControl("txtilbo_listedit");
                m_contxtilboname.SetIdentity("txtilboname", ControlType.Edit);
                _menutag.AddControl("txtilboname");
                m_contxtisedkh.SetIdentity("txtisedkh", ControlType.Edit);
                _mainpage.AddControl("txtisedkh");
                m_contxtlaunchdatetime.SetIdentity("txtlaunchdatetime", ControlType.Edit);
                _menutag.AddControl("txtlaunchdatetime");
                m_contxtmessagecount.SetIdentity("txtmessagecount", ControlType.Edit);
                _myinbox.AddControl("txtmessagecount");
                m_contxtmhdrc1.SetIdentity("txtmhdrc1", ControlType.Edit);
                _mainpage.AddControl("txtmhdrc1");
                m_contxtmodlst_businessprocesstxt.SetIdentity("txtmodlst_businessprocesstxt", ControlType.Edit);
                _wizard.AddControl("txtmodlst_businessprocesstxt");
                m_contxtnew_activitydesc.SetIdentity("txtnew_activitydesc", ControlType.Edit);
                _wizard1.AddControl("txtnew_activitydesc");
                m_contxtnew_wizarddesc.SetIdentity("txtnew_wizarddesc", ControlType.Edit);
                _wizard1.AddControl("txtnew_wizarddesc");
                m_contxtnew_wizardname.SetIdentity("txtnew_wizardname", ControlType.Edit);
                _wizard1.AddControl("txtnew_wizardname");
                m_contxtnphdrc1.SetIdentity("txtnphdrc1", ControlType.Edit);
                _notepad.AddControl("txtnphdrc1");
                m_contxtperformedaction.SetIdentity("txtperformedaction", ControlType.Edit);
                _myinbox.AddControl("txtperformedaction");
                m_contxtshortcutkey.SetIdentity("txtshortcutkey", ControlType.Edit);
                _favorites.AddControl("txtshortcutkey");
                m_contxtstartilboh.SetIdentity("txtstartilboh", ControlType.Edit);
                _mainpage.AddControl("txtstartilboh");
                m_contxttoolshdrc1.SetIdentity("txttoolshdrc1", ControlType.Edit);
                _mytools.AddControl("txttoolshdrc1");
                m_contxttvwbusinessprocesstreenodeid.SetIdentity("txttvwbusinessprocesstreenodeid", ControlType.Edit);
                _wizard.AddControl("txttvwbusinessprocesstreenodeid");
                m_contxttxtviewby.SetIdentity("txttxtviewby", ControlType.Edit);
                _myinbox.AddControl("txttxtviewby");
                m_condspnew_wizardname.SetIdentity("dspnew_wizardname", ControlType.Edit);
                _wizard1.AddControl("dspnew_wizardname");
                m_conTree.SetIdentity("tree", ControlType.Multiline);
            }
            catch (Exception exc)
            {
                // Code ILBO0001 marks a failure in this step, AddViewInfo uses ILBO0003 and
                // GetWizardControlValue ILBO0004, so the session message shows which step failed
                // before the wrapped exception propagates.
                FillMessageObject("ezwizard : InitializeControls()", "ILBO0001", exc.Message);
                throw new Exception(exc.Message, exc);
            }
        }

        /// <summary>
        /// Registers one view per control, always of type "char" with two empty strings as the last
        /// arguments; the second argument is true for every control except the three rvwrt ones.
        /// </summary>
        private void AddViewInfo()
        {
            try
            {
                // Example: the Edit for chkchksearchsubonly gets view "chkchksearchsubonly", so a
                // wizard step reading control "chkchksearchsubonly" of this screen through
                // GetWizardControlValue passes that same name as the view.
                m_conchkchksearchsubonly.AddView("chkchksearchsubonly", true, "char", string.Empty, string.Empty);
                m_conchksetasdefault1.AddView("chksetasdefault1", true, "char", string.Empty, string.Empty);
                m_concmbapplsthdr_viewtype.AddView("cmbapplsthdr_viewtype", true, "char", string.Empty, string.Empty);
                m_concmbcmbsearchby.AddView("cmbcmbsearchby", true, "char", string.Empty, string.Empty);
                m_concmbcmbviewby.AddView("cmbcmbviewby", true, "char", string.Empty, string.Empty);
                m_concmbmodlst_businessprocess.AddView("cmbmodlst_businessprocess", true, "char", string.Empty, string.Empty);
                m_condspcategorysequencenoh.AddView("dspcategorysequencenoh", true, "char", string.Empty, string.Empty);
                m_condspnew_activityname.AddView("dspnew_activityname", true, "char", string.Empty, string.Empty);
                m_condspwizard_hdn_ctrl.AddView("dspwizard_hdn_ctrl", true, "char", string.Empty, string.Empty);
                m_conhdnfrom_step_current_ilbo.AddView("hdnfrom_step_current_ilbo", true, "char", string.Empty, string.Empty);
                m_conhdnfrom_step_current_tab.AddView("hdnfrom_step_current_tab", true, "char", string.Empty, string.Empty);
                m_conhdnfrom_step_start_ilbo.AddView("hdnfrom_step_start_ilbo", true, "char", string.Empty, string.Empty);
                m_conhdnfrom_wizard_step.AddView("hdnfrom_wizard_step", true, "char", string.Empty, string.Empty);
                m_conhdnfrom_wizard_step_seq.AddView("hdnfrom_wizard_step_seq", true, "char", string.Empty, string.Empty);
                m_conhdnhdncustomer.AddView("hdnhdncustomer", true, "char", string.Empty, string.Empty);
                m_conhdnhdnproject.AddView("hdnhdnproject", true, "char", string.Empty, string.Empty);
                m_conhdnlaunch_activity.AddView("hdnlaunch_activity", true, "char", string.Empty, string.Empty);
                m_conhdnlaunch_component.AddView("hdnlaunch_component", true, "char", string.Empty, string.Empty);
                m_conhdnlaunch_ui.AddView("hdnlaunch_ui", true, "char", string.Empty, string.Empty);
                m_conhdnnew_activitykey.AddView("hdnnew_activitykey", true, "char", string.Empty, string.Empty);
                m_conhdnnew_wizardkey.AddView("hdnnew_wizardkey", true, "char", string.Empty, string.Empty);
                m_conhdnprj_hdn_ctrl.AddView("hdnprj_hdn_ctrl", true, "char", string.Empty, string.Empty);
                m_conhdnreturn_displaytext.AddView("hdnreturn_displaytext", true, "char", string.Empty, string.Empty);
                m_conhdnreturn_header_param.AddView("hdnreturn_header_param", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_inbox_count.AddView("hdnwiz_inbox_count", true, "char", string.Empty, string.Empty);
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
                m_conhdnwiz_link_date_ctrl1.AddView("hdnwiz_link_date_ctrl1", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_date_ctrl2.AddView("hdnwiz_link_date_ctrl2", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_date_ctrl3.AddView("hdnwiz_link_date_ctrl3", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_datetime_ctrl1.AddView("hdnwiz_link_datetime_ctrl1", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_datetime_ctrl2.AddView("hdnwiz_link_datetime_ctrl2", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_datetime_ctrl3.AddView("hdnwiz_link_datetime_ctrl3", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_int_ctrl1.AddView("hdnwiz_link_int_ctrl1", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_int_ctrl2.AddView("hdnwiz_link_int_ctrl2", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_int_ctrl3.AddView("hdnwiz_link_int_ctrl3", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_num_ctrl1.AddView("hdnwiz_link_num_ctrl1", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_num_ctrl2.AddView("hdnwiz_link_num_ctrl2", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_num_ctrl3.AddView("hdnwiz_link_num_ctrl3", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_time_ctrl1.AddView("hdnwiz_link_time_ctrl1", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_time_ctrl2.AddView("hdnwiz_link_time_ctrl2", true, "char", string.Empty, string.Empty);
                m_conhdnwiz_link_time_ctrl3.AddView("hdnwiz_link_time_ctrl3", true, "char", string.Empty, string.Empty);
                m_conhdnwizard_group_name.AddView("hdnwizard_group_name", true, "char", string.Empty, string.Empty);
                m_conhdnwizard_name.AddView("hdnwizard_name", true, "char", string.Empty, string.Empty);
                m_conhdnwizard_step_name.AddView("hdnwizard_step_name", true, "char", string.Empty, string.Empty);
                m_conhdnwizard_step_seq.AddView("hdnwizard_step_seq", true, "char", string.Empty, string.Empty);
                m_conhdnwizard_type_key.AddView("hdnwizard_type_key", true, "char", string.Empty, string.Empty);
                m_conmlactivityml.AddView("mlactivityml", true, "char", string.Empty, string.Empty);
                m_conmlapplist_ml.AddView("mlapplist_ml", true, "char", string.Empty, string.Empty);
                m_conmlcategorygrid.AddView("mlcategorygrid", true, "char", string.Empty, string.Empty);
                m_conmlfavgrid.AddView("mlfavgrid", true, "char", string.Empty, string.Empty);
                m_conmlmenu.AddView("mlmenu", true, "char", string.Empty, string.Empty);
                m_conmlmessageml.AddView("mlmessageml", true, "char", string.Empty, string.Empty);
                m_conmlmodulelistml.AddView("mlmodulelistml", true, "char", string.Empty, string.Empty);
                m_conmlpreferencedetails.AddView("mlpreferencedetails", true, "char", string.Empty, string.Empty);
                m_conmlroledetail.AddView("mlroledetail", true, "char", string.Empty, string.Empty);
                m_conmlroledetails.AddView("mlroledetails", true, "char", string.Empty, string.Empty);
                m_conmlselmod_list_activityml.AddView("mlselmod_list_activityml", true, "char", string.Empty, string.Empty);
                m_conmlupdatedetailsgrid.AddView("mlupdatedetailsgrid", true, "char", string.Empty, string.Empty);
                m_conmlwizardml.AddView("mlwizardml", true, "char", string.Empty, string.Empty);
                m_conmlwizardstepml.AddView("mlwizardstepml", true, "char", string.Empty, string.Empty);
                m_conradsubscriptionlevel.AddView("radsubscriptionlevel", true, "char", string.Empty, string.Empty);
                m_contxtactivityname3.AddView("txtactivityname3", true, "char", string.Empty, string.Empty);
                m_contxtactivitynamefav.AddView("txtactivitynamefav", true, "char", string.Empty, string.Empty);
                m_contxtactivitynameh.AddView("txtactivitynameh", true, "char", string.Empty, string.Empty);
                m_contxtactivitysequenceh.AddView("txtactivitysequenceh", true, "char", string.Empty, string.Empty);
                m_contxtapplsthdr_viewtext.AddView("txtapplsthdr_viewtext", true, "char", string.Empty, string.Empty);
                m_contxtbmhdrc1.AddView("txtbmhdrc1", true, "char", string.Empty, string.Empty);
                m_contxtbphdrsec1.AddView("txtbphdrsec1", true, "char", string.Empty, string.Empty);
                m_contxtcategorydescriptionh.AddView("txtcategorydescriptionh", true, "char", string.Empty, string.Empty);
                m_contxtcategoryh.AddView("txtcategoryh", true, "char", string.Empty, string.Empty);
                m_contxtcategorytype.AddView("txtcategorytype", true, "char", string.Empty, string.Empty);
                m_contxtcmbsearchfromdate.AddView("txtcmbsearchfromdate", true, "char", string.Empty, string.Empty);
                m_contxtcmbsearchtodate.AddView("txtcmbsearchtodate", true, "char", string.Empty, string.Empty);
                m_contxtcomment1.AddView("txtcomment1", true, "char", string.Empty, string.Empty);
                m_contxtcomponentname2.AddView("txtcomponentname2", true, "char", string.Empty, string.Empty);
                m_contxtcomponentnameh.AddView("txtcomponentnameh", true, "char", string.Empty, string.Empty);
                m_contxtcrtwizhdr_wizarddesc.AddView("txtcrtwizhdr_wizarddesc", true, "char", string.Empty, string.Empty);
                m_contxtcrtwizhdr_wizardname.AddView("txtcrtwizhdr_wizardname", true, "char", string.Empty, string.Empty);
                m_contxtdefaultsettings.AddView("txtdefaultsettings", true, "char", string.Empty, string.Empty);
                m_contxtfavoritescontent.AddView("txtfavoritescontent", true, "char", string.Empty, string.Empty);
                m_contxthdrtextctrl.AddView("txthdrtextctrl", true, "char", string.Empty, string.Empty);
                m_contxtilbo_listedit.AddView("txtilbo_listedit", true, "char", string.Empty, string.Empty);
                m_contxtilboname.AddView("txtilboname", true, "char", string.Empty, string.Empty);
                m_contxtisedkh.AddView("txtisedkh", true, "char", string.Empty, string.Empty);
                m_contxtlaunchdatetime.AddView("txtlaunchdatetime", true, "char", string.Empty, string.Empty);
                m_contxtmessagecount.AddView("txtmessagecount", true, "char", string.Empty, string.Empty);
                m_contxtmhdrc1.AddView("txtmhdrc1", true, "char", string.Empty, string.Empty);
                m_contxtmodlst_businessprocesstxt.AddView("txtmodlst_businessprocesstxt", true, "char", string.Empty, string.Empty);
                m_contxtnew_activitydesc.AddView("txtnew_activitydesc", true, "char", string.Empty, string.Empty);
                m_contxtnew_wizarddesc.AddView("txtnew_wizarddesc", true, "char", string.Empty, string.Empty);
                m_contxtnew_wizardname.AddView("txtnew_wizardname", true, "char", string.Empty, string.Empty);
                m_contxtnphdrc1.AddView("txtnphdrc1", true, "char", string.Empty, string.Empty);
                m_contxtperformedaction.AddView("txtperformedaction", true, "char", string.Empty, string.Empty);
                m_contxtshortcutkey.AddView("txtshortcutkey", true, "char", string.Empty, string.Empty);
                m_contxtstartilboh.AddView("txtstartilboh", true, "char", string.Empty, string.Empty);
                m_contxttoolshdrc1.AddView("txttoolshdrc1", true, "char", string.Empty, string.Empty);
                m_contxttvwbusinessprocesstreenodeid.AddView("txttvwbusinessprocesstreenodeid", true, "char", string.Empty, string.Empty);
                m_contxttxtviewby.AddView("txttxtviewby", true, "char", string.Empty, string.Empty);
                m_conrvwrt_cctxt_component.AddView("rvwrt_cctxt_component", false, "char", string.Empty, string.Empty);
                m_conrvwrt_cctxt_ou.AddView("rvwrt_cctxt_ou", false, "char", string.Empty, string.Empty);
                m_conrvwrt_lctxt_ou.AddView("rvwrt_lctxt_ou", false, "char", string.Empty, string.Empty);
                m_condspnew_wizardname.AddView("dspnew_wizardname", true, "char", string.Empty, string.Empty);
                m_conTree.AddView("tree", true, "char", string.Empty, string.Empty);
            }
            catch (Exception exc)
            {
                FillMessageObject("ezwizard : AddViewInfo()", "ILBO0003", exc.Message);
                throw new Exception(exc.Message, exc);
            }
        }
        #endregion Initialization

        #region Wizard Step Data
        /// <summary>
        /// The value of one view of one control on an open screen of this session, as a wizard
        /// step names it. Empty when that screen is not open or has no such control.
        /// </summary>
        private string GetWizardControlValue(string sActivityName, string sILBOCode, string sControlID, string sViewName)
        {
            // Goes through the session rather than this screen's own controls, so it can read any
            // screen opened in this session, found by activity name and ILBO code.
            try
            {
                // The trace text is built from all four arguments on every call, whether or not
                // the info switch is on.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetWizardControlValue(sActivityName = \"" + sActivityName + "\", sILBOCode = \"" + sILBOCode + "\", sControlID = \"" + sControlID + "\", sViewName = \"" + sViewName + "\")", "ezwizard ");
                // This is the item the host stores its SessionManager under; if the item is
                // missing or of another type, the cast or the call after it throws and the catch
                // records ILBO0004.
                ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
                CILBO oILBO = sessMgr.GetScreen(sActivityName, sILBOCode);
                // The two null checks give the empty result without calling GetControlX or
                // GetControlValue on null.
                IControl oControl = (oILBO == null) ? null : oILBO.GetControlX(sControlID);
                // GetControlValue takes the view name; since every view on this screen is named
                // after its control, sViewName equals sControlID for this screen's own controls.
                return (oControl == null) ? string.Empty : oControl.GetControlValue(sViewName);
            }
            catch (Exception exc)
            {
                FillMessageObject("ezwizard : GetWizardControlValue(sActivityName = \"" + sActivityName + "\", sILBOCode = \"" + sILBOCode + "\", sControlID = \"" + sControlID + "\", sViewName = \"" + sViewName + "\")", "ILBO0004", exc.Message);
                // Rethrown after ILBO0004 is recorded, so the caller sees the failure and the
                // session message list holds it too.
                throw new Exception(exc.Message, exc);
            }
        }

        /// <summary>
        /// Runs when the "ezwizard" data item of a wizard-step launch is looked up: hands the
        /// step's sub data to the launched child screen, each "control::~::view::~::value" item
        /// into that view of that control. Items naming a control the child lacks are skipped.
        /// </summary>
        private void GetControl_EzWizard()
        {
            // Reads ezwz_ChildActivityName, ezwz_ChildIlboName and ezwz_SubData, so they must be
            // set before the lookup that triggers this method; nothing here clears them
            // afterwards, so a later lookup hands the same data over again.
            ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
            CILBO oChild = sessMgr.GetScreen(ezwz_ChildActivityName, ezwz_ChildIlboName);
            if (oChild == null || string.IsNullOrEmpty(ezwz_SubData))
            {
                return;
            }
            // Example: "a::~::a::~::1~~:~~b::~::b::~::2~~:~~" gives the items "a::~::a::~::1" and
            // "b::~::b::~::2"; RemoveEmptyEntries drops the empty piece after the trailing
            // separator.
            foreach (string sItem in ezwz_SubData.Split(new string[] { "~~:~~" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // None keeps empty parts, so "a::~::a::~::" yields "a", "a" and "" and sets an
                // empty value; a value that itself contains "::~::" is split further and only its
                // first piece, sParts[2], is written.
                string[] sParts = sItem.Split(new string[] { "::~::" }, StringSplitOptions.None);
                // Items with fewer than three parts, ids the child does not have, and controls
                // that are not an Edit, where the as cast yields null, are all skipped without
                // error.
                Edit oControl = (sParts.Length < 3) ? null : oChild.GetControlX(sParts[0]) as Edit;
                if (oControl != null)
                {
                    // Writes the value into the named view with 0 as the last argument; each item
                    // is applied in the order it appears, so a later item for the same control and
                    // view overwrites an earlier one.
                    oControl.SetControlValue(sParts[1], sParts[2], 0);
                }
            }
        }
        #endregion Wizard Step Data

        #region Task Data Helpers
        /// <summary>
        /// Records a tab as changed under "dtabs" in the screen info, creating the container and
        /// the tab entry only when they are missing.
        /// </summary>
        private void AddDirtyTab(XmlDocument xmlDom, XmlElement eltDTabs, string tabName)
        {
            // When a new dtabs container is needed it is appended under trpi/scri/ii, so that node
            // must exist then; otherwise AppendChild is called on null and throws.
            XmlElement eltDTabInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
            // The eltDTabs argument is overwritten by the first dtabs found anywhere in the
            // document, so the result depends only on xmlDom and tabName.
            eltDTabs = xmlDom.SelectSingleNode("//dtabs") as XmlElement;
            if (eltDTabs == null)
            {
                eltDTabs = xmlDom.CreateElement("dtabs");
                eltDTabInfo.AppendChild(eltDTabs);
            }
            // Example: tabName "wizard1" searches //dtabs/t[@n='wizard1']; a first call adds t
            // with n="wizard1", and a second call with the same name adds nothing, so each tab is
            // listed once.
            XmlElement eltTab = xmlDom.SelectSingleNode("//dtabs/t[@n='" + tabName + "']") as XmlElement;
            if (eltTab == null)
            {
                eltTab = xmlDom.CreateElement("t");
                eltTab.SetAttribute("n", tabName);
                eltDTabs.AppendChild(eltTab);
            }
        }

        /// <summary>
        /// Older response path. It makes sure a "ci" node exists, then leaves all rendering to the
        /// base class.
        /// </summary>
        [Obsolete]
        private void ObsoleteGetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {
            try
            {
                // The OuterXml of the whole screen info node is built into the trace text on every
                // call, switch on or not.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizard ");
                XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
                // The check looks for trpi/scri/ci from the document root but appends to
                // nodeScreenInfo; when nodeScreenInfo is the scri element, as in the skeleton the
                // host builds, both name the same place.
                if (xmlDom.SelectSingleNode("trpi/scri/ci") == null)
                {
                    nodeScreenInfo.AppendChild(xmlDom.CreateElement("ci"));
                }
                base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
            }
            catch (Exception exc)
            {
                // Recorded as ILBO0017 with the same method text as the trace, then rethrown
                // wrapped.
                FillMessageObject("ezwizard : ObsoleteGetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", exc.Message);
                throw new Exception(exc.Message, exc);
            }
        }

        /// <summary>
        /// Adds an error to the session message list with severity "5". Its own failures are only
        /// traced, so reporting an error never replaces the original exception.
        /// </summary>
        private void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
        {
            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")", "ezwizard ");
                ISessionManager sessMgr = (ISessionManager)HttpContext.Current.Session["SessionManager"];
                IMessage messageObject = sessMgr.GetMessageObject();
                // Arguments in order are error number, message text, method description, an empty
                // string and severity "5"; callers pass codes such as ILBO0001 as the number and a
                // method label as sMethod.
                messageObject.AddMessage(sErrNumber, sErrMessage, sMethod, String.Empty, "5");
            }
            catch (Exception exc)
            {
                // Here exc.Message is the trace text and the method description is the category,
                // the reverse of the info trace at the top.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceError, exc.Message, "ezwizard : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")");
            }
        }
        #endregion Task Data Helpers
    }
}

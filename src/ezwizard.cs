/*
 * Maps control IDs, data items and variables of one screen object onto control fields declared in
 * other parts of the partial class, and hands any request it does not handle to the CILBO base
 * class when iEDKEIExists is set. GetControlX does the lookup by lowercased ID. GetControl wraps
 * it and turns a null result into an error. SetDataItem writes values only for the link ID
 * "ezwizardlinkid" and passes the rest on. Every public method here follows the same pattern:
 * write a trace line, do the work, and on any exception record it through FillMessageObject with a
 * fixed ILBO code, then throw a new Exception that keeps the original as its inner exception.
 */
namespace ezwizard
{
    using Ramco.VW.RT.Web.Core;
    using System;
    using Ramco.VW.RT.Web.Controls;
    using System.Diagnostics;
    
    #region CIL Business Object Class - ezwizard

    sealed partial class ezwizard : CILBO
    {
        
        #region Get Control Methods
        /// <summary>
        /// Resolves a control ID to its control object and returns null when nothing matches, so
        /// callers that need a control should go through GetControl. The match ignores case because
        /// the ID is lowercased first. Known IDs return a field that already exists. The one Web
        /// Control case builds a new object on every call. Unknown IDs go to the base class only
        /// when iEDKEIExists is true.
        /// </summary>
        public override IControl GetControlX(string sControlID)
        {
            // Any exception in the lookup is caught below, including one from ToLower on a null
            // ID. It is recorded under ILBO0004 and thrown again wrapped.
            try
            {
                // The message string is built before WriteLineIf runs, so the concatenation costs
                // something even when the trace switch is off. A null sControlID still
                // concatenates without error here, so a null ID first fails on the ToLower call
                // below.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetControlX(sControlID = \"" + sControlID + "\")", "ezwizard ");
                // ToLower follows the current culture, so the case labels below must be all
                // lowercase to match. Example: "TXTILBONAME" becomes "txtilboname" and returns
                // m_contxtilboname.
                switch (sControlID.ToLower()) 
                {
                    #region ILBO
                    // Each case in this region returns a field held by the instance, so repeated
                    // calls with the same ID give back the same control object.
                    case "chkchksearchsubonly":
                        return m_conchkchksearchsubonly;
                    case "chksetasdefault1":
                        return m_conchksetasdefault1;
                    case "cmbapplsthdr_viewtype":
                        return m_concmbapplsthdr_viewtype;
                    case "cmbcmbsearchby":
                        return m_concmbcmbsearchby;
                    case "cmbcmbviewby":
                        return m_concmbcmbviewby;
                    case "cmbmodlst_businessprocess":
                        return m_concmbmodlst_businessprocess;
                    case "dspcategorysequencenoh":
                        return m_condspcategorysequencenoh;
                    case "dspnew_activityname":
                        return m_condspnew_activityname;
                    case "dspwizard_hdn_ctrl":
                        return m_condspwizard_hdn_ctrl;
                    case "hdnfrom_step_current_ilbo":
                        return m_conhdnfrom_step_current_ilbo;
                    case "hdnfrom_step_current_tab":
                        return m_conhdnfrom_step_current_tab;
                    case "hdnfrom_step_start_ilbo":
                        return m_conhdnfrom_step_start_ilbo;
                    case "hdnfrom_wizard_step":
                        return m_conhdnfrom_wizard_step;
                    case "hdnfrom_wizard_step_seq":
                        return m_conhdnfrom_wizard_step_seq;
                    case "hdnhdncustomer":
                        return m_conhdnhdncustomer;
                    case "hdnhdnproject":
                        return m_conhdnhdnproject;
                    case "hdnlaunch_activity":
                        return m_conhdnlaunch_activity;
                    case "hdnlaunch_component":
                        return m_conhdnlaunch_component;
                    case "hdnlaunch_ui":
                        return m_conhdnlaunch_ui;
                    case "hdnnew_activitykey":
                        return m_conhdnnew_activitykey;
                    case "hdnnew_wizardkey":
                        return m_conhdnnew_wizardkey;
                    case "hdnprj_hdn_ctrl":
                        return m_conhdnprj_hdn_ctrl;
                    case "hdnreturn_displaytext":
                        return m_conhdnreturn_displaytext;
                    case "hdnreturn_header_param":
                        return m_conhdnreturn_header_param;
                    case "hdnwiz_inbox_count":
                        return m_conhdnwiz_inbox_count;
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
                    case "hdnwizard_group_name":
                        return m_conhdnwizard_group_name;
                    case "hdnwizard_name":
                        return m_conhdnwizard_name;
                    case "hdnwizard_step_name":
                        return m_conhdnwizard_step_name;
                    case "hdnwizard_step_seq":
                        return m_conhdnwizard_step_seq;
                    case "hdnwizard_type_key":
                        return m_conhdnwizard_type_key;
                    // The IDs from here on in this region follow the same rule: a direct return of
                    // the matching field, with no other work done.
                    case "mlactivityml":
                        return m_conmlactivityml;
                    case "mlapplist_ml":
                        return m_conmlapplist_ml;
                    case "mlcategorygrid":
                        return m_conmlcategorygrid;
                    case "mlfavgrid":
                        return m_conmlfavgrid;
                    case "mlmenu":
                        return m_conmlmenu;
                    case "mlmessageml":
                        return m_conmlmessageml;
                    case "mlmodulelistml":
                        return m_conmlmodulelistml;
                    case "mlpreferencedetails":
                        return m_conmlpreferencedetails;
                    case "mlroledetail":
                        return m_conmlroledetail;
                    case "mlroledetails":
                        return m_conmlroledetails;
                    case "mlselmod_list_activityml":
                        return m_conmlselmod_list_activityml;
                    case "mlupdatedetailsgrid":
                        return m_conmlupdatedetailsgrid;
                    case "mlwizardml":
                        return m_conmlwizardml;
                    case "mlwizardstepml":
                        return m_conmlwizardstepml;
                    case "radsubscriptionlevel":
                        return m_conradsubscriptionlevel;
                    case "txtactivityname3":
                        return m_contxtactivityname3;
                    case "txtactivitynamefav":
                        return m_contxtactivitynamefav;
                    case "txtactivitynameh":
                        return m_contxtactivitynameh;
                    case "txtactivitysequenceh":
                        return m_contxtactivitysequenceh;
                    case "txtapplsthdr_viewtext":
                        return m_contxtapplsthdr_viewtext;
                    case "txtbmhdrc1":
                        return m_contxtbmhdrc1;
                    case "txtbphdrsec1":
                        return m_contxtbphdrsec1;
                    case "txtcategorydescriptionh":
                        return m_contxtcategorydescriptionh;
                    case "txtcategoryh":
                        return m_contxtcategoryh;
                    case "txtcategorytype":
                        return m_contxtcategorytype;
                    case "txtcmbsearchfromdate":
                        return m_contxtcmbsearchfromdate;
                    case "txtcmbsearchtodate":
                        return m_contxtcmbsearchtodate;
                    case "txtcomment1":
                        return m_contxtcomment1;
                    case "txtcomponentname2":
                        return m_contxtcomponentname2;
                    case "txtcomponentnameh":
                        return m_contxtcomponentnameh;
                    case "txtcrtwizhdr_wizarddesc":
                        return m_contxtcrtwizhdr_wizarddesc;
                    case "txtcrtwizhdr_wizardname":
                        return m_contxtcrtwizhdr_wizardname;
                    case "txtdefaultsettings":
                        return m_contxtdefaultsettings;
                    case "txtfavoritescontent":
                        return m_contxtfavoritescontent;
                    case "txthdrtextctrl":
                        return m_contxthdrtextctrl;
                    case "txtilbo_listedit":
                        return m_contxtilbo_listedit;
                    case "txtilboname":
                        return m_contxtilboname;
                    case "txtisedkh":
                        return m_contxtisedkh;
                    case "txtlaunchdatetime":
                        return m_contxtlaunchdatetime;
                    case "txtmessagecount":
                        return m_contxtmessagecount;
                    case "txtmhdrc1":
                        return m_contxtmhdrc1;
                    case "txtmodlst_businessprocesstxt":
                        return m_contxtmodlst_businessprocesstxt;
                    case "txtnew_activitydesc":
                        return m_contxtnew_activitydesc;
                    case "txtnew_wizarddesc":
                        return m_contxtnew_wizarddesc;
                    case "txtnew_wizardname":
                        return m_contxtnew_wizardname;
                    case "txtnphdrc1":
                        return m_contxtnphdrc1;
                    case "txtperformedaction":
                        return m_contxtperformedaction;
                    case "txtshortcutkey":
                        return m_contxtshortcutkey;
                    case "txtstartilboh":
                        return m_contxtstartilboh;
                    case "txttoolshdrc1":
                        return m_contxttoolshdrc1;
                    case "txttvwbusinessprocesstreenodeid":
                        return m_contxttvwbusinessprocesstreenodeid;
                    case "txttxtviewby":
                        return m_contxttxtviewby;
                    #endregion ILBO
                    
                    #region Context
                    // The three context IDs are resolved the same way as the region above and
                    // return fields of the instance.
                    case "rvwrt_cctxt_component":
                        return m_conrvwrt_cctxt_component;
                    case "rvwrt_cctxt_ou":
                        return m_conrvwrt_cctxt_ou;
                    case "rvwrt_lctxt_ou":
                        return m_conrvwrt_lctxt_ou;
                    #endregion Context

                    #region Web Controls
                    // Unlike every other case, this one creates its control on demand instead of
                    // returning a field. Callers therefore get a separate object on each call.
                    case "ezwizard":
                        // GetControl_EzWizard runs before the control is built. Its effects are
                        // not visible here, but keep this order if the case is changed.
                        GetControl_EzWizard();
                        // A fresh Edit is created here. Values set on it are not kept for a later
                        // call with the same ID.
                        Edit ezWizard = new Edit();
                        // The identity uses sControlID as it was passed in, with its original
                        // case, not the lowercased value used for the match.
                        ezWizard.SetIdentity(sControlID, ControlType.TextBox);
                        // Adds a single view named after the control. The view uses the "char"
                        // type, the false flag and two empty strings.
                        ezWizard.AddView(sControlID, false, "char", string.Empty, string.Empty);
                        return ezWizard;
                    #endregion Web Controls

                    // Every ID not listed above lands here, including IDs that differ only by
                    // characters the case labels do not have.
                    default:
                        #region EDKEI
                        // When iEDKEIExists is true, the base class's lookup decides the result,
                        // which may itself be null. The local switch is always checked first, so a
                        // local ID cannot be overridden by the base.
                        if (iEDKEIExists)
                        {
                            return base.GetControlX(sControlID);
                        }
                        #endregion EDKEI

                        // Reached only when iEDKEIExists is false. Control then leaves the switch
                        // and the method returns null.
                        break;
                }

                // Null means "not found" to callers. GetControl turns it into an exception, while
                // direct callers of GetControlX must check for it.
                return null;
            }
            catch (Exception exc)
            {
                // Records the failing call, including the requested ID, under code ILBO0004 before
                // the exception leaves the method.
                FillMessageObject("ezwizard : GetControlX(sControlID = \"" + sControlID + "\")",
                    "ILBO0004", exc.Message);
                // Only the message is copied into the new exception, and the original is kept as
                // InnerException. The exception type seen by callers is therefore always plain
                // Exception.
                throw new Exception(exc.Message, exc);
            }
        }
        /// <summary>
        /// Strict form of GetControlX that never returns null. A missing control becomes an
        /// "Invalid ControlID" exception.
        /// </summary>
        public override IControl GetControl(string controlID)
        {
            try
            {
                // If GetControlX throws, it has already called FillMessageObject once. The catch
                // below then records the failure a second time and wraps it again, so the original
                // exception ends up two InnerException levels down.
                IControl iControl = GetControlX(controlID);

                // A null result, from an unknown ID with iEDKEIExists false or from a base lookup
                // that finds nothing, is sent to the catch block below as "Invalid ControlID".
                if (iControl != null)
                    return iControl;
                else
                    throw new Exception("Invalid ControlID");
            }
            catch (Exception exc)
            {
                // Uses the same ILBO0004 code as GetControlX, so the recorded source text is what
                // tells the two apart.
                FillMessageObject("ezwizard : GetControl(controlID = \"" + controlID + "\")",
                    "ILBO0004", exc.Message);
                throw new Exception(exc.Message, exc);
            }
        }
        #endregion Get Control Methods

        #region Get/Set DataItem Methods
        /// <summary>
        /// Has no data items of its own. The result comes from the base class when iEDKEIExists is
        /// true and is otherwise an empty string, whatever the link ID, item name or instance.
        /// </summary>
        public override string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
        {
            // Default result, returned when no base lookup takes place.
            String sDataItemValue = String.Empty;
            // Nothing in this method sets this flag, so it stays false and the test below depends
            // only on iEDKEIExists.
            bool bReturnDataItem = false;

            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")", "ezwizard ");

                #region EDKEI
                // The whole request, including nInstance, is passed unchanged to the base class.
                if (iEDKEIExists && !bReturnDataItem)
                {
                    return base.GetDataItem(sLinkID, sDataItemName, nInstance);
                }
                #endregion EDKEI
            }
            catch (Exception exc)
            {
                // Records the failure under code ILBO0005, with the link ID, item name and
                // instance in the message.
                FillMessageObject("ezwizard : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName
                    + "\", nInstance = " + nInstance + ")", "ILBO0005", exc.Message);
                throw new Exception(exc.Message, exc);
            }
            // Reached only when iEDKEIExists is false. Callers then get String.Empty instead of
            // null.
            return sDataItemValue;
        }

        /// <summary>
        /// Counts the instances of a data item using the same rule as GetDataItem: the base class
        /// answers when iEDKEIExists is true, and zero is returned otherwise.
        /// </summary>
        public override long GetDataItemInstances(string sLinkID, string sDataItemName)
        {
            // Zero is the answer when the base class is not consulted. A caller looping over
            // instances then runs no iterations.
            long lDataItemInstances = 0;
            bool bReturnDataItemInstance = false;

            try
            {
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ezwizard ");

                #region EDKEI
                // The flag is never set in this method, so only iEDKEIExists decides whether the
                // base class is asked.
                if (iEDKEIExists && !bReturnDataItemInstance)
                {
                    return base.GetDataItemInstances(sLinkID, sDataItemName);
                }
                #endregion EDKEI
            }
            catch (Exception exc)
            {
                // Failures are recorded under code ILBO0006 and thrown again wrapped, the same way
                // as the other methods.
                FillMessageObject("ezwizard : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")", "ILBO0006", exc.Message);
                throw new Exception(exc.Message, exc);
            }
            // Reached only when iEDKEIExists is false.
            return lDataItemInstances;
        }

        /// <summary>
        /// Writes a value into a data item. The link ID is compared exactly, with case, unlike the
        /// lowercased control lookup. Example: ("ezwizardlinkid", "hdnwiz_link_int_ctrl2", 3, "42")
        /// sets m_conhdnwiz_link_int_ctrl2 to "42" at instance 0, then also passes the call to the
        /// base class if iEDKEIExists is true.
        /// </summary>
        public override void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
        {
            try
            {
                // Nothing below sets this flag to true, so even a value handled in the switch is
                // also sent to the base class when iEDKEIExists is set.
                bool bSetDataItem = false;

                // sValue is placed in the trace text as it is, so every value written here shows
                // up in the trace output when tracing is on.
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ezwizard ");

                // A null sLinkID matches no case and falls through to the checks after the switch
                // without an exception.
                switch (sLinkID)
                {
                    #region EzWizardLinkID
                    // Only this exact lowercase link ID is handled locally. "EzWizardLinkID" would
                    // skip this block and go to the base class.
                    case "ezwizardlinkid":
                        // The tests below are separate ifs rather than else-ifs. All 25
                        // comparisons run on every call, but the names differ, so at most one
                        // write happens. An unlisted item name writes nothing here.
                        if (sDataItemName == "hdnwiz_link_ctrl1")
                        {
                            // Every write in this block uses instance 0 and ignores nInstance, so
                            // only the first instance of each control can be set this way.
                            m_conhdnwiz_link_ctrl1.SetControlValue("hdnwiz_link_ctrl1", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl2")
                        {
                            m_conhdnwiz_link_ctrl2.SetControlValue("hdnwiz_link_ctrl2", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl3")
                        {
                            m_conhdnwiz_link_ctrl3.SetControlValue("hdnwiz_link_ctrl3", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl4")
                        {
                            m_conhdnwiz_link_ctrl4.SetControlValue("hdnwiz_link_ctrl4", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl5")
                        {
                            m_conhdnwiz_link_ctrl5.SetControlValue("hdnwiz_link_ctrl5", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl6")
                        {
                            m_conhdnwiz_link_ctrl6.SetControlValue("hdnwiz_link_ctrl6", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl7")
                        {
                            m_conhdnwiz_link_ctrl7.SetControlValue("hdnwiz_link_ctrl7", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl8")
                        {
                            m_conhdnwiz_link_ctrl8.SetControlValue("hdnwiz_link_ctrl8", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl9")
                        {
                            m_conhdnwiz_link_ctrl9.SetControlValue("hdnwiz_link_ctrl9", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_ctrl10")
                        {
                            m_conhdnwiz_link_ctrl10.SetControlValue("hdnwiz_link_ctrl10", sValue, 0);
                        }
                        // The date, datetime, int, num and time groups each have three controls
                        // and follow the same pattern as the ten general link controls above.
                        if (sDataItemName == "hdnwiz_link_date_ctrl1")
                        {
                            m_conhdnwiz_link_date_ctrl1.SetControlValue("hdnwiz_link_date_ctrl1", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_date_ctrl2")
                        {
                            m_conhdnwiz_link_date_ctrl2.SetControlValue("hdnwiz_link_date_ctrl2", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_date_ctrl3")
                        {
                            m_conhdnwiz_link_date_ctrl3.SetControlValue("hdnwiz_link_date_ctrl3", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_datetime_ctrl1")
                        {
                            m_conhdnwiz_link_datetime_ctrl1.SetControlValue("hdnwiz_link_datetime_ctrl1", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_datetime_ctrl2")
                        {
                            m_conhdnwiz_link_datetime_ctrl2.SetControlValue("hdnwiz_link_datetime_ctrl2", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_datetime_ctrl3")
                        {
                            m_conhdnwiz_link_datetime_ctrl3.SetControlValue("hdnwiz_link_datetime_ctrl3", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_int_ctrl1")
                        {
                            m_conhdnwiz_link_int_ctrl1.SetControlValue("hdnwiz_link_int_ctrl1", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_int_ctrl2")
                        {
                            m_conhdnwiz_link_int_ctrl2.SetControlValue("hdnwiz_link_int_ctrl2", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_int_ctrl3")
                        {
                            m_conhdnwiz_link_int_ctrl3.SetControlValue("hdnwiz_link_int_ctrl3", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_num_ctrl1")
                        {
                            m_conhdnwiz_link_num_ctrl1.SetControlValue("hdnwiz_link_num_ctrl1", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_num_ctrl2")
                        {
                            m_conhdnwiz_link_num_ctrl2.SetControlValue("hdnwiz_link_num_ctrl2", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_num_ctrl3")
                        {
                            m_conhdnwiz_link_num_ctrl3.SetControlValue("hdnwiz_link_num_ctrl3", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_time_ctrl1")
                        {
                            m_conhdnwiz_link_time_ctrl1.SetControlValue("hdnwiz_link_time_ctrl1", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_time_ctrl2")
                        {
                            m_conhdnwiz_link_time_ctrl2.SetControlValue("hdnwiz_link_time_ctrl2", sValue, 0);
                        }
                        if (sDataItemName == "hdnwiz_link_time_ctrl3")
                        {
                            m_conhdnwiz_link_time_ctrl3.SetControlValue("hdnwiz_link_time_ctrl3", sValue, 0);
                        }
                        // After the local write, the method goes on to the checks below instead of
                        // returning.
                        break;
                    #endregion EzWizardLinkID
                }
                // Values sent with the "ezeeview" link ID are dropped: neither the local controls
                // nor the base class receive them.
                if (sLinkID == "ezeeview")
                {
                    return;
                }

                #region EDKEI
                // Every link ID other than "ezeeview" reaches this point, including
                // "ezwizardlinkid" after its local write. When iEDKEIExists is false, the call
                // ends here without effect for any link ID not handled above.
                if (iEDKEIExists && !bSetDataItem)
                {
                    // Passes on the original nInstance, unlike the local writes, which always use
                    // 0.
                    base.SetDataItem(sLinkID, sDataItemName, nInstance, sValue);
                    return;
                }
                #endregion EDKEI
            }
            catch (Exception exc)
            {
                // Records the failure under code ILBO0007. The value being written is included in
                // the recorded text.
                FillMessageObject("ezwizard : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName
                    + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")", "ILBO0007", exc.Message);
                throw new Exception(exc.Message, exc);
            }
        }
        #endregion Get/Set DataItem Methods

        #region Get Variable Methods
        /// <summary>
        /// Has no variables of its own. The base class supplies the variable when iEDKEIExists is
        /// true, and null is returned otherwise.
        /// </summary>
        public override Ramco.VW.RT.Web.Controls.IGlobalVariable GetVariable(string sVariable)
        {
            try
            {
                System.Diagnostics.Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetVariable(sVariable = \"" + sVariable + "\")", "ezwizard ");

                #region EDKEI
                // Any null returned by the base class for an unknown name is passed straight
                // through to the caller.
                if (iEDKEIExists)
                {
                    return base.GetVariable(sVariable);
                }
                #endregion EDKEI
            }
            catch (Exception exc)
            {
                // Failures are recorded under code ILBO0008 before the wrapped exception is
                // thrown.
                FillMessageObject("ezwizard : GetVariable(sVariable = \"" + sVariable + "\")", "ILBO0008",
                    exc.Message);
                throw new Exception(exc.Message, exc);
            }
            // Reached only when iEDKEIExists is false. Callers must handle a null variable.
            return null;
        }
        #endregion Get Variable Methods
    }
    #endregion CIL Business Object Class - ezwizard
}

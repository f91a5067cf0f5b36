/*
 * Builds the XML response for one task run on the ezwizard screen. When the context flag
 * ICT_INLINE_TAB is exactly "1", it gets the control-info and layout elements, finds or creates
 * the ii information node, and then picks by lowercased task and tab name which controls render
 * into control-info. When the active tab cannot show a task's controls, it records the owning tab
 * as dirty in ii instead. Some wizard-tab tasks also refresh the tree, which may replace
 * nodeScreenInfo by reference before base.GetTaskData runs last. Any other flag value hands the
 * request to ObsoleteGetTaskData, and failures on either path are logged and rethrown.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Web;
using System.Web.Security;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.State;

namespace ezwizard
{
    [Serializable]
    internal sealed partial class ezwizard : CILBO
    {
        
        /// <summary>
        /// Fills the response XML for one task run on a tabbed screen. Only the active tab's
        /// controls are rendered; any other tab the task touches is added to the information node
        /// as a dirty tab. nodeScreenInfo must not be null, because the trace line and the catch
        /// block both read its OuterXml before anything else. Any exception is recorded with
        /// FillMessageObject and then rethrown.
        /// </summary>
        public override void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo)
        {
            string strOuterXML = string.Empty;
            // Elements added under nodeScreenInfo below are created from
            // nodeScreenInfo.OwnerDocument, not from this document. System.Xml only lets a node be
            // appended inside the document that created it, and appending across documents throws
            // ArgumentException.
            XmlDocument doc = new XmlDocument();

            // One try block covers both the inline path and the ObsoleteGetTaskData path. An
            // exception from either one, including from any render call or AddDirtyTab, reaches
            // the same catch and is logged under ILBO0017 before it propagates to the caller.
            try
            {
                // The message string is built before WriteLineIf checks the switch, because C#
                // evaluates arguments first. So nodeScreenInfo.OuterXml is serialized on every
                // call even with tracing off, and a null nodeScreenInfo throws here. Example: tab
                // "Wizard" and task "ezwmainscmodlsgtr" give GetTaskData(sTabName = "Wizard",
                // sTaskName = "ezwmainscmodlsgtr", nodeScreenInfo = "...") under the category
                // "ezwizard ".
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ezwizard ");

                // The inline flag comes from context, and the "as string" cast gives null when the
                // value is missing or not a string.
                string strInlineTab = GetContextValue("ICT_INLINE_TAB") as string;
                // CompareOrdinal matches only the exact text "1". A missing flag, null, " 1" or
                // "true" all go to the obsolete path below.
                if (string.CompareOrdinal(strInlineTab, "1") == 0)
                {
                    // HttpContext.Current is null outside an ASP.NET request, and the as cast
                    // yields null when the session has no SessionManager entry or holds one of
                    // another type. In either case the call on the next line throws a
                    // NullReferenceException, which the catch block logs and rethrows.
                    ISessionManager oManager = HttpContext.Current.Session["SessionManager"] as ISessionManager;
                    SessionContext oContext = oManager.GetContextObject();

                    // The owner document is the factory for new elements and the root for the
                    // XPath lookups. Elements must be created from it before they can be appended
                    // under nodeScreenInfo.
                    XmlDocument xmlDom = nodeScreenInfo.OwnerDocument;
                    XmlElement nodeControlInfo = null;
                    // Both references are set before the task switch reads them. Control-info
                    // comes from GetControlInfoElement, and the information node comes from the
                    // lookup or creation just below. Every render call and AddDirtyTab call in
                    // this run uses these same two elements.
                    XmlElement nodeInformationInfo = null;

                    //Getting CTRLI Node
                    nodeControlInfo = GetControlInfoElement(xmlDom, nodeScreenInfo);

                    // Getting the layout element - DTDesigner
                    GetLayoutControlInfoElement(xmlDom, nodeScreenInfo);

                    //Critical Error Node
                    if (xmlDom.SelectSingleNode("trpi/scri/ii") == null)
                    {
                        // The XPath is evaluated from the document root. When no ii exists there,
                        // a new one is made and appended under nodeScreenInfo, so every
                        // AddDirtyTab call in this run writes to that single node.
                        nodeInformationInfo = xmlDom.CreateElement("ii");
                        // A later trpi/scri/ii lookup finds this new ii only when nodeScreenInfo
                        // is the scri element directly under a trpi root. The lookup starts at the
                        // document, not at nodeScreenInfo.
                        nodeScreenInfo.AppendChild(nodeInformationInfo);
                    }
                    else
                    {
                        // SelectSingleNode returns the first match in document order, so when
                        // several ii elements sit under trpi/scri, all dirty tabs of this run go
                        // into the first one. The path selects only elements, so the as cast does
                        // not produce null here.
                        nodeInformationInfo = xmlDom.SelectSingleNode("trpi/scri/ii") as XmlElement;
                    }

                    // Task and tab names are lowered so the lowercase case labels match whatever
                    // case the caller sends. A null sTaskName or sTabName throws here and is
                    // reported by the catch block. A task name with no case renders nothing and
                    // marks no tab, but base.GetTaskData still runs.
                    switch (sTaskName.ToLower())
                    {
						// Pattern used by every task case: when the tab in focus owns the task's
						// controls, render them into the control-info node. Otherwise flag the
						// owning tab as dirty so its data is requested again when the user
						// switches to it.
						case "ezw_mainsctvwbusui"://'Normal
							// The tab names inside each inner switch are the tabs that own the
							// task's controls. Renaming a tab means changing both the case label
							// and the AddDirtyTab string.
							switch (sTabName.ToLower())
						{ 
                            // Matching uses the lowered name, so "Wizard" or "WIZARD" from the
                            // caller reaches this label. "wizard1" is a separate tab name and
                            // falls to the default.
                            case "wizard":
							   // Single-value fields use RenderType.CONTEXT and grids use
							   // RenderType.MULTIRECORD. Each control has one mode only.
							   m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // The grids are rendered after the seven single-value fields. This
							   // set leaves out the module list grid, which the link and detail
							   // tasks further down place between these two grids.
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
                               // The tree fills itself from the shared context items and may
                               // change nodeScreenInfo, since both are passed by ref. It is called
                               // after the plain controls, and base.GetTaskData below sees
                               // whatever node it leaves behind.
                               m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
							   // This break leaves only the inner tab switch. The outer break
							   // after the inner switch is still needed, because C# does not let
							   // one case section fall into the next.
							   break;
                            // Any lowered tab name other than "wizard" lands here, including an
                            // empty string. Example: sTabName "Favorites" lowers to "favorites",
                            // so no control is rendered and only the wizard tab is flagged for a
                            // later refresh.
                            default:
                                // Only the owning tab is flagged. The active tab is left alone
                                // because it was not asked for this data.
                                AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
        						break;
						}
						// Ends this task's case in the outer switch. Control then goes straight to
						// base.GetTaskData after the switch.
						break;
                        // Same control set and tree refresh as the first task, so the wizard tab
                        // looks the same whichever of these tasks ran.
                        case "ezwmainscapplsrtr":
							// ToLower without arguments follows the current culture, so matching
							// depends on it. Under a Turkish culture, for example, "WIZARD" lowers
							// to a dotless i and matches no label. That sends the request to the
							// default, which flags the wizard tab and renders nothing.
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   // The tree receives sTabName and sTaskName as the caller sent them,
							   // not lowered, together with the shared context items by reference.
							   // Anything it changes in htContextItems is visible to code that
							   // runs after it in this request.
							   m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
							   break;
							   // Same default as the first task: only the wizard tab is flagged,
							   // and nothing is rendered into control-info.
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // The full wizard set with the tree refresh appears in six places: this
                        // task, ezw_mainsctvwbusui, ezwmainscapplsrtr, ezwmainscinbox_tr,
                        // ezwmainscmodlsatr and the wizard branch of ezwmainscsaveltr. A change to
                        // that set has to be made in each place to keep the wizard tab output
                        // alike.
                        case "ezwmainscapplseui":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}
						break;
                        // Only grids are sent here. Unlike the tasks above, the module list grid
                        // is included and the header text fields and the tree are not.
                        case "ezwmainscapplsmlk":
							switch (sTabName.ToLower())
						{ 
                            case "wizard":
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   // The module list grid goes between the application list and
							   // activity grids. The same three grids, in the same order, close
							   // ezwmainscapplsdtr, ezwmainsclnkmanlk and ezwmainscmodlsdtr.
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
        						break;
						}

						break;
                        // This task refreshes the business process, the wizard header and three
                        // grids, but not the tree. The tree keeps its earlier content.
                        case "ezwmainscapplsdtr":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   // ezwmainsclnkmanlk and ezwmainscmodlsdtr send these same six
							   // controls in this order, so the three tasks give the wizard tab
							   // identical output.
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // Only the module list grid is re-rendered. The rest of the wizard tab is
                        // left as the client already has it.
                        case "ezwmainscbtngovtr":
							// ezwmainscmodlsgtr and ezwmainscmodlstui also refresh only the module
							// list. Each has the same single render call and the same wizard
							// default.
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // Tasks that target the wizard1 tab carry the new-wizard fields, including
                        // the hidden activity, wizard and type keys. Those keys must travel with
                        // the visible fields so later tasks can read them back.
                        case "ezwmainsccreatetr":
							switch (sTabName.ToLower())
						{ 

							// On wizard1 the single-value controls come first and the multi-record
							// grids after them. Every wizard1 task here keeps that order.
							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // Only this task sends this control. It goes out in multi-record
							   // mode, ahead of the step grid.
							   m_condspwizard_hdn_ctrl.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    // Flagging "wizard1" leaves the "wizard" tab alone. The two are
							    // different tabs with separate control sets, and this task flags
							    // only wizard1.
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // This task sends only the wizard name and description and the activity
                        // grid. The business process fields, the application list and the tree are
                        // not part of this response.
                        case "ezwmainscsctwiztr":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // The inbox tasks mark myinbox as dirty, not wizard, because the message
                        // grid is owned by myinbox.
                        case "ezwmainscdelet1ui":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   // The message grid is the only control this task sends.
							   // ezwmainscilbo_lui, ezwmainscmesevbtn and ezwmainscselmottr send
							   // exactly the same on myinbox.
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // The header text control is rendered before the tab switch, so it is sent
                        // no matter which tab is active. The tab-specific fields follow only when
                        // myinbox is active.
                        case "ezwmainsccrtmodtr":
							m_contxthdrtextctrl.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);

							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   // The default checkbox, the comment and the message grid form the
							   // inbox set that ezwmainscdeletctr, ezwmainscgetmestr,
							   // ezwmainscsystemtr and ezwmainscperfortr also send. Renaming one
							   // of these controls means changing every one of those tasks.
							   m_conchksetasdefault1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomment1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // Favorites tasks render either the favorites grid, the category grid, or
                        // both, depending on the task. The category grid is kept separate so a
                        // category refresh does not resend the favorites list.
                        case "ezwmainsctabfettr":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   // Only the favorites grid is sent. ezwmainscezwz_vtr and
							   // ezwmainscfetchetr render the same single grid with the same
							   // favorites default.
							   m_conmlfavgrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        // This is the only task that renders both favorites grids. The category
                        // grid is written first, so it comes before the favorites grid inside
                        // control-info.
                        case "ezwmainscdeletbtr":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_conmlcategorygrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlfavgrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        // Same myinbox output as ezwmainscgetmestr and ezwmainscsystemtr. It lacks
                        // the header text that ezwmainsccrtmodtr and ezwmainscperfortr write
                        // before their tab switch.
                        case "ezwmainscdeletctr":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conchksetasdefault1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomment1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // Menu map tasks render into the menumap tab. Another tab that is active
                        // just causes menumap to be flagged.
                        case "ezwmainscdeletetr":
							switch (sTabName.ToLower())
						{ 

							// The menu grid is the only control this task renders.
							// ezwmainscfetchptr also targets menumap but renders the roledetail
							// grid instead.
							case "menumap":
							   m_conmlmenu.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "menumap");
							break;
						}

						break;
                        // Favorites grid only, like ezwmainsctabfettr. When another tab is active,
                        // favorites is flagged and nothing is sent.
                        case "ezwmainscezwz_vtr":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_conmlfavgrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        // Category grid only. ezwmainscresetvbtn and ezwmainscsaveusevbtn send the
                        // same grid alone, while ezwmainscdeletbtr adds the favorites grid after
                        // it.
                        case "ezwmainscfetch1tr":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_conmlcategorygrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
        						break;
						}

						break;
                        // This task sends only a single-value message count. The message grid is
                        // not rendered here, so the count and the grid are refreshed by different
                        // tasks.
                        case "ezwmainscfetchatr":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_contxtmessagecount.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // The update-details grid belongs to the menutag tab, so this task marks
                        // menutag when another tab is active.
                        case "ezwmainscfetchstr":
							switch (sTabName.ToLower())
						{ 

							// The update-details grid is the only control this task sends, in
							// multi-record mode.
							case "menutag":
							   m_conmlupdatedetailsgrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "menutag");
							break;
						}

						break;
                        // Preference details are rendered only on the preference tab. This is the
                        // only task that refers to that tab.
                        case "ezwmainscfetchmtr":
							switch (sTabName.ToLower())
						{ 

							case "preference":
							   m_conmlpreferencedetails.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "preference");
							break;
						}

						break;
                        // The role details grid is sent on myinbox. The roledetail grid of
                        // ezwmainscfetchptr is a different control and belongs to menumap.
                        case "ezwmainscfetchrtr":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conmlroledetails.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // A third task that sends only the favorites grid, identical in output to
                        // ezwmainsctabfettr and ezwmainscezwz_vtr.
                        case "ezwmainscfetchetr":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_conmlfavgrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        case "ezwmainscfetchptr":
							switch (sTabName.ToLower())
						{ 

							// This renders roledetail, a different control from the roledetails
							// grid the myinbox task above uses.
							case "menumap":
							   m_conmlroledetail.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "menumap");
							break;
						}

						break;
                        // Another copy of the inbox set of checkbox, comment and message grid.
                        // Changes to those three controls must be repeated here as well.
                        case "ezwmainscgetmestr":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conchksetasdefault1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomment1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // This task sends only the activity name, the list-edit text and the
                        // activity description on wizard1. It leaves the wizard keys and grids
                        // untouched.
                        case "ezwmainscwizadltr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // No other case renders the list-edit text box.
							   m_contxtilbo_listedit.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscilbo_lui":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // This task renders the full wizard tab set with the tree refresh, not any
                        // inbox control. With myinbox active, for example, nothing is rendered and
                        // the wizard tab is flagged.
                        case "ezwmainscinbox_tr":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // Same six controls in the same order as ezwmainscapplsdtr and
                        // ezwmainscmodlsdtr, with no tree refresh.
                        case "ezwmainsclnkmanlk":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // One of the six places with the full wizard set and the tree refresh. It
                        // matches ezw_mainsctvwbusui control for control.
                        case "ezwmainscmodlsatr":
							switch (sTabName.ToLower())
						{ 
                            case "wizard":
							   m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // Third task with the six-control wizard set and no tree, matching
                        // ezwmainscapplsdtr.
                        case "ezwmainscmodlsdtr":
							switch (sTabName.ToLower())
						{ 
                            case "wizard":
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        case "ezwmainscmodlsgtr":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // Only the step grid is sent here, not the wizard grid, so the wizard grid
                        // is not part of this response.
                        case "ezwmainscmodlsmtr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // Here the subscription level radio is sent together with the
							   // wizard1 fields, but only while wizard1 is active.
							   m_conradsubscriptionlevel.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Activity name, activity key and activity description only.
                        // ezwmainscnew_athp and ezwmainscsaveprtr send the same three controls in
                        // this order.
                        case "ezwmainscmodlsstr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscmodlstui":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   m_conmlmodulelistml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
                        // These eight controls are also exactly what ezwmainscstepedlk,
                        // ezwmainscupdatesstr and ezwmainscwizadelk send: seven single-value
                        // fields with the hidden keys, then the step grid without the wizard grid.
                        case "ezwmainscnew_aitr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscnew_athp":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Message grid only on myinbox, the same as ezwmainscdelet1ui.
                        case "ezwmainscmesevbtn":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        case "ezwmainscperfortr":
							// Rendered before the tab switch, so the header text goes out even
							// when myinbox is not the tab in focus.
							m_contxthdrtextctrl.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);

							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conchksetasdefault1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomment1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // Sends only the category grid on the favorites tab.
                        case "ezwmainscresetvbtn":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_conmlcategorygrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        // Only this task sends the favorites content text. It is a single-value
                        // field, not one of the favorites grids.
                        case "ezwmainscsave1tr":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_contxtfavoritescontent.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        case "ezwmainscsavefatr":
							// The subscription level is sent on every run of this task, whichever
							// tab is active. The favorites fields are added only on the favorites
							// tab.
							m_conradsubscriptionlevel.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);

							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_contxtactivitynamefav.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtshortcutkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        // These hidden customer and project values and the header text are
                        // rendered for every tab before the switch, because each tab below depends
                        // on them. This task spans six tabs, so the active tab renders its own
                        // header and the other five are marked dirty. For example, with active tab
                        // "notepad", bookmark, businessprocess, myinbox, mytools and wizard are
                        // flagged.
                        case "ezwmainscsaveltr":
							m_conhdnhdncustomer.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							m_conhdnhdnproject.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							m_conhdnprj_hdn_ctrl.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							m_contxtmhdrc1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);

							switch (sTabName.ToLower())
						{ 
                            // Every case in this switch lists the other five tabs. Adding a
                            // seventh tab means adding it to each case and to the default.
                            case "bookmark":
							   // Each tab branch renders its own header control first and then
							   // flags the other five tabs. With bookmark active, only this header
							   // and the four controls before the switch reach control-info.
							   m_contxtbmhdrc1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   AddDirtyTab(xmlDom, nodeInformationInfo, "businessprocess");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "mytools");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "notepad");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							   break;
							case "businessprocess":
							   m_contxtbphdrsec1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   AddDirtyTab(xmlDom, nodeInformationInfo, "bookmark");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "mytools");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "notepad");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							   break;
							case "myinbox":
							   // The inbox tab carries the search filters, the view-by choice, the
							   // comment and the message grid. All of them are sent together so
							   // the filter fields and the grid agree.
							   m_conchkchksearchsubonly.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conchksetasdefault1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbcmbsearchby.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbcmbviewby.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcmbsearchfromdate.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcmbsearchtodate.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomment1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtperformedaction.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttxtviewby.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   AddDirtyTab(xmlDom, nodeInformationInfo, "bookmark");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "businessprocess");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "mytools");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "notepad");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							   break;
							case "mytools":
							   m_contxttoolshdrc1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   AddDirtyTab(xmlDom, nodeInformationInfo, "bookmark");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "businessprocess");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "notepad");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							   break;
							case "notepad":
							   m_contxtnphdrc1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   AddDirtyTab(xmlDom, nodeInformationInfo, "bookmark");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "businessprocess");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "mytools");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							   break;
							// The wizard branch renders the same set as the standalone wizard
							// tasks, so it is one of the six places to keep aligned with them.
							case "wizard":
							   m_concmbapplsthdr_viewtype.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_concmbmodlst_businessprocess.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtapplsthdr_viewtext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcrtwizhdr_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtmodlst_businessprocesstxt.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxttvwbusinessprocesstreenodeid.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlselmod_list_activityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   // The tree refresh comes before the dirty-tab calls. As in the
							   // other tree tasks, nodeScreenInfo may be changed by ref before
							   // base.GetTaskData runs.
							   m_conTree.GetTaskData_Tree(ref htContextItems, sTabName, sTaskName, ref nodeScreenInfo);
							   // AddDirtyTab still receives the xmlDom and nodeInformationInfo
							   // taken before the tree call. The flags therefore go into the same
							   // ii even if GetTaskData_Tree replaced nodeScreenInfo.
							   AddDirtyTab(xmlDom, nodeInformationInfo, "bookmark");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "businessprocess");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "mytools");
							   AddDirtyTab(xmlDom, nodeInformationInfo, "notepad");
							   break;
							// With no matching tab, all six tabs are flagged and nothing is
							// rendered.
							default:
							    // The four controls rendered before this switch still reach
							    // control-info; only the tab-specific fields are skipped. Example:
							    // active tab "favorites" matches none of the six labels, so all
							    // six tabs are flagged in one run.
							    AddDirtyTab(xmlDom, nodeInformationInfo, "bookmark");
							    AddDirtyTab(xmlDom, nodeInformationInfo, "businessprocess");
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							    AddDirtyTab(xmlDom, nodeInformationInfo, "mytools");
							    AddDirtyTab(xmlDom, nodeInformationInfo, "notepad");
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}
						break;
                        // This task, ezwmainscuserwitr and ezwmainscwizarllk send the same six
                        // controls: no activity, wizard or type keys, but both the wizard and step
                        // grids.
                        case "ezwmainscsavepltr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // The wizard grid appears only in some wizard1 tasks. Where it is
							   // absent, the client's existing wizard rows are not resent.
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Three activity controls only. The wizard name, the description and the
                        // wizard and type keys are not sent.
                        case "ezwmainscsaveprtr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // The same nine controls are also sent by ezwmainscsaveritr,
                        // ezwmainscstepdilk, ezwmainscsteplalk, ezwmainsctskwizlk,
                        // ezwmainscwiz_fitr, ezwmainscwizadstr and ezwmainscwizarulk: seven
                        // single-value fields with the keys, then the wizard and step grids.
                        case "ezwmainscsaveqtr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscsaveritr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscsaveusevbtn":
							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_conmlcategorygrid.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        // Same output as ezwmainscsavefatr. The subscription level goes out before
                        // the tab switch, and the favorite activity name and shortcut key follow
                        // only on favorites.
                        case "ezwmainscsaveustr":
							m_conradsubscriptionlevel.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);

							switch (sTabName.ToLower())
						{ 

							case "favorites":
							   m_contxtactivitynamefav.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtshortcutkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "favorites");
							break;
						}

						break;
                        case "ezwmainscselmottr":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        case "ezwmainscstepdilk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Five controls, with no hidden keys and no wizard grid. ezwmainscvalidatr
                        // sends the identical set.
                        case "ezwmainscstepdllk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Same eight controls as ezwmainscnew_aitr: the keys and the step grid,
                        // but no wizard grid.
                        case "ezwmainscstepedlk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscsteplalk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // The inbox set again, identical to ezwmainscgetmestr.
                        case "ezwmainscsystemtr":
							switch (sTabName.ToLower())
						{ 

							case "myinbox":
							   m_conchksetasdefault1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomment1.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlmessageml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "myinbox");
							break;
						}

						break;
                        // No other task sends these four single-value fields. ezwmainscfetchstr
                        // also targets menutag but sends only its grid.
                        case "ezwmainsctagtr":
							switch (sTabName.ToLower())
						{ 

							case "menutag":
							   m_contxtactivityname3.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtcomponentname2.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtilboname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtlaunchdatetime.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "menutag");
							break;
						}

						break;
                        case "ezwmainsctskwizlk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // This task sends only the hidden step-navigation values: from/current
                        // step, launch target, return text and parameters, and the wizard group,
                        // name and step. No visible field or grid is rendered.
                        case "ezwmainscupdatetr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   // All fourteen hidden values are rendered in context mode. On any
							   // other tab none of them is sent, and only wizard1 is flagged.
							   m_conhdnfrom_step_current_ilbo.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnfrom_step_current_tab.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnfrom_step_start_ilbo.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnfrom_wizard_step.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnfrom_wizard_step_seq.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnlaunch_activity.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnlaunch_component.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnlaunch_ui.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnreturn_displaytext.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnreturn_header_param.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_group_name.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_name.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_step_name.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_step_seq.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Sends only the application list grid. The module and activity grids that
                        // other wizard-tab tasks send with it are left out.
                        case "ezwmainscupdatltr":
							switch (sTabName.ToLower())
						{ 

							case "wizard":
							   // Only the application list grid is refreshed.
							   m_conmlapplist_ml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard");
							break;
						}

						break;
						// Eight controls without the wizard grid, the same as ezwmainscnew_aitr.
						case "ezwmainscupdatesstr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Ten controls, including the activity grid. ezwmainscwizaratr and
                        // ezwmainscwizarnlk send the same ten in the same order.
                        case "ezwmainscupdatevtr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlactivityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // This task renders nothing and marks no tab dirty on any tab. It still
                        // falls through to base.GetTaskData.
                        case "ezwmainsczwzrztr":
							switch (sTabName.ToLower())
						{ 

						    // A switch with only a default section runs that section for every
						    // tab. sTabName.ToLower is still evaluated first, so a null tab name
						    // throws here even though the switch does nothing.
						    default:
							break;
						}

						break;
                        // Same as the validation task below, plus the wizard grid.
                        case "ezwmainscuserwitr":
                            switch (sTabName.ToLower())
                            { 

                                case "wizard1":
                                    m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
                                    m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
                                    m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
                                    m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
                                    m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
                                    m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
                                    break;
                                default:
                                    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
                                    break;
                            }

                            break;
                        case "ezwmainscvalidatr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscwiz_fitr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Same eight controls as ezwmainscnew_aitr and ezwmainscstepedlk.
                        case "ezwmainscwizadelk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscwizadstr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscwizaratr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // The activity grid is sent only by this task and two others
							   // (ezwmainscupdatevtr and ezwmainscwizarnlk). It is rendered before
							   // the wizard and step grids.
							   m_conmlactivityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Six controls without keys, matching ezwmainscsavepltr and
                        // ezwmainscuserwitr.
                        case "ezwmainscwizarllk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscwizarnlk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlactivityml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        case "ezwmainscwizarptr":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // This task sends the wizard name as a display control, not as the
							   // text box the other wizard1 tasks send. It carries no activity
							   // key.
							   m_condspnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   // This is the only wizard1 task that sends the wizard grid without
							   // the step grid.
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                        // Last of the eight tasks that share the nine-control wizard1 set also
                        // sent by ezwmainscsaveqtr.
                        case "ezwmainscwizarulk":
							switch (sTabName.ToLower())
						{ 

							case "wizard1":
							   m_condspnew_activityname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_activitykey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnnew_wizardkey.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conhdnwizard_type_key.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_activitydesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizarddesc.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_contxtnew_wizardname.RenderAsXML(RenderType.CONTEXT, nodeControlInfo);
							   m_conmlwizardml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   m_conmlwizardstepml.RenderAsXML(RenderType.MULTIRECORD, nodeControlInfo);
							   break;
							   default:
							    AddDirtyTab(xmlDom, nodeInformationInfo, "wizard1");
							break;
						}

						break;
                    }
                    // Base processing runs after the controls have been rendered and dirty tabs
                    // recorded, so it sees the filled control-info and information nodes. It runs
                    // for every task name, including ones no case matches.
                    base.GetTaskData(sTabName, sTaskName, nodeScreenInfo);
                }
                //Screen is not Inline, Obsolete the custom Methods with GetTaskData_Internal Stuff.
                else
                {
                    #pragma warning disable 612, 618
                    // This path does none of the inline setup: no control-info, layout or ii
                    // lookup, and no base.GetTaskData call here. ObsoleteGetTaskData receives the
                    // names as the caller sent them, not lowered.
                    ObsoleteGetTaskData(sTabName, sTaskName, nodeScreenInfo);
                    #pragma warning restore 612, 618
                }

            }
            catch (Exception ex)
            {
                // The failure is logged with the same parameter text as the trace line, under
                // message code ILBO0017. If nodeScreenInfo is null, building this text throws too
                // and replaces the original exception.
                FillMessageObject("ezwizard : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )", "ILBO0017", ex.Message);
                // A new exception keeps the original message and sets the original as
                // InnerException, so callers see the same text and can still reach the first stack
                // trace.
                throw new Exception(ex.Message, ex);
            }

        }

    }
}

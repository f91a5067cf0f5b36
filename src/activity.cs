/*
 * Keeps the page objects (ILBOs) for one activity of a component, along with a set of named
 * context values. GetILBO creates one instance per known code on first request and returns that
 * same instance until DisposeILBO drops it. GetILBOEx keeps a separate instance for each index, in
 * dictionaries keyed by index minus one, and DisposeILBOEx removes one entry or clears them all.
 * Codes not handled here go to the base class. Each public method writes a trace line when info
 * tracing is on; on an exception it records an error in the session's message object through
 * FillMessageObject and then rethrows.
 */
using System ;
using System.Diagnostics ;
using System.Collections.Generic;
using System.Web;
using Ramco.VW.RT.Web.Core ;
using Ramco.VW.RT.State ;

namespace ezwizard {
	[Serializable]
	public class activity : CActivity {
		/// <summary>
		/// Holds the values for GetContextValue and SetContextValue; because the class is marked
		/// Serializable, these values must themselves be serializable if the activity is ever
		/// serialized.
		/// </summary>
		private Dictionary<string, object> htContextItems = new Dictionary<string, object>();
		/// <summary>
		/// These single-instance fields stay null until GetILBO first asks for their code, and go
		/// back to null after DisposeILBO.
		/// </summary>
		private ezwizacthelp m_oezwizacthelp; 
		private ezwizard m_oezwizard; 
		private ezwizard_linkui m_oezwizard_linkui; 
		private managefavourites m_omanagefavourites; 
		/// <summary>
		/// Per-index instances for GetILBOEx, keyed by the caller's index minus one, so index 1 is
		/// stored under key 0.
		/// </summary>
		private Dictionary<long, ezwizacthelp> m_oezwizacthelp_Cyclic = new Dictionary<long, ezwizacthelp>(); 
		private Dictionary<long, ezwizard> m_oezwizard_Cyclic = new Dictionary<long, ezwizard>(); 
		private Dictionary<long, ezwizard_linkui> m_oezwizard_linkui_Cyclic = new Dictionary<long, ezwizard_linkui>(); 
		private Dictionary<long, managefavourites> m_omanagefavourites_Cyclic = new Dictionary<long, managefavourites>(); 

		/// <summary>
		/// Default constructor
		/// </summary>
		public activity()
		{
			// These names identify the activity to the base class and runtime; the values are
			// taken as they stand.
			this.ComponentName = "ezWizard";
			this.ActivityName = "ezwizard";
		}

		
		/// <summary>
		/// Get the instance of ILBO
		/// </summary>
		/// <param name="sILBOCode">ILBO Name as defined in Harbour</param>
		/// <returns>ILBO Instance</returns> 
 		public override Ramco.VW.RT.Web.Core.IILBO GetILBO( string sILBOCode )
		{
			try
			{
				// The message is built and written only when the activity trace switch has info
				// level on.
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetILBO( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch( sILBOCode )
				{
					case "ezwizacthelp":
					{
						// Lazy creation means repeated calls return the same object, so any state
						// it holds carries over until DisposeILBO is called for this code.
						if( m_oezwizacthelp == null )
						{
							m_oezwizacthelp = new ezwizacthelp();
						}
						return m_oezwizacthelp;
					}

					case "ezwizard":
					{
						if( m_oezwizard == null )
						{
							m_oezwizard = new ezwizard();
						}
						return m_oezwizard;
					}

					case "ezwizard_linkui":
					{
						if( m_oezwizard_linkui == null )
						{
							m_oezwizard_linkui = new ezwizard_linkui();
						}
						return m_oezwizard_linkui;
					}

					case "managefavourites":
					{
						if( m_omanagefavourites == null )
						{
							m_omanagefavourites = new managefavourites();
						}
						return m_omanagefavourites;
					}

					// Codes not listed above are left to the base class, which decides what to
					// return or throw.
					default:
						return(base.GetILBO( sILBOCode ));
				}
			}
			catch( Exception exp )
			{
				// On failure an Act0001 message is added to the session first, then the exception
				// is rethrown wrapped, with the original kept as the inner exception.
				FillMessageObject("activity : GetILBO( sILBOCode = \"" + sILBOCode + "\")", "Act0001", exp.Message);
				throw new Exception( exp.Message, exp );
			}
		}


		/// <summary>
		/// Perform cleanup operations within the ILBO
		/// </summary>
		/// <param name="sILBOCode" ILBO Name as defined in Harbour></param>
		public override void DisposeILBO( string sILBOCode )
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "DisposeILBO( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch( sILBOCode )
				{
			  	   	case "ezwizacthelp":
						// Clearing the field lets the next GetILBO build a fresh instance;
						// disposing a code that was never created does nothing.
						if( m_oezwizacthelp != null )
						{
							m_oezwizacthelp = null;
						}
						break;

			  	   	case "ezwizard":
						if( m_oezwizard != null )
						{
							m_oezwizard = null;
						}
						break;

			  	   	case "ezwizard_linkui":
						if( m_oezwizard_linkui != null )
						{
							m_oezwizard_linkui = null;
						}
						break;

			  	   	case "managefavourites":
						if( m_omanagefavourites != null )
						{
							m_omanagefavourites = null;
						}
						break;

			  	   	// Unknown codes are passed to the base so its own cleanup still runs.
			  	   	default:
						base.DisposeILBO( sILBOCode );
						break;
				}
			}
			catch( Exception exp )
			{
				FillMessageObject("activity : DisposeILBO( sILBOCode = \"" + sILBOCode + "\")", "Act0002", exp.Message);
				throw new Exception( exp.Message, exp );
			}
		}


		/// <summary>
		/// Get the instance of ILBO of type composite/cyclic
		/// </summary>
		/// <param name="sILBOCode">ILBO Name as defined in Harbour</param>
		/// <param name="lILBOIndex">Index of the ILBO</param>
		/// <returns>ILBO Instance</returns> 
 		public override Ramco.VW.RT.Web.Core.IILBO GetILBOEx( string sILBOCode, long lILBOIndex)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch( sILBOCode )
				{
					case "ezwizacthelp":
					{
						// Example: GetILBOEx("ezwizard", 3) looks up key 2 and creates it if
						// absent; index 0 gives key -1, which this dictionary also accepts.
						if( ! m_oezwizacthelp_Cyclic.ContainsKey( lILBOIndex -1))
						{
							m_oezwizacthelp_Cyclic.Add( lILBOIndex -1, new ezwizacthelp());
						}
						return m_oezwizacthelp_Cyclic[lILBOIndex -1];
					}

					case "ezwizard":
					{
						if( ! m_oezwizard_Cyclic.ContainsKey( lILBOIndex -1))
						{
							m_oezwizard_Cyclic.Add( lILBOIndex -1, new ezwizard());
						}
						return m_oezwizard_Cyclic[lILBOIndex -1];
					}

					case "ezwizard_linkui":
					{
						if( ! m_oezwizard_linkui_Cyclic.ContainsKey( lILBOIndex -1))
						{
							m_oezwizard_linkui_Cyclic.Add( lILBOIndex -1, new ezwizard_linkui());
						}
						return m_oezwizard_linkui_Cyclic[lILBOIndex -1];
					}

					case "managefavourites":
					{
						if( ! m_omanagefavourites_Cyclic.ContainsKey( lILBOIndex -1))
						{
							m_omanagefavourites_Cyclic.Add( lILBOIndex -1, new managefavourites());
						}
						return m_omanagefavourites_Cyclic[lILBOIndex -1];
					}

					default:
						return(base.GetILBOEx( sILBOCode, lILBOIndex ));
				}
			}
			catch( Exception exp )
			{
				// This reuses the same error code as GetILBO, so the method name in the message is
				// what tells the two apart.
				FillMessageObject("activity : GetILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Act0001", exp.Message);
				throw new Exception( exp.Message, exp );
			}
		}


		/// <summary>
		/// Perform cleanup operations within the ILBO
		/// </summary>
		/// <param name="sILBOCode" ILBO Name as defined in Harbour></param>
		/// <param name="lILBOIndex" Index of the ILBO></param>
		public override void DisposeILBOEx( string sILBOCode, long lILBOIndex)
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "DisposeILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Activity ");
				switch( sILBOCode )
				{
			  	   	case "ezwizacthelp":
						// A positive index removes only key index-1, for example 2 removes key 1;
						// an index of zero or less clears every instance of this code. Removing a
						// key that is absent is not an error, and an entry stored under key -1
						// goes away only through a clear.
						if (lILBOIndex > 0) 
						{
						    m_oezwizacthelp_Cyclic.Remove (lILBOIndex -1); 
						}
						else 
						{
						   m_oezwizacthelp_Cyclic.Clear();
						}
						break;

			  	   	case "ezwizard":
						if (lILBOIndex > 0) 
						{
						    m_oezwizard_Cyclic.Remove (lILBOIndex -1); 
						}
						else 
						{
						   m_oezwizard_Cyclic.Clear();
						}
						break;

			  	   	case "ezwizard_linkui":
						if (lILBOIndex > 0) 
						{
						    m_oezwizard_linkui_Cyclic.Remove (lILBOIndex -1); 
						}
						else 
						{
						   m_oezwizard_linkui_Cyclic.Clear();
						}
						break;

			  	   	case "managefavourites":
						if (lILBOIndex > 0) 
						{
						    m_omanagefavourites_Cyclic.Remove (lILBOIndex -1); 
						}
						else 
						{
						   m_omanagefavourites_Cyclic.Clear();
						}
						break;

			  	   	default:
						// Other codes go to the base implementation with the original, unshifted
						// index.
						base.DisposeILBOEx( sILBOCode, lILBOIndex );
						break;
				}
			}
			catch( Exception exp )
			{
				FillMessageObject("activity : DisposeILBOEx( sILBOCode = \"" + sILBOCode + "\")", "Act0002", exp.Message);
				throw new Exception( exp.Message, exp );
			}
		}


		/// <summary>
		/// Used to get value of the user defined variables, that are stored in the session
		/// </summary>
		/// <param name="sContextName">Name of the user defined variable</param>
		/// <returns>Value of the user defined variable</returns>
		public override object GetContextValue( string sContextName )
		{
			try
			{
				Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "GetContextValue(sContextName = \"" + sContextName + "\")", "Activity ");
				// A name that was never set makes the indexer throw KeyNotFoundException, and a
				// null name throws ArgumentNullException; either one is recorded as Act0003 and
				// rethrown.
				return htContextItems[sContextName];
			}
			catch( Exception exp )
			{
				FillMessageObject("activity : GetContextValue(sContextName = \"" + sContextName + "\")", "Act0003", exp.Message);
				throw new Exception( exp.Message, exp );
			}
		}


		/// <summary>
		/// Used to store user defined variables in the session.
		/// </summary>
		/// <param name="sContextName">Name of the user defined variable</param>
		/// <param name="sContextValue">Value to be stored in the variable</param>
		public override void SetContextValue( string sContextName, object sContextValue )
		{
			try
			{
                Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = "+sContextValue + ")", "activity  ");
				// Assigning through the indexer adds a new name or overwrites an existing one, so
				// setting the same name twice is not an error, unlike Dictionary.Add.
				htContextItems[sContextName] = sContextValue;
			}
			catch (Exception exp)
			{
				// The value is concatenated into the message, so its ToString output ends up in
				// both the trace line and the error text.
				FillMessageObject( "activity : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = "+sContextValue + ")", "Act0004", exp.Message);
				throw new Exception(exp.Message, exp);
			}
		}

		/// <summary>
		/// Fill the error message object.
		/// </summary>
		/// <param name="sMethod">Method Name</param>
		/// <param name="sErrNumber">Error Number</param>
		/// <param name="sErrMessage">Error Message</param>
		private void FillMessageObject( string sMethod, string sErrNumber, string sErrMessage )
		{
			ISessionManager oSessionManager;
			IMessage oMessage;
			try
			{
		        Trace.WriteLineIf(SessionManager.m_ILActTraceSwitch.TraceInfo, "FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber =\"" + sErrNumber + "\", sErrMessage = \"" + sErrMessage + "\")", "activity  ");


				// This needs a current HTTP context whose session holds a "SessionManager" entry;
				// if either is missing, the exception is caught below.
				oSessionManager = (ISessionManager)HttpContext.Current.Session["SessionManager"];
				oMessage = oSessionManager.GetMessageObject();
				// The error number, message text and method description all come straight from the
				// caller.
				oMessage.AddMessage( sErrNumber, sErrMessage, sMethod, string.Empty, "5");
			}
			catch ( Exception exp )
			{
				// Failures here are only traced at error level and never rethrown, so the calling
				// method still goes on to throw its own wrapped exception.
				Trace.WriteLineIf( SessionManager.m_ILActTraceSwitch.TraceError, exp.Message, "activity : FillMessageObject(sMethod = \"" + sMethod + "\", sErrNumber = \"" + sErrNumber + "\",  sErrMessage = \"" + sErrMessage + "\")" );
			}
		}
	}
}

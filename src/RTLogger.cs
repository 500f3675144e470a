/*
 * Logs each Fiddler session's id, full URL and response code through log4net, prefixing "#" before
 * a response is handled and "*" before an error is returned, and logs extension load and unload.
 */
using System.Reflection;
using System.Security.AccessControl;
using System.Timers;

using log4net;
using log4net.Appender;
using log4net.Layout;

using Fiddler;

namespace RTLogger
{
	public class RTLogger : Fiddler.IAutoTamper, Fiddler.IFiddlerExtension
	{
		/// <summary>
		/// The logger is named after this class, so log4net configuration for that name controls
		/// all output here.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


		#region IFiddlerExtension Members

		public void AutoTamperRequestAfter(Session oSession)
		{}

		public void AutoTamperRequestBefore(Session oSession)
		{}

		public void AutoTamperResponseAfter(Session oSession)
		{}

		public void AutoTamperResponseBefore(Session oSession)
		{
			log.InfoFormat("#{0}\t{1}\t{2}", oSession.id, oSession.fullUrl, oSession.responseCode);
		}

		public void OnBeforeReturningError(Session oSession)
		{
			log.InfoFormat("*{0}\t{1}\t{2}", oSession.id, oSession.fullUrl, oSession.responseCode);
		}

		public void OnBeforeUnload()
		{
			log.Info("RTLogger Unloading");
		}

		public void OnLoad()
		{
			log.Info("RTLogger Loading");
			// The alert appears only when Info-level logging is enabled.
			if (log.IsInfoEnabled)
				FiddlerApplication.AlertUser("RTLogger", "Logging is enabled");
		}

		#endregion
	}

}

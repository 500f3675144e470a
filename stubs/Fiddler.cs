// A stand-in for Fiddler. Input lines: "URL STATUS", or "URL" unreachable (502).
using System;

namespace Fiddler
{
	public interface IFiddlerExtension
	{
		void OnLoad();
		void OnBeforeUnload();
	}

	public interface IAutoTamper : IFiddlerExtension
	{
		void AutoTamperResponseBefore(Session oSession);
		void OnBeforeReturningError(Session oSession);
	}

	public class Session
	{
		public int id, responseCode;
		public string fullUrl;
	}

	public static class FiddlerApplication
	{
		public static void AlertUser(string title, string message)
		{
			Console.WriteLine(title + ": " + message);
		}

		/// <summary>
		/// Unlike real Fiddler, this stub creates the extension type named in args[0] and replays
		/// standard input lines as sessions.
		/// </summary>
		static void Main(string[] args)
		{
			var oExtension = (IAutoTamper)Activator.CreateInstance(Type.GetType(args[0]));
			oExtension.OnLoad();
			string sLine;
			for (int i = 1; (sLine = Console.ReadLine()) != null; i++)
			{
				string[] parts = sLine.Split(' ');
				Session oSession = new Session { id = i, fullUrl = parts[0], responseCode = parts.Length > 1 ? int.Parse(parts[1]) : 502 };
				if (parts.Length > 1)
					oExtension.AutoTamperResponseBefore(oSession);
				else
					oExtension.OnBeforeReturningError(oSession);
			}
			oExtension.OnBeforeUnload();
		}
	}
}

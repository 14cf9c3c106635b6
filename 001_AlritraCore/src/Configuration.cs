using System.Configuration;
using Neo.Core;
using Alritra.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Utility class to fetch configuration settings
	/// </summary>
	public class Configuration
	{
        /// <summary>
        /// Tri-state cache: 0 means not yet read, 1 on, -1 off. The first get reads the DebugMode
        /// setting once, and a set overrides it.
        /// </summary>
        private static int _DebugMode = 0;

		public Configuration() 
		{
		}

		public static string GetValue(string key) 
		{
			return ConfigurationSettings.AppSettings[key];
		}

        /// <summary>
        /// Debug Mode (syncronous execution for debugging, error reporting and so on
        /// </summary>
        public static bool DebugMode
        {
            get { return (_DebugMode == 0) ? ((_DebugMode = (GetValue("DebugMode") == "true") ? 1 : -1) == 1) : (_DebugMode == 1); }
            set { _DebugMode = value ? 1 : -1; }
        }
	}
}

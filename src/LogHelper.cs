/*
 * Writes error entries to NLog, each preceded by a snapshot of the operating system and .NET
 * runtime taken from the registry and Environment. On its first call, LogWithEnv loads an NLog
 * configuration embedded in the assembly. It then logs a separator, one "Name:value" line per
 * public property, the message and the exception. A failure while writing is itself logged,
 * together with the error that caused it.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Xml;
using NLog;
using NLog.Config;

namespace CertificateManagementTool
{
    class LogHelper
    {
        /// <summary>
        /// Static initializers run once per process, so these values are not refreshed later. A
        /// missing registry value or key reads as "".
        /// </summary>
        public static string os { get; } = getRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName");
        public static string os_release { get; } = getRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ReleaseId");
        public static string os_build { get; } = getRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "CurrentBuild");
        public static string framework { get; } = Environment.Version.ToString();
        public static string framework_version { get; } = getRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", "Version");
        public static string framework_release { get; } = getRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", "Release");

        private static Logger logger;

        private static string getRegistryValue(string keyname, string valuename)
        {
            var value = Microsoft.Win32.Registry.GetValue(keyname, valuename, "");
            // GetValue returns null when the key itself does not exist.
            return value?.ToString() ?? "";
        }

        public static void LogWithEnv(string msg, Exception ex)
        {
            // Only the first call looks for the embedded configuration, because logger is assigned
            // below and stays set.
            if (logger == null)
            {
                var assembly = Assembly.GetExecutingAssembly();
                // Takes the first manifest resource whose name ends in "NLog.config", ignoring
                // case. If there is none, NLog's current configuration is left as it is.
                var configFile = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith("NLog.config", StringComparison.OrdinalIgnoreCase));
                if (configFile != null)
                {
                    using (var stream = assembly.GetManifestResourceStream(configFile))
                    using (var reader = XmlReader.Create(stream))
                    {
                        // Replaces NLog's global configuration for the whole process, not just
                        // this logger.
                        LogManager.Configuration = new XmlLoggingConfiguration(reader, null);
                    }
                }
            }
            logger = LogManager.GetCurrentClassLogger();

            try
            {
                logger.Error("---------------------------");

                // Reflection picks up every public property, so a new public static property is
                // logged automatically. GetValue(null) works only for static properties; an
                // instance property would throw into the catch below.
                foreach (var pi in typeof(LogHelper).GetProperties())
                {
                    var logString = pi.Name + ":" + pi.GetValue(null)?.ToString();
                    logger.Error(logString);
                }
                logger.Error(msg);
                logger.Error(ex);
            }
            catch (Exception e)
            {
                logger.Error("ログ出力エラー");
                logger.Error(e);
            }
        }
    }
}

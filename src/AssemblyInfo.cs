[assembly: log4net.Config.XmlConfigurator(ConfigFile = "RTLogger.config")]

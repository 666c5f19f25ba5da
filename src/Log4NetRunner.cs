using log4net;
using log4net.Config;
using log4net.Repository;
using UnityEngine;


[AddComponentMenu("Log4Net/Runner")]
public class Log4NetRunner : MonoBehaviour
{
	/// <summary>
	/// Logging is set up in Awake so that loggers used by other scripts in their Start already have
	/// an appender.
	/// </summary>
	void Awake()
	{
		Configure();
	}

    void Update()
    {
        // Holding Escape quits the application from any scene that has this runner.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

	/// <summary>
	/// Change this code to suite your application requirements
	/// </summary>
	public void Configure()
	{
		Debug.Log("Initializing Log4Net");
		// This must run before the first logger is used, or the startup message below has no
		// appender to go to.
		ConfigureAppenders();
		
		// Start Logging
		ILog log = LogManager.GetLogger(typeof(Log4NetRunner));
		log.Info("Logging system started");
	}

	/// <summary>
	/// Each time a logging request is made for a category,
	/// the log manager will iterate over the list of appenders 
	/// so as to give each one the chance of logging the request.
	/// </summary>
	private void ConfigureAppenders()
	{
		ConfigureAppender();

	}

	/// <summary>
	/// Directory for log files.
	/// </summary>
	private string GetLogDirectory()
	{
		// The log directory is currently unused, because no file appender is set up.
		return Application.persistentDataPath;
	}

	/// <summary>
	/// Redirect messages to Unity's Debug.Log
	/// </summary>
	private void ConfigureAppender()
	{
		log4net.Layout.PatternLayout patternLayout = new  log4net.Layout.PatternLayout();

		// A sample line is "INFO  Log4NetRunner -  Logging system started". The level is left
		// aligned in 5 characters, and the logger name is padded to at least 3 characters and cut
		// to at most 20.
		patternLayout.ConversionPattern = "%-5level %3.20logger -  %message%newline";
		// The layout and the appender each need ActivateOptions after their properties are set,
		// before any logging happens.
		patternLayout.ActivateOptions();
		
		UnityLogAppender appender = new UnityLogAppender();
		appender.Layout = patternLayout;
		appender.ActivateOptions();
		
		// BasicConfigurator attaches this appender to the root logger, so every logger writes
		// through it; the previous scene's appender is dropped first.
		LogManager.ResetConfiguration();
		log4net.Config.BasicConfigurator.Configure(appender);
	}

    /// <summary>
    /// Work around for a Shutdown bug when using Log4Net with Unity3D
    /// </summary>
    public void OnApplicationQuit()
    {
        LogManager.GetRepository().Shutdown();
        Debug.Log("On Application Quit Called");
    }

}

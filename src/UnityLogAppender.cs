/*
 * log4net appender that sends each layout-formatted event to Debug.Log.
 */
using log4net.Appender;
using log4net.Core;
using UnityEngine;

public class UnityLogAppender : AppenderSkeleton
{

    override protected void Append(LoggingEvent loggingEvent)
    {
        Debug.Log(RenderLoggingEvent(loggingEvent));
    }
}

/*
 * Sends all game logging through one log4net logger named after the Log class, writing every
 * message at Info level.
 */
using System;
using System.Reflection;
using log4net;

namespace Piskvorky
{
    public static class Log
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void write(String message)
        {
            log.Info(message);
        }
    }
}

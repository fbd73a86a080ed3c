/*
 * Abstract base holding one static 10000 ms System.Timers.Timer shared across every subclass.
 */
using System.Timers;
using NordeTia.Eventing;
using NordeTia.Utils;
using log4net;

namespace NordeTia
{
    public abstract class SessionManager
    {
        private static readonly Timer T = new Timer(10000);                      

        protected SessionManager()
        {
        }
    }
}

/*
 * Keeps one process-wide cache of printer monitoring sessions keyed by printer name, all guarded
 * by one lock object. CreateLocalPrintSession builds a session only after it finds the user SID
 * and a cached driver with a printer, and checks the user's registry popup flag; the port type
 * then picks a USB or network session. Notification methods copy no state: under the cache lock
 * they queue one thread-pool work item per matching session. Each work item then locks that
 * session's own SyncRoot before calling into it. ShutdownAllLocalPrintSessions shuts every session
 * down and empties the cache, so later lookups return null until sessions are created again.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace NordeTia.PrintSession
{
    public class LocalPrintSessionManager : SessionManager
    {
        /// <summary>
        /// Built by the static field initializer with the private constructor, so this is the only
        /// instance.
        /// </summary>
        private static LocalPrintSessionManager singleton = new LocalPrintSessionManager();
        public static LocalPrintSessionManager Singleton { get { return singleton; } }

        private readonly log4net.ILog lPSMLogger;
        /// <summary>
        /// Guards every read and write of localPrintSessionCache; the lock is re-entrant, so
        /// methods here may call each other while holding it.
        /// </summary>
        private object synchronizer;

        /// <summary>
        /// Maps printer name to its session; at most one session per name, since Dictionary keys
        /// are unique.
        /// </summary>
        private Dictionary<string, LocalPrintSession> localPrintSessionCache;

        private LocalPrintSessionManager() :base()
        {
            lPSMLogger = log4net.LogManager.GetLogger(typeof(LocalPrintSessionManager));
            synchronizer = new object();
            localPrintSessionCache = new Dictionary<string, LocalPrintSession>();
        }

        /// <summary>
        /// 对指定打印驱动器创建监控会话
        /// </summary>
        /// <param name="_printerDriverName">指定打印驱动器</param>
        /// <param name="byPassSettings">若为true则忽略注册表中的打印驱动器配置信息</param>
        /// <returns></returns>
        public LocalPrintSession CreateLocalPrintSession(string _printerDriverName, bool byPassSettings)
        {
            // Holding the lock across the lookup and the final Add stops two threads from both
            // missing the cache and each building a session for the same printer.
            lock (synchronizer) {
                if (localPrintSessionCache.ContainsKey(_printerDriverName)) {
                    lPSMLogger.Info("Retrieved local monitoring session (" + _printerDriverName + ")");
                    return localPrintSessionCache[_printerDriverName];
                }

                // The SID selects which user's registry settings are read below; without one no
                // session is created.
                String sid = NordeTia.Utils.UserDomainUtil.GetSID();
                lPSMLogger.Debug("sid = " + sid);

                if (sid == string.Empty) {
                    lPSMLogger.Error("No user SID was retrieved! Returning null local monitoring session object!");
                    return null;
                }

                // A driver missing from the driver cache, or one with no Printer, gives null,
                // because the port type read below lives on Printer.
                PrinterDriver _printerDriver = PrinterDriverManager.Singleton.GetPrinterDriverFromCache(_printerDriverName);
                if (_printerDriver == null || _printerDriver.Printer == null) {
                    lPSMLogger.Error("No supported printer driver (" + _printerDriverName + ")");
                    return null;
                }

                // Read even when byPassSettings is true; in that case the value is ignored and a
                // session is created anyway.
                bool monitorFlag = PrinterDriverInfoUpdater.GetUserPrinterPopupValue(sid, _printerDriver.PrinterRegistryKeyName);

                // 非监控状态，且不忽略注册表内容，则废弃创建监控会话
                if (!byPassSettings && !monitorFlag) {
                    lPSMLogger.Warn("Monitoring is not enabled (" + _printerDriverName + ")");
                    return null;
                }

                LocalPrintSession _LocalPrintSession;

                // USB gives LocalUsbPrintSession; TCP_IP, WSD and IPP_IPPS give
                // LocalNetPrintSession; any other port type yields null and nothing is cached.
                if (_printerDriver.Printer.PrinterConnectionType == NordeTia.Common.PrinterPortType.USB)
                {
                    // USB
                    _LocalPrintSession = new LocalUsbPrintSession(_printerDriver);
                    lPSMLogger.Info("Created a USB monitoring session (" + _printerDriver.PrinterName + ")");
                }
                else if (_printerDriver.Printer.PrinterConnectionType == NordeTia.Common.PrinterPortType.TCP_IP
                    || _printerDriver.Printer.PrinterConnectionType == NordeTia.Common.PrinterPortType.WSD
                    || _printerDriver.Printer.PrinterConnectionType == NordeTia.Common.PrinterPortType.IPP_IPPS)
                {
                    // NET
                    _LocalPrintSession = new LocalNetPrintSession(_printerDriver);
                    lPSMLogger.Info("Created a Network monitoring session (" + _printerDriver.PrinterName + ")");
                }
                else
                {
                    lPSMLogger.Error("Cannot create monitoring session for unknown printer port type");
                    return null;
                }

                // Stored under the driver's PrinterName, which is the key the lookups in this
                // class use.
                localPrintSessionCache.Add(_printerDriver.PrinterName, _LocalPrintSession);

                return _LocalPrintSession;
            }
        }

        /// <summary>
        /// 获取打印驱动对应的监控会话
        /// </summary>
        /// <param name="_printerDriverName">打印驱动</param>
        /// <returns></returns>
        public LocalPrintSession GetLocalPrintSession(string _printerDriverName)
        {
            lock (synchronizer) {
                if (localPrintSessionCache.ContainsKey(_printerDriverName)) {
                    lPSMLogger.Info("Retrieved local print session (" + _printerDriverName + ")");
                    return localPrintSessionCache[_printerDriverName];
                }

                lPSMLogger.Error("No local monitoring session (" + _printerDriverName + ")");
                return null;
            }
        }

        /// <summary>
        /// 根据序列号获取绑定到该序列号设备上的监控会话列表
        /// </summary>
        /// <param name="serialID">序列号</param>
        /// <returns></returns>
        public List<LocalPrintSession> GetLocalPrintSessionBySerialID(string serialID)
        {
            // The returned list is a new snapshot; later cache changes do not alter it, and an
            // empty list means no cached session matched.
            lock (synchronizer) {
                List<LocalPrintSession> l = new List<LocalPrintSession>();

                // Drivers sharing the serial ID but with no cached session are skipped, so the
                // list can be shorter than the driver set.
                IEnumerable<PrinterDriver> drivers = PrinterDriverManager.Singleton.GetPrinterDriverBySerialID(serialID);
                foreach (PrinterDriver d in drivers) {
                    if (localPrintSessionCache.ContainsKey(d.PrinterName)) {
                        l.Add(localPrintSessionCache[d.PrinterName]);
                    }
                }

                return l;
            }
        }

        /// <summary>
        /// 删除打印驱动器的监控会话
        /// </summary>
        /// <param name="_printerDriverName">打印驱动器</param>
        public void DeleteLocalPrintSession(string _printerDriverName)
        {
            lock (synchronizer)
            {
                // A name not in the cache is a silent no-op, so deleting twice is harmless.
                if (localPrintSessionCache.ContainsKey(_printerDriverName))
                {
                    if (localPrintSessionCache.Remove(_printerDriverName))
                    {
                        lPSMLogger.Info("Local print session (" + _printerDriverName + ") has been deleted");
                    }
                    else
                    {
                        lPSMLogger.Debug("Unable to delete local print session (" + _printerDriverName + ")");
                    }
                }
            }
        }

        /// <summary>
        /// 注册表配置更新后，会调用此方法，此方法会通知所有本地监控会话配置已更新。
        /// 更新后本地监控会话可以对自身状态进行调整。
        /// </summary>
        /// <param name="o"></param>
        /// <param name="registryPath"></param>
        public void OnPrinterDriverInfoUpdated(object o, string registryPath)
        {
            // Only queuing happens under the cache lock; each session's handler runs later on a
            // pool thread, possibly after the cache has changed.
            lock (synchronizer) {
                foreach (LocalPrintSession ml in localPrintSessionCache.Values)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(PrinterDriverInfoUpdateDispatcher), ml);
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread; locking SyncRoot keeps this update from running at the same time
        /// as other dispatchers for the same session.
        /// </summary>
        private void PrinterDriverInfoUpdateDispatcher(object o) {
            LocalPrintSession l = (LocalPrintSession)o;
            lock (l.SyncRoot)
            {
                l.PrinterDriverInfoUpdated();
            }
        }

        /// <summary>
        /// 网络连接回复，此时会通知所有通过UDP发现产生的网络打印监控会话
        /// </summary>
        public void OnNetworkResumed()
        {
            lock (synchronizer)
            {
                foreach (LocalPrintSession l in localPrintSessionCache.Values)
                {
                    // USB sessions are skipped, so only network sessions hear about network state.
                    if (l is LocalNetPrintSession)
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(NetworkResumedDispatcher), l);
                    }
                }
            }
        }

        /// <summary>
        /// The cast holds because OnNetworkResumed queues only objects that passed the
        /// LocalNetPrintSession type check.
        /// </summary>
        private void NetworkResumedDispatcher(object o)
        {
            LocalNetPrintSession l = (LocalNetPrintSession)o;
            lock (l.SyncRoot)
            {
                l.NetworkResumed();
            }
        }

        /// <summary>
        /// 网络不可用，此时会通知所有通过UDP发现产生的网络打印监控会话
        /// </summary>
        public void OnNetworkUnavailable()
        {
            lock (synchronizer)
            {
                foreach (LocalPrintSession l in localPrintSessionCache.Values)
                {
                    if (l is LocalNetPrintSession)
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(NetworkUnavailableDispatcher), l);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as NetworkResumedDispatcher: the cast is backed by the type check in
        /// OnNetworkUnavailable, and SyncRoot serialises the call with other work on this session.
        /// </summary>
        private void NetworkUnavailableDispatcher(object o)
        {
            LocalNetPrintSession l = (LocalNetPrintSession)o;
            lock (l.SyncRoot)
            {
                l.NetworkUnavailable();
            }
        }

        /// <summary>
        /// 通过UDP发现产生网络设备，该方法会通知到指定的本地网络设备监控会话。
        /// 本地网络监控会话对自身状态进行调整。如果监控会话已被废弃(disposed)，
        /// 则从缓存中删除。
        /// </summary>
        /// <param name="dui"></param>
        public void OnDeviceDiscovered(DeviceUniqueInfo dui)
        {
            lock (synchronizer)
            {
                // Re-enters synchronizer on the same thread, which the re-entrant lock allows.
                List<LocalPrintSession> l = GetLocalPrintSessionBySerialID(dui.SerialID);

                // Only queuing is inside the try; an exception raised later inside
                // DeviceDiscovered on a pool thread does not reach this catch.
                try
                {
                    foreach (LocalPrintSession m in l)
                    {
                        if (m is LocalNetPrintSession)
                        {
                            ThreadPool.QueueUserWorkItem(new WaitCallback(DeviceDiscoveryDispatcher), m);
                        }
                    }
                }
                catch (Exception e) {
                    // On failure every session bound to the serial ID is disposed and dropped from
                    // the cache, including USB ones and any already queued.
                    if (l != null) {
                        foreach (LocalPrintSession ls in l) {
                            ls.Dispose();
                            // Deleting by name while looping over l is allowed because l is a
                            // separate list, not the dictionary being changed.
                            this.DeleteLocalPrintSession(ls.PrinterDriverName);
                        }
                    }

                    lPSMLogger.Error(e.ToString());
                }
            }
        }

        /// <summary>
        /// The cast is backed by the LocalNetPrintSession check in OnDeviceDiscovered.
        /// </summary>
        private void DeviceDiscoveryDispatcher(object o)
        {
            LocalNetPrintSession l = (LocalNetPrintSession)o;
            lock (l.SyncRoot)
            {
                l.DeviceDiscovered();
                // A session that disposed itself during discovery leaves the cache here; this
                // takes synchronizer while SyncRoot is still held.
                if (l.IsDisposed)
                {
                    this.DeleteLocalPrintSession(l.PrinterDriverName);
                }
            }
        }

        /// <summary>
        /// Shutdown is called under the cache lock but without taking each session's SyncRoot.
        /// </summary>
        public void ShutdownAllLocalPrintSessions()
        {
            lock (synchronizer)
            {
                lPSMLogger.Info("ShutdownAllLocalPrintSessions");
                foreach (LocalPrintSession ml in localPrintSessionCache.Values)
                {
                    ml.Shutdown();
                }

                // Clearing after the loop means a later Create call for any printer builds a fresh
                // session instead of returning a shut-down one.
                localPrintSessionCache.Clear();
            }
        }
    }
}

/*
 * Runs a named pipe server and forwards each non-empty message it receives to every callback added
 * through Subscribe. The single instance comes from the static initializer, which also creates the
 * pipe server. Start attaches the message handler and starts the server only when it is not
 * already running; Stop detaches the handler and stops the server. The callbacks live in a static
 * event, so Stop does not remove them.
 */
using System;

using log4net;

namespace NordeTia
{
    delegate void NordeTiaPipeMessageNotifier(String message);

    class NordeTiaListener
    {
        // Single object
        private static NordeTiaListener listener = new NordeTiaListener();
        private readonly ILog logger = LogManager.GetLogger(typeof(NordeTiaListener));

        public static event NordeTiaPipeMessageNotifier notifier;

        private PipeLib.PipeServer m_PipeServer = null;

        public static NordeTiaListener getInstance()
        {
            return listener;
        }
        
        private NordeTiaListener()
        {
            m_PipeServer = new PipeLib.PipeServer("\\\\.\\pipe\\kyoceradocumentsolutions\\nordetia");
        }

        public void Start()
        {
	        logger.Info("[NordeTiaPipe Server]Pipe server start!");

	        // Checking IsRunning keeps a second Start from attaching the handler twice while the
	        // server runs.
	        if(!m_PipeServer.IsRunning)
	        {
		        m_PipeServer.OnMessageReceived += OnMessageReceived;
		        m_PipeServer.Start();
	        }
        }

        public void Stop()
        {
	        logger.Info("[NordeTiaPipe Server]Stop!");
            m_PipeServer.OnMessageReceived -= OnMessageReceived;
            m_PipeServer.Stop();
        }

        public void Subscribe(NordeTiaPipeMessageNotifier callback)
        {
	        notifier += callback;
        }

        /// <summary>
        /// Empty or null messages, and messages arriving with no subscribers, are logged and
        /// dropped; otherwise every subscriber runs synchronously on the pipe server's calling
        /// thread.
        /// </summary>
        private void Notify(String message)
        {
            logger.Info("GARTEDOR_INFO" + "[NordeTiaPipe Server] Notify : " + message);

            if (String.IsNullOrEmpty(message))
	        {
                logger.Debug("[NordeTiaPipe Server] message is empty or null.");
		        return;
	        }

	        if(notifier == null)
	        {
                logger.Debug("[NordeTiaPipe Server] notifier is null.");
		        return;
	        }
            notifier(message);
        }

        private void OnMessageReceived(String message) 
        {
	        Notify(message);
        }
    }
}

/*
 * Holds a PipeClient for the given pipe name, plus a logger, for derived classes to use.
 */
using PipeLib;

namespace NordeTia
{
    public class PipeSender
    {
        protected PipeClient pipeClient = null;
        protected readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(PipeSender));

        public PipeSender(string pipeName)
        {
            pipeClient = new PipeClient(pipeName);
        }
    }
}

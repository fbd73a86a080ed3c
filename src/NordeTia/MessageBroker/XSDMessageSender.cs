/*
 * Pairs a pipe name with an AutoClosingPipeSender created for that name. Assigning PipeName
 * replaces the sender, so the stored name and the sender always refer to the same pipe.
 */
using NordeTia.PipeLib;

namespace NordeTia.MessageBroker
{
    public class XSDMessageSender
    {
        protected string pipeName;
        protected AutoClosingPipeSender pipeSender;
        
        public XSDMessageSender(string pipe_name)
        {
            this.pipeName = pipe_name;

            pipeSender = new AutoClosingPipeSender(pipeName);
        }
        public string PipeName 
        {
            get
            {
                return this.pipeName;
            }
            set
            {
                this.pipeName = value;
                // A new sender replaces the old one; the old one is not closed here.
                this.pipeSender = new AutoClosingPipeSender(value);
            }
        }

    }    
}

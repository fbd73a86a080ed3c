using System;
using log4net;

namespace NordeTia
{
    /// <summary>
    /// Session for client context. Contains helpers to put client/server requests 
    /// synchronous based on client context.
    /// </summary>
    public class Session
    {        
        /// <summary>
        /// A way to lock this session
        /// </summary>
        public readonly Object SyncRoot;

        /// <summary>
        /// Expiration of this session
        /// </summary>
        private DateTime expiry;
        
        /// <summary>
        /// Is this session disposed?
        /// </summary>
        private bool isDisposed;                       

        /// <summary>
        /// Constructor for session.
        /// </summary>
        public Session() :this(DateTime.Now.Add(new TimeSpan(0, 10, 0)))
        {
        }

        /// <summary>
        /// Constructor for session.
        /// </summary>
        /// <param name="_expiry"></param>
        public Session(DateTime _expiry)
        {                       
            // A shared object for callers to lock on, keeping requests in one session in step.
            SyncRoot = new Object();
            // The parameterless constructor passes DateTime.Now plus TimeSpan(0, 10, 0), e.g. a
            // session created at 09:00 expires at 09:10.
            this.expiry = _expiry;
            this.isDisposed = false;
            
        }
                
        /// <summary>
        /// Determines if this session is expired
        /// </summary>
        public bool IsExpired
        {
            get
            {
                // The comparison uses >=, so a session counts as expired at exactly its expiry
                // time. It compares against local DateTime.Now, like the default constructor.
                if (DateTime.Now >= expiry)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Expiration of this session
        /// </summary>
        public DateTime Expiry
        {
            get { return expiry; }
            // Setting a later value extends the session; IsExpired is computed on every read.
            set { expiry = value; }
        }

        /// <summary>
        /// Is this session disposed?
        /// </summary>
        public bool IsDisposed
        {
            get { return isDisposed; }            
        }

        /// <summary>
        /// Only marks the session disposed; subclasses override it to do more.
        /// </summary>
        public virtual void Dispose()
        {
            this.isDisposed = true;
        }
    }
}

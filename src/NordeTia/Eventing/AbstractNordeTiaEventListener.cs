/*
 * Base for listeners that run an event sink on a thread of their own. A subclass calls Init with
 * the sink address and id, and supplies the sink through CreateEventSink. Start builds the sink
 * and runs its Run method on a new thread. Stop closes that sink and then calls DeleteHandler.
 * IsAlive and GetEventSinkEndPoint read the sink built by the latest Start.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Net.Sockets;
using System.Threading;
using NordeTia.Common;
using log4net;


namespace NordeTia.Eventing
{
	abstract class AbstractNordeTiaEventListener	
	{
		private EventSink eventSink;
		private Thread thread;
		private ErrorStateType errorState = ErrorStateType.NOERROR;
		protected string eventSinkAddress;
		protected Guid guid;
		protected bool bIsValidIP;

		protected abstract EventSink CreateEventSink();
		protected abstract void OnEvent(object sender, EventSinkEventArgs e);
		protected abstract void DeleteHandler();

		/// <summary>
		/// Stores the address and id, then sets bIsValidIP to true only when the address parses as
		/// IPv4 or IPv6; a host name such as "printer01" fails TryParse and leaves it false.
		/// </summary>
		protected void Init(string eventSinkAddress, Guid guid)
		{
			this.eventSinkAddress = eventSinkAddress;
			this.guid = guid;

			IPAddress ipAddress;
			bool parsed;
			parsed = IPAddress.TryParse(eventSinkAddress, out ipAddress);

			if (parsed == false)
			{
				this.bIsValidIP = false;
				return;
			}

			switch (ipAddress.AddressFamily)
			{
				case AddressFamily.InterNetwork:
					{
						this.bIsValidIP = true;
						break;
					}

				case AddressFamily.InterNetworkV6:
					{
						this.bIsValidIP = true;
						break;
					}
				default:
					{
						// May be some other address 
						this.bIsValidIP = false;
						break;
					}
			}
		}


		public bool Start()
		{
			bool b = false;
			if ((eventSinkAddress == null) || (guid == null))
			{
				b = false;
			}
			else
			{
				// Returns true once the thread has started, not once the host is open, because Run
				// opens the host on that thread; IsAlive tells when the sink is actually
				// listening.
				eventSink = CreateEventSink();
				
				thread = new Thread(new ThreadStart(eventSink.Run));
				thread.Start();
				b = true;
			}
			
			return b;
		}
		public bool Stop()
		{
			if (eventSink != null)
				eventSink.Close();

			DeleteHandler();
			return true;
		}

		public ErrorStateType ErrorState
		{
			set { errorState = value; }
			get { return errorState; }
		}

		/// <summary>
		/// Start must run first, since eventSink stays null until then.
		/// </summary>
		public EndpointAddress GetEventSinkEndPoint()
		{
			return eventSink.EndPoint;
		}

		public bool IsAlive()
		{
			bool b = false;

			if (eventSink != null)
				b = eventSink.IsAlive();

			return b;
		}

		public bool IsValidIP()
		{
			return bIsValidIP;
		}
		
	}
}

/*
 * Tracks the printers installed on the machine and the devices behind them, keeping driver,
 * printer and device objects in caches that are tied together by reference counts.
 * PrinterDriverManager rebuilds its driver cache from the installed-printer list by sorting
 * supported entries into Added, Unchanged and Deleted statuses. It then resolves each driver's
 * port to a USB port name or a network address and links the driver to a cached or new Printer.
 * Linking raises a Printer's ReferenceCount and unlinking lowers it, and Printer.Dispose tears the
 * printer down only when that count has reached zero or below. UpdatePrinterDrivers runs the
 * refresh, then the job-status subscription, then a log of the cache; OnPrinterDiscovered later
 * stores a discovered device's serial ID and subscribes it. JobInfo is a separate holder for
 * per-job fields and login data.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Description;
using System.ServiceModel.Discovery;
using System.Net;
using System.Timers;
using WSEventing;
using log4net;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;

namespace NordeTia
{
	/// <summary>
	/// Holds per-job state: the client address, job and filter identifiers, page count, finish flag
	/// and login fields. Each instance creates its own Aes object, and the private helpers read
	/// back its key and IV, so bytes encrypted by one instance decrypt only with that same
	/// instance.
	/// </summary>
	public class JobInfo
	{
		public bool HasPrintedPagesSent { get; set; }
		
		/// <summary>
		/// Starts every string field empty and every number and flag at zero or false.
		/// JobStatusFilterID is not set here and stays null until it is assigned.
		/// </summary>
		public JobInfo()
		{
			this.totalPage = 0;
			this.isFinished = false;
			this.jobReferenceID ="";
			this.loginName = "";
			// Aes.Create generates a random key and IV, so each JobInfo has its own key material,
			// held only in memory.
			this.aes = Aes.Create();
			this.loginPassword = "";
			this.jobNumber = 0;
			this.jobName = "";
			clientAddress=string.Empty;
			HasPrintedPagesSent = false;
		}

		public string ClientAddress
        {
			get { return clientAddress; }
			set { clientAddress = value;}
        }
		public string JobName
        {
			get { return jobName; }
			set { jobName = value; }
		}
		public string JobStatusFilterID
        {
			get { return jobStatusFilterID; }
			set { jobStatusFilterID = value; }
        }
		public string JobReferenceID
        {
			get { return jobReferenceID; }
			set { jobReferenceID = value; }
        }
		public bool IsFinished
        {
			get { return isFinished; }
			set { isFinished = value; }
        }
		
		public int TotalPage
        {
			get { return totalPage; }
			set { totalPage = value; }
        }
		public string LoginName
        {
			get { return loginName; }
			set { loginName = value; }
        }
		public string LoginPassword
        {
			get { return loginPassword; }
			set {
				try
				{
                    loginPassword = value;
				}
				catch (ArgumentNullException e)
				{
					loginPassword = "";
					throw e;
				}
			}
        }
		public uint JobNumber
        {
			get { return jobNumber; }
			set { jobNumber = value; }
        }

		/// <summary>
		/// Encrypts the text with this instance's key and IV and returns the ciphertext bytes. Null
		/// or empty text throws ArgumentNullException before any cryptographic work. A fresh Aes
		/// object is given copies of the field's key and IV instead of using the field directly.
		/// </summary>
		private byte[] EncryptStringToBytes_Aes(string plainText)
		{
			byte[] key = this.aes.Key;
			byte[] iV = this.aes.IV;
			if (plainText == null || plainText.Length <= 0)
			{
				throw new ArgumentNullException("plainText");
			}
			if (key == null || key.Length == 0)
			{
				throw new ArgumentNullException("Key");
			}
			if (iV == null || iV.Length == 0)
			{
				throw new ArgumentNullException("Key");
			}
			byte[] array;
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.IV = iV;
				ICryptoTransform cryptoTransform = aes.CreateEncryptor(aes.Key, aes.IV);
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
					{
						using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
						{
							streamWriter.Write(plainText);
						}
						// The StreamWriter is disposed before this read because disposing it also
						// closes the CryptoStream, which writes the final padded block; reading
						// the buffer any earlier would leave that block out.
						array = memoryStream.ToArray();
					}
				}
			}
			return array;
		}

		/// <summary>
		/// Reverses EncryptStringToBytes_Aes with the same field key and IV, so it expects bytes
		/// produced by this same instance. Null or empty input throws ArgumentNullException.
		/// </summary>
		private string DecryptStringFromBytes_Aes(byte[] cipherText)
		{
			byte[] key = this.aes.Key;
			byte[] iV = this.aes.IV;
			if (cipherText == null || cipherText.Length == 0)
			{
				throw new ArgumentNullException("cipherText");
			}
			if (key == null || key.Length == 0)
			{
				throw new ArgumentNullException("Key");
			}
			if (iV == null || iV.Length == 0)
			{
				throw new ArgumentNullException("Key");
			}
			string result = null;
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.IV = iV;
				ICryptoTransform cryptoTransform = aes.CreateDecryptor(aes.Key, aes.IV);
				using (MemoryStream memoryStream = new MemoryStream(cipherText))
				{
					using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read))
					{
						using (StreamReader streamReader = new StreamReader(cryptoStream))
						{
							result = streamReader.ReadToEnd();
						}
					}
				}
			}
			return result;
		}

		
		private string jobStatusFilterID;
		private string jobReferenceID;
		private bool isFinished;
		private int totalPage;
		private string loginName;
		private string loginPassword;
		Aes aes;
		private uint jobNumber;
		private string jobName;
		private string clientAddress;
	}

	/// <summary>
	/// Wraps one Device that is shared through the DeviceManager cache with every Printer at the
	/// same address. Two counters are involved: Device.ReferenceCount counts the Printers using the
	/// device, while Printer.ReferenceCount counts the PrinterDrivers linked to this printer.
	/// </summary>
	public class Printer : IDisposable
	{
		private readonly ILog logger;
		/// <summary>
		/// Sets only the logger and leaves deviceObject null, so a derived class that uses this
		/// constructor must assign deviceObject before Device or Dispose is used.
		/// </summary>
		protected Printer()
		{
			logger = LogManager.GetLogger(typeof(Printer));
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_deviceAddress">Address managed by this object</param>
		public Printer(string _deviceAddress, NordeTia.Common.PrinterPortType _connType)
		{
            logger = LogManager.GetLogger(typeof(Printer));
            // Reuses the cached Device for this address when one exists and otherwise creates a
            // new one; in both cases the device's count is raised so that it also counts this
            // Printer.
            deviceObject = NordeTia.DeviceManager.Singleton.GetDeviceFromCache(_deviceAddress);
            if(deviceObject == null)
            {
                deviceObject = new Device(_deviceAddress);                                 
            }

            deviceObject.ReferenceCount++;

			PrinterConnectionType = _connType;
			// Registration happens inside the constructor, so every Printer built this way is
			// already in the PrinterManager cache when the caller receives it. The callers in this
			// file look in that cache first so that one address does not get a second Printer.
			NordeTia.PrinterManager.Singleton.AddPrinterToCache(this);
		}

		/// <summary>
		/// Property to access device object
		/// </summary>
		public Device Device
		{
			get { return deviceObject; }
		}

		/// <summary>
		/// 참조 카운터
		/// </summary>
		public int ReferenceCount { get; set; }

		public NordeTia.Common.PrinterPortType PrinterConnectionType { get; set; }


		/// <summary>
		/// Acts only when no driver still links this printer, that is when ReferenceCount is zero
		/// or below: it removes the cache entry keyed by device address, lowers the device's count
		/// and disposes the device. With a positive count it only logs, so callers lower
		/// ReferenceCount first. For example, two drivers share a printer with count 2; the first
		/// unlink takes it to 1 and only logs, and the second takes it to 0 and tears it down.
		/// </summary>
		public virtual void Dispose()
		{
			if (ReferenceCount <= 0)
			{
				NordeTia.PrinterManager.Singleton.DeletePrinterFromCache(deviceObject.DeviceAddress);
				deviceObject.ReferenceCount--;
				deviceObject.Dispose();
			}
			else
			{
				logger.Debug("Printer (" + this.Device.DeviceAddress + ") Reference Count : " + ReferenceCount.ToString());
			}
		}

		/// <summary>
		/// Device object
		/// </summary>
		protected Device deviceObject;
	}

	/// <summary>
	/// Printer Driver Info Registry Status
	/// </summary>
	public class PrinterDriverInfoRegistryStatus
	{
		/// <summary>
		/// Printer driver this status refers to
		/// </summary>
		public PrinterDriver PrinterDriver;

		/// <summary>
		/// EventType
		/// </summary>
		public PrinterDriverInfoRegistryStatusType EventType;

		// Constructor
		public PrinterDriverInfoRegistryStatus(PrinterDriver pdi, PrinterDriverInfoRegistryStatusType eType)
		{
            // This overload sets only PrinterDriver and leaves PrinterDriverInfo null; the
            // manager's refresh builds every status this way and reads PrinterDriver from each
            // one.
            PrinterDriver = pdi;
            EventType = eType;
        }

		/// <summary>
		/// Printer driver information this status refers to (PrinterDriverInfoManager)
		/// </summary>
		public PrinterDriverInfo PrinterDriverInfo;

		// Constructor
		public PrinterDriverInfoRegistryStatus(PrinterDriverInfo pdi, PrinterDriverInfoRegistryStatusType eType)
		{
			// This overload fills PrinterDriverInfo and leaves PrinterDriver null, so code reading
			// a status has to know which overload created it.
			PrinterDriverInfo = pdi;
			EventType = eType;
		}
	}

	/// <summary>
	/// Printer Driver Info
	/// </summary>
	public class PrinterDriver : IDisposable
	{
		private readonly ILog logger;
        /// <summary>
        /// Leaves the logger and the name null and skips cache registration; only the named
        /// constructor adds the driver to the manager cache.
        /// </summary>
        public PrinterDriver()
        {
        }
        /// <summary>
        /// Registers itself in the manager cache under its printer name. The cache uses
        /// Dictionary.Add, so creating a second driver with a name that is already cached throws
        /// ArgumentException.
        /// </summary>
        public PrinterDriver(string _printerName)
		{
			logger = LogManager.GetLogger(typeof(PrinterDriver));
			printerName = _printerName;
			printerRegistryKeyName = string.Empty;
			printerObject = null;

            PrinterDriverManager.Singleton.AddPrinterDriverToCache(this);
		}

		public string PrinterName
		{
			get { return printerName; }
		}

        public string PrinterRegistryKeyName
        {
            get { return printerRegistryKeyName; }
			set { printerRegistryKeyName = value; }
        }

		public Printer Printer
        {
			get { return printerObject; }
			set 
			{
				// First link: a null value is ignored, and a non-null printer is stored and its
				// count is raised by one.
				if (printerObject == null) //Printer == NULL (Newly)
				{
					if(value != null) //Printer != NULL (Newly)
					{
                        printerObject = value;
						printerObject.ReferenceCount++;
						logger.Debug("PrinterDriver (" + this.printerName + ") new linked Printer " + printerObject.Device.DeviceAddress);
					}
				}
				else
				{
					// Printers are compared by device address and not by reference, so assigning
					// another Printer object with the same address keeps the current link and
					// changes no count.
					if (printerObject.Device.DeviceAddress != value.Device.DeviceAddress) //Printer1 != Printer2
					{
						logger.Debug("PrinterDriver (" + printerName + ") linked Printer is changed. Old Printer (" + printerObject.Device.DeviceAddress + "), New Printer (" + value.Device.DeviceAddress + ")");
						Printer newPrinter = value;

						// When the old printer used a TCP/IP, WSD or IPP port, it is handled as a
						// NetworkPrinter. Both branches then lower the old printer's count and
						// call Dispose, which tears it down only if no other driver still links
						// it.
						if(printerObject.PrinterConnectionType == Common.PrinterPortType.TCP_IP || printerObject.PrinterConnectionType == Common.PrinterPortType.WSD || printerObject.PrinterConnectionType == Common.PrinterPortType.IPP_IPPS) //If old Printer was a Network printer
						{
							NetworkPrinter oldPrinter = (NetworkPrinter)printerObject;

							if(newPrinter.PrinterConnectionType == Common.PrinterPortType.USB)
							{
								logger.Debug("New Printer (" + newPrinter.Device.DeviceAddress +") is a USB Printer. Old Printer (" + oldPrinter.Device.DeviceAddress + ") is as Network Printer.");
							}
							else
							{
								logger.Debug("New Printer (" + newPrinter.Device.DeviceAddress + ") is a Network Printer. Old Printer (" + oldPrinter.Device.DeviceAddress + ") is as Network Printer.");
							}
                           
							//Release reference count
							oldPrinter.ReferenceCount--;
                            oldPrinter.Dispose();

							printerObject = null;
						}
						else
						{
							if(newPrinter.PrinterConnectionType == Common.PrinterPortType.USB)
							{
								logger.Debug("New Printer (" + newPrinter.Device.DeviceAddress + ") is a USB Printer. Old Printer (" + printerObject.Device.DeviceAddress + ") is as USB Printer.");
							}
							else
							{
								logger.Debug("New Printer (" + newPrinter.Device.DeviceAddress + ") is a Network Printer. Old Printer (" + printerObject.Device.DeviceAddress + ") is as USB Printer.");
							}
							printerObject.ReferenceCount--;
                            printerObject.Dispose();
							printerObject = null;
						}
                        
						// The new printer's count is raised only after the old printer has been
						// released. Example: a driver moves from printer A (count 1) to printer B
						// (count 1); A drops to 0 and is disposed, and B rises to 2.
						printerObject = newPrinter;
						printerObject.ReferenceCount++;
					}
                    else
                    {
						logger.Debug("PrinterDriver (" + printerName + ") linked Printer is unchanged. Old Printer (" + printerObject.Device.DeviceAddress + "), New Printer (" + value.Device.DeviceAddress+ ")");
                    }
                }

			}
        }
		
		/// <summary>
		/// Removes the driver from the manager cache by name and releases its printer link in the
		/// same way a relink does, so the printer is disposed only if this was its last driver.
		/// </summary>
		public virtual void Dispose()
		{
			// Remove from cache
            PrinterDriverManager.Singleton.DeletePrinterDriverFromCache(printerName);
            if (printerObject != null)
            {
                printerObject.ReferenceCount--;
                printerObject.Dispose();								
            }
		}

		private string printerName;
		private string printerRegistryKeyName;
		private Printer printerObject;

	}

	/// <summary>
	/// Printer Driver Manager
	/// </summary>
	public class PrinterDriverManager
	{
		private readonly ILog logger;
		/// <summary>
		/// The constructor is private, so the only instance comes through Singleton.
		/// </summary>
		private PrinterDriverManager()
		{
			logger = LogManager.GetLogger(typeof(PrinterDriverManager));
			printerDriverCache = new Dictionary<string, PrinterDriver>();
		}
		/// <summary>
		/// Creates the instance on first access; later accesses return the same one.
		/// </summary>
		public static PrinterDriverManager Singleton
		{
			get 
			{
				if (singleton == null)
				{
					singleton = new PrinterDriverManager();
				}
				return singleton;
			}		}

		public void AddPrinterDriverToCache(PrinterDriver _printerDriver)
		{
			logger.Debug("PrinterDriver : " + _printerDriver.PrinterName + " is added to cache");
			// Dictionary.Add throws ArgumentException on a duplicate name, so a name has to be
			// removed before a new driver with that name is created.
			printerDriverCache.Add(_printerDriver.PrinterName, _printerDriver);
		}

		/// <summary>
		/// Removing a name that is not cached does nothing apart from the first log line.
		/// </summary>
		public void DeletePrinterDriverFromCache(string _printerName)
        {
            logger.Debug("PrinterDriver : " + _printerName + " removing from cache");
            if (printerDriverCache.ContainsKey(_printerName))
            {
                logger.Debug("PrinterDriver : " + _printerName + " is removed from cache");
                printerDriverCache.Remove(_printerName);
            }
        }

		/// <summary>
		/// Returns null for an unknown name instead of throwing.
		/// </summary>
		public PrinterDriver GetPrinterDriverFromCache(string printerNameAsKey)
        {
			if(printerDriverCache.ContainsKey(printerNameAsKey))
            {
				return printerDriverCache[printerNameAsKey];
                
            }
			else
            {
				return null;
            }
        }

		/// <summary>
		/// Builds the difference between the installed printers and the cache. The installed list
		/// maps registry key to printer name, and an entry is kept only if both its driver and its
		/// status monitor are supported. Each cached driver is marked Unchanged if its name is
		/// among the supported names and Deleted otherwise. Each supported name that is not cached
		/// yet becomes Added with a new PrinterDriver, which registers itself in the cache while
		/// the list is being built.
		/// </summary>
		private List<PrinterDriverInfoRegistryStatus> GetPrinterDriversFromRegistry()
		{
			logger.Info(">> GetPrinterDriverFromRegistry");
			List<PrinterDriverInfoRegistryStatus> diList = new List<PrinterDriverInfoRegistryStatus>();

			Dictionary<string, string> printerNames = PrinterDriverInfoUpdater.GetAllInstalledPrinters();
			if(printerNames == null)
            {
                // A null list throws here; SearchPrinterDriversFromRegistry catches the exception,
                // so no status is applied. An empty dictionary instead marks every cached driver
                // as Deleted.
                throw new Exception("No installed Printers!");
            }

			Dictionary<string, string> supportedPrinterDrivers = new Dictionary<string, string>();
			foreach (KeyValuePair<string, string> printerDriverPair in printerNames)
			{
				logger.Info("Printer registry key (" + printerDriverPair.Key + "), Printer real name (" + printerDriverPair.Value + ")");
                if (IsPrinterDriverSupported(printerDriverPair.Key))
                {
                    supportedPrinterDrivers.Add(printerDriverPair.Key, printerDriverPair.Value);
                }
            }

			// This loop runs before the Added loop; if it ran afterwards, the drivers created
			// there would already be in the cache and would also be listed as Unchanged.
			foreach(PrinterDriver printerDriver in printerDriverCache.Values)
            {
				if(supportedPrinterDrivers.ContainsValue(printerDriver.PrinterName))
                {
					logger.Debug("Unchanged : " + printerDriver.PrinterName);
					diList.Add(new PrinterDriverInfoRegistryStatus(printerDriver, PrinterDriverInfoRegistryStatusType.Unchanged));
                }
                else
                {
					logger.Debug("Deleted : " + printerDriver.PrinterName);
					diList.Add(new PrinterDriverInfoRegistryStatus(printerDriver, PrinterDriverInfoRegistryStatusType.Deleted));
				}

            }

			// Matching uses the printer name, which is the dictionary value, while the registry
			// key is stored on the new driver.
			foreach(KeyValuePair<string, string> pair in supportedPrinterDrivers)
            {
				if(!printerDriverCache.ContainsKey(pair.Value))
                {
					logger.Debug("Added : " + pair.Value);
					PrinterDriver newPrinterDriver = new PrinterDriver(pair.Value);
					newPrinterDriver.PrinterRegistryKeyName = pair.Key;
					diList.Add(new PrinterDriverInfoRegistryStatus(newPrinterDriver, PrinterDriverInfoRegistryStatusType.Added));
                }
            }

			logger.Info("<< GetPrinterDriverFromRegistry");

            return diList;
		}

		/// <summary>
		/// Refreshes the printer, port and WSD device enumerations, then applies each status while
		/// holding the cache's lock. Added and Unchanged drivers resolve their port: TCP/IP, WSD
		/// and IPP ports give a network address that keys a NetworkPrinter, and a USB port gives
		/// the port name that keys a plain Printer. Any other port type, or an empty address,
		/// disposes the driver, and Deleted drivers are disposed too. An exception stops the
		/// remaining entries and is only logged.
		/// </summary>
		public void SearchPrinterDriversFromRegistry()
		{
			logger.Info(">> SearchAllPrinterDriverInfo");

			lock (printerDriverCache)
			{
                logger.Info("Updating Printer Info 2 list....");
                Common.PortUtil.RefreshPrinterInfo2Enumeration();
                logger.Info("Updating Port Info 2 list....");
                Common.PortUtil.RefreshPortInfo2Enumeration();
				logger.Info("Updating WSD Print Device list....");
                FunctionDiscoveryUtil.RefreshWSDPrintDeviceEnumeration();
				logger.Info("Updating PrinterDriverInfo list....");				
				//Get All printer driver registry information from registry
				
				try
				{
					List<PrinterDriverInfoRegistryStatus> driverInfoRegistryStatusList = GetPrinterDriversFromRegistry();
                    foreach (PrinterDriverInfoRegistryStatus driverInfoRegistryStatus in driverInfoRegistryStatusList)
                    {
						logger.Info("++++++++++++++++++ " + driverInfoRegistryStatus.PrinterDriver.PrinterName);
                        if (driverInfoRegistryStatus.EventType == PrinterDriverInfoRegistryStatusType.Added) //new printer driver added to registry
                        {
							logger.Info("PrinterDriver for (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") is newly added to the registry");
                            
							string portName=Common.PortUtil.GetPrinterPortName(driverInfoRegistryStatus.PrinterDriver.PrinterName);
							NordeTia.Common.PrinterPortType pType = Common.PortUtil.GetPrinterPortType(portName);
							if (pType == Common.PrinterPortType.TCP_IP ||pType==Common.PrinterPortType.WSD || pType == Common.PrinterPortType.IPP_IPPS) //It can be a IPP or WSD printer driver.
							{
								string address = "";
								if (pType == Common.PrinterPortType.TCP_IP)
								{
									//Get new IP Address from printer driver registry key
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a TCP/IP Port : " + portName);
									address = NordeTia.PrinterDriverInfoUpdater.GetPortAddress(portName);

								}
								else if (pType == Common.PrinterPortType.WSD)
								{
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a WSD Port : " + portName);
									address = NordeTia.PrinterDriverInfoUpdater.GetWSDPortAddress(portName);
								}
								else if (pType == Common.PrinterPortType.IPP_IPPS)
								{
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a IPP/IPPS Port : " + portName);
									address = NordeTia.PrinterDriverInfoUpdater.GetIPPIPPSPortAddress(portName);
								}

                                // An empty address disposes the driver, which removes it from the
                                // cache; if the printer is still installed, the next refresh
                                // therefore sees it as Added again.
                                if (address == "" || address == string.Empty)
								{
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has empty IP Address. Not adding...!");									
									driverInfoRegistryStatus.PrinterDriver.Dispose();
								}
								else
								{
										//Has new ip address
									NetworkPrinter printerObject = (NetworkPrinter)NordeTia.PrinterManager.Singleton.GetPrinterFromCache(address);
									// A NetworkPrinter created here registers itself through the
									// Printer constructor and then gets a serial ID queried with
									// the driver's printer name.
									if(printerObject == null)
									{
										printerObject = new NetworkPrinter(address, pType);										
										printerObject.NetworkDevice.SerialID = printerObject.NetworkDevice.GetSerialIDFromDevice(driverInfoRegistryStatus.PrinterDriver.PrinterName);

										printerObject.NetworkDevice.PrinterName = driverInfoRegistryStatus.PrinterDriver.PrinterName;

										logger.Info("Created new Printer with IPAddress " + address + ", SerialID : " + printerObject.NetworkDevice.SerialID);
									}
									else
									{
										logger.Info("Retrieved existing Printer with IPAddress of " + address);
									}
									// The connection type is overwritten even on a reused printer,
									// so a printer shared by several drivers keeps the type set by
									// the last driver processed.
									printerObject.PrinterConnectionType = pType;

									// Assigning through the property raises the printer's count. A
									// new printer starts at 0, so its count is 1 after this line.
									driverInfoRegistryStatus.PrinterDriver.Printer = printerObject;


									logger.Info("Added new Network Printer Driver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ")");
								}
							}
                            else if (pType == NordeTia.Common.PrinterPortType.USB)
                            {
								logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a USB Port");
								// USB printers are keyed by the port name itself instead of an
								// address, and they get an empty serial ID because none is
								// queried.
								NordeTia.Printer printerObject = NordeTia.PrinterManager.Singleton.GetPrinterFromCache(portName);
                                if(printerObject == null)
                                {
                                    printerObject = new NordeTia.Printer(portName, pType);
                                    printerObject.Device.SerialID = string.Empty;
                                    logger.Info("Created new Printer with USB ID : " + portName + ", SerialID : " + printerObject.Device.SerialID);
                                }
                                else
                                {
									logger.Info("Retrieved existing Printer with USB ID : " + portName);
								}
								printerObject.PrinterConnectionType = pType;

								driverInfoRegistryStatus.PrinterDriver.Printer = printerObject;

								logger.Info("Added new USB Printer Driver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ")");
							}
							else
							{
								logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has an unknown Port. Not adding...");
								driverInfoRegistryStatus.PrinterDriver.Dispose();
							}
						}
                        else if (driverInfoRegistryStatus.EventType == PrinterDriverInfoRegistryStatusType.Unchanged)
                        {
							logger.Info("PrinterDriver for (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") is unchanged in the registry");
							NordeTia.Common.PrinterPortType pType = driverInfoRegistryStatus.PrinterDriver.Printer != null ? driverInfoRegistryStatus.PrinterDriver.Printer.PrinterConnectionType : NordeTia.Common.PrinterPortType.Unknown;
							NordeTia.Printer printerObject = driverInfoRegistryStatus.PrinterDriver.Printer;
                            NordeTia.Printer searchedPrinterObject=null;

							// The port is looked up again instead of relying on the linked
							// printer. A driver whose port changed, for example from USB to
							// TCP/IP, is therefore relinked: the setter sees a different address,
							// releases the old printer and links the new one.
							string portName = Common.PortUtil.GetPrinterPortName(driverInfoRegistryStatus.PrinterDriver.PrinterName);
							NordeTia.Common.PrinterPortType refreshedPortType = Common.PortUtil.GetPrinterPortType(portName);
							if (refreshedPortType == Common.PrinterPortType.TCP_IP || refreshedPortType == Common.PrinterPortType.WSD || refreshedPortType == Common.PrinterPortType.IPP_IPPS) //It can be a IPP or WSD printer driver.
							{
								string address = "";
								if (refreshedPortType == Common.PrinterPortType.TCP_IP)
								{
									//Get new IP Address from printer driver registry key
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a TCP/IP Port : " + portName);
									address = NordeTia.PrinterDriverInfoUpdater.GetPortAddress(portName);

								}
								else if (refreshedPortType == Common.PrinterPortType.WSD)
								{									
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a WSD Port : " + portName);
									address = NordeTia.PrinterDriverInfoUpdater.GetWSDPortAddress(portName);
								}
								else if (refreshedPortType == Common.PrinterPortType.IPP_IPPS)
								{
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a IPP/IPPS Port : " + portName);
									address = NordeTia.PrinterDriverInfoUpdater.GetIPPIPPSPortAddress(portName);
								}

								if (address == "" || address == string.Empty)
								{
									logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has an empty IP Address. Removing...");

									driverInfoRegistryStatus.PrinterDriver.Dispose();

									printerObject=null;
								}
								else
								{
									// When the address has not changed, the setter finds the same
									// device address and leaves every count alone; only a changed
									// address moves the reference.
									searchedPrinterObject = NordeTia.PrinterManager.Singleton.GetPrinterFromCache(address);
                                    NetworkPrinter nprinterObject = null;
                                    if(searchedPrinterObject == null)
                                    {
                                        printerObject = new NetworkPrinter(address, refreshedPortType);
                                        nprinterObject = (NetworkPrinter)printerObject;
                                        printerObject.Device.SerialID = nprinterObject.NetworkDevice.GetSerialIDFromDevice(driverInfoRegistryStatus.PrinterDriver.PrinterName);

										printerObject.Device.PrinterName = driverInfoRegistryStatus.PrinterDriver.PrinterName;


										logger.Debug("Created new Printer with IPAddress " + address + ", SerialID : " + printerObject.Device.SerialID);
									}
                                    else
                                    {
                                        logger.Info("Retrieved existing Printer with IPAddress of " + address);
										printerObject = searchedPrinterObject;
										nprinterObject = (NetworkPrinter)printerObject;
										
									}


									printerObject.PrinterConnectionType = refreshedPortType;

									driverInfoRegistryStatus.PrinterDriver.Printer = printerObject;

								}
							}
							else if (refreshedPortType == NordeTia.Common.PrinterPortType.USB)
							{								
								logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has a USB Port");

								// The USB lookup is keyed by port name as in the Added branch, so
								// an unchanged port resolves to the printer that is already linked
								// and no count changes.
								printerObject = NordeTia.PrinterManager.Singleton.GetPrinterFromCache(portName);
								if (printerObject == null) //There is no printer with USB ID
								{
									printerObject = new NordeTia.Printer(portName, refreshedPortType);
									printerObject.Device.SerialID = string.Empty;
									logger.Info("Created new Printer with USB ID : " + portName + ", SerialID : " + printerObject.Device.SerialID);
								}
								else
								{
									logger.Info("Retrieved existing Printer with USB ID : " + portName);
								}

								printerObject.PrinterConnectionType = refreshedPortType;

								driverInfoRegistryStatus.PrinterDriver.Printer = printerObject;
							}
							else
							{
								logger.Info("PrinterDriver (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") has an unknown Port. Removing...");
								driverInfoRegistryStatus.PrinterDriver.Dispose();

								printerObject = null;
							}

						}
                        else if (driverInfoRegistryStatus.EventType == PrinterDriverInfoRegistryStatusType.Deleted)
                        {
                            logger.Info("PrinterDriver for (" + driverInfoRegistryStatus.PrinterDriver.PrinterName + ") is deleted from the registry");

                            // Disposing removes the driver from the cache and releases its
                            // printer, which is torn down only if no other driver links it.
                            driverInfoRegistryStatus.PrinterDriver.Dispose();
                        }

						logger.Info("------------------");
                    }

					
				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}
			}
			logger.Info("<< SearchAllPrinterDriverInfo");
		}

		/// <summary>
		/// Runs the registry refresh, then the job-status subscription for all printers, then a
		/// dump of the cache, in that order.
		/// </summary>
		public void UpdatePrinterDrivers()
		{
			this.SearchPrinterDriversFromRegistry();

			PrinterManager.Singleton.SubscribeAllPrintersToPrintJobStatus();			

			Singleton.LogPrinterDriverCache();
		}

		/// <summary>
		/// A driver counts as supported only when the driver check passes and the status monitor
		/// file it reports also passes; the monitor check is skipped when the driver check fails.
		/// </summary>
		private bool IsPrinterDriverSupported(string printerRegistryKeyName)
        {
			bool bSupported = false;
			string statusMonitorFileName = "";
			bool bStatusMonitorSupport = false;
			//Check driver supported
			bSupported=PrinterDriverInfoUpdater.IsPrinterDriverNordeTiaSupported(printerRegistryKeyName, out statusMonitorFileName);
			
			//Check status monitor supported
			bStatusMonitorSupport=bSupported && PrinterDriverInfoUpdater.IsStatusMonitorNordeTiaSupported(statusMonitorFileName);

			return (bSupported && bStatusMonitorSupport);
		}

		public void LogPrinterDriverCache()
		{
			logger.Info("======================================= PrinterDriverCache start");
			// The array is indexed by the enum's integer value, so it relies on PrinterPortType
			// running Unknown, USB, TCP_IP, WSD, IPP_IPPS from zero; a value outside 0 to 4 would
			// throw IndexOutOfRangeException.
			string[] printerTypeString= {"Unknown", "USB", "TCP_IP","WSD","IPP_IPPS"};
			foreach(PrinterDriver printerDriver in printerDriverCache.Values)
            {
				logger.Info("--> PrinterName : " + printerDriver.PrinterName);
				if(printerDriver.Printer == null)
                {
                    logger.Info("  > Printer : null");
                }
                else
                {
					logger.Info("  > Type : " + printerTypeString[(int)printerDriver.Printer.PrinterConnectionType]);
					logger.Info("  > Address : " + printerDriver.Printer.Device.DeviceAddress);
					logger.Info("  > SerialID : " + printerDriver.Printer.Device.SerialID);

                    // Only network printers carry a subscription message ID.
                    if(printerDriver.Printer is NordeTia.NetworkPrinter)
                    {
                        NetworkPrinter pr = (NetworkPrinter)printerDriver.Printer;
                        logger.Info("  > MessageID : " + pr.PrintJobStatusSubscriptionMessageID);
                    }
                    else
                    {
						logger.Info("  > MessageID : USB NO SUBSCRIPTION");
					}
				}
            }
			logger.Info("======================================= PrinterDriverCache end");
		}


		/// <summary>
		/// Collects every cached driver whose linked device has this serial ID and skips drivers
		/// with no printer. Several drivers can share one printer, so the list can hold more than
		/// one entry; when nothing matches it is empty and not null.
		/// </summary>
		public List<PrinterDriver> GetPrinterDriverBySerialID(string serialID)
        {
			List<PrinterDriver> matchedPrinterDrivers = new List<PrinterDriver>();
			foreach(PrinterDriver printerDriver in printerDriverCache.Values)
            {
				if(printerDriver.Printer != null && printerDriver.Printer.Device.SerialID == serialID)
                {
					matchedPrinterDrivers.Add(printerDriver);
                }
            }

			return matchedPrinterDrivers;
            
		}
		/// <summary>
		/// Finds the first cached driver whose printer has the discovered device address, stores
		/// the discovered serial ID on that printer's device and subscribes it to job status. The
		/// loop stops at the first match, and when nothing matches, no state changes.
		/// </summary>
		public void OnPrinterDiscovered(DeviceUniqueInfo deviceUniqueInfo)
        {
			logger.Info(">> OnPrinterDiscovered");
			//printerDriver that has printerObject which has deviceAddress = printerUniqueInfo.Address will create messageId to monitor.
			foreach(PrinterDriver printerDriver in printerDriverCache.Values)
            {
				if(printerDriver.Printer != null && printerDriver.Printer.Device.DeviceAddress == deviceUniqueInfo.Address)
                {
					logger.Info("PrinterDriver found for Printer : " + deviceUniqueInfo.Address);

					NetworkPrinter nwPrinter = (NetworkPrinter)printerDriver.Printer;
					nwPrinter.NetworkDevice.SerialID = deviceUniqueInfo.SerialID;

					//subscribe_for_job
					nwPrinter.SubscribePrinterToPrintJobStatus();

					break;
				}
            }
        
			logger.Info("<< OnPrinterDiscovered");
		}

		/// <summary>
		/// Singleton instance
		/// </summary>
		private static PrinterDriverManager singleton;

		/// <summary>
		/// Key = PrinterName which is cached
		/// </summary>
		private Dictionary<string, PrinterDriver> printerDriverCache;


	}
}

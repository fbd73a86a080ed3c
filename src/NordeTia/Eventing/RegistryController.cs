/*
 * Stores, reads and removes string values under a subkey of HKEY_LOCAL_MACHINE, with one value per
 * address name. Each public method opens the key through GetKey, which creates the subkey when it
 * is missing, so a read or delete on a new path leaves an empty subkey behind. Errors raised by
 * the value operations are logged and swallowed, not rethrown.
 */
using System;

namespace NordeTia.Eventing
{
	internal class RegistryController
	{
		private Microsoft.Win32.RegistryKey GetKey(string _regKey)
		{
			// ReadWriteSubTree opens the key as writable, which SetValue and DeleteValue need.
			Microsoft.Win32.RegistryKey result = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_regKey, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
			if (result == null)
			{
				result = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(_regKey, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
				logger.Info("[RegistryController] GetKey() : Registry key does not exist, creating subkey...");
			}
			logger.Info("[RegistryController] GetKey() _regKey = " + _regKey);
			return result;
		}

		public void SaveSubscribedInfo(string i_Address, string i_IdentifierValue, string _regKey)
		{
			// The using block closes the key handle after each call.
			using (Microsoft.Win32.RegistryKey registryKey = GetKey(_regKey))
			{
				try
				{
					logger.Info("[RegistryController] SaveSubscribedInfo() i_Address = " + i_Address + " ,i_IdentifierValue = " + i_IdentifierValue);
					registryKey.SetValue(i_Address, i_IdentifierValue);
				}
				catch (Exception ex)
				{
					logger.Error(ex);
				}
			}
		}

		public string GetSubscribedInfo(string i_Address, string _regKey)
		{
			logger.Info("ENTER >>> [RegistryController] GetSubscribedInfo() i_Address = " + i_Address);
			string result = "";
			using (Microsoft.Win32.RegistryKey registryKey = GetKey(_regKey))
			{
				try
				{
					// A missing name makes GetValue return null, so the result is null, not the
					// empty string.
					result = (string)registryKey.GetValue(i_Address);
				}
				catch (Exception ex)
				{
					logger.Error(ex);
				}
			}
			logger.Info("LEAVE <<< [RegistryController] GetSubscribedInfo() ret = " + result);
			return result;
		}

		public void DeleteSubscribedInfo(string i_Address, string _regKey)
		{
			logger.Info("ENTER >>> [RegistryController] DeleteSubscribedInfo() i_Address = " + i_Address);
			using (Microsoft.Win32.RegistryKey registryKey = GetKey(_regKey))
			{
				try
				{
					// DeleteValue throws ArgumentException when the name is absent; that error is
					// logged below.
					registryKey.DeleteValue(i_Address);
				}
				catch (Exception ex)
				{
					logger.Error(ex);
				}
			}
			logger.Info("LEAVE <<< [RegistryController] DeleteSubscribedInfo()  ");
		}

		private log4net.ILog logger = log4net.LogManager.GetLogger(typeof(RegistryController));
	}
}

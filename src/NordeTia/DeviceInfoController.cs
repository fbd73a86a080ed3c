/*
 * Wraps two device web-service clients, one for device status and one for device information, both
 * built from the same address when the controller is constructed. Each public query builds an
 * empty request, sends it on the matching client and returns the whole response only when its
 * result is exactly "SUCCESS"; any other result becomes a ServiceError. Timeouts and communication
 * faults are rethrown with the CommunicationError code, errors already raised as
 * NordeTiaDeviceControllerException pass through unchanged, and anything else gets the Error code.
 * Dispose closes both clients and clears the fields, so a query made after Dispose fails with a
 * NullReferenceException that reaches the caller with the Error code.
 */
using System;
using System.ServiceModel;
using log4net;
using NordeTia.Common;
using NordeTia;
using KDDeviceStatusNoEvent;
using KDDeviceInformation;
namespace NordeTia
{
	public class DeviceInfoController : IDisposable
	{
		  private readonly ILog logger = LogManager.GetLogger(typeof(DeviceInfoController));

		  /// <summary>
		  /// Passed to the client factory once, in the constructor; it is set to null only when
		  /// Dispose closes both clients without an exception.
		  /// </summary>
		  private string address;
		  /// <summary>
		  /// The status client serves only GetAlertInformation; the information client below serves
		  /// the identification, constitution and service queries.
		  /// </summary>
		  private device_statusClient deviceStatusClient;
          private device_informationClient deviceInformationClient;

		  /// <summary>
		  /// Both clients are created right away, and CreateService rethrows any factory failure,
		  /// so a failed creation surfaces from this constructor.
		  /// </summary>
		  public DeviceInfoController(string address)
		  {
				this.address = address;
				CreateService();
		  }

		  /// <summary>
		  /// Runs the same Dispose path when a caller never called Dispose. Dispose suppresses
		  /// finalization, so a controller that was already disposed is not closed a second time
		  /// from here.
		  /// </summary>
		  ~DeviceInfoController()
		  {
				Dispose();
		  }

		  /// <summary>
		  /// Closes the service clients (the callers dispose the controller when they are done with it)
		  /// </summary>
		  public void Dispose()
		  {
				logger.Debug("ENTER >>> DeviceInfoController::Dispose()");
				try
				{
					 // If this Close throws, the second Close is never reached and the fields keep
					 // their references, which lets the catch below abort both clients.
					 deviceStatusClient.Close();
					 deviceInformationClient.Close();

					 deviceStatusClient = null;
					 deviceInformationClient = null;
					 address = null;
				}
				catch (Exception E)
				{
					 logger.Error(E);
					 // On a second Dispose both fields are already null, so Close throws
					 // NullReferenceException, it is logged, and these null-conditional calls do
					 // nothing.
					 deviceStatusClient?.Abort();
					 deviceInformationClient?.Abort();
				}
				// Reached whether or not closing succeeded, so the finalizer never retries a close
				// that failed.
				GC.SuppressFinalize(this);
				logger.Debug("LEAVE <<< DeviceInfoController::Dispose()");

		  }

		  /// <summary>
		  /// The status client is created before the information client; if the second creation
		  /// throws, deviceStatusClient is already assigned while deviceInformationClient stays
		  /// null.
		  /// </summary>
		  private void CreateService()
		  {
				try
				{
					 CreateDeviceStatusService();
                     CreateDeviceInformationService();
				}
				catch (Exception e)
				{
					 logger.Error(e);
					 throw e;
				}
		  }

		  private void CreateDeviceStatusService()
		  {
				deviceStatusClient = ServiceClientFactory.GetDeviceStatusClient(address);
		  }

          private void CreateDeviceInformationService()
          {
              deviceInformationClient = ServiceClientFactory.GetDeviceInformationClient(address);
          }

		  public get_alert_informationResponse GetAlertInformation()
		  {
				logger.Info("ENTER >>> [DeviceInfoController] --- GetAlertInformation()---");
				try
				{
					 // 1 Create Request and do get_alert_information
					 get_alert_informationRequest request = new get_alert_informationRequest();
					 // The request carries no parameters, and the full response object, not just
					 // its result string, goes back to the caller.
					 get_alert_informationResponse response = deviceStatusClient.get_alert_information(request);

					 // Equals is called on the literal, so a null result counts as failure instead
					 // of throwing; the comparison is case-sensitive, so "success" and null both
					 // lead to ServiceError.
					 if (!"SUCCESS".Equals(response.result))
					 {
						  logger.Error("[DeviceInfoController] Error occured on device side when get alert information! result = " + response.result);
						  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Service Error"));
					 }
					 else
					 {
						  logger.Info("GARTEDOR_DEBUG---get_alert_information---");
						  logger.Info("[DeviceInfoController] result = " + response.result);
					 }
					 return response;
				}
				catch (TimeoutException e)
				{
					 // Timeouts and communication faults share the CommunicationError code, and
					 // the original exception is kept as the inner exception.
					 logger.Error("[DeviceInfoController] Time out exception in getAlertInformation() -> " + e);
					 throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
				}
				catch (CommunicationException e)
				{
					 logger.Error("[DeviceInfoController] Communication exception in getAlertInformation() -> " + e);
					 throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
				}
				catch (NordeTiaDeviceControllerException e)
				{
					 // This catch must stay ahead of the general Exception catch; without it the
					 // ServiceError thrown above would be wrapped again with the Error code.
					 throw e;
				}
				catch (Exception e)
				{
					 logger.Error("[DeviceInfoController] Unknown Error occured in getAlertInformation()" + e);
					 throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.Error, e);
				}
				finally
				{
					 // Runs on every exit from the try, including each rethrow, so every ENTER
					 // entry has a matching LEAVE entry.
					 logger.Debug("LEAVE <<< [DeviceInfoController] --- GetAlertInformation() ---");
				}
		  }

          public get_device_identification_informationResponse GetDeviceIdentificationInformation()
          {
              logger.Info("ENTER >>> [DeviceInfoController] ---getDeviceIdentificationInformation() start---");
              try
              {
                  // 1 Create Request and do get_device_identification_information
                  get_device_identification_informationRequest request = new get_device_identification_informationRequest();
                  // Unlike the alert query, this call and the two below go through the information
                  // client.
                  get_device_identification_informationResponse response = deviceInformationClient.get_device_identification_information(request);

                  if (!"SUCCESS".Equals(response.result))
                  {
                      logger.Error("[DeviceInfoController] Error occured on device side when get device identification information! result = " + response.result);
                      throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Service Error"));
                  }
                  else
                  {
                      logger.Info("GARTEDOR_DEBUG---get_device_identification_information---");
                      logger.Info("[DeviceInfoController] result = " + response.result);
                      // The null-conditional keeps a missing information value from throwing; a
                      // null string concatenates as empty, so the log line simply ends after its
                      // label.
                      logger.Info("GARTEDOR_DEBUGinformation : " + response.information?.ToString());
                  }
                  return response;
              }
              catch (TimeoutException e)
              {
                  logger.Error("[DeviceInfoController] Time out exception in getDeviceIdentificationInformation() -> " + e);
                  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
              }
              catch (CommunicationException e)
              {
                  logger.Error("[DeviceInfoController] Communication exception in getDeviceIdentificationInformation() -> " + e);
                  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
              }
              catch (NordeTiaDeviceControllerException e)
              {
                  throw e;
              }
              catch (Exception e)
              {
                  logger.Error("[DeviceInfoController] Unknown Error occured in getDeviceIdentificationInformation()" + e);
                  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.Error, e);
              }
              finally
              {
                logger.Info("LEAVE <<< [DeviceInfoController] ---getDeviceIdentificationInformation() end---");
              }
          }

          public get_device_constitution_informationResponse GetDeviceConstitutionInformation()
          {
              logger.Info("ENTER >>> [DeviceInfoController] ---getDeviceConstitutionInformation() start---");
              try
              {
                  // 1 Create Request and do get_device_constitution_information
                  get_device_constitution_informationRequest request = new get_device_constitution_informationRequest();
                  // Same request, result check and exception mapping as the identification query,
                  // on a different operation of the same client.
                  get_device_constitution_informationResponse response = deviceInformationClient.get_device_constitution_information(request);

                  if (!"SUCCESS".Equals(response.result))
                  {
                      logger.Error("[DeviceInfoController] Error occured on device side when get device constitution information! result = " + response.result);
                      throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Service Error"));
                  }
                  else
                  {
                      logger.Info("GARTEDOR_DEBUG---get_device_constitution_information---");
                      logger.Info("[DeviceInfoController] result = " + response.result);
                  }
                  return response;
              }
              catch (TimeoutException e)
              {
                  logger.Error("[DeviceInfoController] Time out exception in getDeviceConstitutionInformation() -> " + e);
                  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
              }
              catch (CommunicationException e)
              {
                  logger.Error("[DeviceInfoController] Communication exception in getDeviceConstitutionInformation() -> " + e);
                  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
              }
              catch (NordeTiaDeviceControllerException e)
              {
                  throw e;
              }
              catch (Exception e)
              {
                  logger.Error("[DeviceInfoController] Unknown Error occured in getDeviceConstitutionInformation()" + e);
                  throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.Error, e);
              }
              finally
              {
                logger.Info("LEAVE <<< [DeviceInfoController] ---getDeviceConstitutionInformation() end---");
              }
        }

        /// <summary>
        /// The types are qualified with KDDeviceInformation so that the request and response
        /// resolve to that namespace's proxy types.
        /// </summary>
        public KDDeviceInformation.get_service_informationResponse GetServiceInformation()
        {
            logger.Info("ENTER >>> [DeviceInfoController] ---GetServiceInformation() ---");
            try
            {
                // 1 Create Request and do get_service_information
                KDDeviceInformation.get_service_informationRequest request = new KDDeviceInformation.get_service_informationRequest();
                KDDeviceInformation.get_service_informationResponse response = deviceInformationClient.get_service_information(request);

                // Unlike the other three queries, a success writes no result log; only the ENTER
                // and LEAVE entries appear.
                if (!"SUCCESS".Equals(response.result))
                {
                    logger.Error("[DeviceInfoController] Error occured on device side when get device constitution information! result = " + response.result);
                    throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Service Error"));
                }
                return response;
            }
            catch (TimeoutException e)
            {
                logger.Error("[DeviceInfoController] Time out exception in getServiceInformation() -> " + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
            }
            catch (CommunicationException e)
            {
                logger.Error("[DeviceInfoController] Communication exception in getServiceInformation() -> " + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
            }
            catch (NordeTiaDeviceControllerException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                logger.Error("[DeviceInfoController] Unknown Error occured in getServiceInformation()" + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.Error, e);
            }
            finally
            {
                logger.Info("LEAVE <<< [DeviceInfoController] ---GetServiceInformation()---");
            }
        }
	}
}

/*
 * Talks to one device's job-management, log-information and authentication services, with all
 * three clients built from the same address at construction. CancelJob reads the authentication
 * mode and, unless it is "OFF", logs in and attaches the session token to the job-management
 * channel. It then resolves the reference ID to a numeric job ID by scanning the print job list
 * and, if needed, the store job list, cancels that job, and logs out in a finally block. Each list
 * scan opens an enumeration on the device, pages through it and destroys it.
 * SearchJobLogByReferenceID needs no login and queries the log service directly.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using log4net;
using KMWSDL.PasswordEncrypt;
using NordeTia.Common;
using KDAuthenticationAuthorization;
using KDLogInformationNoEvent;
using KDJobManagementNoEvent;

namespace NordeTia
{
	 internal class JobStatusController : IDisposable
	 {
        private readonly ILog logger = LogManager.GetLogger(typeof(JobStatusController));

        /// <summary>
        /// Static, so one instance is shared by every controller and every login; Login gets the
        /// password string it sends from this object, passing it the user name and password.
        /// </summary>
        private static PasswordEncrypt passwordEncrypt = new PasswordEncrypt();

        private string address;
        private job_managementClient jobManagementClient;
        private log_informationClient logInformationClient;
        private authentication_authorizationClient authenticationAuthorizationClient;

        /// <summary>
        /// Sent as the number field of both the print and store enumeration requests, so changing
        /// it affects both scans at once; each scan still pages until ALL_GET_COMPLETE or a match.
        /// </summary>
        private const int NUMBER_OF_JOB_STATUS_ITEMS = 0;

        public JobStatusController(string address)
        {
            this.address = address;

            // All three clients are created here, and CreateService rethrows any factory failure,
            // so a failed creation surfaces from this constructor.
            CreateService();
        }

        ~JobStatusController()
        {
            // Falls back to the same Dispose path; Dispose suppresses finalization, so an already
            // disposed controller is not closed again from here.
            Dispose();
        }

        /**
         * Close the service clients (the callers dispose the controller when they are done with it)
         * 
         */
        public void Dispose()
        {
            logger.Debug("ENTER >>> JobStatusController::Dispose() start---");
            try
            {
                // If any Close throws, the remaining ones are skipped and all three fields keep
                // their references, so the catch can abort every client. On a second Dispose the
                // fields are null, this line throws NullReferenceException, and the catch only
                // logs it.
                jobManagementClient.Close();
                logInformationClient.Close();
                authenticationAuthorizationClient.Close();

                jobManagementClient = null;
                logInformationClient = null;
                authenticationAuthorizationClient = null;
                address = null;
            }
            catch (Exception e)
            {
                logger.Error(e);
                jobManagementClient?.Abort();
                logInformationClient?.Abort();
                authenticationAuthorizationClient?.Abort();
            }
            // Reached even when closing failed, so the finalizer never repeats a failed close.
            GC.SuppressFinalize(this);
            logger.Debug("LEAVE <<< JobStatusController::Dispose() start---");

        }

        /**
                * Create Service
                * 
                */
        private void CreateService()
        {
            try
            {
                // The clients are created in the order job management, log information,
                // authentication; a failure leaves the earlier clients assigned and the later
                // fields null.
                CreateJobManagementService();
                CreateLogInformationService();
                CreateAuthenticationAuthorizationService();
            }
            catch (Exception e)
            {
                logger.Error(e);
                throw e;
            }
        }

        private void CreateJobManagementService()
        {
            jobManagementClient = ServiceClientFactory.GetJobManagementClient(address);
        }

        private void CreateLogInformationService()
        {
            logInformationClient = ServiceClientFactory.GetLogInformationClient(address);
        }

        private void CreateAuthenticationAuthorizationService()
        {
            authenticationAuthorizationClient = ServiceClientFactory.GetAuthenticationAuthorizationClient(address);
        }


        /**
         * Check Authentication Type is OFF or not
         * 
         */
        private Boolean IsAuthenticationOFF(String type)
        {
            // Exact, case-sensitive match: only the string "OFF" skips login, while null, "off" or
            // any other method name goes through Login.
            return "OFF".Equals(type);
        }

        /**
         * Search job log by reference id
         * 
         * @param referenceID
         *            ReferenceID to search
         * @param jobNumber
         *            job number to search
         * @return search result
         */
        public search_job_log_by_reference_idResponse SearchJobLogByReferenceID(String referenceID, uint jobNumber)
        {

            logger.Info("ENTER >>> [JobStatusController] --- searchJobLogByReferenceID() start! --- ");
            try
            {
                logger.Info("[JobStatusController]    searchJobLogByReferenceID() -> referenceID = " + referenceID);

                // The reference ID and job number are sent together in one REFERENCE_ID_ENTRY;
                // this method performs no login and attaches no security header.
                search_job_log_by_reference_idRequest request = new search_job_log_by_reference_idRequest();
                request.reference_id = new REFERENCE_ID_ENTRY();
                request.reference_id.job_reference_id = referenceID;
                request.reference_id.job_number = jobNumber;
                search_job_log_by_reference_idResponse ret = logInformationClient.search_job_log_by_reference_id(request);

                // Any result other than exactly "SUCCESS", including null, becomes ServiceError;
                // the LEAVE entry is written only on success because this method has no finally
                // block.
                if (!"SUCCESS".Equals(ret.result))
                {
                    logger.Error("[JobStatusController] Error occured on device side when search job log list! result = " + ret.result);
                    throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Service Error"));
                }

                logger.Info("LEAVE <<< [JobStatusController] --- searchJobLogByReferenceID() end! --- ");
                return ret;
            }
            catch (TimeoutException e)
            {
                logger.Error("[JobStatusController] Time out exception in searchJobLogByReferenceID() -> " + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
            }
            catch (CommunicationException e)
            {
                logger.Error("[JobStatusController] Communication exception in searchJobLogByReferenceID() -> " + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
            }
            catch (NordeTiaDeviceControllerException e)
            {
                // Rethrown unchanged, so the ServiceError above keeps its code instead of falling
                // into the general catch and getting the Error code.
                throw e;
            }
            catch (Exception e)
            {
                logger.Error("[JobStatusController] Unknown Error occured in searchJobLogByReferenceID()" + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.Error, e);
            }
        }

        /**
         * Cancel job
         * 
         * @param jobReferenceID
         *            job reference id
         * @param loginName
         *            userName of login user. if authentication type is OFF, null
         *            is used
         * @param loginPassword
         *            password * if authentication type is OFF, null is used
         * @return 変換の結果. Success or Not
         */
        public String CancelJob(String jobReferenceID, String loginName, String loginPassword)
        {

            logger.Info("ENTER >>> [JobStatusController] canceljob() start ---");
            try
            {
                logger.Info("[JobStatusController]   canceljob() job reference id= " + jobReferenceID + " , LoginName = " + loginName + "---");
                //1. Get Authentication type
                string authType = GetAuthenticationType(this.authenticationAuthorizationClient);

                //2. Do login
                string token = "";
                // Login and header attachment sit outside the inner try, so a failed login skips
                // the logout in the finally below, and token stays empty whenever authentication
                // is OFF.
                if (!IsAuthenticationOFF(authType))
                {
                    token = Login(loginName, loginPassword, authType, this.authenticationAuthorizationClient);
                    // Called with the fresh token and the job-management channel before any
                    // job-management request of this cancel is sent.
                    WsseSecurity.AttachSecurityHeader(token, this.jobManagementClient.InnerChannel);
                }

                string result = "";
                try
                {
                    //3. Get JobID
                    uint jobID = GetJobID(jobReferenceID, this.jobManagementClient);
                    // GetJobID returns 0 when neither list holds the reference ID. In that case
                    // the cancel request is skipped and the method returns an empty string instead
                    // of throwing.
                    if (jobID != 0)
                    {
                        //3. Cancel job
                        cancel_jobRequest request = new cancel_jobRequest();
                        request.job_id = jobID;
                        cancel_jobResponse ret = jobManagementClient.cancel_job(request);

                        logger.Info("[JobStatusController] cancel job result = " + ret.result);
                        if (!"SUCCESS".Equals(ret.result))
                        {
                            logger.Error("[JobStatusController] Error occured on device side when cancel job! result = " + ret.result);
                            throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Service Error"));
                        }
                        // On success the returned string is "SUCCESS". For example, a reference
                        // that resolves to job 42, which the device cancels, gives a return value
                        // of "SUCCESS".
                        result = ret.result;
                    }
                    else
                    {
                        logger.Error("[JobStatusController] No JobID was retrieved jobID = " + jobID);
                    }
                }
                finally
                {
                    //4. Do logout
                    if (!IsAuthenticationOFF(authType))
                    {
                        // Runs after a lookup or cancel that threw as well as after success; if
                        // Logout itself throws, its exception replaces any exception already in
                        // flight.
                        Logout(token, this.authenticationAuthorizationClient);
                        WsseSecurity.AttachSecurityHeader(token, this.jobManagementClient.InnerChannel);
                    }
                }

                logger.Info("LEAVE <<< [JobStatusController] canceljob() ");
                return result;
            }
            catch (TimeoutException e)
            {
                logger.Error("[JobStatusController] Time out exception in canceljob() -> " + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
            }
            catch (CommunicationException e)
            {
                logger.Error("[JobStatusController] Communication exception in canceljob() -> " + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.CommunicationError, e);
            }
            catch (NordeTiaDeviceControllerException e)
            {
                // Covers ServiceError raised by the authentication query, login, logout, the
                // enumeration calls and the cancel alike, keeping each code.
                throw e;
            }
            catch (Exception e)
            {
                // Anything else gets the Error code. This includes a NullReferenceException from
                // comparing a null jobReferenceID against a page that has entries.
                logger.Error("[JobStatusController] Unknown Error occured in canceljob()" + e);
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.Error, e);
            }
        }



        #region Login, Logout
        /**
         * Do Login
         * 
         * @param userName
         * @param password
         * @param authType
         * @param authenticationAuthorizationClient
         * @return token
         */
        private String Login(String userName, String password, String authType, authentication_authorizationClient authenticationAuthorizationClient)
        {
            logger.Info(" ENTER >>> [JobStatusController] Login() ");

            // A null user name is refused with ParameterError before any request is sent.
            if (userName == null)
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ParameterError, new NullReferenceException("userName is NULL!!!"));

            login_systemRequest request = new login_systemRequest();
            login_systemResponse response = new login_systemResponse();

            request.userid = userName;
            request.authentication_method = authType;

            // The password field is filled only when the encryptor returns a non-empty string;
            // otherwise the request is sent without a password and the device's login result
            // decides the outcome.
            if (passwordEncrypt.getPasswordString(userName, password) != null
                && passwordEncrypt.getPasswordString(userName, password).Length > 0)
            {
                request.password = passwordEncrypt.getPasswordString(userName, password);
            }
            response = authenticationAuthorizationClient.login_system(request);

            logger.Info(" [JobStatusController] Login procceeded: " + response.result);

            // Any result other than exactly "SUCCESS" throws ServiceError with the device's result
            // in the message. On success, the token inside usertoken is returned for the security
            // header and the later Logout.
            if (!"SUCCESS".Equals(response.result))
            {
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Login result : " + response.result));
            }

            logger.Info(" LEAVE <<< [JobStatusController] Login() ");
            return response.usertoken.token;
        }

        /**
         * Do Logout
         * 
         * @param token
         * @param authenticationAuthorizationClient
         */
        private void Logout(String token, authentication_authorizationClient authenticationAuthorizationClient)
        {
            logger.Info(" ENTER >>> [JobStatusController] Logout() ");

            logout_systemRequest request = new logout_systemRequest();
            logout_systemResponse response = new logout_systemResponse();

            USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();
            // The token is wrapped in a USERTOKEN_ENTRY, the same shape in which Login received
            // it.
            userToken.token = token;
            request.usertoken = userToken;
            response = authenticationAuthorizationClient.logout_system(request);

            logger.Info(" [JobStatusController] Logout procceeded: " + response.result);

            // INVALID_TOKEN_ERROR is treated as an earlier logout and returns quietly, skipping
            // the LEAVE entry; any other non-SUCCESS result throws ServiceError.
            if ("INVALID_TOKEN_ERROR".Equals(response.result))
            {
                //already do logout
                return;
            }
            else if (!"SUCCESS".Equals(response.result))
            {
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Logout result : " + response.result));
            }

            logger.Info(" LEAVE <<< [JobStatusController] Logout() ");
        }

        /**
         * Get Authentication Type
         * 
         * @param authenticationAuthorizationClient
         * @return authentication method
         */
        private String GetAuthenticationType(authentication_authorizationClient authenticationAuthorizationClient)
        {
            logger.Info(" ENTER >>> [JobStatusController] GetAuthenticationType() ");

            get_authentication_statusRequest request = new get_authentication_statusRequest();
            get_authentication_statusResponse response = authenticationAuthorizationClient.get_authentication_status(request);

            if (!"SUCCESS".Equals(response.result))
            {
                throw new NordeTiaDeviceControllerException(NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in GetAuthenticationType() res = " + response.result));
            }
            logger.Info(" LEAVE <<< [JobStatusController] GetAuthenticationType() " + response.authentication_method);
            // Returned unchanged. CancelJob compares it with "OFF" and otherwise passes it to
            // Login as authentication_method.
            return response.authentication_method;
        }

        #endregion
        
        /**
         * Get JobID (job status list) with job reference id
         * 
         * @param jobReferenceID
         *            job reference id to search
         * @return JobID
         */
        private uint GetJobID(string jobReferenceID, job_managementClient jobManagementClient)
        {
            logger.Info(" ENTER >>> [JobStatusController] GetJobID() ");
            uint jobID = 0;

            //Print Job List
            jobID = GetPrintJobStatusID(jobReferenceID, jobManagementClient);

            //Store Job List
            if (jobID == 0)
            {
                jobID = GetStoreJobStatusID(jobReferenceID, jobManagementClient);
            }
            logger.Info(" LEAVE <<< [JobStatusController] GetJobID() jobID = " + jobID);
            return jobID;
        }

        #region Print / StoreList
        private uint GetPrintJobStatusID(string jobReferenceID, job_managementClient jobManagementClient)
        {
            uint jobID = 0;
            //1. Create Enumeration
            KDJobManagementNoEvent.create_print_job_status_enumerationRequest createPrintJobStatusEnumerationReq
                = new KDJobManagementNoEvent.create_print_job_status_enumerationRequest();

            createPrintJobStatusEnumerationReq.number = NUMBER_OF_JOB_STATUS_ITEMS;

            KDJobManagementNoEvent.create_print_job_status_enumerationResponse createPrintJobStatusEnumerationRes
                = jobManagementClient.create_print_job_status_enumeration(createPrintJobStatusEnumerationReq);

            // A creation failure throws before the try, so no destroy is attempted for an
            // enumeration the device never handed out.
            if (!"SUCCESS".Equals(createPrintJobStatusEnumerationRes.result))
            {
                throw new NordeTiaDeviceControllerException(
                    NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in create_print_job_status_enumeration() res = " + createPrintJobStatusEnumerationRes.result));
            }

            try
            {
                //2. Get list
                KDJobManagementNoEvent.get_print_job_status_listRequest getPrintJobStatusListReq
                    = new KDJobManagementNoEvent.get_print_job_status_listRequest();
                // The same request object, carrying the enumeration handle, is sent for every
                // page.
                getPrintJobStatusListReq.enumeration = createPrintJobStatusEnumerationRes.enumeration;
                KDJobManagementNoEvent.get_print_job_status_listResponse getPrintJobStatusListRes;
                string getListRes = "";
                // Starting from an empty string guarantees at least one page is fetched. The loop
                // ends after a page whose result is ALL_GET_COMPLETE, and that page is still
                // searched, or as soon as a page contains the reference ID.
                while (!"ALL_GET_COMPLETE".Equals(getListRes))
                {
                    getPrintJobStatusListRes = jobManagementClient.get_print_job_status_list(getPrintJobStatusListReq);

                    getListRes = getPrintJobStatusListRes.result;
                    // The loop treats SUCCESS as more to fetch and ALL_GET_COMPLETE as the last
                    // page. Any other result aborts the scan with ServiceError, and the finally
                    // block still destroys the enumeration.
                    if (!"SUCCESS".Equals(getListRes) && !"ALL_GET_COMPLETE".Equals(getListRes))
                    {
                        throw new NordeTiaDeviceControllerException(
                            NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in get_print_job_status_list() res = " + getPrintJobStatusListRes.result));
                    }

                    //3. Analysis list
                    jobID = SearchPrintJobStatusID(getPrintJobStatusListRes.job_status, jobReferenceID);
                    // jobID is overwritten by each page's search, so it stays 0 unless some page
                    // matched; a match leaves the loop at once.
                    if (jobID > 0)
                    {
                        break;
                    }
                }
            }
            finally
            {
                //4. Destroy enmeration
                KDJobManagementNoEvent.destroy_print_job_status_enumerationRequest destroyPrintJobStatusEnumerationReq
                    = new KDJobManagementNoEvent.destroy_print_job_status_enumerationRequest();
                // The destroy runs after a match, after the last page and after errors alike. A
                // non-SUCCESS destroy throws ServiceError from this finally block, replacing any
                // exception from the scan and discarding a found ID.
                destroyPrintJobStatusEnumerationReq.enumeration = createPrintJobStatusEnumerationRes.enumeration;
                KDJobManagementNoEvent.destroy_print_job_status_enumerationResponse destroyPrintJobStatusEnumerationRes
                    = jobManagementClient.destroy_print_job_status_enumeration(destroyPrintJobStatusEnumerationReq);
                if (!"SUCCESS".Equals(destroyPrintJobStatusEnumerationRes.result))
                {
                    throw new NordeTiaDeviceControllerException(
                        NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in destroy_print_job_status_enumeration() res = " + destroyPrintJobStatusEnumerationRes.result));
                }
            }
            return jobID;
        }

        /**
         * Search ID 
         * @param jobStatusList
         * @param jobReferenceID
         * @return
         */
        private uint SearchPrintJobStatusID(KDJobManagementNoEvent.PRINT_JOB_STATUS_ENTRY[] jobStatusList, string jobReferenceID)
        {
            uint id = 0;

            // A null page yields 0. Otherwise the first entry whose common.job_reference_id equals
            // the reference ID supplies the ID, using a case-sensitive ordinal comparison.
            if (jobStatusList != null)
            {
                foreach (KDJobManagementNoEvent.PRINT_JOB_STATUS_ENTRY jobStatus in jobStatusList)
                {
                    logger.Debug("   [JobStatusController] PrintJobStatusList - job id = " + jobStatus.common.job_id +
                        " ,referenceID = " + jobStatus.common.job_reference_id +
                        ",jobName = " + jobStatus.common.job_name);
                    // Equals is called on jobReferenceID, so the caller must pass a non-null
                    // reference ID whenever a page has entries; an entry with a null reference ID
                    // simply does not match.
                    if (jobReferenceID.Equals(jobStatus.common.job_reference_id))
                    {
                        id = jobStatus.common.job_id;
                        logger.Info("   [JobStatusController] Found print job status ID!!! job_id = " + id);
                        break;
                    }
                }
            }
            return id;
        }

        #endregion

        #region store
        /// <summary>
        /// Reached only when the print scan returned 0. It mirrors that scan step for step against
        /// the store-job enumeration, with the same create, page and destroy order and the same
        /// result rules, and a 0 here becomes CancelJob's no-job case.
        /// </summary>
        private uint GetStoreJobStatusID(string jobReferenceID, job_managementClient jobManagementClient)
        {
            uint jobID = 0;
            //1. Create Enumeration
            KDJobManagementNoEvent.create_store_job_status_enumerationRequest createStoreJobStatusEnumerationReq
                = new KDJobManagementNoEvent.create_store_job_status_enumerationRequest();

            createStoreJobStatusEnumerationReq.number = NUMBER_OF_JOB_STATUS_ITEMS;

            KDJobManagementNoEvent.create_store_job_status_enumerationResponse createStoreJobStatusEnumerationRes
                = jobManagementClient.create_store_job_status_enumeration(createStoreJobStatusEnumerationReq);

            if (!"SUCCESS".Equals(createStoreJobStatusEnumerationRes.result))
            {
                throw new NordeTiaDeviceControllerException(
                    NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in create_store_job_status_enumeration() res = " + createStoreJobStatusEnumerationRes.result));
            }

            try
            {
                //2. Get list
                KDJobManagementNoEvent.get_store_job_status_listRequest getStoreJobStatusListReq
                    = new KDJobManagementNoEvent.get_store_job_status_listRequest();
                getStoreJobStatusListReq.enumeration = createStoreJobStatusEnumerationRes.enumeration;

                KDJobManagementNoEvent.get_store_job_status_listResponse getStoreJobStatusListRes;
                string getListRes = "";
                // Same paging rule as the print scan: an empty start forces one fetch, and the
                // final ALL_GET_COMPLETE page is searched before the loop ends.
                while (!"ALL_GET_COMPLETE".Equals(getListRes))
                {
                    getStoreJobStatusListRes = jobManagementClient.get_store_job_status_list(getStoreJobStatusListReq);

                    getListRes = getStoreJobStatusListRes.result;
                    if (!"SUCCESS".Equals(getListRes) && !"ALL_GET_COMPLETE".Equals(getListRes))
                    {
                        throw new NordeTiaDeviceControllerException(
                            NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in get_store_job_status_list() res = " + getStoreJobStatusListRes.result));
                    }

                    //3. Analysis list
                    jobID = SearchStoreJobStatusID(getStoreJobStatusListRes.job_status, jobReferenceID);
                    if (jobID > 0)
                    {
                        break;
                    }
                }
            }
            finally
            {
                //4. Destroy enmeration
                KDJobManagementNoEvent.destroy_store_job_status_enumerationRequest destroyStoreJobStatusEnumerationReq
                    = new KDJobManagementNoEvent.destroy_store_job_status_enumerationRequest();
                destroyStoreJobStatusEnumerationReq.enumeration = createStoreJobStatusEnumerationRes.enumeration;
                KDJobManagementNoEvent.destroy_store_job_status_enumerationResponse destroyStoreJobStatusEnumerationRes
                    = jobManagementClient.destroy_store_job_status_enumeration(destroyStoreJobStatusEnumerationReq);
                // As with the print scan, a failed destroy throws from this finally block and
                // discards any ID already found.
                if (!"SUCCESS".Equals(destroyStoreJobStatusEnumerationRes.result))
                {
                    throw new NordeTiaDeviceControllerException(
                        NordeTiaDeviceControllerErrorCode.ServiceError, new Exception("Error in destroy_store_job_status_enumeration() res = " + destroyStoreJobStatusEnumerationRes.result));
                }
            }
            return jobID;
        }

        /**
         * Search ID 
         * @param jobStatusList
         * @param jobReferenceID
         * @return
         */
        private uint SearchStoreJobStatusID(KDJobManagementNoEvent.STORE_JOB_STATUS_ENTRY[] jobStatusList, string jobReferenceID)
        {
            uint id = 0;

            if (jobStatusList != null)
            {
                foreach (KDJobManagementNoEvent.STORE_JOB_STATUS_ENTRY jobStatus in jobStatusList)
                {
                    logger.Debug("   [JobStatusController] StoreJobStatusList - job id = " +
                        jobStatus.common.job_id + " ,referenceID = " + jobStatus.common.job_reference_id +
                        ",jobName = " + jobStatus.common.job_name);
                    // The first matching store entry wins; the comparison is case-sensitive and
                    // needs a non-null jobReferenceID.
                    if (jobReferenceID.Equals(jobStatus.common.job_reference_id))
                    {
                        id = jobStatus.common.job_id;
                        logger.Info("   [JobStatusController] Found store job status ID!!! job_id = " + id);
                        break;
                    }
                }
            }
            return id;
        }
        #endregion
	}
}

using System;

namespace NordeTia.Common
{
    public static class CommonUtil
    {
        /// <summary>
        /// A new GUID each time the service process starts, so subscriptions made by an earlier run
        /// carry a different ID.
        /// </summary>
        private static readonly string jobStatusFilterID = Guid.NewGuid().ToString();

        /// <summary>
        /// Job status filter ID of this service: it goes to the language monitor with each job (job_status_filter_id)
        /// and into the job status subscriptions, so that a device reports the jobs of this machine to it.
        /// </summary>
        public static string GetJobStatusFilterID()
        {
            return jobStatusFilterID;
        }
    }
}

// Stands in for System.ServiceProcess.ServiceControllerStatus and System.ServiceProcess's
// TimeoutException: the states of a service (the SERVICE_STATUS values of the service control
// manager) and the failure of ServiceController.WaitForStatus to see a state in time.
using System;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message)
            : base(message)
        {
        }
    }
}

// Stands in for System.ServiceProcess.ServiceControllerStatus: the states of a service (the
// SERVICE_STATUS values of the service control manager).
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
}

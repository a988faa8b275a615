// Stands in for System.ServiceProcess.ServiceController (whose GetServices throws
// NotImplementedException under Mono on Linux): a service of this or another computer, driven
// through the service control manager of advapi32.dll, which WindowsHost.dll.config maps to the
// stand-in's libwindowshost.so over the state folder of the stand-in network.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace System.ServiceProcess
{
    /// <summary>A Windows service, known by its service name on a computer ("." is this one).</summary>
    public class ServiceController
    {
        private const int SC_MANAGER_CONNECT = 0x0001;
        private const int SC_MANAGER_ENUMERATE_SERVICE = 0x0004;
        private const int SERVICE_QUERY_STATUS = 0x0004;
        private const int SERVICE_WIN32 = 0x30;
        private const int SERVICE_STATE_ALL = 3;
        private const int ERROR_MORE_DATA = 234;

        private readonly string serviceName;
        private readonly string machineName;
        private string displayName;

        /// <summary>
        /// Neither argument is checked here, unlike the library's constructor, which throws
        /// ArgumentException for an empty service name or an invalid computer name.
        /// </summary>
        public ServiceController(string name, string machineName)
        {
            this.serviceName = name;
            this.machineName = machineName;
        }

        /// <summary>The display name, as the service control manager has it.</summary>
        public string DisplayName
        {
            get
            {
                if (this.displayName == null)
                {
                    foreach (ServiceController service in GetServices(this.machineName))
                    {
                        if (string.Equals(service.serviceName, this.serviceName, StringComparison.OrdinalIgnoreCase))
                        {
                            this.displayName = service.displayName;
                        }
                    }
                    if (this.displayName == null)
                    {
                        throw new InvalidOperationException("Service " + this.serviceName + " was not found on computer '" + this.machineName + "'.");
                    }
                }
                return this.displayName;
            }
        }

        /// <summary>The current state, asked of the service control manager on each read.</summary>
        public ServiceControllerStatus Status
        {
            // Queries the service control manager on every read, unlike the library's class, which
            // keeps the status from its first read until Refresh is called.
            get
            {
                ServiceStatus status = new ServiceStatus();
                this.Call(SERVICE_QUERY_STATUS, delegate(IntPtr service) { return QueryServiceStatus(service, ref status); });
                return (ServiceControllerStatus)status.dwCurrentState;
            }
        }

        /// <summary>The services of this computer.</summary>
        public static ServiceController[] GetServices()
        {
            return GetServices(".");
        }

        /// <summary>The services of the computer.</summary>
        public static ServiceController[] GetServices(string machineName)
        {
            IntPtr manager = OpenManager(machineName, SC_MANAGER_ENUMERATE_SERVICE);
            try
            {
                int needed, count, resume = 0;
                IntPtr buffer = IntPtr.Zero;
                int size = 0;
                while (!EnumServicesStatus(manager, SERVICE_WIN32, SERVICE_STATE_ALL, buffer, size, out needed, out count, ref resume))
                {
                    int error = Marshal.GetLastWin32Error();
                    Marshal.FreeHGlobal(buffer);
                    if (error != ERROR_MORE_DATA)
                    {
                        throw new InvalidOperationException("Cannot open Service Control Manager on computer '" + machineName + "'.", new Win32Exception(error));
                    }
                    size = needed;
                    buffer = Marshal.AllocHGlobal(size);
                }
                try
                {
                    List<ServiceController> services = new List<ServiceController>();
                    int recordSize = Marshal.SizeOf(typeof(EnumServiceStatus));
                    for (int i = 0; i < count; i++)
                    {
                        EnumServiceStatus record = (EnumServiceStatus)Marshal.PtrToStructure(
                            new IntPtr(buffer.ToInt64() + i * recordSize), typeof(EnumServiceStatus));
                        ServiceController service = new ServiceController(Marshal.PtrToStringUni(record.lpServiceName), machineName);
                        service.displayName = Marshal.PtrToStringUni(record.lpDisplayName);
                        services.Add(service);
                    }
                    return services.ToArray();
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            finally
            {
                CloseServiceHandle(manager);
            }
        }

        /// <summary>Opens the service with the access, runs the call on it and closes it.</summary>
        private void Call(int access, Func<IntPtr, bool> call)
        {
            IntPtr manager = OpenManager(this.machineName, SC_MANAGER_CONNECT);
            try
            {
                IntPtr service = OpenService(manager, this.serviceName, access);
                if (service == IntPtr.Zero)
                {
                    throw new InvalidOperationException("Cannot open " + this.serviceName + " service on computer '" + this.machineName + "'.",
                        new Win32Exception(Marshal.GetLastWin32Error()));
                }
                try
                {
                    if (!call(service))
                    {
                        throw new InvalidOperationException("The operation on service " + this.serviceName + " on computer '" + this.machineName + "' failed.",
                            new Win32Exception(Marshal.GetLastWin32Error()));
                    }
                }
                finally
                {
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(manager);
            }
        }

        private static IntPtr OpenManager(string machineName, int access)
        {
            IntPtr manager = OpenSCManager(machineName == "." ? null : machineName, null, access);
            if (manager == IntPtr.Zero)
            {
                throw new InvalidOperationException("Cannot open Service Control Manager on computer '" + machineName + "'.",
                    new Win32Exception(Marshal.GetLastWin32Error()));
            }
            return manager;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ServiceStatus
        {
            public int dwServiceType;
            public int dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct EnumServiceStatus
        {
            public IntPtr lpServiceName;
            public IntPtr lpDisplayName;
            public ServiceStatus ServiceStatus;
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, int access);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr manager, string serviceName, int access);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool QueryServiceStatus(IntPtr service, ref ServiceStatus status);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool EnumServicesStatus(IntPtr manager, int serviceType, int serviceState, IntPtr buffer,
            int bufferSize, out int bytesNeeded, out int servicesReturned, ref int resumeHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CloseServiceHandle(IntPtr handle);
    }
}

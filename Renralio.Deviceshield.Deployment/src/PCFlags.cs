namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The _FLAGS values that the client operations write for a computer. They are the values of
    /// DeviceShieldPCFlags, so Computer.IsClientInstalled and IsClientRunning read them back: a
    /// deployed client is started at once, so it is recorded as running.
    /// </summary>
    public enum PCFlags
    {
        DeviceshieldClientNotInstalled = (int)DeviceShieldPCFlags.Computer,
        DeviceshieldClientInstalled = (int)DeviceShieldPCFlags.Computer_Installed,
        DeviceshieldClient = (int)DeviceShieldPCFlags.Computer_Running,
        DeviceshieldClientDeployed = (int)DeviceShieldPCFlags.Computer_Running
    }
}

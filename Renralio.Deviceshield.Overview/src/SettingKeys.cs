/*
 * Constant keys for looking up the server port and WAN IP address settings.
 */
using System;

namespace Renralio.Deviceshield.Overview
{
    public class SettingKeys
    {
        public const String ServerPort = "ServerPort";
        public const String WanIpAddress = "WanIpAddress";
    }
}

/*
 * Carries the computer groups of a group selection event, which the toolbar controller and the
 * group tab view read.
 */
using System;
using System.Collections.Generic;

namespace Renralio.Deviceshield.Deployment
{
    public class GroupEventArgs : EventArgs
    {
        List<ComputerGroup> computerGroups;

        public GroupEventArgs(List<ComputerGroup> value)
        {
            computerGroups = value;
        }

        public List<ComputerGroup> ComputerGroups
        {
            get { return computerGroups; }
        }
    }
}

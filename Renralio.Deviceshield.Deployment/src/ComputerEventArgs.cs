/*
 * Event data carrying a list of Computer objects; the constructor stores the given list, and
 * Computers returns that same list.
 */
using System;
using System.Collections.Generic;

namespace Renralio.Deviceshield.Deployment
{
    public class ComputerEventArgs : EventArgs
    {
        List<Computer> computers;

        public ComputerEventArgs(List<Computer> value)
        {
            computers = value;
        }

        public List<Computer> Computers
        {
            get { return computers; }
        }

    }
}

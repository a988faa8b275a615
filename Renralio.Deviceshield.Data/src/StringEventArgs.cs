using System;

namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Carries the name of the computer or policy that a data change concerns.
    /// </summary>
    public class StringEventArgs : EventArgs
    {
        private string stringValue;

        public StringEventArgs(string stringValue)
        {
            this.stringValue = stringValue;
        }

        public string StringValue
        {
            get
            {
                return this.stringValue;
            }
        }
    }
}

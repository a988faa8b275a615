/*
 * A concrete alert for the file name, extension and single-file size types that adds nothing to
 * Alert and only passes its arguments through in base-constructor order.
 */
using System;

namespace Renralio.Deviceshield.Alerts
{
    public class SingleOperationAlert : Alert
    {
        public SingleOperationAlert( int id, AlertScope scope, string scopeFilter, AlertType alertType, object comparisonValue, DateTime lastAlert )
            : base( id, scope, alertType, scopeFilter, comparisonValue, lastAlert )
        {
        }
    }
}

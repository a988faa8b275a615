/*
 * Deployment work item that holds a settable deployed count and reports a license count, read from
 * the root work item's "ProductKey" entry.
 */
using System.Windows.Forms;
using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
	public class DeploymentWorkItem : RenralioWorkItem
	{
		const int TrialCount = 5;
		int deployedCount;
		
		public int DeployedCount
		{
			get { return deployedCount; }
			set { deployedCount = value; }
		}

		public int LicenseCount
		{
			get 
			{
			    RenralioProductKey key = RootWorkItem.Items["ProductKey"] as RenralioProductKey;
			    // A trial key always yields the fixed count of five, whatever its AssetCount.
			    if (key.IsTrial)
			    {
			        return TrialCount;
			    }

                return key.AssetCount;
			}
		}
			
	}
}

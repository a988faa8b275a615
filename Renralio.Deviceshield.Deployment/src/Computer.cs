/*
 * Holds one computer's name, identifiers, user and policy as given to the constructor, and works
 * out whether the client is installed or running by matching the single flags value against fixed
 * sets of codes.
 */
using System;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Deployment
{
	public class Computer
	{
		private string				name;
		private int					id;
		private int					groupId;
		private int					flagValue;
		private string				userName;
		private string				policyName;
		private bool				isClientInstalled;
		private bool				isClientRunning;
		private bool				isClientAvailable;

		/// <summary>
		/// After construction only the name and policy can change; the id, group, flags and user
		/// keep the values passed in here.
		/// </summary>
		public Computer(string name, int id, int groupId, int flagsValue, string userName, string policyName)
		{
			this.name = name;
			this.id = id;
			this.flagValue = flagsValue;
			this.groupId = groupId;
			this.userName = userName;
			this.policyName = policyName;
		}
		public string Name
		{
			get{ return name; }
			set{ name = value; }
		}
		public string Policy
		{
			get{ return policyName; }
			set{ policyName = value; }
		}

        public int ID
        {
            get { return id; }
        }

		public int GroupID
		{
			get{ return groupId; }
		}
		public int Flags
		{
			get{ return flagValue; }
		}

		public string UserName
		{
			get{ return userName; }
		}

		public bool IsClientInstalled
		{
			get
			{
				// Only these eight exact values count as installed; any other value, zero
				// included, gives false.
				if (flagValue == 5 || flagValue == 9 || flagValue == 21 
					|| flagValue == 25 || flagValue == 37 || flagValue == 41
					|| flagValue == 53 || flagValue == 57)
				{
					return true;
				}

				return false;
			}
		}

		public bool IsClientRunning
		{
			get
			{
				// Each of these four values is also in the installed list, so a computer reported
				// as running is always reported as installed too.
				if (flagValue == 9 || flagValue == 25 || flagValue == 41 || flagValue == 57)
				{
					return true;
				}

				return false;
			}
		}
	}
}

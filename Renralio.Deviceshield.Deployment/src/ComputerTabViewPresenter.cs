/*
 * Keeps the computer that a tab view shows and copies that computer's name into the view's header;
 * View must be set before Show is called.
 */
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
	public class ComputerTabViewPresenter
	{
		private Computer computer;
		private ComputerTabView tabView;

        [InjectionConstructor]
		public ComputerTabViewPresenter(){}
		
		public IRenralioView View
		{
			// The cast throws if the view passed in is not a ComputerTabView.
			set { this.tabView = (ComputerTabView)value; }
		}

		public void Initialize()
		{
            this.InitializeTabView();
		}

        private void InitializeTabView()
        {
	    }

		public Computer Computer
		{
			get
			{
				return computer;
			}
		}
		/// <summary>
		/// Stores the computer before the header is set, so a null argument throws only after
		/// replacing the stored one.
		/// </summary>
		public void Show(Computer computer)
		{
			this.computer = computer;
			tabView.HeaderText = computer.Name;
		}
	}
}

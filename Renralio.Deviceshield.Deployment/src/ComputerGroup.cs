/*
 * Holds a named group of computers. The ID is fixed at construction, while the name can be changed
 * later. Callers add or remove members directly through the exposed list.
 */
using System.Collections.Generic;

namespace Renralio.Deviceshield.Deployment
{
    public class ComputerGroup
    {
        private int id;
        private string name;
        List<Computer> computers = new List<Computer>();

        public ComputerGroup(string name, int id)
        {
            this.name = name;
            this.id = id;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int ID
        {
            get { return id; }
        }
        public List<Computer> Computers
        {
            get { return computers; }
        }
    }

}

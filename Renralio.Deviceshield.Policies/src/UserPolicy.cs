/*
 * Holds one policy node in a tree. Name, ID and parent are fixed at construction. The child and
 * rule lists start empty and are returned as the live lists, so callers fill and change them
 * directly. The presenter walks Rules, and the controller's recursive delete walks Children.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace Renralio.Deviceshield.Policies
{
    public class UserPolicy : Policy
    {
        String name;
        Policy parent;
        int id;
        
        List<Policy> children = new List<Policy>();
        List<Rule> rules = new List<Rule>();
        
        public UserPolicy(String name, int id, Policy parentPolicy)
        {
            this.name = name;
            this.id = id;
            this.parent = parentPolicy;
        }

        public override String Name
        {
            get { return this.name; }
        }

        public override int ID
        {
            get { return this.id; }
        }

        public override Policy Parent
        {
            get { return this.parent; }
        }

        public override List<Policy> Children
        {
            get { return this.children; }
        }

        public override List<Rule> Rules
        {
            get { return this.rules; }
        }
    }
}

/*
 * Event payload holding a single NodeLocation, passed to the constructor and still replaceable
 * through the NL property.
 */
using System;
using Velreto.Client.Common;

namespace Velreto.Client.Census {
	public class OrgUnitEventArgs:EventArgs {
		private NodeLocation nl;
        public NodeLocation NL {
            get { return nl;}
            set {nl = value;}
        }
		public OrgUnitEventArgs(NodeLocation nl) {
			NL= nl;
		}	
	}
}

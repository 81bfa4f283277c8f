/*
 * Event data that carries one payor ID, fixed at construction and read-only afterward.
 */
using System;

namespace Velreto.Client.Census{
    public class OpenCollectionEventArgs : EventArgs{

        public readonly int PayorID;

        public OpenCollectionEventArgs(int PayorID){
            this.PayorID = PayorID;
        }
        
    }
}

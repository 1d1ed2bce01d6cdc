using System;
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// What Raw.UpdateRate hands to its listeners for each pushed rate: Current is the rate of
    /// the pair that changed (with its market condition), Related the rates raised with it.
    /// </summary>
    public class TranferEvent : EventArgs
    {
        private PushRate current;
        private List<PushRate> related;

        public PushRate Current { get { return current; } set { current = value; } }
        public List<PushRate> Related { get { return related; } set { related = value; } }
    }
}

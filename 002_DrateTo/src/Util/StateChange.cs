/*
 * Identifies a state change by type ID and records which propagators have observed it.
 * AddObservedBy does not check for duplicates, and HasBeenObservedBy matches by Equals through
 * List.Contains.
 */
using System.Collections.Generic;

namespace DrateTo.Util
{
    public class StateChange
    {
        private readonly int _stateChangeTypeID;
        private List<IPropagator> _observedBy = new List<IPropagator>();

        public StateChange(int stateChangeTypeID)
        {
            this._stateChangeTypeID = stateChangeTypeID;
        }

        public int StateChangeTypeID
        {
            get { return _stateChangeTypeID; }
        }

        public void AddObservedBy(IPropagator propagator)
        {
            _observedBy.Add(propagator);
        }

        public bool HasBeenObservedBy(IPropagator propagator)
        {
            return _observedBy.Contains(propagator);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateTo.Util
{
    /// <summary>
    /// A propagator propagates state changes to its dependents.
    /// It serves to avoid propagation of events to all widgets from one monolithic handler.
    /// It also solves the problem of processing state changes in two directions, since each propagator
    /// handles a given state change only once.
    /// </summary>
    public class Propagator : IPropagator
    {
        public delegate void StateChangeHandler(StateChange stateChange);

        private string _name;
        private List<IPropagator> _dependents = new List<IPropagator>();
        private Dictionary<int, StateChangeHandler> _handlers = new Dictionary<int, StateChangeHandler>();

        public Propagator() : this("Unknown") { }

        public Propagator(string name)
        {
            _name = name;
        }

        public string Name => _name;

        public void Process(StateChange stateChange)
        {
            Process(stateChange, StateChangeOptions.UpdateAndNotify, this);
        }

        public void Process(StateChange stateChange, StateChangeOptions options)
        {
            Process(stateChange, options, this);
        }

        /// <summary>
        /// Updates and notifies according to the options passed in.
        /// </summary>
        public void Process(StateChange stateChange, StateChangeOptions options, IPropagator sender)
        {
            // Observation is recorded before any handler runs or any dependent is reached, so a
            // cycle of dependents that leads back here stops at this check instead of recursing
            // forever.
            if (!stateChange.HasBeenObservedBy(this))
            {
                stateChange.AddObservedBy(this);

                // Options are flags; Update alone runs only the local handler, Notify alone only
                // forwards, and both do both.
                if ((options & StateChangeOptions.Update) == StateChangeOptions.Update)
                {
                    StateChangeHandler handler;
                    if (_handlers.TryGetValue(stateChange.StateChangeTypeID, out handler))
                    {
                        // update the state of the widget accordingly
                        handler(stateChange);
                    }
                }

                if ((options & StateChangeOptions.Notify) == StateChangeOptions.Notify)
                {
                    // process dependents
                    foreach (IPropagator prop in _dependents)
                    {
                        if (prop != sender) // avoid sending back to the prop we received it from
                        {
                            // Dependents always get UpdateAndNotify, whatever options this call
                            // received, so a Notify-only call still updates the whole chain beyond
                            // this propagator.
                            prop.Process(stateChange, StateChangeOptions.UpdateAndNotify, this);
                        }
                    }
                }
            }
        }

        public void AddDependent(IPropagator dependent, bool biDirectional)
        {
            // Replaces an existing dependent with the same name, so that no duplicate arises.
            _dependents.Remove(
                  _dependents.Find(delegate (IPropagator dep)
                  {
                      // Both sides are cast to Propagator, so any other IPropagator implementation
                      // throws InvalidCastException here; names match ignoring case.
                      return string.Compare(((Propagator)dep).Name, ((Propagator)dependent).Name, true) == 0;
                  }));


            // The same instance may have been removed just above, so it is added back in place of
            // the old entry.
            if (!_dependents.Contains(dependent)) { _dependents.Add(dependent); }
            // Passing false stops the reverse link from calling back into this method again.
            if (biDirectional) dependent.AddDependent(this, false);
        }


        public void RemoveDependent(IPropagator dependent, bool biDirectional)
        {
            if (biDirectional) dependent.RemoveDependent(this, false);
            _dependents.Remove(dependent);
        }
        public void RemoveAllDependents(bool biDirectional)
        {
            // Iterates over a copy because RemoveDependent changes _dependents during the loop.
            List<IPropagator> dependentsCopy = new List<IPropagator>(_dependents);
            foreach (IPropagator prop in dependentsCopy)
            {
                this.RemoveDependent(prop, biDirectional);
            }
        }

        public void AddHandler(int stateChangeTypeId, StateChangeHandler handler)
        {
            // The first handler registered for a type ID wins; later ones are ignored without
            // error.
            if (!_handlers.ContainsKey(stateChangeTypeId))
            {
                _handlers[stateChangeTypeId] = handler;
            }
        }
    }
}

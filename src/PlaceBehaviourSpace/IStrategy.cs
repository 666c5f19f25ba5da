/*
 * Declares a strategy that applies hover, active or reset behaviour to the IActiveHighlight it is
 * given.
 */
using UnityEngine;
using Highlight;

namespace PlaceBehaviourSpace {
    public interface IStrategy
    {
        void hover(IActiveHighlight highlight);
        void active(IActiveHighlight highlight);
        void reset(IActiveHighlight highlight);
    }
}

/*
 * Declares a place: its DeviceType, selection, alarm, and strategy setters, either direct or the
 * parameterless pick and explore ones.
 */
using UnityEngine;
using DeviceBehaviourSpace;
using Highlight;
using InnerElementSpace.Types;

namespace PlaceBehaviourSpace
{
    public interface IPlace
    {
        DeviceType getDeviceType();
        void selected();
        void alarm();
        /// <summary>
        /// This IStrategy is PlaceBehaviourSpace.IStrategy, because names in the enclosing
        /// namespace are found before the imported InnerElementSpace.Types one.
        /// </summary>
        void setStrategy(IStrategy strategy);

        void setPickStrategy();
        void setExploreStrategy();
    }
}

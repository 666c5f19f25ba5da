/*
 * Declares the device contract: install with its canInstall and isInstalled checks, selection,
 * detail start, information and type queries, and color reset.
 */
using UnityEngine;

namespace DeviceBehaviourSpace
{
    public interface IDevice
    {
        void startDetail();
        void install();
        void selected();
        DeviceInformation getInformation();
        bool isInstalled();
        bool canInstall();
        DeviceType getType();
        ExerciseType getExerciseType();
        void resetColor();
    }
}

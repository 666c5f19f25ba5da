using UnityEngine;

/// <summary>
/// Axis of rotation.
/// </summary>
public enum Axis
{ 
    /// <summary>
    /// X axis of rotation
    /// </summary>
    X,

    /// <summary>
    /// Y axis of rotation
    /// </summary>
    Y,

    /// <summary>
    /// Z axis of rotation
    /// </summary>
    Z
}

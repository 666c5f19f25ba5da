/*
 * Parameterless delegate for next-creation notifications.
 */
using UnityEngine;

public delegate void StartNextCreationEventHandler();

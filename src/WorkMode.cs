/*
 * Modes that MainSceneGlobal switches between.
 */
using UnityEngine;

public enum WorkMode { ExplorerMode, PickMode }

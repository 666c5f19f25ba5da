/*
 * Reuses the engine's click-to-spin behaviour unchanged under its own menu entry.
 */
using UnityEngine;
using Highlight;

[AddComponentMenu("Hard disk/Separator")]
public class HardSeparator : HardEngine {
}

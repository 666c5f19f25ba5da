/*
 * Delegate for callbacks that receive a single RecordCell.
 */
using UnityEngine;

public delegate void InitChargeEventHandler(RecordCell recordCell);

/// <summary>
/// Binary signal state of a truth-table output.
/// </summary>
public enum SignalValue { One, Zero }

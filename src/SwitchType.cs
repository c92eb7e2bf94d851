using UnityEngine;

/// <summary>
/// Says whether a switch works on one side or both.
/// </summary>
public enum SwitchType {
    OneSide,
    BothSides
}

/*
 * Enumerates four jump movement-transfer options with explicit values numbered 0 through 3.
 */
using UnityScript.Lang;
using UnityEngine;

public enum MovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}

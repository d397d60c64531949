/*
 * An enum with three values; unassigned fields of this type default to OnEnter, which is zero.
 */
using UnityEngine;

public enum LightEventListenerType
{
    OnEnter, OnStay, OnExit
};

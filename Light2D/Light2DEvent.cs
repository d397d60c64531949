/*
 * Delegate type for handlers that receive a Light2D and a GameObject.
 */
using UnityEngine;

public delegate void Light2DEvent(Light2D lightObject, GameObject objectInLight);

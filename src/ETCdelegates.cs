/*
 * Declares top-level callback delegate types taking a float, a string, a bool or nothing; those
 * with matching signatures remain distinct, non-interchangeable types.
 */
using UnityEngine;

public delegate void MotionSendSpeedDelegate(float f);
public delegate void MeleeDelegate (string s);
public delegate void CombatDelegate ();
public delegate void EvadeDelegate (string s);
public delegate void EvadeSwitchDelegate (bool b);
public delegate void SwimDelegate ();
public delegate void SneakDelegate (bool b);
public delegate void BalanceDelegate (bool b);
public delegate void JumpDelegate();
public delegate void PhysDelegate(string s);
public delegate void ClimbDelegate(string s);

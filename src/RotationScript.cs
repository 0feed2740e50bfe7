/*
 * Declares a three-value RotationAxis choice and a two-value Typee choice between rotation and
 * pendulum.
 */
using UnityEngine;

public enum RotationAxis
{
	X,
	Y,
	Z
}

public enum Typee{
	Rotation,
	Pendulum
}

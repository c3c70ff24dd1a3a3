/*
 * Part of the input component that declares only fields: gas and brake touch rectangles per screen
 * type, the car rectangle, accelerometer filter and shake settings, double-tap timing and a static
 * singleton.
 */
using UnityEngine;

public partial class GameInput : MonoBehaviour
{
	public bool inputEnabled;
	private Rect gasRect;
	private Rect brakeRect;
	private Rect gasRectiPhone;
	private Rect brakeRectiPhone;
	private Rect gasRectiPhoneRetina;
	private Rect brakeRectiPhoneRetina;
	private Rect gasRectiPhone5;
	private Rect brakeRectiPhone5;
	[HideInInspector]
	public Rect carRect;
	private float carAcceleration;
	private float carTilt;
	public float shakeSensitivity;
	private float LowPassKernelWidthInSeconds;
	private float AccelerometerUpdateInterval;
	private float LowPassFilterFactor;
	private float timeSinceLastTap;
	public float doubleTapTime;
	[HideInInspector]
	public int BMAcceleration;
	private bool inputGathered;

	public static GameInput singleton;
}

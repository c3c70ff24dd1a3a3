/*
 * Names three powerup kinds, with the implicit values 0, 1 and 2 in order.
 */
using UnityEngine;

public enum PowerupType
{
	rocket, 
	cargoNetOnly, 
	freezetime
}

using UnityEngine;

public class CargoHeightCheck
{
	// True when the immigrant is outside the bounds of the truck's cargo trigger; a scene without
	// a truck (the main menu) has no cargo to be out of.
	public static bool IsImmigrantOutOfCargo(Immigrant immigrant)
	{
		CargoTrigger cargo = Object.FindObjectOfType(typeof(CargoTrigger)) as CargoTrigger;
		return cargo != null && !cargo.collider.bounds.Contains(immigrant.transform.position);
	}
}

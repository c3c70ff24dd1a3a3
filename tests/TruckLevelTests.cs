using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TruckLevelTests : GameTest
{
	[Fact]
	public void J1_BabiesAreLaunchedIntoTheTruckOnceItPassesTheStart()
	{
		TruckScene s = TruckScene.Load();
		List<Immigrant> born = new List<Immigrant>();
		s.launcher.BabyBornEvent += born.Add;
		s.truck.rigidbody.velocity = new Vector3(3f, 1f, 0f);
		Player.Step();
		Assert.Empty(Object.FindObjectsOfType(typeof(Baby)));

		s.truck.transform.position = new Vector3(21f, 2f, 0f);
		Player.Step();
		Player.Step();
		Assert.Single(born);
		Baby first = (Baby)born[0];
		Assert.Equal(s.truck.transform, first.transform.parent);
		Assert.Equal(new Vector3(-6f, 4f, 0f), first.transform.localPosition);
		Assert.True(first.isInCargo);
		Assert.Equal(Vector3.zero, first.rigidbody.velocity);
		Assert.InRange(first.audioIdx, 0, 4);
		Assert.Equal(s.launcher.babyMaterials[s.car.GetCarMatNum()], first.renderer.sharedMaterial);

		Player.Run(0.2f);
		Assert.Equal(s.level.babiesPerLevel, born.Count);
		Baby[] babies = (Baby[])Object.FindObjectsOfType(typeof(Baby));
		Assert.Equal(s.level.babiesPerLevel + 1, babies.Length);
		Baby spare = System.Array.Find(babies, b => !born.Contains(b));
		Assert.Equal(new Vector3(6000f, 6000f, 6000f), spare.transform.position);
	}
}

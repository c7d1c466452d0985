/*
 * Checks how obstacles are spawned on the road in the game scene, and how the menu tree and wings
 * react to the camera and to time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
	/// <summary>
	/// Every spawned obstacle's name ends in "(Clone)". The list is sorted by z so the gaps between
	/// neighbours can be checked.
	/// </summary>
	static List<Transform> Obstacles()
	{
		return Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.name.EndsWith("(Clone)")).OrderBy(t => t.position.z).ToList();
	}

	[Fact]
	public void TheRoadAheadFillsWithEveryKindOfObstacle()
	{
		Play.Start("game");
		Play.Do("wait 6");
		List<Transform> obstacles = Obstacles();
		Assert.True(obstacles.Count > 5);
		Assert.True(obstacles[0].position.z >= 20);
		for (int i = 1; i < obstacles.Count; i++)
			Assert.True(obstacles[i].position.z - obstacles[i - 1].position.z >= 4.5f);
		Assert.All(obstacles, t => Assert.InRange(t.position.x, -9.5f, 9.5f));
		// nextZ must stay at least 60 units ahead of the Player.
		Assert.True(Play.Get<TerrainOperator>("Terrain").nextZ >= Play.Find("Player").transform.position.z + 60);

		DataBase dataBase = Play.Get<DataBase>("Terrain");
		// 2000 random spawns are enough for all 46 obstacle kinds to appear.
		for (int i = 0; i < 2000; i++)
			dataBase.RandomObstacle(0);
		Assert.Equal(46, Obstacles().Select(t => t.name).Distinct().Count());
		Assert.Contains(Obstacles(), t => t.name == "Loudspeaker/Loudspeaker(Clone)" && t.GetComponent<LoudspeakerSlow>() != null);
	}

	[Fact]
	public void TheTreeStandsNearTheCameraAndTheWingsTurn()
	{
		Play.Start("menu");
		Transform tree = Play.Find("Tree").transform;
		Assert.Equal(0, tree.localScale.y);
		// The tree grows to full height only while the camera is at the Reset area.
		Play.Do("click Button_Reset", "wait 3");
		Assert.Equal(1, tree.localScale.y);
		Play.Do("click Button_No", "wait 3");
		Assert.Equal(0, tree.localScale.y);
		Transform wings = Play.Find("Wings").transform;
		float turned = wings.eulerAngles.y;
		Play.Do("wait 1");
		// The wings turn 90 degrees each second, wrapping at 360.
		Assert.Equal((turned + 90) % 360, wings.eulerAngles.y, 1);
	}
}

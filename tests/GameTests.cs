/*
 * Each test reloads the shared scene with Program.Load, advances it a given number of updates with
 * Program.Run, optionally passing touch points, then finds objects by name to check player
 * movement, ground swapping and Sakura spawning and removal.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests share the one scene in turn.
public class GameTests
{
	[Fact]
	public void PlayerRunsRight()
	{
		Program.Load();
		Program.Run(10);
		var player = (Player)GameObject.Find("Player").scripts[0];
		Assert.Equal(20, player.playerHP);
		Assert.Equal(2f, player.ReturnLocalPositionX(), 3);
	}

	[Fact]
	public void GroundIsSwappedForStage2ThenStage1EightUnitsAhead()
	{
		Program.Load();
		Program.Run(20);
		Assert.Equal(0f, GameObject.Find("Ground").transform.localPosition.x);
		Program.Run(10);
		Assert.Null(GameObject.Find("Ground"));
		Assert.Equal(8f, GameObject.Find("Stage2(Clone)").transform.localPosition.x);
		// By update 70 Stage2 is removed and Stage1 sits eight units further on, at 16.
		Program.Run(40);
		Assert.Null(GameObject.Find("Stage2(Clone)"));
		Assert.Equal(16f, GameObject.Find("Stage1(Clone)").transform.localPosition.x);
	}

	[Fact]
	public void EachTouchSpawnsSakuraWhereItIs()
	{
		var debugText = Program.Load();
		Program.Run(1);
		Assert.Equal("今のタップ数=0", debugText.text);
		Assert.Null(GameObject.Find("Sakura(Clone)"));
		// The expected positions imply that 960,540 maps to the origin and that 108 pixels make
		// one unit.
		Program.Run(1, "960,540", "1068,648");
		Assert.Equal("今のタップ数=2", debugText.text);
		var positions = Engine.Scene.Where(o => o.name == "Sakura(Clone)").Select(o => o.transform.localPosition.ToString());
		Assert.Equal(new[] { "(0.00, 0.00, 0.00)", "(1.00, 1.00, 0.00)" }, positions);
	}

	[Fact]
	public void SakuraIsGoneAfterNineUpdates()
	{
		Program.Load();
		Program.Run(1, "960,540");
		// The Sakura spawned on the touch update survives these eight.
		Program.Run(8);
		Assert.NotNull(GameObject.Find("Sakura(Clone)"));
		Program.Run(1);
		Assert.Null(GameObject.Find("Sakura(Clone)"));
	}
}

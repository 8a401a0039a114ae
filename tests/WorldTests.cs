// Jobs 19-25: currents, ice, moving things, the chase levels, the black swan, the bonus levels and
// the splash effect.
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Levels;
using static Play;

/// <summary>
/// Each test calls Start, drives the game with StartLevel, Load, TapWorld and Wait, then checks
/// objects found in Player.Objects and flags on menuScript.menuInstance and
/// levelScript.levelInstance.
/// </summary>
public class WorldTests
{
	/// <summary>
	/// Find and GetComponent results are used without a null check, so the named object must exist
	/// and carry a Rigidbody2D.
	/// </summary>
	static Vector2 Velocity(string name) { return Find(name).GetComponent<Rigidbody2D>().velocity; }

	[Fact]
	public void CurrentsPushTheSwanDriftingCygnetsIceAndLeaves()
	{
		Game game = Start();
		StartLevel("level_2-1");
		// The swan is set at (-2, -2.5) and no tap follows, so its x velocity after one second
		// comes from the level alone.
		Find("swan").transform.position = new Vector3(-2f, -2.5f, 0);
		game.Wait(1f);
		Assert.True(Velocity("swan").x > 0.5f);
		Assert.True(Velocity("cygnet_1").x > 0.1f);
		// The leaves carry a 3D Rigidbody, not a Rigidbody2D, so the Velocity helper can't read
		// them.
		Assert.Contains(Player.Objects, o => o.name == "current_leaf(Clone)" && o.GetComponent<Rigidbody>().velocity.x != 0);
		StartLevel("level_3-11");
		game.Wait(1f);
		Assert.True(Velocity("ice").x > 0.1f);
	}

	[Fact]
	public void PausingCurrentStopsAndRestarts()
	{
		Game game = Start();
		Load("level_2-10");
		BoxCollider2D current = Find("current").GetComponent<BoxCollider2D>();
		// The leaf clone reports curNum 2, matching the isCur2Move flag checked below.
		Assert.Equal(2, Find("current_leaf(Clone)").GetComponent<leafScript>().curNum);
		Assert.True(menuScript.menuInstance.isCur2Move && current.enabled);
		// The flag and the collider must both be off after 3.1 s and both on again 3 s later, so
		// the current switches about every three seconds.
		game.Wait(3.1f);
		Assert.False(menuScript.menuInstance.isCur2Move || current.enabled);
		game.Wait(3f);
		Assert.True(menuScript.menuInstance.isCur2Move && current.enabled);
	}

	[Fact]
	public void FastSwanBreaksTheIceAndASlowOneDoesNot()
	{
		Game game = Start();
		StartLevel("level_3-1");
		// The tap at (-4.9, -1.4) moves the swan past x = -2.3 without setting isBroken1 or hiding
		// ice_edge; the tap at (-4.2, 0) below is the case that breaks the ice.
		TapWorld(-4.9f, -1.4f);
		game.Wait(3f);
		Assert.True(Find("swan").transform.position.x > -2.3f);
		Assert.False(menuScript.menuInstance.isBroken1);
		Assert.True(Find("ice_edge").activeInHierarchy);
		StartLevel("level_3-1");
		// The rotation is saved before the tap so the test can show that breaking turned the
		// piece.
		Quaternion piece = Find("ice_piece").transform.rotation;
		TapWorld(-4.2f, 0);
		game.Wait(0.5f);
		Assert.True(menuScript.menuInstance.isBroken1);
		Assert.True(Find("ice").GetComponent<SpriteRenderer>().color.a < 1f);
		Assert.DoesNotContain(Player.Objects, o => o.name == "ice_edge" && o.activeInHierarchy);
		Assert.NotEqual(piece.eulerAngles, Find("ice_piece").transform.rotation.eulerAngles);
		game.Wait(2f);
		// Two seconds later the ice is gone from Player.Objects entirely, not only faded.
		Assert.DoesNotContain(Player.Objects, o => o.name == "ice");
	}

	[Fact]
	public void BrokenIceSetsTheRockItHeldMoving()
	{
		Game game = Start();
		StartLevel("level_3-14");
		game.Wait(1f);
		// The rock stays exactly at (0, 2.5, 0) for the first second; once the tap breaks the ice
		// it drops below y = 2 within a second.
		Assert.Equal(new Vector3(0, 2.5f, 0), Find("rock").transform.position);
		TapWorld(-4.2f, 0);
		game.Wait(1f);
		Assert.True(Find("rock").transform.position.y < 2f);
	}

	[Fact]
	public void RocksShuttleAndMovingCygnetsSwimUntilCaught()
	{
		Game game = Start();
		Load("level_1-16");
		// Waits of 1.94 s and then 2 s read the rock at each end of its path, -2.5 and then 2.5,
		// to two decimal places.
		game.Wait(1.94f);
		Assert.Equal(-2.5f, Find("rock").transform.position.y, 2);
		game.Wait(2f);
		Assert.Equal(2.5f, Find("rock").transform.position.y, 2);
		StartLevel("level_1-6");
		GameObject mover = Find("cygnet_2");
		game.Wait(0.5f);
		Assert.NotEqual(0f, mover.transform.position.y);
		// Within 0.1 s of the swan touching it, the moving cygnet is tagged "1", its goalScript is
		// disabled and its Rigidbody2D is removed.
		Find("swan").transform.position = mover.transform.position;
		game.Wait(0.1f);
		Assert.Equal("1", mover.tag);
		Assert.False(mover.GetComponent<goalScript>().enabled);
		Assert.Null(mover.GetComponent<Rigidbody2D>());
	}

	[Fact]
	public void GoldenCygnetIsCaughtAsGold()
	{
		Start();
		StartLevel("level_1-15");
		TapWorld(-4.2f, 0);
		// Running.Wait is used because the Game returned by Start is not kept here.
		Running.Wait(2f);
		Assert.True(Find("cygnet_1").GetComponent<followScript>().isCaught);
		Assert.True(levelScript.levelInstance.isGold1Caught);
	}

	[Fact]
	public void ChaseLevelStreamsObstaclesThenTheBossCygnetSwimsFreeAndIsFound()
	{
		Game game = Start();
		Load("menu");
		StartLevel("level_1-20");
		TapWorld(-3.5f, -1.9f);
		GameObject aodh = Find("cygnet_1");
		game.Wait(15f);
		Assert.True(aodh.transform.position.x > 15f);
		GameObject[] rocks = Player.Objects.Where(o => o.name.StartsWith("rock") && o.name.EndsWith("(Clone)")).ToArray();
		Assert.NotEmpty(rocks);
		Assert.Contains(Player.Objects, o => o.name.StartsWith("plant") && o.name.EndsWith("(Clone)"));
		Vector3[] was = rocks.Select(o => o.transform.position).ToArray();
		game.Wait(0.5f);
		// Zip pairs each spawned rock with its position from half a second earlier, so every rock
		// must still be moving.
		Assert.All(rocks.Zip(was), rock => Assert.NotEqual(rock.Second, rock.First.transform.position));
		// menuPlayerScript is off during the chase and must be on at 43 s in all (15 + 0.5 +
		// 27.5), with the swan still alive.
		Assert.False(aodh.GetComponent<menuPlayerScript>().enabled);
		game.Wait(27.5f);
		Assert.False(playerScript.isDead);
		Assert.True(aodh.GetComponent<menuPlayerScript>().enabled);
		// Polls in 0.1 s steps for up to 30 s until the cygnet is back below x = 4, and only then
		// puts the swan on it.
		for (int wait = 0; wait < 300 && aodh.transform.position.x > 4f; wait++) game.Wait(0.1f);
		Assert.True(aodh.transform.position.x < 4f);
		Find("swan").transform.position = aodh.transform.position;
		game.Wait(5f);
		Assert.Contains("Aodh found!\n\nCongratulations,\nyou are one step closer\nto finding your stepmother", Gui);
		Assert.True(Printed("log achievement reported ACHIEVEMENT_ID_6"));
	}

	[Fact]
	public void BlackSwanChasesLosesALifeOnEachObstacleAndDiesAtNone()
	{
		Game game = Start();
		Load("menu");
		StartLevel("level_3-20");
		GameObject boss = Find("black_swan");
		game.Wait(1f);
		Assert.True(boss.GetComponent<Rigidbody2D>().velocity.x < -1f);
		Vector3 rock = Find("rock_upper").transform.position;
		// Six passes, life 5 down to 0: each puts the boss on the upper rock, expects its body
		// red, then holds it at (3, -3) for 50 steps; the bar's y scale must equal life to one
		// decimal, and at 0 the bar is skipped and the achievement and story scene follow.
		for (int life = 5; life >= 0; life--)
		{
			boss.transform.position = rock;
			game.Wait(0.1f);
			Assert.Equal(Color.red, Find("black_swan_body").GetComponent<SpriteRenderer>().material.color);
			for (int frame = 0; frame < 50; frame++)
			{
				boss.transform.position = new Vector3(3, -3, 0);
				game.Wait(Player.Step);
			}
			if (life > 0) Assert.Equal(life, Find("boss_health").transform.localScale.y, 1);
		}
		Assert.True(Printed("log achievement reported ACHIEVEMENT_ID_8"));
		WaitForScene("story");
		Assert.Equal(18, levelScript.storyCounter);
	}

	[Fact]
	public void TouchingTheBlackSwanKillsTheSwan()
	{
		Game game = Start();
		StartLevel("level_3-20");
		Find("swan").transform.position = Find("black_swan").transform.position;
		game.Wait(0.1f);
		Assert.True(playerScript.isDead);
		game.Wait(6f);
		// Loads("level_3-20") equals 2 when the death has reloaded the level once after the first
		// start.
		Assert.Equal(2, Loads("level_3-20"));
	}

	// Cygnets moved one at a time onto the named object: the level box (lost) or the swan (caught).
	static void MoveOnto(string place, IEnumerable<GameObject> cygnets)
	{
		// Each cygnet gets 0.04 s of play before the next is moved, and Find(place) is looked up
		// again for every cygnet.
		foreach (GameObject cygnet in cygnets)
		{
			cygnet.transform.position = Find(place).transform.position;
			Running.Wait(0.04f);
		}
	}

	// bonus_1 in play with cygnets 1 to 7 moved onto the named object.
	static void BonusWithSevenOn(string place)
	{
		StartLevel("bonus_1");
		MoveOnto(place, Enumerable.Range(1, 7).Select(i => Find("cygnet_" + i)));
		// bonusNum reaches 7 whether the seven were lost in the level box or caught by the swan.
		Assert.Equal(7, menuScript.menuInstance.bonusNum);
	}

	[Fact]
	public void BonusLevelEndsWhenCaughtAndLostMakeAllCompleteOnACatch()
	{
		Start();
		BonusWithSevenOn("levelBox");
		// With seven lost, catching cygnet_8 sets bonOver at once; 4 s later isLevelOver is set
		// and bestCyg[61] holds 8.
		Find("swan").transform.position = Find("cygnet_8").transform.position;
		Running.Wait(0.1f);
		Assert.True(menuScript.menuInstance.bonOver);
		Running.Wait(4f);
		Assert.True(menuScript.menuInstance.isLevelOver);
		Assert.Equal(8, levelScript.levelInstance.bestCyg[61]);
		// The last scene of the build, all caught while its card is still up: no scene after it to load.
		Load("bonus_5");
		// Every object tagged goal is moved onto the swan; after 4 s the scene must still be
		// bonus_5, and bestCyg[65] must equal allCyg[65].
		MoveOnto("swan", GameObject.FindGameObjectsWithTag("goal"));
		Running.Wait(4f);
		Assert.Equal("bonus_5", Application.loadedLevelName);
		Assert.Equal(levelScript.levelInstance.allCyg[65], levelScript.levelInstance.bestCyg[65]);
	}

	// Seven caught, then taps just behind the last cygnet, each while it is slow and on screen,
	// push it into the level box.
	[Fact]
	public void BonusLevelRestartsWhenRipplesPushTheLastCygnetIntoTheLevelBox()
	{
		Start();
		BonusWithSevenOn("swan");
		GameObject last = Find("cygnet_8");
		for (int taps = 0; taps < 10 && !playerScript.isDead; taps++)
		{
			// Waits up to 150 steps for cygnet_8 to drop below speed 0.5 and come within |y| ≤
			// 2.5, then taps 0.35 left of it; at most ten taps, stopping once the swan is dead.
			for (int i = 0; i < 150 && (Velocity("cygnet_8").magnitude > 0.5f || Mathf.Abs(last.transform.position.y) > 2.5f); i++)
				Running.Wait(Player.Step);
			TapWorld(last.transform.position.x - 0.35f, last.transform.position.y);
			Running.Wait(1f);
		}
		Assert.Equal(8, menuScript.menuInstance.bonusNum);
		Assert.True(playerScript.isDead);
		Running.Wait(6f);
		// The death after cygnet_8 enters the level box reloads bonus_1, so it has been loaded
		// twice.
		Assert.Equal(2, Loads("bonus_1"));
	}

	[Fact]
	public void BonusRippleKeepsPushingAfterTheSwan()
	{
		Start();
		StartLevel("bonus_2");
		TapWorld(-4.2f, 0);
		Running.Wait(0.3f);
		// 0.3 s after the tap the ripple's CircleCollider2D is still enabled and the swan moves
		// right faster than 1.
		Assert.True(GameObject.FindWithTag("ripple").GetComponent<CircleCollider2D>().enabled);
		Assert.True(Velocity("swan").x > 1f);
	}

	[Fact]
	public void SplashShowsAtItsPlaceForItsLifetime()
	{
		Game game = Start();
		// The splash appears at (1, 2) with z = 0; it still exists at 0.9 s and is gone by 1.1 s,
		// which bounds its lifetime.
		SpecialEffectsHelper.Instance.Splash(new Vector2(1f, 2f));
		Assert.Equal(new Vector3(1f, 2f, 0), Find("splash(Clone)").transform.position);
		game.Wait(0.9f);
		Assert.NotNull(Find("splash(Clone)"));
		game.Wait(0.2f);
		Assert.DoesNotContain(Player.Objects, o => o.name == "splash(Clone)");
	}
}

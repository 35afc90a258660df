/*
 * xUnit tests drive Program's static scene. xUnit builds a new class instance for each test, so
 * the constructor seeds Random with 7, rebuilds the scene and runs one zero-length frame, which
 * sends Start to every object. Each test then sets positions or keys, runs frames and checks
 * transforms, animator integers and texture offsets.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class JobTests {
	public JobTests () {
		UnityEngine.Random.InitState (7);
		Build ();
		Frame ("", 0);
	}

	[Fact]
	public void LevelStandsOnItsFloors () {
		// The scene starts with Level, Player and Camera, so Skip(3) leaves only clones, and
		// [..^7] strips the seven characters of "(Clone)".
		var clones = GameObject.scene.Skip (3).Select (o => (o.name[..^7], o.transform.position.x, o.transform.position.y)).ToList ();
		bool at (string name, float x, float y) => clones.Contains ((name, x, y));
		Assert.Equal (5, clones.DistinctBy (c => c.Item1).Count ());
		foreach (var (name, x, y) in clones) {
			Assert.InRange (x, 0, 99);
			if (name == "Ground")
				Assert.Equal (0, y);
			else if (name == "Platform")
				Assert.True (y == 1 || y == 2 && at ("Platform", x, 1));
			else
				Assert.True (at ("Ground", x, y - 1) || at ("Platform", x, y - 1));
		}
	}

	[Fact]
	public void PlayerMovesTurnsAndQuits () {
		var animator = player.GetComponent<Animator> ().integers;
		Frame ("right up", 0.1f);
		// From (0, 1), a dt of 0.1 is expected to move 0.5 on each axis, which is 5 units per
		// second.
		Assert.Equal (new Vector3 (0.5f, 1.5f, 0), player.transform.position);
		Assert.Equal (1, animator["PlayerAnimState"]);
		Frame ("left", 0.1f);
		Assert.True (player.transform.localScale.x < 0);
		Frame ("", 0.1f);
		Assert.Equal (0, animator["PlayerAnimState"]);
		Assert.True (player.transform.localScale.x > 0);
		Frame ("escape", 0);
		Assert.True (Application.quitting);
	}

	[Fact]
	public void CameraFollowsWithoutOvershoot () {
		player.transform.position = new Vector3 (10, 1, 0);
		Frame ("", 0.1f);
		// Toward a player at x 10, one 0.1 s frame moves the camera to x 2, while a 10 s frame
		// must stop exactly on the player with y kept at 0.
		Assert.Equal (2, camera.transform.position.x, 4);
		Frame ("", 10);
		Assert.Equal (new Vector3 (10, 0, 0), camera.transform.position);
	}

	[Fact]
	public void CoinBobsAndSpinsWithTime () {
		Transform coin = GameObject.scene.First (o => o.name == "Coin(Clone)").transform;
		float y = coin.position.y;
		Frame ("", 0.1f);
		Frame ("", 0.1f);
		// Two 0.1 s frames give Time.time 0.2, so sin(2) means the bob's phase runs at 10 per
		// second, and 72 degrees means a full turn each second.
		Assert.Equal (y + 0.5f * System.MathF.Sin (2), coin.position.y, 4);
		Assert.Equal (72, coin.eulerAngles.y, 3);
	}

	[Fact]
	public void BackgroundScrollsWithItsObject () {
		camera.transform.position = new Vector3 (50, 0, 0);
		Frame ("", 0);
		// An x of 50 gives an offset of 0.5, so the offset is x / 100.
		Assert.Equal (0.5f, camera.GetComponent<Renderer> ().material.offsets["_MainTex"].x, 4);
	}
}

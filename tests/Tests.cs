/*
 * xUnit tests that rebuild the battle with Battle.Build, step it with Engine.Frame, and check the
 * light, the HUD, how the match ends and where the camera goes. Each test relies on Build clearing
 * the static scene and resetting the loaded level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene is static, as the engine's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	[Fact]
	public void LightFlickersAroundItsBaseIntensity()
	{
		Battle.Build(100, "eyeBot");
		var light = GameObject.Find("Light").GetComponent<Light>();
		var seen = new List<float>();
		for (int i = 0; i < 100; i++) { Engine.Frame(); seen.Add(light.intensity); }
		Assert.All(seen, v => Assert.InRange(v, 0.8f, 2f));
		// More than one distinct value shows that the intensity really changes across the 100
		// frames.
		Assert.True(seen.Distinct().Count() > 1);
	}

	[Fact]
	public void HudShowsThePlayerAndSizesItsIcons()
	{
		// Screen size is shared static state, so it is fixed before the icon sizes are checked.
		Screen.width = 960; Screen.height = 480;
		var gui = Battle.Build(100, "eyeBot");
		var player = GameObject.Find("J3").GetComponent<J3>();
		player.ammo = 7; player.missleAmmo = 3;
		Engine.Frame();
		Assert.Equal(new[] { "100", "7", "3" }, new[] { gui.textHealth.text, gui.textAmmo.text, gui.textMissleAmmo.text });
		foreach (var icon in new[] { gui.health, gui.bullet, gui.missle })
			Assert.Equal((80f, 60f), (icon.pixelInset.width, icon.pixelInset.height));
	}

	/// <summary>
	/// The expected level is 0 while enemies and health remain, 2 when there are no enemies, and 3
	/// when health is zero or below.
	/// </summary>
	[Theory]
	[InlineData(100, new[] { "eyeBot", "SentryGun" }, 0)]
	[InlineData(100, new string[0], 2)]
	[InlineData(-1, new[] { "eyeBot" }, 3)]
	[InlineData(0, new[] { "eyeBot" }, 3)]
	public void MatchEndsWhenEnemiesOrHealthRunOut(int health, string[] enemies, int level)
	{
		Battle.Build(health, enemies);
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void MatchIsLostWhenThePlayerIsGone()
	{
		Battle.Build(100, "eyeBot");
		Engine.Frame();
		// Removing J3 from the scene list means it can no longer be found, as if the player were
		// gone.
		GameObject.scene.Remove(GameObject.Find("J3"));
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void CameraSettlesBehindThePlayerAndJumpsOntoObstaclesButTerrain()
	{
		Battle.Build(100, "eyeBot");
		var camera = GameObject.Find("Main Camera").transform;
		var obstacle = GameObject.Find("eyeBot");
		// With the obstacle tagged terrain the camera settles freely; once the tag is cleared, one
		// frame must put the camera 0.5 from the obstacle's centre, the default collider radius,
		// on its surface.
		obstacle.tag = "terrain";
		for (int i = 0; i < 100; i++) Engine.Frame();
		Assert.Equal(0, camera.position.x, 1);
		Assert.Equal(5, camera.position.y, 0.1);
		Assert.Equal(-10, camera.position.z, 1);
		// The player sits at the origin, so the camera's forward must point there; comparing
		// ToString results compares to one decimal.
		Assert.Equal((new Vector3() - camera.position).normalized.ToString(), (camera.rotation * Vector3.forward).ToString());
		obstacle.tag = "Untagged";
		Engine.Frame();
		Assert.Equal(0.5, (camera.position - obstacle.transform.position).magnitude, 0.01);
	}
}

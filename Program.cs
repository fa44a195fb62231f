/*
 * Builds a battle scene and then runs up to 100 engine frames, printing the HUD texts, the bullet
 * icon size, the light intensity and the camera position each frame. With no arguments, the player
 * has 100 health and faces two enemies. Otherwise the first argument is the health and the
 * remaining arguments are enemy names. Battle.Build clears the static scene and resets loadedLevel
 * first, so it can be called again for a fresh match.
 */
using System;
using UnityEngine;

// The engine's part: lays out the battle scene, then runs about 2 s of frames until a level loads.
var gui = args.Length == 0 ? Battle.Build(100, "eyeBot", "SentryGun") : Battle.Build(int.Parse(args[0]), args[1..]);
var light = GameObject.Find("Light").GetComponent<Light>();
var camera = GameObject.Find("Main Camera").transform;
for (int frame = 1; frame <= 100; frame++)
{
	Engine.Frame();
	// A level other than 0 means the match has ended and the scene has been emptied, so the loop
	// stops before printing.
	if (Application.loadedLevel != 0) break;
	Console.WriteLine($"{frame,3}: health {gui.textHealth.text} ammo {gui.textAmmo.text} missles {gui.textMissleAmmo.text} | icon " +
		$"{gui.bullet.pixelInset.width}x{gui.bullet.pixelInset.height} | light {light.intensity:F2} | camera {camera.position}");
}

public static class Battle
{
	/// <summary>
	/// The new GameObject adds itself to the scene in its constructor; only the requested component
	/// is returned.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static GUIcontroller Build(int health, params string[] enemies)
	{
		GameObject.scene.Clear();
		Application.loadedLevel = 0;
		var player = Add<J3>("J3");
		player.gameObject.tag = "J3";
		player.health = health;
		var camera = Add<cameraController>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 4, -4);
		camera.target = player.transform;
		var light = Add<Light>("Light");
		light.intensity = 2;
		light.gameObject.AddComponent<LightFlicker>();
		Add<AdMobUIManager>("AdMobUIManager");
		var gui = Add<GUIcontroller>("GUI");
		gui.health = Add<GUITexture>("health");
		gui.bullet = Add<GUITexture>("bullet");
		gui.missle = Add<GUITexture>("missle");
		gui.textHealth = Add<GUIText>("textHealth");
		gui.textAmmo = Add<GUIText>("textAmmo");
		gui.textMissleAmmo = Add<GUIText>("textMissleAmmo");
		// Enemies stand 8 units apart along x: with two names, they are at (0, 2.5, -5) and (8,
		// 2.5, -5).
		for (int i = 0; i < enemies.Length; i++)
			Add<Collider>(enemies[i]).transform.position = new Vector3(8 * i, 2.5f, -5);
		return gui;
	}
}

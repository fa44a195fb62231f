/*
 * Shows the player's health, ammo and missile counts with their icons on every GUI pass, and
 * checks every frame whether the game has ended. Start must run before the first Update, because
 * it stores the ad manager reference that WinCondition uses. The game is lost when J3 is missing
 * or its health is at or below zero, which loads scene 3. It is won when no eyeBot or SentryGun
 * can be found, which loads scene 2.
 */
using UnityEngine;

public class GUIcontroller : MonoBehaviour {

	public GUITexture health;
	public GUITexture bullet;
	public GUITexture missle;
	private AdMobUIManager adMobUIManager; 
	private GameObject adMobUIManagerObj;

	public GameObject lockOnGUI;

	public GUIText textHealth;
	public GUIText textAmmo;
	public GUIText textMissleAmmo;

	// Use this for initialization
	void Start () {
		adMobUIManagerObj = GameObject.Find("AdMobUIManager");
		adMobUIManager = adMobUIManagerObj.GetComponent<AdMobUIManager>();
		adMobUIManager.CreateSmallbanner2();
	}
	
	// Update is called once per frame
	void Update () {
		WinCondition();

	}

	void OnGUI()
	{
		GamePlayIconVisibility(true);
	}

	void GamePlayIconVisibility(bool visible)
	{
		bullet.GetComponent<GUITexture>().enabled = visible;
		health.GetComponent<GUITexture>().enabled = visible;
		missle.GetComponent<GUITexture>().enabled = visible;
		// Text showing player's health, ammo, and missle ammo
		textHealth.GetComponent<GUIText>().enabled = visible;
		textAmmo.GetComponent<GUIText>().enabled = visible;
		textMissleAmmo.GetComponent<GUIText>().enabled = visible;


		// Integer division sizes each icon to a twelfth of the screen width and an eighth of its
		// height, so 1920x1080 gives 160x135 pixels.
		bullet.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.height / 8);

		health.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.height / 8);
	
		missle.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.height / 8);


		// Changing the text on top of the GUI
		if (GameObject.Find ("J3") != null) {
			textHealth.text = GameObject.Find ("J3").GetComponent<J3>().GetHealth().ToString();
			textAmmo.text = GameObject.Find ("J3").GetComponent<J3>().GetAmmo().ToString();
			textMissleAmmo.text = GameObject.Find ("J3").GetComponent<J3>().GetMissleAmmo().ToString();
		}
	}

	void WinCondition()
	{
		GameObject player = GameObject.Find ("J3");
		// Loss is tested first, so scene 3 loads if the player dies on the same frame the last
		// enemy goes.
		if (player == null || player.GetComponent<J3>().GetHealth() <= 0) {
			adMobUIManager.OnGameOver();
			Application.LoadLevel(3);
		}else if (GameObject.Find ("eyeBot") == null && GameObject.Find("SentryGun") == null) {
			adMobUIManager.OnGameOver();
			Application.LoadLevel(2);
		}
	}
}

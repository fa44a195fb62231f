// A plain stand-in for the AdMob ad manager, a service these machines lack: it shows no ad and
// prints what was asked of it.
using System;
using UnityEngine;

public class AdMobUIManager : MonoBehaviour
{
	public void CreateSmallbanner2() { Console.WriteLine("AdMob stand-in: small banner asked, no ad shown"); }
	public void OnGameOver() { Console.WriteLine("AdMob stand-in: game over ad asked, no ad shown"); }
}

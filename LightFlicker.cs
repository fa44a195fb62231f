using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class LightFlicker : MonoBehaviour
{
	private float originalIntensity;
	
	private float newIntensity;
	
	public float minFlickerTime = 0.1f;
	
	public float maxFlickerTime = 0.06f;
	
	public float minIntensity = 0.4f;
	
	public float maxIntensity = 1f;
	
	public virtual void Start()
	{
		// Read once so each flicker scales the base value instead of compounding.
		originalIntensity = gameObject.GetComponent<Light>().intensity;
	}
	
	public virtual void Update()
	{
		light.intensity = newIntensity;
	}
	
	public virtual IEnumerator Main()
	{
		while (true)
		{
			// With a base of 2 and factors 0.4–1, the result is 0.8–2.
			newIntensity = originalIntensity * UnityEngine.Random.Range(minIntensity, maxIntensity);
			yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerTime, maxFlickerTime));
		}
	}
}

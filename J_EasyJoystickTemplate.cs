using System;
using UnityEngine;
[Serializable]
public class J_EasyJoystickTemplate : MonoBehaviour
{
	/// <summary>
	/// Empty and virtual, so a subclass can supply its own body.
	/// </summary>
	public virtual void Main()
	{
	}
	
	public J_EasyJoystickTemplate()
	{
	}
}

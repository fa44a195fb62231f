using System;
using UnityEngine;
[Serializable]
public class J_EasyTouchTemplate : MonoBehaviour
{
	/// <summary>
	/// Empty and virtual, so a subclass can supply its own body.
	/// </summary>
	public virtual void Main()
	{
	}
	
	public J_EasyTouchTemplate()
	{
	}
}

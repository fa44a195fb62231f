using System;
using UnityEngine;
[Serializable]
public class J_EasyButtonTemplate : MonoBehaviour
{
	/// <summary>
	/// Empty and virtual, so a subclass can supply its own body.
	/// </summary>
	public virtual void Main()
	{
	}
	
	public J_EasyButtonTemplate()
	{
	}
}

/*
 * Starts the attached particle system once, 14.5 s after the component begins updating.
 */
using UnityEngine;

[System.Serializable]
public class fum : MonoBehaviour
{
	public float timp;
	public bool scoate;

	public fum()
	{
		this.scoate = true;
	}

	public virtual void Update()
	{
		timp += Time.deltaTime;
		if (timp >= 14.5f)
		{
			if (scoate)
			{
				particleSystem.Play();
				scoate = false;
			}
		}
	}

	public virtual void Main()
	{
		timp = 0;
	}
}

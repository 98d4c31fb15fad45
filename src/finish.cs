/*
 * Detects which racer crosses the finish trigger first. If the player arrives first, the result is
 * winner, otherwise loser. It then switches cameras and, after 1.5 s, resets the shared race state
 * and loads level 4.
 */
using UnityEngine;

[System.Serializable]
public class finish : MonoBehaviour
{
	public int num;
	public string stat;
	public float n;
	public bool count;
	public GameObject camera1;
	public GameObject camera2;
	public string cams;

	public finish()
	{
		this.cams = "cam1";
	}

	public virtual void Update()
	{
		if (cams == "cam1")
		{
			camera1.camera.active = true;
			camera2.camera.active = false;
		}
		else if (cams == "cam2")
		{
			camera1.camera.active = false;
			camera2.camera.active = true;
		}
		if (count)
		{
			n += Time.deltaTime;
		}
		// Both scripts' static gear and sped are restored here, because static values survive the
		// level load.
		if (n >= 1.5f)
		{
			count = false;
			EnemyBehaviour.gear = 1;
			EnemyBehaviour.sped = 1.5f;
			carGo.gear = 1;
			carGo.sped = 1;
			cams = "cam1";
			Application.LoadLevel(4);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "me")
		{
			cams = "cam2";
			// num stays 0 unless the car tagged "bruno" got here first, so its value decides the
			// result.
			if (num == 0)
			{
				stat = "winner";
				count = true;
			}
			else if (num == 1)
			{
				stat = "loser";
				count = true;
			}
		}
		else if (other.tag == "bruno")
		{
			if (num == 0)
			{
				// Incremented only from 0, so repeated "bruno" contacts leave num at 1.
				num++;
			}
		}
	}

	public virtual void Main()
	{
	}
}

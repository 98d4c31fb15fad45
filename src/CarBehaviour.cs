/*
 * Empty component whose Main does nothing, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class CarBehaviour : MonoBehaviour {

	public void Main () {
	}
}

/*
 * Proxima loads the scene after the current one in build order.
 */
using UnityEngine;

public class InicioProxima : MonoBehaviour {

	public void Proxima()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}

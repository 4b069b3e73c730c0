/*
 * A click loads the next scene in build order when both Nome1 and Nome2 equal "Correto"; otherwise
 * it reloads the current scene.
 */
using UnityEngine;

public class Clickmudafase : MonoBehaviour {

	public string Nome1;
	public string Nome2;
		

	void OnMouseDown () 
	{

		if (Nome1 == "Correto" && Nome2 == "Correto")
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}

		if (Nome1 != "Correto" || Nome2 != "Correto")
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}

}

/*
 * Shows this object's SpriteRenderer only while the mouse pointer is over it.
 */
using UnityEngine;

public class HilightMago : MonoBehaviour {

	void Start () 
	{
	}

	void Update () 
	{
	}

	void OnMouseEnter()
	{
		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
	}

	void OnMouseExit()
	{
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}

}

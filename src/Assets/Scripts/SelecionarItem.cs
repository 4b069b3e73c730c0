/*
 * Clicking toggles an item between its starting position and a free slot tracked by SlotsManager.
 * Selecting writes the item into slots[slotVazio] and moves it onto the scene object named "slot"
 * plus that index. Deselecting clears slots[slotAtual] and restores posOrig.
 */
using UnityEngine;

public class SelecionarItem : MonoBehaviour {

	public GameObject slotsManager;
	public Vector3 posOrig;
	public bool selecionado;
	public int slotAtual;


	void Start () 
	{
		selecionado = false;
		posOrig = transform.position;
	}

	void Update () 
	{

	}

	void OnMouseEnter()
	{
		transform.localScale = new Vector3 (transform.localScale.x + 0.25f, transform.localScale.y + 0.25f, transform.localScale.z + 0.25f);
	}

	void OnMouseExit()
	{
		// The scale resets to exactly 1 rather than removing the 0.25 added on enter.
		transform.localScale = new Vector3(1f, 1f, 1f);
	}

	void OnMouseDown()
	{
		int slotVazio = slotsManager.GetComponent<SlotsManager>().slotVazio;
		bool slotsCheios = slotsManager.GetComponent<SlotsManager>().slotsCheios;

		// While both slots are full, clicks neither select nor deselect.
		if (!slotsCheios)
		{
			selecionado = !selecionado;

			if (selecionado)
			{
				slotsManager.GetComponent<SlotsManager>().slots [slotVazio] = this.gameObject;
				Vector3 slotPos = GameObject.Find("slot"+slotVazio).transform.position;
				transform.position = slotPos;
				slotAtual = slotVazio;
			}

			if (!selecionado)
			{
				slotsManager.GetComponent<SlotsManager>().slots [slotAtual] = null;
				transform.position = posOrig;
			}
		}


	}

}

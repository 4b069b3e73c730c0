/*
 * A click checks the two slots once both are full. If their names match slot0 and slot1 in either
 * order, the next scene loads. Otherwise both items return to posOrig, are deselected, and the
 * slots are emptied.
 */
using UnityEngine;

public class Verifica : MonoBehaviour {

	public GameObject slotsManager;

	public string slot0;
	public string slot1;
	

	void Start () 
	{
		
	}
	

	void Update () 
	{
		
	}

	void OnMouseDown()
	{
		bool slotsCheios = slotsManager.GetComponent<SlotsManager>().slotsCheios;
		GameObject[] slots = slotsManager.GetComponent<SlotsManager>().slots;

		if (slotsCheios)
		{
			if( slots[0].name == slot0 && slots[1].name == slot1 || slots[1].name == slot0 && slots [0].name == slot1 )
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
			else
			{
				slots[0].transform.position = slots[0].GetComponent<SelecionarItem>().posOrig;
				slots[1].transform.position = slots[1].GetComponent<SelecionarItem>().posOrig;

				slots [0].GetComponent<SelecionarItem> ().selecionado = false;
				slots [1].GetComponent<SelecionarItem> ().selecionado = false;

				slots [0] = null;
				slots [1] = null;				

			}
		}
		else if (Application.loadedLevelName == "Charada6")
		{
			if (slots[0] == null && slots[1] == null)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}

	}

			

}

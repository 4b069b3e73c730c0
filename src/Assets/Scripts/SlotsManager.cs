/*
 * Each frame, derives from slots[0] and slots[1] the lowest empty index, slotVazio, and whether
 * both are filled, for SelecionarItem and Verifica to read.
 */
using UnityEngine;

public class SlotsManager : MonoBehaviour {

	public GameObject[] slots;
	public bool slotsCheios;
	public int slotVazio;

	void Start () 
	{
		slotsCheios = false;
		slotVazio = 0;
	}

	void Update () 
	{
		CheckSlots();
	}



	void CheckSlots()
	{
		if (slots [0] == null)
		{
			slotVazio = 0;
			slotsCheios = false;
		}
		else if (slots[0] != null && slots[1] == null)
		{
			slotVazio = 1;
			slotsCheios = false; 
		}
		else if (slots[0] == null && slots[1] != null)
		{
			slotVazio = 0;
			slotsCheios = false;
		}
		else if(slots[0] != null && slots[1] != null)
		{
			slotsCheios = true;
		}
	}
}

/*
 * Each click on this object flips the shared static ApareceDesaparece flag, then shows or hides
 * CaixaDialogo to match it.
 */
using UnityEngine;

public class Click : MonoBehaviour {

	public GameObject CaixaDialogo;
	public static bool ApareceDesaparece;

	private void OnMouseDown()
	{
		ApareceDesaparece = !ApareceDesaparece;

		if (ApareceDesaparece)
		{
			CaixaDialogo.SetActive(true);
		}

		if (!ApareceDesaparece)
		{
			CaixaDialogo.SetActive(false);
		}
	}
}

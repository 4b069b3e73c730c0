/*
 * Types a text into Texto one character every 0.05 seconds, waits TempoConversa, then increments
 * idfase and acts on the new value. At 1 it plays Voz2 and types charada. At 2 it hides
 * caixabranca, enables ColisaoMago and clears Click.ApareceDesaparece. Update reads that shared
 * flag every frame to set the Mago animator's Movimento bool.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dialogo : MonoBehaviour
{
	public string fala;
	public string charada;
	public string primeirotexto;
	public int idfase;
	public Text Texto;
	private float TempoConversa;

	public GameObject Mago;
	public GameObject Botao;
	public GameObject caixabranca;
	public GameObject ColisaoMago;
	public bool DialogoAtivado;

	public AudioClip Voz1;
	public AudioClip Voz2;
	private AudioSource source;

	void Start()
	{
		source = GetComponent<AudioSource>();
		source.PlayOneShot(Voz1);

		ColisaoMago.SetActive(false);
		Botao.SetActive(false);
		TempoConversa = 1.5f;
		Mago.GetComponent<Animator>().SetBool("Movimento", true);
		fala = primeirotexto;
		StartCoroutine("dialogo", fala);
		// Setting the shared flag here keeps Mago's Movimento true in Update while the first text
		// types.
		Click.ApareceDesaparece = true;
	}

	void Update()
	{
	
		if (Click.ApareceDesaparece)
		{
			Mago.GetComponent<Animator>().SetBool("Movimento", true);
		}

		if (!Click.ApareceDesaparece)
		{
			Mago.GetComponent<Animator>().SetBool("Movimento", false);
		}

		// At idfase 1 this overrides the flag-driven value above, keeping Mago moving and Botao
		// hidden.
		if (idfase == 1)
		{
			Botao.SetActive(false);
			Mago.GetComponent<Animator>().SetBool("Movimento", true);
		}

		if (idfase == 2)
			{
               Botao.SetActive(true);		
		}
		
	}

	public IEnumerator dialogo(string txt)
	{
		int letra = 0;
		Texto.text = string.Empty;
		while (letra <= txt.Length - 1)
		{
			Texto.text += txt[letra];
			letra++;
			yield return new WaitForSeconds(0.05f);
		}
		// After the last character, pause TempoConversa seconds before advancing; for example,
		// with idfase starting at 0, the pause after primeirotexto is 1.5 s and idfase then
		// becomes 1.
		yield return new WaitForSeconds(TempoConversa);
		idfase += 1;

		switch (idfase)
		{
			case 1:
				source.PlayOneShot(Voz2);
				fala = charada;
				StartCoroutine("dialogo", fala);
				TempoConversa = 1.5f;
				break;
			case 2:
				TempoConversa = 2f;
				Click.ApareceDesaparece = false;
				caixabranca.SetActive(false);
				ColisaoMago.SetActive(true);
				break;
			case 3:
				TempoConversa = 1.5f;
				break;

		}

			
	}


}

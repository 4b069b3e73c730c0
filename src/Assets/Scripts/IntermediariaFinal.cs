/*
 * On start, waits DelayTransicao seconds, then loads the scene twelve positions earlier in build
 * order.
 */
using UnityEngine;
using System.Collections;

public class IntermediariaFinal : MonoBehaviour {

	public float DelayTransicao;

	void Start()
	{
		StartCoroutine ("Wait");
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(DelayTransicao);
		Application.LoadLevel(Application.loadedLevel - 12);
	}
}

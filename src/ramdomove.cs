/*
 * Drifts the object along its local x axis at a random speed rerolled every 10 seconds, and sends
 * it back toward the middle beyond world x ±25.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

[System.Serializable]
public class ramdomove : MonoBehaviour
{
	bool busy = false;
	Vector3 n = Vector3.zero;
	
	// Update is called once per frame
	public virtual void Update () {
		transform.Translate(n * Time.deltaTime);
		if(!busy)StartCoroutine(Moverandom());
		if(transform.position.x > 25)n = new Vector3(-3, 0, 0);
		if(transform.position.x < -25)n = new Vector3(3, 0, 0);
	}

	public virtual IEnumerator Moverandom(){
		n = new Vector3(Random.Range(-3.0f,3.0f), 0, 0) ;
		busy = true;
		yield return new WaitForSeconds(10);
		busy = false;
		
	}
}

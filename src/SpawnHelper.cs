/*
 * Holds two inspector references, pin_copy and board, and does nothing per frame.
 */
using UnityEngine;

public class SpawnHelper : MonoBehaviour {

	public GameObject pin_copy;
	public GameObject board;

	void Start () {
	
	}

	void Update () {
	
	}
}

/*
 * Converts Time.time (seconds since startup) each frame into whole seconds, minutes and a
 * remainder, kept in static fields and read through static getters. Board reads time_return at
 * start.
 */
using UnityEngine;

public class time_measure : MonoBehaviour {

	float time_tmp;

	private bool flag=true;
	public static int gametime_tmp_m;
	public static int gametime_tmp_s;
	public static int time;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// flag is never set false here, so time_tmp follows Time.time every frame.
		if(flag==true){
			time_tmp=Time.time;
		}
		Debug.Log("time_mesure"+(int)time_tmp);
		
		// For example, 75.8 s gives time = 75, minutes = 1 and seconds = 15.
		gametime_tmp_m = (int)time_tmp / 60;
		gametime_tmp_s = (int)time_tmp % 60;       
		time=(int)time_tmp;
	}

	public static int time_return_s(){
		return gametime_tmp_s;
	}

	public static int time_return_m(){
		return gametime_tmp_m;
	}

	/// <summary>
	/// Returns the value from the latest Update, or 0 if no time_measure Update has run yet.
	/// </summary>
	public static int time_return(){
		return time;
	}
}

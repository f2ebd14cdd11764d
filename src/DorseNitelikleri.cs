using UnityEngine;

/// <summary>
/// Values of one trailer model, on the model's root.
/// </summary>
public class DorseNitelikleri : MonoBehaviour {
	public float dorseBoyu;
	public GameObject lightFar;
	public GameObject lightReverse;
	public GameObject lightSinyalSag;
	public GameObject lightSinyalSol;
	public string yukIsmi;
	public string yukIsmiIng;
	public int yukTonaji;
}

using UnityEngine;

/// <summary>
/// On a trailer that carries several kinds of cargo: names and tonnage by kind.
/// </summary>
public class ReklamSecici : MonoBehaviour {
	public string[] yukIsimleri;
	public string[] yukIsimleriIng;
	public int[] yukTonaji;
	private int yukCesidi = -1;

	public void yukCesidiSec(int c){yukCesidi = c;}
	/// <summary>
	/// With no kind chosen yet, one is drawn at random and kept.
	/// </summary>
	public int yukCesidiOku(){
		if(yukCesidi < 0){yukCesidi = Random.Range(0,yukIsimleri.Length);}
		return yukCesidi;
	}
}

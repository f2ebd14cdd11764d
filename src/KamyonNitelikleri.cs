using UnityEngine;

/// <summary>
/// Values of one truck model, on the model's root.
/// </summary>
public class KamyonNitelikleri : MonoBehaviour {
	[Header("Arac")]
	public string marka;
	public string model;
	public int aracGucu;
	public int aracFiyati;
	public int yakitDepo;
	public float kingMesafesi;
	[Header("Gostergeler")]
	public float GostergeHizYuz;
	public float GostergeDevirUcbin;
	public float GostergeYakitMax;
	[Header("Teker ve aks")]
	public int tekerSayisi;
	public int tekerPlani;
	public float yariCap;
	public float yayBoyu;
	public float aks;
	public float aks3;
	public float genislik;
	[Header("Motor sesi")]
	public int clipNo;
	public float pitchMin;
	public float pitchMax;
	public float sesStart;
	public float sesTime;
	[Header("Konumlar")]
	public Vector3 camPos;
	public Vector3 prefabKonumu;
	[Header("Boya")]
	public Renderer kaporta;
	public Color[] renkler;
	private int renk;

	/// <summary>
	/// Paints the body with the colour of that index; -1 picks one at random.
	/// </summary>
	public void boya(int r){
		if(r < 0){r = Random.Range(0,renkler.Length);}
		renk = r;
		kaporta.material.color = renkler[r];
	}
	public int renkOku(){return renk;}
}

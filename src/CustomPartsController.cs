using UnityEngine;

/// <summary>
/// The optional parts of a truck, on its own child of the truck model. Groups: 0 wind deflector, 1 guard,
/// 2 text above and 3 text below the windscreen, 4 roof lights, 5 bumper lights, 6 mirror chrome,
/// 7 headlights, 8 and 9 interior accessories, 10 curtain. A selection is 0 for none or k for part k-1.
/// Fitted parts and the plate texts are saved with PlayerPrefs.
/// </summary>
public class CustomPartsController : MonoBehaviour {
	[System.Serializable]
	public class ParcaGrubu{
		public Transform kamera;
		public GameObject[] parcalar;
		public int[] fiyatlar;
	}
	public ParcaGrubu[] gruplar;
	private int[] secili;

	int takili(int g){return PlayerPrefs.GetInt("Cus" + g);}
	void goster(int g, int s){
		for(int k=0; k<gruplar[g].parcalar.Length; k++){gruplar[g].parcalar[k].SetActive(k == s-1);}
	}
	/// <summary>
	/// Moves the preview of a group and returns its price code: the price, 0 for the fitted part,
	/// -1 for removing the fitted part, -2 when nothing is fitted and nothing chosen.
	/// </summary>
	int sec(int g, int d){
		int n = gruplar[g].parcalar.Length + 1;
		secili[g] = (secili[g] + d + n)%n;
		goster(g,secili[g]);
		if(secili[g] == 0){if(takili(g) == 0){return -2;}return -1;}
		if(secili[g] == takili(g)){return 0;}
		return gruplar[g].fiyatlar[secili[g]-1];
	}
	/// <summary>
	/// Shows the fitted parts again and starts the previews from them.
	/// </summary>
	public void kaydaDon(){
		secili = new int[gruplar.Length];
		for(int g=0; g<gruplar.Length; g++){secili[g] = takili(g);goster(g,secili[g]);}
	}
	public void buySelected(){
		for(int g=0; g<gruplar.Length; g++){PlayerPrefs.SetInt("Cus" + g,secili[g]);}
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Fits the saved parts and deletes the other variants, for the truck that is driven.
	/// </summary>
	public void kayitlilariCagirGereksizleriSil(){
		for(int g=0; g<gruplar.Length; g++){
			for(int k=0; k<gruplar[g].parcalar.Length; k++){
				if(k == takili(g)-1){gruplar[g].parcalar[k].SetActive(true);}else{Destroy(gruplar[g].parcalar[k]);}
			}
		}
	}
	public void kayitlariSifirla(){
		for(int g=0; g<gruplar.Length; g++){PlayerPrefs.DeleteKey("Cus" + g);}
		PlayerPrefs.DeleteKey("CusYazi1");PlayerPrefs.DeleteKey("CusYazi2");
		PlayerPrefs.Save();
	}

	public Transform ruzgarlikTransform(){return gruplar[0].kamera;}
	public Transform korumalikTransform(){return gruplar[1].kamera;}
	public Transform yaziCamUstuTransform(){return gruplar[2].kamera;}
	public Transform yaziCamAltiTransform(){return gruplar[3].kamera;}
	public Transform aydinlatmaTavanTransform(){return gruplar[4].kamera;}
	public Transform aydinlatmaTamponTransform(){return gruplar[5].kamera;}
	public Transform aynaKromTransform(){return gruplar[6].kamera;}
	public Transform farTransform(){return gruplar[7].kamera;}
	public Transform icAksesuarCam1Transform(){return gruplar[8].kamera;}
	public Transform icAksesuarCam2Transform(){return gruplar[9].kamera;}
	public Transform icAksesuarCamPerdeTransform(){return gruplar[10].kamera;}

	public int nextRuzgarlik(){return sec(0,1);}
	public int nextKorumalik(){return sec(1,1);}
	public int nextYaziCamUstu(){return sec(2,1);}
	public int nextYaziCamAlti(){return sec(3,1);}
	public int nextAydinlatmaTavan(){return sec(4,1);}
	public int nextAydinlatmaTampon(){return sec(5,1);}
	public int nextAynaKrom(){return sec(6,1);}
	public int nextFar(){return sec(7,1);}
	public int nextIcAksesuar1(){return sec(8,1);}
	public int nextIcAksesuar2(){return sec(9,1);}
	public int nextIcAksesuarPerde(){return sec(10,1);}
	public int previousRuzgarlik(){return sec(0,-1);}
	public int previousKorumalik(){return sec(1,-1);}
	public int previousYaziCamUstu(){return sec(2,-1);}
	public int previousYaziCamAlti(){return sec(3,-1);}
	public int previousAydinlatmaTavan(){return sec(4,-1);}
	public int previousAydinlatmaTampon(){return sec(5,-1);}
	public int previousAynaKrom(){return sec(6,-1);}
	public int previousFar(){return sec(7,-1);}
	public int previousIcAksesuar1(){return sec(8,-1);}
	public int previousIcAksesuar2(){return sec(9,-1);}
	public int previousIcAksesuarPerde(){return sec(10,-1);}

	/// <summary>
	/// The chosen plate of each text group, above 0 when one is shown.
	/// </summary>
	public int getCurrentYaziCamUstu(){return secili[2];}
	public int getCurrentYaziCamAlti(){return secili[3];}
	public string getCurrentYaziCam1(){return PlayerPrefs.GetString("CusYazi1");}
	public string getCurrentYaziCam2(){return PlayerPrefs.GetString("CusYazi2");}
	public void setCurrentYaziCam1(string s){PlayerPrefs.SetString("CusYazi1",s);PlayerPrefs.Save();}
	public void setCurrentYaziCam2(string s){PlayerPrefs.SetString("CusYazi2",s);PlayerPrefs.Save();}
}

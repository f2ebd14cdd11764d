using UnityEngine;

/// <summary>
/// Builds the trucks and trailers from their models. A new truck stands where the object "car" is.
/// </summary>
public class AraclariYap : MonoBehaviour {
	public GameObject[] Araclar;
	public GameObject[] Dorseler;
	public Transform tekerOn, tekerArka;

	public void CekiciYapimiBaslat(int arac, int renk){
		Transform car = GameObject.Find("car").transform;
		GameObject cekici = new GameObject("Cekici" + arac);
		cekici.transform.position = car.position;
		cekici.transform.rotation = car.rotation;
		AraciYapilandirIslet ayi = cekici.AddComponent<AraciYapilandirIslet>();
		ayi.cekiciNo = arac;
		ayi.aktif = true;
		ayi.tekerOn = tekerOn;
		ayi.tekerArka = tekerArka;
		modelYap(arac,renk,cekici.transform).name = "Arac" + arac;
	}
	/// <summary>
	/// A copy of the model to look at, for the showroom and the garage; renk -1 paints it at random.
	/// </summary>
	public void GaleriCekicisiYap(int arac, int renk){
		GameObject gal = new GameObject("GalCekici" + arac);
		modelYap(arac,renk,gal.transform);
	}
	Transform modelYap(int arac, int renk, Transform ust){
		Transform model = Instantiate(Araclar[arac].transform,ust);
		KamyonNitelikleri kn = model.GetComponent<KamyonNitelikleri>();
		model.localPosition = kn.prefabKonumu;
		kn.boya(renk);
		return model;
	}
	public void DorseYapimiBaslat(int id, int tip){
		GameObject dorse = new GameObject("Dorse" + id);
		dorse.AddComponent<DorseYapilandirIslet>().GetComponent<Rigidbody>().mass = 5000f;
		dorse.AddComponent<DorseTemas>();
		Instantiate(Dorseler[tip].transform,dorse.transform);
	}
}

/*
 * Builds the scenes in code and registers their builders with Motor by number, and Program then
 * loads scene 0 first. Both scenes start from Ortak: a Canvas and an "AracOrganize" object whose
 * MenuYonet is handed the UI prefabs and blank textures. Scene 1 adds an AraclariYap to that same
 * AracOrganize and fills it with four truck prefabs and seven trailer prefabs. It then places the
 * camera rig, the service objects, the map objects, the ground and the trigger boxes along the
 * road. Kamyon and Dorse set each prefab's values and create the child objects that other classes
 * look up by name, such as "Direksiyon" and "CustomParts".
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the two scenes and their prefabs hold, built by code; the art is blank placeholders.
/// Scene 0 is the main menu, scene 1 the game.
/// </summary>
public static class Sahneler {
	// Map point of the spawn: 90 units out of Ankara on its road to Kirikkale, 60 before its station.
	static readonly Vector3 haritaMerkezi = new Vector3(16553.01f,0f,-8373.58f);
	/// <summary>
	/// Degrees about y, used for both "car" and "Yol". A truck built at "car" therefore faces along
	/// the road, and the road objects' local z runs straight ahead of it.
	/// </summary>
	const float yolAcisi = 98.57f;

	public static void Kaydet(){
		// The lambda drops Ortak's returned object. Sahne1 calls Ortak itself so that it keeps
		// that object.
		Motor.SahneEkle(0,() => Ortak());
		Motor.SahneEkle(1,Sahne1);
	}

	static GameObject Nesne(string ad, Transform ust, Vector3 konum, params Type[] bilesenler){
		GameObject g = new GameObject(ad,bilesenler);
		// SetParent with false keeps the local values, so konum is relative to ust. With no
		// parent, konum is the world position.
		if(ust != null){g.transform.SetParent(ust,false);}
		g.transform.localPosition = konum;
		return g;
	}
	static Transform Prefab(string ad, params Type[] bilesenler){return Motor.Prefab(new GameObject(ad,bilesenler)).transform;}
	static Texture2D[] Dokular(int n){
		Texture2D[] d = new Texture2D[n];
		for(int i=0; i<n; i++){d[i] = new Texture2D(1,1);}
		return d;
	}

	/// <summary>
	/// "Canvas" and "AracOrganize" with qq and MenuYonet, both scenes.
	/// </summary>
	static GameObject Ortak(){
		new GameObject("Canvas",typeof(RectTransform));
		GameObject ao = new GameObject("AracOrganize",typeof(qq),typeof(MenuYonet));
		MenuYonet m = ao.GetComponent<MenuYonet>();
		m.ressim = Prefab("RawImage",typeof(RectTransform),typeof(RawImage));
		m.immage = Prefab("Image",typeof(RectTransform),typeof(Image));
		m.pannel = Prefab("Panel",typeof(RectTransform),typeof(Image));
		m.textt = Prefab("Text",typeof(RectTransform),typeof(Text));
		m.butClc = Prefab("Button",typeof(RectTransform),typeof(RawImage),typeof(Button),typeof(ButClick));
		// The button prefab gets a child Text to hold its label.
		Nesne("Text",m.butClc,Vector3.zero,typeof(RectTransform),typeof(Text));
		m.inputFi = Prefab("InputField",typeof(RectTransform),typeof(RawImage),typeof(InputField));
		m.mirror = Prefab("Ayna",typeof(MeshRenderer));
		Nesne("AynaKamerasi",m.mirror,new Vector3(0f,0f,0.1f),typeof(Camera)).transform.localEulerAngles = new Vector3(5f,160f,0f);
		m.golge = Prefab("Golge",typeof(MeshRenderer));
		m.res = Dokular(11);
		m.ico = Dokular(54);
		m.spr = new Sprite[]{new Sprite(),new Sprite()};
		return ao;
	}

	static void Sahne1(){
		// AraclariYap goes onto the shared AracOrganize, next to qq and MenuYonet.
		GameObject ao = Ortak();
		AraclariYap ay = ao.AddComponent<AraclariYap>();
		// The array index is the arac number that AraclariYap takes. ses becomes clipNo 0 to 3.
		// Only B500 has six wheels and a nonzero aks3 (-3.2).
		ay.Araclar = new GameObject[]{
			Kamyon("Kartal","K380",380,180000,400,4,0f,0,new Vector3(0.52f,1.8f,1.05f)),
			Kamyon("Kartal","K460",460,240000,500,4,0f,1,new Vector3(0.52f,1.85f,1.05f)),
			Kamyon("Bozkurt","B500",500,300000,600,6,-3.2f,2,new Vector3(0.55f,1.9f,1.1f)),
			Kamyon("Bozkurt","B540",540,350000,700,4,0f,3,new Vector3(0.55f,1.95f,1.1f))};
		ay.Dorseler = new GameObject[]{
			Dorse(13.6f,"Konteyner","Container",22),
			Dorse(13.6f,"Tenteli","Curtain sider",14),
			Dorse(13.6f,"Dondurulmuş gıda","Frozen food",20),
			Dorse(12f,"Akaryakıt","Fuel",25),
			Dorse(9f,"Kum","Sand",26),
			Dorse(15f,"İş makinesi","Construction machine",30),
			Dorse(13.6f,"Çelik profil","Steel profiles",24)};
		// Only index 1, the curtain sider, gets ReklamSecici. Its three arrays line up by kind, so
		// kind 1 is Gıda/Food at 18 tons.
		ReklamSecici rs = ay.Dorseler[1].AddComponent<ReklamSecici>();
		rs.yukIsimleri = new string[]{"Tekstil","Gıda","Beyaz eşya","Mobilya"};
		rs.yukIsimleriIng = new string[]{"Textile","Food","Home appliances","Furniture"};
		rs.yukTonaji = new int[]{12,18,10,8};
		ay.tekerOn = Teker("TekerOn");
		ay.tekerArka = Teker("TekerArka");

		// The Camera sits at the origin of KTObjesi, 5 up. KameraModu moves KTObjesi, and the
		// camera goes with it.
		Nesne("Kamera",Nesne("KTObjesi",null,Vector3.up*5f,typeof(KameraModu)).transform,Vector3.zero,typeof(Camera));
		Nesne("AdmobObject",null,Vector3.zero,typeof(AdmobController));
		Nesne("AnalyticsObject",null,Vector3.zero,typeof(AnalyticsController));
		// The map's origin in the world, so that the spawn lies at the world's origin.
		Nesne("YonetimMerkezi",null,haritaMerkezi,typeof(Harita),typeof(mapManager));
		// Klavuz and JointOku start 1000 and 500 below the ground.
		Nesne("Klavuz",null,-Vector3.up*1000f,typeof(KlvAnim),typeof(MeshRenderer));
		Nesne("JointOku",null,-Vector3.up*500f,typeof(MeshRenderer));
		// AraclariYap copies this object's position and rotation onto each new truck. Each truck
		// therefore starts 0.2 up and heading along yolAcisi.
		Nesne("car",null,Vector3.up*0.2f,Type.EmptyTypes).transform.eulerAngles = Vector3.up*yolAcisi;
		// The box's centre is at -0.5 and its height is 1, so its top face lies at y 0. It spans
		// 400000 units each way.
		Nesne("Zemin",null,Vector3.down*0.5f,typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(400000f,1f,400000f);

		// Along the road ahead: the yard on the right at 60, the fuel station at 200 (its exit at 280), the showroom at 350.
		Transform yol = Nesne("Yol",null,Vector3.zero,Type.EmptyTypes).transform;
		// With the same turn as "car", a child's local z is its distance ahead of the spawn, and
		// positive x is to the truck's right.
		yol.eulerAngles = Vector3.up*yolAcisi;
		// The box is centred 1.5 up and 3 tall, so it covers y 0 to 3. At x 2 and 8 wide, it
		// covers road-local x -2 to 6, across the truck's path.
		GameObject petrol = Nesne("Petrol",yol,new Vector3(2f,1.5f,200f),typeof(BoxCollider),typeof(PetroleGirildi));
		petrol.GetComponent<BoxCollider>().size = new Vector3(8f,3f,2f);
		petrol.GetComponent<PetroleGirildi>().dizelFiyat = 6.4f;
		Nesne("PetrolCikisi",yol,new Vector3(2f,1.5f,280f),typeof(BoxCollider),typeof(PetroldenCikildi)).GetComponent<BoxCollider>().size = new Vector3(8f,3f,2f);
		Nesne("GaleriGirisi",yol,new Vector3(2f,1.5f,350f),typeof(BoxCollider),typeof(GaleriyeGirildi)).GetComponent<BoxCollider>().size = new Vector3(8f,3f,2f);
		Transform galeri = Nesne("Showroom",yol,new Vector3(25f,0f,380f),Type.EmptyTypes).transform;
		// The stands sit at x 0, 9, 18, 27 and 36 from the showroom, which is road-local x 25 to
		// 61 at z 380.
		for(int i=0; i<5; i++){Nesne("Stand" + i,galeri,Vector3.right*9f*i);}

		// The two exhaust objects differ only in dNo, 1 and -1.
		Nesne("Egzoz1",null,Vector3.zero,typeof(ParticleSystem),typeof(EgzDumani)).GetComponent<EgzDumani>().dNo = 1;
		Nesne("Egzoz2",null,Vector3.zero,typeof(ParticleSystem),typeof(EgzDumani)).GetComponent<EgzDumani>().dNo = -1;
	}

	static Transform Teker(string ad){
		Transform t = Prefab(ad,typeof(MeshRenderer));
		Nesne("Jant",t,Vector3.right*0.1f,typeof(MeshRenderer));
		Nesne("Bijon",t,Vector3.right*0.15f,typeof(MeshRenderer));
		return t;
	}

	/// <summary>
	/// A truck model; olcu is wheel radius, axle distance from the middle and half track.
	/// </summary>
	static GameObject Kamyon(string marka, string model, int guc, int fiyat, int depo, int teker, float aks3, int ses, Vector3 olcu){
		Transform t = Prefab(marka + model);
		KamyonNitelikleri kn = t.gameObject.AddComponent<KamyonNitelikleri>();
		kn.marka = marka;kn.model = model;kn.aracGucu = guc;kn.aracFiyati = fiyat;kn.yakitDepo = depo;
		// tekerPlani is half the wheel count in integer division: 4 gives 2 and 6 gives 3.
		kn.tekerSayisi = teker;kn.tekerPlani = teker/2;kn.aks3 = aks3;
		kn.yariCap = olcu.x;kn.aks = olcu.y;kn.genislik = olcu.z;kn.yayBoyu = 0.2f;kn.kingMesafesi = 1f;
		kn.GostergeHizYuz = 120f;kn.GostergeDevirUcbin = 135f;kn.GostergeYakitMax = 90f;
		kn.clipNo = ses;kn.pitchMin = 0.4f;kn.pitchMax = 0.9f;kn.sesStart = 0.1f;kn.sesTime = 0.8f;
		kn.camPos = new Vector3(0f,4.5f,-13f);kn.prefabKonumu = new Vector3(0f,0f,0.3f);
		kn.renkler = new Color[]{Color.white,Color.red,Color.blue,Color.yellow,Color.grey};
		GameObject govde = Nesne("Govde",t,Vector3.zero,typeof(BoxCollider),typeof(MeshRenderer));
		govde.GetComponent<BoxCollider>().center = new Vector3(0f,2.1f,0.6f);
		govde.GetComponent<BoxCollider>().size = new Vector3(2.5f,2.8f,6.2f);
		// boya paints this body renderer with one of the five renkler. An index of -1 draws any of
		// the five.
		kn.kaporta = govde.GetComponent<MeshRenderer>();
		// KameraModu finds this object by name for the cab view. It adds kabinPos, so
		// (-0.5,2.2,1.8) plus (0,0.5,-0.6) gives (-0.5,2.7,1.2) in model space.
		Nesne("Direksiyon",t,new Vector3(-0.5f,2.2f,1.8f));
		foreach(string g in new[]{"HizMerkez","DevirMerkez","YakitMerkez"}){Nesne("Ibre",Nesne(g,t,new Vector3(-0.4f,2.3f,2f)).transform,Vector3.zero);}
		foreach(string l in new[]{"LightStop","LightFar","LightGeriVites","LightSinyalSag","LightSinyalSol"}){Nesne(l,t,Vector3.up*1.2f,typeof(MeshRenderer));}
		Nesne("Ayna1",t,new Vector3(-1.35f,2.4f,2.2f)).transform.localScale = new Vector3(0.3f,0.6f,0.05f);
		Nesne("Ayna2",t,new Vector3(1.35f,2.4f,2.2f)).transform.localScale = new Vector3(0.3f,0.6f,0.05f);
		// Eleven part groups, two or three variants each, with a camera point and prices.
		CustomPartsController cp = Nesne("CustomParts",t,Vector3.zero,typeof(CustomPartsController)).GetComponent<CustomPartsController>();
		cp.gruplar = new CustomPartsController.ParcaGrubu[11];
		for(int g=0; g<11; g++){
			CustomPartsController.ParcaGrubu pg = new CustomPartsController.ParcaGrubu();
			// Each group's camera point is at z 6-g, so group 0 is at 6 and group 10 at -4. All of
			// them are turned 200 degrees about y.
			pg.kamera = Nesne("Kamera" + g,cp.transform,new Vector3(3f,3f,6f - g)).transform;
			pg.kamera.localEulerAngles = Vector3.up*200f;
			// Even groups get two variants and odd groups get three.
			int n = 2 + g%2;
			pg.parcalar = new GameObject[n];
			pg.fiyatlar = new int[n];
			for(int k=0; k<n; k++){
				pg.parcalar[k] = Nesne("Parca" + g + "_" + k,cp.transform,new Vector3(0f,3f,2f),typeof(MeshRenderer));
				// Variants start hidden. CustomPartsController shows variant k only while its
				// selection equals k+1.
				pg.parcalar[k].SetActive(false);
				// Group 0 costs 500 and 1250, group 1 costs 1000, 1750 and 2500, and group 10
				// costs 5500 and 6250.
				pg.fiyatlar[k] = 500*(g + 1) + 750*k;
			}
			cp.gruplar[g] = pg;
		}
		return t.gameObject;
	}

	static GameObject Dorse(float boy, string yuk, string yukIng, int ton){
		Transform t = Prefab("Dorse" + yukIng);
		DorseNitelikleri dn = t.gameObject.AddComponent<DorseNitelikleri>();
		dn.dorseBoyu = boy;dn.yukIsmi = yuk;dn.yukIsmiIng = yukIng;dn.yukTonaji = ton;
		GameObject kasa = Nesne("Kasa",t,Vector3.zero,typeof(BoxCollider),typeof(MeshRenderer));
		kasa.GetComponent<BoxCollider>().center = new Vector3(0f,2.4f,0f);
		// The box spans the full trailer length, z from -boy/2 to +boy/2, and y from 1.0 to 3.8.
		kasa.GetComponent<BoxCollider>().size = new Vector3(2.5f,2.8f,boy);
		// The leg sits at z boy/2-2.5, which is 4.3 for a 13.6 trailer. The 90 degree turn lays
		// its 2.2 length across the trailer.
		GameObject ayak = Nesne("Ayak",t,new Vector3(0f,0.6f,boy*0.5f - 2.5f),typeof(BoxCollider));
		ayak.transform.localEulerAngles = Vector3.up*90f;
		ayak.GetComponent<BoxCollider>().size = new Vector3(0.3f,1.1f,2.2f);
		// The far light goes at the front end, +boy/2. The reverse and signal lights go at the
		// rear, -boy/2.
		dn.lightFar = Isik("LightFar",t,boy*0.5f);
		dn.lightReverse = Isik("LightReverse",t,-boy*0.5f);
		dn.lightSinyalSag = Isik("LightSinyalSag",t,-boy*0.5f);
		dn.lightSinyalSol = Isik("LightSinyalSol",t,-boy*0.5f);
		return t.gameObject;
	}
	static GameObject Isik(string ad, Transform t, float z){
		GameObject g = Nesne(ad,t,new Vector3(0f,1.2f,z),typeof(MeshRenderer));
		// Every light is created inactive.
		g.SetActive(false);
		return g;
	}
}

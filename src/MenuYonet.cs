/*
 * Builds every menu and HUD element at runtime from cloned prefabs and runs both scenes, chosen by
 * build index. Scene 0 shows the intro menu with language, replay and start buttons. Scene 1
 * restores saved progress from PlayerPrefs keys "Kyt"+n, spawns the truck and runs cargo jobs,
 * fuel, the showroom, the custom garage, the intersection arrow and steering. Buttons are made
 * with a ClickEkle gNo whose values match the qq.gorNo codes that gorevler and level0Gorevler
 * dispatch on, while qq.ekrNo holds the screen state (10 start, 11 map, 12 driving, 13 cargo
 * choice, 18 showroom, 19 custom). The builder helpers leave the new object in the shared field
 * obj, which the next call such as objPos or objTextSet edits, so these calls must stay in order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuYonet : MonoBehaviour {
	/// <summary>
	/// Steering wheel travel in degrees for touch and mouse steering: dirDeg is clamped to ±500 and
	/// qq.cr2 = dirDeg/500, so a wheel turned 250 degrees gives 0.5.
	/// </summary>
	float maxAci = 500f;
	/// <summary>
	/// ressim is cloned for every RawImage and button, textt for labels, pannel and immage for
	/// sprite Images, mirror for the rear mirrors, golge for showroom shadows and inputFi for the
	/// garage text field.
	/// </summary>
	[Header("Menu")]
	public Transform pannel;
	public Transform immage;
	public Transform ressim;
	public Transform textt;
	public Transform butClc;
	public Transform inputFi;
	public Transform mirror;
	public Transform golge;
	/// <summary>
	/// Image index r below 100 selects ico[r]; r of 100 or more selects res[r-100] (see
	/// objeGorseli), so 107 means res[7].
	/// </summary>
	public Texture2D[] res;
	public Texture2D[] ico;
	public Sprite[] spr;
	/// <summary>
	/// The driven truck, found by the name "Cekici"+qq.arac after AracYap builds it; it is replaced
	/// by alimiGerceklestir.
	/// </summary>
	Transform Cekici;
	Transform cusCekici;
	Transform obj;
	Transform canvas;
	Transform kto;
	Transform klavuz;
	Transform klavuzJoint;
	Transform tesSlotu;
	Transform slots;
	Transform ayna1;
	Transform ayna2;
	Transform mnHarita;
	Transform mnMesaj;
	Transform mnPanel;
	Transform mnGaleri;
	Transform mnYukYol;
	Transform mnCustom;
	Transform cusUst;
	Transform yukSecBut;
	Transform vitesBut;
	Transform haritaMnBut;
	Transform cekiciYonu;
	Transform cusKapaBut;
	Transform customAlBut;
	Transform msjKapaBut;
	Transform onayBut;
	Transform yukKonBut;
	Transform yakitAlBut;
	Transform gazBut;
	Transform frenBut;
	Transform yukMenuBut;
	Transform gidilenYol;
	Transform yakitDurumu;
	Transform hasarDurumu;
	Text metinA;
	Text metinB;
	Text metinC;
	Text cusText;
	Text yukTx1;
	Text yukTx2;
	Text yukTx3;
	Text yukTx4;
	Text yukTx5;
	Text yukTx6;
	Text yukTx7;
	Text hizTx;
	Transform farBut;
	Transform dortluBut;
	Transform sagSinBut;
	Transform solSinBut;
	Transform farCekici;
	Transform anaryaCekici;
	Transform sagSinCekici;
	Transform solSinCekici;
	Transform farDorse;
	Transform anaryaDorse;
	Transform sagSinDorse;
	Transform solSinDorse;
	/// <summary>
	/// Vertical scale from ekranKatsayisi that every y passed to objPos, buttonY and trnasPos is
	/// multiplied by; 1.0 at a 1280x800 screen.
	/// </summary>
	float ekrKatSay;
	Vector3	v3;
	/// <summary>
	/// visit is the launch count (key 10), kazanc the money (key 61), yukNo the loaded cargo kind
	/// with -1 for none (key 52), istNo the loading station (key 54), ytsNo the destination node
	/// (key 55) and renkNo the truck colour (key 70).
	/// </summary>
	int	visit,oyunSaati,kazanc,yukNo,istNo,ytsNo,renkNo;
	string yukAdi,yuklemeYeri,teslimYerim;
	int	yukMesKm,yukTon,arFiyati,yakDeposu,navlun,alternatif,dorSys,drsTipId,
		slotNo,slotSys,cusNo,cusFiyati;
	/// <summary>
	/// Per-trailer cargo type at the current station; yuklemeYap sets a taken entry to -1, and the
	/// choose button is offered only while some entry is above -1.
	/// </summary>
	int[] dorseler;
	/// <summary>
	/// One entry per child of Slots: -1 empty, 1 holds a trailer, 20 is the delivery slot.
	/// </summary>
	int[] yukSlotlari;
	/// <summary>
	/// Destination station for each trailer index, read when that trailer is chosen.
	/// </summary>
	int[] tesYeri;
	int[] galCekNo;
	Vector2	yerPos,tesPos;
	float	alinanLt,brFiyat;
	float teslimAcisi;
	bool	dusukHiz,gyr,yukSahasi;
	/// <summary>
	/// msjNo is the open message window id (0 none) and sycMs its step counter; ikazYapildi counts
	/// low-fuel warnings given (0, 1 or 2); yukMnKon is the cargo bar target height with 0 meaning
	/// idle; tnt is the intro page.
	/// </summary>
	int	level,sycMs,msjNo,sinyal,ikazYapildi,aynMod,yukMnKon,tnt,mevArcDegeri,memoriYerNo;
	bool tntBirKez;
	float bb,ff;
	int yan;
	/// <summary>
	/// pompa flips each time the fuel button texture changes, so a release restores the idle icon
	/// once.
	/// </summary>
	bool pompa,dorseAlayim,mnButFlas,sinStop;
	/// <summary>
	/// Station name and 2D map position, one per line of the StationList resource, indexed by line
	/// order.
	/// </summary>
	public struct station{
		public string name;
		public Vector2 pos;
		public station(string name, Vector2 pos)
		{
			this.name = name; this.pos = pos;
		}
	}
	RawImage okRes;
	TextMesh txMes;
	InputField inputField;
	float msf,aHizi,topMt;
	bool manuel;
	float t1;
	int t2,t3;
	public station[] stationList;
	string str;
	Transform cekiciYeriBut;
	Transform hedefiGosterBut;
	Transform koseNavigas;
	Transform koseNaviBut;
	Transform haritaOku;
	Transform kavNaviOku;
	Transform videoBut;
	/// <summary>
	/// nvZoomA is the corner map zoom being animated toward (0 when idle), nvZoomB the current
	/// zoom, nvAci the camera yaw shown by the map arrow.
	/// </summary>
	float nvZoomA,nvZoomB,nvAci;
	/// <summary>
	/// mapH is the big map height in pixels, whOrani its width-to-height ratio, olcek the
	/// world-to-map scale used by posConvert.
	/// </summary>
	float mapH,whOrani,olcek;
	Vector2 revize;
	/// <summary>
	/// For each neighbour of the current node, rotaUcuNo holds where its greedy scan ended and
	/// rotaUcuMs the distance covered; rotaKavsaklari lists the nodes already on the scan, up to
	/// 10.
	/// </summary>
	int[] rotaUcuNo;
	float[] rotaUcuMs;
	int[] rotaKavsaklari;
	int rotaKavMax,rotaKav,rtSec,gelKavNo;
	bool istasyonaDondur;
	/// <summary>
	/// donNokta is the point the blue arrow aims at; tcA and tcB are the ends of the dividing line
	/// built by trakyaCizgisi.
	/// </summary>
	Vector2 donNokta,tcA,tcB;
	/// <summary>
	/// Last three nodes reported by kavsakOlusturuldu, written in a ring at index mki; -1 marks an
	/// empty entry.
	/// </summary>
	int[] mevcutKav;
	int mki;
	int dill;
	qq qq;
	Harita map;
	mapManager mapMan;
	AraclariYap AracYap;
	AdmobController admobObj;
	CustomPartsController cusCont;
	AnalyticsController analyticsObj;
	Vector2 tp;
	/// <summary>
	/// Steering wheel area in screen pixels with y measured from the top, matching the points
	/// returned by tcPos.
	/// </summary>
	Rect dirAlan;
	bool dirBegin;
	int dirTcId;
	float dirDeg,dirTmpDeg;
	int ilceN;
	float[] ilceX;
	float[] ilceZ;
	string[] ilceler;

	/***********************************************/
	/* Setting up SAHNE0 ve SAHNE1 main menus*/
	void Start () {
		// Scene 1 setup needs the qq, AraclariYap and scene objects found here, and the call order
		// matters: screen scale before any builder, AracYap before kayitlariOku reads its truck
		// list, and kayitlariOku before BuyukHaritaMenusuOlustur reads yukNo.
		qq = GetComponent<qq>();
		canvas = GameObject.Find("Canvas").transform;
		level = SceneManager.GetActiveScene().buildIndex;
		// Must run before any builder call because objPos multiplies every y by ekrKatSay.
		ekranKatsayisi();
		// Language flag from key 9: 1 selects the English strings, 0 the Turkish ones.
		dill = oku(9);
		// MENU_0
		if(level == 0){
			GirisMenusuOlustur();
			MesajMenuOlustur();
		}
		// MENU_1
		if(level == 1){
			kto = GameObject.Find("KTObjesi").transform;
			AracYap = GetComponent<AraclariYap>();
			admobObj = GameObject.Find("AdmobObject").GetComponent<AdmobController>();
			analyticsObj = GameObject.Find("AnalyticsObject").GetComponent<AnalyticsController>();
			msf = 0f;
			yan = 540;
			qq.camTac = false;
			dusukHiz = true;
			nvZoomB = 0.6f;
			mapH = 640f;
			// olcek = 640*0.00001172 = 0.0075008 map pixels per world unit.
			whOrani = 2.22f; olcek = mapH*0.00001172f;
			revize = new Vector2(0f,-31f);
			memoriYerNo = -1;
			brFiyat = 6.4f;
			qq.ekrNo = 10;
			// stationList must exist before yuklemeYeriPos, mesafeKmHesapla or sonKavsaktaOkYonu
			// index it.
			loadStations();
			kayitlariOku();
			// Finds the guide objects and the Harita and mapManager components that the navigation
			// and distance code read later.
			kavNaviIlklendir();
			kavNavigasyonOkuYap();
			tcAlanlariSet();
			BuyukHaritaMenusuOlustur();
			OyunMenusuOlustur();
			CustomMenusuOlustur();
			MesajMenuOlustur();
			// Starts a self-rescheduling 6-second tick that counts play time.
			Invoke("oyunSaatiileri",6f);
			// The truck is built once every Start has run, and the camera goes to it after a saved
			// trailer is coupled (dorseEkle clears the code).
			Invoke("KapanisGibiAc",0.1f);
			// camDisari sets qq.gorNo to 104 after 0.3 s.
			Invoke("camDisari",0.3f);
		}
	}
	
	/***********************************************/
	/* UPDATE */
	void Update ()
	{
		// Touch steering runs when qq.telefon is set; otherwise the desktop mouse and keyboard
		// input runs.
		if(level == 1){
			if(qq.telefon){touchDireksiyon();}
			else{gelistirici();}
			frameSay();
		}
	}
	
	/***********************************************/
	/* FIXED UPDATE */
	void FixedUpdate ()
	{
		// All game logic and message animation steps here in the physics loop, so step counts such
		// as sycMs and the 0.07 L per step fuel rate depend on the fixed timestep.
		if(level == 1){
			if(qq.gorNo > 0){gorevler();}//Gorevlerle servisler task basliyor
			if(msjNo > 0){msjAnimasyonu();}
			// Outside driving, qq.prsGor[2] is forced true each step, and screens below 12 animate
			// the map icons.
			if(qq.ekrNo == 12){oyunSahnesinde();}else{
				qq.prsGor[2] = true;
				if(qq.ekrNo < 12){haritaMenude();}
			}
		}else{
			level0Gorevler();
		}
	}
	/***********************************************/
	/* LEVEL 0 GOREVLER */
	void level0Gorevler(){
		// Code 13 replays the intro; code 10 is the start button, which is ignored while the intro
		// is running, shows the intro on the first launch (visit here is the unincremented key 10,
		// so 0) and otherwise loads scene 1.
		if(qq.gorNo == 13){tanitimMesajSerisi();}
		if(qq.gorNo == 10){
			if(tnt > 0){qq.gorNo = 0;}else
			if(visit < 1){tanitimMesajSerisi();}else{
			oyunSahnesineGecLoading();}
		}
		if(qq.gorNo == 109){sonrakiMesaj();}
		// Code 9 toggles the language between 0 and 1, saves it and redraws the language button
		// icon ico[dill] and its label.
		if(qq.gorNo == 9){
			if(dill > 0){dill = 0;}else{dill = 1;}kaydet(9,dill);
			obj =  GameObject.Find("DilSecButonu").transform;
			obj.GetComponent<RawImage>().texture = ico[dill];
			obj.GetComponentInChildren<Text>().text = sozcukler(6);
		}
		// Scene 0 clears every code after one step, handled or not.
		qq.gorNo = 0;
	}
	/* TANITIM MESAJLARI */
	void sonrakiMesaj(){
		// Each confirm press advances one page; after page 7 the counter resets, the window
		// closes, and on a first launch the game scene loads.
		tnt += 1;qq.gorNo = 0;
		if(tnt > 7){
			tnt = 0;msjKapat();
			if(visit < 1){oyunSahnesineGecLoading();}
		}else{tanitimMetni();}
	}
	/***********************************************/
	/* KAYITLARI OKU */
	void kayitlariOku(){
		// A missing key 0 reads as 0, so touch steering is on unless key 0 was set to 1 or more.
		if(oku(0) < 1){qq.telefon = true;}
		oyunSaati = oku(8);
		// The launch count is raised and saved at once, so the first scene-1 start sees visit 1.
		visit = oku(10) + 1;kaydet(10,visit);
		if(visit == 1){tntBirKez = true;}

		qq.arac = oku(50);
		// A first launch forces no cargo; later launches restore the saved cargo kind.
		if(visit == 1){yukNo = -1;kaydet(52,-1);
		}else{yukNo = oku(52);}
		renkNo = oku(70);
		if(yukNo > -1){
			drsTipId = oku(51);
			istNo = oku(54);
			ytsNo = oku(55);
			// If the loading and destination stations are equal, the destination is moved to the
			// next index.
			if(istNo == ytsNo){ytsNo += 1;}
		}
		kazanc = oku(61);
		// Tank size and price come from the KamyonNitelikleri on the prefab of the saved truck
		// index qq.arac.
		KamyonNitelikleri knitelik = AracYap.Araclar[qq.arac].GetComponent<KamyonNitelikleri>();
		yakDeposu = knitelik.yakitDepo;
		qq.yakit = oku(62);
		// First launch starts with 10000 money and a quarter tank, both saved.
		if(visit == 1){
			kazanc = 10000;kaydet(61,kazanc);
			qq.yakit = yakDeposu * 0.25f;kaydet(62,(int)qq.yakit);
		}
		topMt = oku(65);
		qq.hasar = oku(67);
		int ff = knitelik.aracFiyati;
		// Trade-in value drops by half the price per 100,000,000 metres and is clamped to 30-95%
		// of the price; price 100000 at topMt 20,000,000 gives 100000-50000*0.2 = 90000, and at
		// topMt 0 it gives 100000 clamped to 95000.
		mevArcDegeri = (int) Mathf.Clamp(ff-ff*0.5f*topMt/100000000f,ff*0.3f,ff*0.95f);
	}
	/***********************************************/
	void loadStations(){
		// Each non-empty line is "name<tab>x<tab>z"; the line index becomes the station number
		// that istNo, ytsNo and tesYeri refer to, and float.Parse reads with the current culture.
		TextAsset textInt = (TextAsset)Resources.Load("MapData/StationList");
		string[] lines = textInt.text.Split(new char[]{'\n'}, System.StringSplitOptions.RemoveEmptyEntries);
		int lineCount = lines.Length;
		stationList = new station[lineCount];
		for (int i=0; i<lineCount; i+=1)
		{
			string[] values = lines[i].Split('\t');
			stationList[i] = new station(turkceKaraktereCevir(values[0]), new Vector2(float.Parse(values[1]), float.Parse(values[2])));
		}
	}
	/// <summary>
	/// Rewrites a letter followed by a dot into its Turkish letter, e.g. "Eskis.ehir" becomes
	/// "Eskişehir"; "i." gives dotless ı and "I." gives dotted İ.
	/// </summary>
	string turkceKaraktereCevir(string s){
		s = s.Replace("s.","ş");s = s.Replace("S.","Ş");
		s = s.Replace("c.","ç");s = s.Replace("C.","Ç");
		s = s.Replace("o.","ö");s = s.Replace("O.","Ö");
		s = s.Replace("u.","ü");s = s.Replace("U.","Ü");
		s = s.Replace("i.","ı");s = s.Replace("I.","İ");
		s = s.Replace("g.","ğ");s = s.Replace("G.","Ğ");
		return s;
	}
	/***********************************************/
	/* OYUN ICI GOREVLER */
	void gorevler(){
		// Codes 105-111 are handled first; codes above 100 then return before the reset at the
		// end, so they stay set unless their handler clears them.
		if(qq.gorNo == 105){aynaSetAktif(true);}if(qq.gorNo == 106){aynaSetAktif(false);}
		if(qq.gorNo == 108){yuklemeYap();}
		if(qq.gorNo == 109){oneriOnaylandi();}
		if(qq.gorNo == 110){oyunSahnesineDon();}
		if(qq.gorNo == 111){yukSecModunaGec();}
		if(qq.gorNo > 100){return;}
		if(qq.gorNo == 11){mesajPuanVerOnerisi();}
		else if(qq.gorNo == 12){mesajGizlilikPolitikasi();}
		else if(qq.gorNo == 14){videoReklamIzle();}
		else if(qq.gorNo == 15){customMenuyeGecOnerisi();}
		else if(qq.gorNo == 21){haritaMenuyeGec();}
		else if(qq.gorNo == 22){vitesYonuDegis();}
		else if(qq.gorNo == 23){gyroModuAcKapa();}
		else if(qq.gorNo == 26){yukYolMenusuGoster();}
		else if(qq.gorNo == 28){mesajYuktenCay();}
		else if(qq.gorNo == 29){oyunaGec();}
		else if(qq.gorNo == 30){msjSonlandir();}
		else if(qq.gorNo == 38){uyariMesajlari(basliklar(1),340);}
		else if(qq.gorNo == 39){mesajZorunluYakit();}
		else if(qq.gorNo == 40){farYak();}
		else if(qq.gorNo == 41){sinyalYak(1);}
		else if(qq.gorNo == 42){sinyalYak(2);}
		else if(qq.gorNo == 43){sinyalYak(3);}
		else if(qq.gorNo == 45){alternatifDegis(-1);}
		else if(qq.gorNo == 46){bunuAlacagim();}
		else if(qq.gorNo == 47){alternatifDegis(1);}
		else if(qq.gorNo == 51){naviZoomSet();}
		// Garage codes 70-90 match none of the branches above and fall through to customGorevler.
		if(qq.gorNo > 69){customGorevler();}
		qq.gorNo = 0;
	}
	/***********************************************/
	/* OYNANMA SURESI */
	void oyunSaatiileri(){
		// Adds one per 6 seconds; peryodikKaydet stores it at key 8.
		oyunSaati += 1;
		Invoke("oyunSaatiileri",6f);
	}
	/***********************************************/
	/* OYUN SAHNESINE GİT LOADING */
	void oyunSahnesineGecLoading(){
		// Shows the loading label on the start button and loads scene 1 after 0.3 s, so the label
		// is on screen first.
		obj =  GameObject.Find("BaslaButonu").transform;
		obj.GetComponentInChildren<Text>().text = sozcukler(7);
		Invoke("loadSahne1",0.3f);
	}
	void loadSahne1(){
		SceneManager.LoadScene(1);
	}
	/***********************************************/
	/* ANALYTICS FUNCTIONS */
	void analitikMesajGonder(string str){analitikIntegerGonder(str,0);}
	/* Analytic Integer Data Sender */
	void analitikIntegerGonder(string str, int val){
		// Needs analyticsObj, which is only found in scene 1's Start.
		analyticsObj.AnalyticsGonder(str,val);
	}
	void analitikKazancGonder(){analitikIntegerGonder("Kazanc",kazanc);}
	void analitikAracNoGonder(){analitikIntegerGonder("Arac",qq.arac);}
	void analitikVisitNoGonder(){analitikIntegerGonder("Visit",visit);}
	/// <summary>
	/// Total kilometres: topMt counts metres of the current truck and key 66 metres of trucks
	/// already sold.
	/// </summary>
	void analitikKmGonder(){analitikIntegerGonder("Km",(int)((topMt + oku(66))/1000d));}
	/***********************************************/
	/* REKLAM UYGULAMALARI */
	void videoReklamIzle(){
		// Shown only when no other window is open; its confirm is window 23 in oneriOnaylandi.
		if(msjNo > 0){return;}
		mesajMetni(4);
		mesajButonlariSet(160,-100,true);
		metinKonumu(40,-20,-20,2);
		mesajPenSet(23,0f,0f,580,340,4);
	}
	/***********************************************/
	/* GOREVLER */
	void oyunaGec(){
		// Switches to driving (ekrNo 12); on the first visit a station hint follows after 1 s,
		// once per session, then the periodic checks run at once with qq.syc reset.
		qq.prsGor[2] = false;
		if(msjNo > 0){return;}
		if(tntBirKez){tntBirKez = false;Invoke("mesajIstasyonYeri",1f);}
		qq.camTac = true;qq.ekrNo = 12;qq.start = 1;
		System.GC.Collect();//Garbage colection, enable for android
		menuleriSet(true);
		if(msjNo > 0){msjKapat();}
		qq.syc = 0;peryodikYap();
		analitikKazancGonder();
	}
	/***********************************************/
	void haritaMenuyeGec(){
		// Opens the big map (ekrNo 11), saves the current distance, places the truck and target
		// icons, then requests an interstitial and checks the video button.
		qq.camTac = false;qq.ekrNo = 11;qq.start = 5;
		yukSahasi = false;
		menuleriSet(false);
		yukcayButonuSet();
		if(msjNo > 0){msjKapat();}
		kaydet(65,(int)topMt);
		aracYeriTeslimYeriGoster();
		admobObj.admobInterstitial();
		videoReklamiKontrol();
	}
	/***********************************************/
	void videoReklamiKontrol(){
		// Shows the video button when an ad is ready; otherwise hides it and requests another.
		if(admobObj.videoHazir){videoBut.gameObject.SetActive(true);
		}else{
			videoBut.gameObject.SetActive(false);
			admobObj.RequestRewardBasedVideo();
		}
	}
	/***********************************************/
	void yukcayButonuSet(){
		// With no cargo the cancel-cargo button is moved to y -1500, off screen.
		int x = 0;if(yukNo < 0){x = -1500;}
		buttonY("yukCayButonu",x);
	}
	public void odulKazandinizMesaji(){
		// Reward for a watched video: 2000 money, saved with the fuel, then a short alert.
		kazanc += 2000;kazancYakitKaydet();
		uyariMesajlari("",240);
		mesajMetni(5);
		analitikMesajGonder("VideoReklamIzledi");
	}
	/***********************************************/
	/* AYNALARI OLUSTUR */
	public void KapanisGibiAc(){
		// Builds the current truck with its colour, hides its four lights (trans reads obj, set to
		// the truck's first child), sets up parts and mirrors, then attaches the saved trailer
		// after 0.1 s or just refreshes the cargo bar.
		AracYap.CekiciYapimiBaslat(qq.arac,renkNo);
		Cekici = GameObject.Find("Cekici" + qq.arac).transform;
		obj = Cekici.GetChild(0);
		farCekici = trans("LightFar");
		anaryaCekici = trans("LightGeriVites");
		sagSinCekici = trans("LightSinyalSag");
		solSinCekici = trans("LightSinyalSol");
		obj.GetComponentInChildren<CustomPartsController>().kayitlilariCagirGereksizleriSil();
		aynalariOlustur();
		trakyaCizgisi();
		if(yukNo > -1){Invoke("dorseEkle",0.1f);}else{yukBilgisiSet();}
		if(qq.ekrNo < 12){aracYeriTeslimYeriGoster();}
	}
	void aynalariOlustur(){
		// Each mirror is a clone of the prefab copied onto the Ayna1 or Ayna2 marker of the model;
		// its child camera renders into a RenderTexture 256 high and 256*1.5*|scale x/scale y|
		// wide, e.g. scale 0.2/0.3 gives 256 wide, which the mirror material shows.
		Transform ay = Cekici.GetChild(0).Find("Ayna1");
		ayna1 = Instantiate(mirror,Cekici);
		ayna1.localScale = ay.localScale;
		ayna1.localPosition = ay.localPosition;
		ayna1.localEulerAngles = ay.localEulerAngles;
		int ff = 256;float rr = 1.5f;
		RenderTexture rt = new RenderTexture((int)Mathf.Abs(ff*rr*ayna1.localScale.x/ayna1.localScale.y),ff,8);
		ayna1.GetChild(0).GetComponent<Camera>().targetTexture = rt;
		ayna1.GetComponent<Renderer>().material.mainTexture = rt;
		ay = Cekici.GetChild(0).Find("Ayna2");
		ayna2 = Instantiate(mirror,Cekici);
		ayna2.localScale = ay.localScale;
		ayna2.localPosition = ay.localPosition;
		ayna2.localEulerAngles = ay.localEulerAngles;
		rt = new RenderTexture((int)Mathf.Abs(ff*rr*ayna1.localScale.x/ayna1.localScale.y),ff,8);
		ayna2.GetChild(0).GetComponent<Camera>().targetTexture = rt;
		ayna2.GetComponent<Renderer>().material.mainTexture = rt;
		// The second mirror camera mirrors the first: yaw 360-y and x position negated, so it
		// looks back on the other side.
		ayna2.GetChild(0).GetComponent<Camera>().transform.localEulerAngles = new Vector3 (ayna1.GetChild(0).GetComponent<Camera>().transform.localEulerAngles.x,360-ayna1.GetChild(0).GetComponent<Camera>().transform.localEulerAngles.y,ayna1.GetChild(0).GetComponent<Camera>().transform.localEulerAngles.z);
        ayna2.GetChild(0).GetComponent<Camera>().transform.localPosition = new Vector3(-ayna1.GetChild(0).GetComponent<Camera>().transform.localPosition.x, ayna1.GetChild(0).GetComponent<Camera>().transform.localPosition.y, ayna1.GetChild(0).GetComponent<Camera>().transform.localPosition.z);
        // Mirrors start hidden; codes 105 and 106 switch them on and off.
        aynaSetAktif(false);
	}
	/// <summary>
	/// Clears qq.gorNo itself because codes above 100 are not reset in gorevler.
	/// </summary>
	void aynaSetAktif(bool a){qq.gorNo = 0;ayna1.gameObject.SetActive(a);ayna2.gameObject.SetActive(a);}
	/* DORSE EKLE */
	void dorseEkle(){
		// A restored trailer always uses id 110, so it is found as "Dorse110"; dorseLightSet
		// leaves obj on it for the placing steps below.
		qq.drsId = 110;
		AracYap.DorseYapimiBaslat(qq.drsId,drsTipId);
		dorseLightSet("Dorse"+qq.drsId);
		ff = obj.GetComponentInChildren<DorseNitelikleri>().dorseBoyu;
		// Placed behind the truck by 0.48 of the trailer length, 5 cm up, with the truck's
		// rotation, then coupled.
		obj.localPosition = Cekici.localPosition - Cekici.forward * 0.48f * ff + Vector3.up * 0.05f;
		obj.localEulerAngles = Cekici.localEulerAngles;
		ReklamSecici reks = obj.GetComponentInChildren<ReklamSecici>();
		if(reks != null){reks.yukCesidiSec(yukNo);}
		yukDatasi(obj,ytsNo);yukBilgisiSet();
		DorseTutBirak(1);
	}
	/// <summary>
	/// Also leaves obj pointing at the trailer root, which dorseEkle uses after this call.
	/// </summary>
	void dorseLightSet(string dor){
		obj = GameObject.Find(dor).transform;
		DorseNitelikleri dsn = obj.GetChild(0).GetComponent<DorseNitelikleri>();
		farDorse = dsn.lightFar.transform;anaryaDorse = dsn.lightReverse.transform;
		sagSinDorse = dsn.lightSinyalSag.transform;solSinDorse = dsn.lightSinyalSol.transform;
	}
	void dorseLightSondur(){
		farDorse.gameObject.SetActive(false);
		anaryaDorse.gameObject.SetActive(false);
		sagSinDorse.gameObject.SetActive(false);
		solSinDorse.gameObject.SetActive(false);
	}
	/***********************************************/
	/* DIGER FONKSIYONLAR */
	Transform trans(string nm){Transform ob = obj.Find(nm);ob.gameObject.SetActive(false);return ob;}
	/// <summary>
	/// True shows the driving panel and hides the map; false does the opposite; both clear the
	/// station-area flag.
	/// </summary>
	void menuleriSet (bool sg) {
		qq.prsGor[2]= !sg;
		yukSahasi = false;
		mnPanel.gameObject.SetActive(sg);
		mnHarita.gameObject.SetActive(!sg);
	}
	/***********************************************/
	void haritaMenude(){
		// ff swings ±0.2 at 12 rad/s, so the truck arrow scales 0.6-1.0 while the target icon
		// pulses in opposite phase.
		ff = 0.2f*Mathf.Sin(12f*Time.time);
		cekiciYonu.localScale = Vector3.one * (0.8f + ff);
		hedefiGosterBut.localScale = Vector3.one * (0.8f - ff);
		videoBut.localScale = Vector3.one * (0.9f - ff*0.2f);
	}
	/***********************************************/
	void oyunSahnesinde(){
		// One driving step; periodic work keys off qq.syc, which peryodikKaydet and oyunaGec
		// reset: the full check on 199 mod 200 and the navigation update on 1 mod 12.
		aHizi = Mathf.Abs(qq.hiz);
		pressGorevler();
		if(gyr){GyroKontrol();}
		if(yukMnKon > 0){yukMenuAnimas();}
		if(nvZoomA > 0){naviAnimasyonu();}
		if(yukSahasi){aracYukSahasinda();}
		if(sinyal > 0){sinyallerYaniyor();}
		if(qq.syc%200 == 199){peryodikYap();}
		if(qq.syc%12 == 1){navigasyonGuncelle();}
		naviOkuYonlendir();
		// Hysteresis: the gear and map buttons hide above speed 12 and return only below 8, so
		// they do not flicker around one threshold.
		if(dusukHiz){if(aHizi > 12){vitesMenuButonu(false);}}else{
			if(aHizi < 8){vitesMenuButonu(true);}
		}
		if(mnButFlas){butonFlasYap();}
	}
	/***********************************************/
	void butonFlasYap(){
		// Flashes the cargo bar button: green on step 1 of every 50, white on step 25.
		if(qq.syc%50 == 1 ){yukMenuBut.GetComponentInChildren<RawImage>().color = Color.green;}
		if(qq.syc%50 == 25){yukMenuBut.GetComponentInChildren<RawImage>().color = Color.white;}
	}
	void butonFlasKapa(){mnButFlas = false;yukMenuBut.GetComponentInChildren<RawImage>().color = Color.white;}
	/***********************************************/
	/* GAZ FREN TUTUNCA KUCUK VE BUYUK YAPMA */
	void pressGorevler(){
		gazFrenAnimasyonu();
		// While the fuel button is held, fuel flows; on release the icon is restored once through
		// the pompa toggle.
		if(qq.prsGor[3]){//Yakit al butonu tutuldu
			yakitAl();
		}else{if(pompa){yakitButTexturu(32);}}
	}
	/***********************************************/
	void peryodikYap(){
		// Saves first, then decides the station area with hysteresis: inside when the trailer is
		// nearer than 40 to Slots, outside beyond 50, unchanged between.
		peryodikKaydet();
		if(slots){
			ff = Vector3.Distance(slots.position,qq.dorsePos);
			if(ff < 40){yukSahasi = true;}
			if(ff > 50){yukSahasi = false;}
		}else{yukSahasi = false;}
		// Intersection tracking pauses inside a station area.
		if(!yukSahasi){kavsakKontroluYap();}//Dorse varken kavsak degisimi dikkate alinmayacak
		if(yukNo > -1){
			v3 = qq.dorsePos - mapMan.getOffset();
			msf = mesafeKmHesapla(new Vector2(v3.x,v3.z));
			// With cargo, msf is the remaining km; under 2 km with a delivery slot present, the
			// guide moves to that slot.
			if(msf < 2 && tesSlotu){klavuzuYerineAl();}
		}else{
			if(yukSahasi && System.Array.Exists(dorseler,d => d > -1)){yukSecButonuGoster(true);
			}else{yukSecButonuGoster(false);}
		}
		yukBilgisiSet();
		// Fuel warnings only while driving fast, at 50 L or less and away from the pump: the first
		// below 50, the second below 25.
		if(dusukHiz){return;}
		if(qq.yakit > 50){return;}
		if(qq.petrol > 0){return;}
		if(ikazYapildi == 0 && qq.yakit < 50){
			ikazYapildi = 1;
			uyariMesajlari(basliklar(2) + (int)qq.yakit + " LT",340);
		}
		if(ikazYapildi == 1 && qq.yakit < 25){
			ikazYapildi = 2;
			uyariMesajlari(basliklar(2) + (int)qq.yakit + " LT",340);
		}
	}
	/***********************************************/
	void peryodikKaydet(){
		// Runs from peryodikYap, which fires on syc 199 mod 200; 999 satisfies both, so a save
		// happens every 1000 steps and syc restarts at 0.
		if(qq.syc%1000 == 999){
			qq.syc = 0;
			sKayit(8,oyunSaati);
			sKayit(62,(int)qq.yakit);
			sKayit(65,(int)topMt);
			sKayit(67,qq.hasar);
			PlayerPrefs.Save();
		}
	}
	/***********************************************/
	void aracYukSahasinda(){
		// Without cargo, the trailer couples once the hitch point qq.dorsePos is within 0.5 of the
		// target qq.dorBagPos set by buDorseYukuAlayim.
		if(yukNo < 0){// Dorse bos araci yukleme pozisyonunda olmasi durumu
			ff = Vector3.Distance(qq.dorsePos,qq.dorBagPos);
			if(ff < 0.5f){
				DorseTutBirak(1);
				admobObj.admobInterstitial();
			}
			if(!dorseAlayim){yukSecBut.localScale = Vector3.one * (0.84f+0.16f*Mathf.Sin(Time.time*5f));}
		}else{//dolu ise teslimat pozisyonuna getirilmesi durumu
			// With cargo the guide bobs over the target, and every 30 steps delivery needs
			// distance under 0.9, heading within 4 degrees and speed under 1; headings 358 and 2
			// differ by 4 and do not pass.
			klavuz.localPosition = qq.dorBagPos + Vector3.up * 0.05f * Mathf.Sin(Time.time*12f);
			if(qq.syc%30 == 1){
				if(tesSlotu){ff = Vector3.Distance(qq.dorsePos,tesSlotu.position);
				}else{ff = 100;}
				float xx = Mathf.DeltaAngle(teslimAcisi, qq.yukAcisi);
				xx = Mathf.Abs(xx);
				if(ff < 0.9f && xx < 4 && aHizi < 1){
					yukTeslimiYap();
				}
			}
		}
	}
	void klavuzuYerineAl(){
		// Moves the coupling target to 0.5 below the delivery slot, unless it is already within 1
		// of it.
		ff = Vector3.Distance(qq.dorBagPos,tesSlotu.position-Vector3.up*0.5f);
		if(ff > 1){
			qq.dorBagPos = tesSlotu.position-Vector3.up*0.5f;
			klavuz.localPosition = qq.dorBagPos;}
	}
	//0-dorse birak 1-dorse tut 2-dorse destroy et
	void DorseTutBirak(int gr){
		if(gr == 0){Cekici.GetComponent<AraciYapilandirIslet>().DorseBirak();}
		if(gr == 1){Cekici.GetComponent<AraciYapilandirIslet>().DorseTut();}
		if(gr == 2){Cekici.GetComponent<AraciYapilandirIslet>().DorseDestroy();}
	}
	/*************************************************/
	/* YUK_TESLIMI */
	void yukTeslimiYap(){
		// Clears the cargo, makes the destination the new loading station, resets gear and lights,
		// pays through the delivery message, then uncouples and parks both guide arrows at -1000.
		yukKaydet(-1);yuklemeYeriSet(ytsNo);
		vitesIleri();yukBilgisiSet();dorseLightSondur();
		yukSecButonuGoster(true);
		mesajYukTeslimiYapildi();
		DorseTutBirak(0);
		kavNaviOku.position = -Vector3.up*1000;klavuz.localPosition = -Vector3.up*1000;
		admobObj.admobInterstitial();
	}
	void yuklemeYeriSet(int ist){istNo = ist;kaydet(54,ist);yuklemeYeriPos();}
	void yukKaydet(int yn){yukNo = yn;kaydet(52,yn);}
	/***********************************************/
	/* YUK_MENU_GOSTER */
	void yukYolMenusuGoster(){
		// Toggles the cargo bar target between 360 and 550 and stops any flashing.
		ff = mnYukYol.localPosition.y;
		if(ff > 450){yukMnKon = 360;}else{yukMnKon = 550;}
		if(mnButFlas){butonFlasKapa();}
	}
	void yukMenuAnimas(){
		// Moves the bar 10% of the way to its scaled target each step, moves its button to 330 or
		// 370, and goes idle once the step is under 0.2.
		float ff2 = mnYukYol.localPosition.y;
		ff = dikeyiBul(yukMnKon);
		mnYukYol.localPosition = Vector3.up * Mathf.Lerp(ff2,ff,0.1f);
		ff = ff - ff2;
		ff2 = yukMnKon - ff2 + Mathf.Sign(ff)*90f;
		if(yukMnKon > 450){ff2 = 330f;}else{ff2 = 370f;}
		yukMenuBut.localPosition = Vector3.up * Mathf.Lerp(yukMenuBut.localPosition.y,dikeyiBul(ff2),0.1f);
		if(Mathf.Abs(ff) < 0.2){yukMnKon = 0;}
	}
	/// <summary>
	/// The choose-trailer button and the corner map take each other's place.
	/// </summary>
	void yukSecButonuGoster(bool a){yukSecBut.gameObject.SetActive(a);koseNavigas.gameObject.SetActive(!a);}
	void kazancYakitKaydet(){sKayit(61,kazanc);sKayit(62,(int)qq.yakit);PlayerPrefs.Save();}
	/***********************************************/
	/* VITES ISLEMLERI */
	void vitesYonuDegis(){
		// qq.vitesYonu is -1 in reverse and 1 forward; reverse lamps and the gear icon (ico[8] or
		// ico[9]) follow it.
		if(qq.vitesYonu < 0){vitesIleri();}else{vitesGeri();}
	}
	void vitesIleri(){
		qq.vitesYonu = 1;
		anaryaCekici.gameObject.SetActive(false);
		if(yukNo > -1 && anaryaDorse){anaryaDorse.gameObject.SetActive(false);}
		vitesBut.GetComponent<RawImage>().texture = ico[8];
	}
	void vitesGeri(){
		qq.vitesYonu = -1;
		anaryaCekici.gameObject.SetActive(true);
		if(yukNo > -1){anaryaDorse.gameObject.SetActive(true);}
		vitesBut.GetComponent<RawImage>().texture = ico[9];
	}
	/***********************************************/
	/* GYRO VE DOKUNMATIC MOD ACMA */
	void gyroModuAcKapa(){
		// Toggles gyro steering and its icon ico[4] or ico[5], and shows a label that gyroTextSil
		// clears after 1 s.
		if(msjNo > 0){return;}
		gyr = !gyr;
		Input.gyro.enabled = gyr;
		obj = GameObject.Find("Gyro").transform;
		int a = 4;if(gyr){a = 5;}
		obj.GetComponent<RawImage>().texture = ico[a];
		obj.GetComponentInChildren<Text>().text = sozcukler(a);
		Invoke("gyroTextSil",1f);
	}
	void gyroTextSil(){
		GameObject obj = GameObject.Find("Gyro");
		// GameObject.Find returns null for an inactive or missing object, hence the check.
		if(obj!=null){obj.GetComponentInChildren<Text>().text = string.Empty;}
	}
	/***********************************************/
	/* VITESHIZ MENU AKTIF */
	void vitesMenuButonu(bool g){
		dusukHiz = g;
		vitesBut.gameObject.SetActive(g);
		haritaMnBut.gameObject.SetActive(g);
	}
	/***********************************************/
	/* YUKLEMEYAP */
	void yuklemeYap(){
		// The chosen trailer (alternatif) becomes the cargo: its type and destination are saved,
		// its slot entry is set to -1, and the cargo kind comes from ReklamSecici or is 0.
		qq.gorNo = 0;
		drsTipId = dorseler[alternatif];kaydet(51,drsTipId);
		obj = GameObject.Find("DorseYuk").transform;
		ReklamSecici reks = obj.GetComponentInChildren<ReklamSecici>();
		if(reks != null){yukKaydet(reks.yukCesidiOku());}else{yukKaydet(0);}
		dorseler[alternatif] = -1;
		ytsNo = tesYeri[alternatif];kaydet(55,ytsNo);
		sycMs = 800;
		v3 = Vector3.zero;
		yukBilgisiSet();
		istasyonCikisiOkYonu();
		dorseLightSet("DorseYuk");
		yukSecButonuGoster(false);
		istasyonYukDurumunuCekEt();
		// Below 15000 money the cargo bar button starts flashing.
		if(kazanc < 15000){mnButFlas = true;}
		mesajYeniBirYukAldiniz();
	}
	void istasyonYukDurumunuCekEt(){
		// The station stays marked active while any trailer is left.
		yukSahasi = false;
		for(int a=0; a<dorSys; a++){
			if(dorseler[a] > -1){yukSahasi=true;}
		}
		klavuzJoint.localPosition = -Vector3.up*500;
		klavuzJoint.gameObject.SetActive(false);
	}
	/***********************************************/
	/* YUKLEME YUKLEME YUKLEME */
	void yukDatasi(Transform dorseObj, int b){
		// Positions must be set before the distance, and the distance before the freight.
		yukler(dorseObj);
		yuklemeYeriPos();yukTeslimYeriPos(b);
		yukMesKm = (int)mesafeKmHesapla(yerPos);
		navlunHesapla();
	}
	/// <summary>
	/// When the point and the destination lie on opposite sides of the dividing line, the route
	/// goes through station 40; 0.0122 converts map units to km, so 10000 units give 122 km.
	/// </summary>
	float mesafeKmHesapla(Vector2 v2){
		bool tk = karsiTaraf(v2,tesPos);
		if(tk){
			ff = Vector2.Distance(v2,stationList[40].pos);
			ff += Vector2.Distance(stationList[40].pos,tesPos);
		}else{
			ff = Vector2.Distance(v2,tesPos);
		}
		return 0.0122f*ff;
	}
	void yuklemeYeriPos(){yerPos = stationList[istNo].pos;yuklemeYeri = stationList[istNo].name;}
	void yukTeslimYeriPos(int n){tesPos = stationList[n].pos;teslimYerim = stationList[n].name;}
	/// <summary>
	/// Key "### ### ###" formatting prints nothing for 0, so zero money is written as "0" directly.
	/// </summary>
	void yukBilgisiSet(){
		if(kazanc==0){yukTx7.text = string.Empty + 0;
		}else{yukTx7.text = string.Empty + sf(kazanc);}
		// The fuel image is filled from the top with 1 minus the tank fraction; 300 of 600 L gives
		// 0.5.
		ff = qq.yakit/yakDeposu;
		yakitDurumu.GetComponent<Image>().fillAmount = 1f - ff;
		if(yukNo < 0){
			yukTx1.text = "---";yukTx2.text = "---";yukTx3.text = string.Empty;yukTx4.text = "---";yukTx5.text = "---";yukTx6.text = "---";
			hasarDurumu.GetComponent<Image>().fillAmount = 0;
		}else{
			yukTx1.text = string.Empty + yuklemeYeri;yukTx2.text = string.Empty + teslimYerim;
			yukTx3.text = string.Empty + yukTon + " Ton";
			yukTx4.text = string.Empty + (int)msf + " Km";yukTx5.text = string.Empty + yukAdi;
			yukTx6.text = string.Empty + sf(navlun);
			// Damage fills the bar fully at half the freight, the same cap the delivery payment
			// uses.
			ff = qq.hasar/(navlun*0.5f);
			hasarDurumu.GetComponent<Image>().fillAmount = ff;
			// Progress is (total-remaining)/total, e.g. 200 km with 50 left gives 0.75; a zero
			// total returns early.
			if(yukMesKm < 1){return;}
			ff = (yukMesKm-msf)/yukMesKm;
			gidilenYol.GetComponent<Image>().fillAmount = ff;
		}
	}
	void aracYeriTeslimYeriGoster(){
		// Places the truck icon and its heading on the big map and the target icon, or parks it at
		// y 1500 with no cargo.
		v3 = Cekici.position - mapMan.getOffset();
		cekiciYeriBut.localPosition = posConvert(new Vector2(v3.x,v3.z));
		cekiciYonu.localEulerAngles = Vector3.forward*-Cekici.eulerAngles.y;
		if(yukNo > -1){v3 = posConvert(kvPos(ytsNo));
		}else{v3 = Vector3.up*1500;}
		hedefiGosterBut.localPosition = v3;
		// Odometer as six spaced digits: 1234 km gives "1234", the pad loop adds one "0", and the
		// result is "0 0 1 2 3 4".
		ff = (topMt+ oku(66))/1000;
		string mt = string.Empty + (int)ff;
		int b = mt.Length;
		string mt2 = "0";
		for (int i=1; i<6-b; i++){mt2 = mt2 + " 0";}
		for (int i=0; i<b; i++){mt2 = mt2 + " " + mt.Substring(i,1);}
		obj = GameObject.Find("StartButonu").transform;
		obj.GetComponentInChildren<Text>().text = mt2;
	}
	/***********************************************/
	/* CUSTOM PARCA KREMLERI BUYUK HARITADA GOSTER */
	void customGorevler(){
		// 70-81 select a part group, 86 previous, 87 next, 88 reset, 89 buy, 90 close.
		if(qq.gorNo > 69 && qq.gorNo < 82){customSegment();}
		else if(qq.gorNo == 86){customPreview();}
		else if(qq.gorNo == 87){customNext();}
		else if(qq.gorNo == 88){customReset();}
		else if(qq.gorNo == 89){customSatinal();}
		else if(qq.gorNo == 90){customMerkeziKapat();}
	}
	/// <summary>
	/// Restores the saved parts and returns to the overview camera.
	/// </summary>
	void customReset(){anaBakis();cusCont.kaydaDon();customSec(false);}
	void customSegment(){
		// cusNo = code-70, so the segment buttons 71-81 give groups 1-11.
		cusNo = qq.gorNo-70;cusCont.kaydaDon();
		customSec(true);camPozisyonlar();cusText.text = string.Empty;
	}
	void customSatinal(){
		customSec(false);cusCont.buySelected();anaBakis();
		mesajCusParcaAlindi();
	}
	void mesajCusParcaAlindi(){
		// A positive price is paid and saved; -1 marks a removal; groups 3 and 4 show a done
		// message; others show the remaining money after the payment.
		if(cusFiyati > 0){kazanc -= cusFiyati;
		kaydet(61,kazanc);}
		if(cusFiyati == -1){mesajMetni(10);}
		else if(cusNo > 2 && cusNo < 5){mesajMetni(11);}else{mesajMetni(6);}
		mesajButonlariSet(0,-60,false);
		metinKonumu(40,-40,156,1);
		mesajPenSet(7,0f,300f,500,220,4);
	}
	void customSec(bool sc){
		cusUst.gameObject.SetActive(sc);
		cusKapaBut.gameObject.SetActive(!sc);
		customAlBut.gameObject.SetActive(false);
	}
	void camPozisyonlar(){
		// Moves the camera target kto to the chosen part's transform; a group with no case leaves
		// kto where it is.
		Transform trfm = kto;
		if(cusNo == 1){//ruzgarlik
			trfm = cusCont.ruzgarlikTransform();
		}else if(cusNo == 2){//korumalik
			trfm = cusCont.korumalikTransform();
		}else if(cusNo == 3){//YaziCamUstu
			trfm = cusCont.yaziCamUstuTransform();
		}else if(cusNo == 4){//YaziCamAltu
			trfm = cusCont.yaziCamAltiTransform();
		}else if(cusNo == 5){//Aydinlatma
			trfm = cusCont.aydinlatmaTavanTransform();
		}else if(cusNo == 6){//AydinlatmaTampon
			trfm = cusCont.aydinlatmaTamponTransform();
		}else if(cusNo == 7){//AynaKrom
			trfm = cusCont.aynaKromTransform();
		}else if(cusNo == 8){//Far
			trfm = cusCont.farTransform();
		}else if(cusNo == 9){//IcAksesuar1
			trfm = cusCont.icAksesuarCam1Transform();
		}else if(cusNo == 10){//IcAksesuar2
			trfm = cusCont.icAksesuarCam2Transform();
		}else if(cusNo == 11){//IcAksesuarPerde
			trfm = cusCont.icAksesuarCamPerdeTransform();
		}
		qq.camTac = false;qq.camModu = 5;
		kto.position = trfm.position;
		kto.eulerAngles = trfm.eulerAngles;
		// The text groups 3 and 4 always show the buy button and show the text field only when a
		// text panel is selected.
		if(cusNo == 3){
			customAlBut.gameObject.SetActive(true);
			if(cusCont.getCurrentYaziCamUstu() > 0){
				inputField.text = cusCont.getCurrentYaziCam1();
				inputField.gameObject.SetActive(true);
			}else{
				inputField.gameObject.SetActive(false);
			}
		}else if(cusNo == 4){
			customAlBut.gameObject.SetActive(true);
			if(cusCont.getCurrentYaziCamAlti() > 0){
				inputField.text = cusCont.getCurrentYaziCam2();
				inputField.gameObject.SetActive(true);
			}else{
				inputField.gameObject.SetActive(false);
			}
		}else{
			inputField.gameObject.SetActive(false);
		}
	}
	void DegerDegisti() {
		// Listener for the text field: writes the typed text to the panel of group 3 or 4.
		if(cusNo == 3){cusCont.setCurrentYaziCam1(inputField.text);
		}else if(cusNo == 4){cusCont.setCurrentYaziCam2(inputField.text);}
	}
	void customNext(){
		// The next and previous calls return a price code that fiyatiGoster reads: above 0 a
		// price, 0 the item already fitted, -1 removal of the fitted item, and -2 hides the buy
		// button.
		if(cusNo == 1){cusFiyati = cusCont.nextRuzgarlik();
		}else if(cusNo == 2){cusFiyati = cusCont.nextKorumalik();
		}else if(cusNo == 3){cusFiyati = cusCont.nextYaziCamUstu();
		}else if(cusNo == 4){cusFiyati = cusCont.nextYaziCamAlti();
		}else if(cusNo == 5){cusFiyati = cusCont.nextAydinlatmaTavan();
		}else if(cusNo == 6){cusFiyati = cusCont.nextAydinlatmaTampon();
		}else if(cusNo == 7){cusFiyati = cusCont.nextAynaKrom();
		}else if(cusNo == 8){cusFiyati = cusCont.nextFar();
		}else if(cusNo == 9){cusFiyati = cusCont.nextIcAksesuar1();
		}else if(cusNo == 10){cusFiyati = cusCont.nextIcAksesuar2();
		}else if(cusNo == 11){cusFiyati = cusCont.nextIcAksesuarPerde();}
		fiyatiGoster();
	}
	void customPreview(){
		if(cusNo == 1){cusFiyati = cusCont.previousRuzgarlik();
		}else if(cusNo == 2){cusFiyati = cusCont.previousKorumalik();
		}else if(cusNo == 3){cusFiyati = cusCont.previousYaziCamUstu();
		}else if(cusNo == 4){cusFiyati = cusCont.previousYaziCamAlti();
		}else if(cusNo == 5){cusFiyati = cusCont.previousAydinlatmaTavan();
		}else if(cusNo == 6){cusFiyati = cusCont.previousAydinlatmaTampon();
		}else if(cusNo == 7){cusFiyati = cusCont.previousAynaKrom();
		}else if(cusNo == 8){cusFiyati = cusCont.previousFar();
		}else if(cusNo == 9){cusFiyati = cusCont.previousIcAksesuar1();
		}else if(cusNo == 10){cusFiyati = cusCont.previousIcAksesuar2();
		}else if(cusNo == 11){cusFiyati = cusCont.previousIcAksesuarPerde();}
		fiyatiGoster();	
	}
	void fiyatiGoster(){
		string fyt = string.Empty;
		// Money 5000 with price 8000 shows the price with the not-enough note and hides the buy
		// button, except in text groups 3 and 4.
		if(cusFiyati > 0 && cusFiyati > kazanc){
			fyt = sf(cusFiyati) + sozcukler(9);
		}else if(cusFiyati > 0){fyt = sozcukler(8) + sf(cusFiyati);
		}else if(cusFiyati == 0){fyt = sozcukler(10);
		}else if(cusFiyati == -1){fyt = sozcukler(11);}
		cusText.text = fyt;
		if(cusFiyati > kazanc || cusFiyati == 0 || cusFiyati == -2){
			if(cusNo != 3 && cusNo != 4){customAlBut.gameObject.SetActive(false);}else{customAlBut.gameObject.SetActive(true);}
		}else{customAlBut.gameObject.SetActive(true);}
		if(cusNo == 3){
			if(cusCont.getCurrentYaziCamUstu() > 0){
				inputField.text = cusCont.getCurrentYaziCam1();
				inputField.gameObject.SetActive(true);
			}else{
				inputField.gameObject.SetActive(false);
			}
		}else if(cusNo == 4){
			if(cusCont.getCurrentYaziCamAlti() > 0){
				inputField.text = cusCont.getCurrentYaziCam2();
				inputField.gameObject.SetActive(true);
			}else{
				inputField.gameObject.SetActive(false);
			}
		}else{
			inputField.gameObject.SetActive(false);
		}
	}
	/***********************************************/
	/* MODIFIKE ET ICIN MENUYE GİT */
	void customMenuyeGecOnerisi(){
		// Offer to open the garage (window 24); its confirm runs customModuSet.
		if(msjNo > 0){return;}
		mesajMetni(3);
		mesajButonlariSet(180,-64,true);
		metinKonumu(10,-20,-20,2);
		mesajPenSet(24,0f,0f,580,240,4);
	}
	/***********************************************/
	/* CUSTOM MODU SET */
	void customModuSet(){
		// gorNo 107 stays set because codes above 100 are not reset in gorevler.
		qq.ekrNo = 19;qq.gorNo = 107;
		msjKapat();customMenuyeGec(true);
		platformYap();
	}
	/***********************************************/
	/* DORSE YUKU KALDIR ve CEKICININ BUYUK OLARAK PLATFORMDA GOSTER*/
	void platformYap(){
		// Builds a separate gallery copy of the truck at y -100, shifted by prefabKonumu.z,
		// detaches the camera rig and moves the "car" object under the driven truck.
		AracYap.GaleriCekicisiYap(qq.arac,renkNo);
		cusCekici = GameObject.Find("GalCekici"+qq.arac).transform;
		cusCekici.localEulerAngles = Vector3.zero;
		cusCekici.localPosition = new Vector3(0,-100,-cusCekici.GetComponentInChildren<KamyonNitelikleri>().prefabKonumu.z);
		cusCont = cusCekici.GetComponentInChildren<CustomPartsController>();
		cusCont.kaydaDon();
		kto.SetParent(null);kto.tag = "Cars";
		carSetParent(Cekici);
		anaBakis();
	}
	void carSetParent(Transform tr){
		// The object named "car" is moved under tr at zero local offset.
		Transform ofset = GameObject.Find("car").transform;
		ofset.SetParent(tr);ofset.localPosition = Vector3.zero;
	}
	void anaBakis(){
		// Overview camera mode 4 aimed at the gallery truck, with any highlighted button reset.
		qq.camTac = true;qq.camModu = 4;
		butonRenkReset();
		kto.position = cusCekici.position;
		kto.eulerAngles = cusCekici.eulerAngles;
	}
	void customMerkeziKapat(){
		// Replaces the driven truck's parts object with the edited one from the gallery truck,
		// applies it, destroys the gallery copy and returns to the map, with code 104 after 0.1 s.
		kameraCekiciye();carSetParent(kto);
		Transform pr = Cekici.GetComponentInChildren<CustomPartsController>().transform;
		Transform par = pr.parent;
		Destroy(pr.gameObject);
		cusCont.transform.SetParent(par);
		cusCont.transform.localPosition = Vector3.zero;
		cusCont.transform.localEulerAngles = Vector3.zero;
		cusCont.kayitlilariCagirGereksizleriSil();
		customMenuyeGec(false);
		Destroy(cusCekici.gameObject);
		qq.ekrNo = 11;
		Invoke("camDisari",0.1f);
	}
	void camDisari(){qq.gorNo = 104;}
	void customMenuyeGec(bool cs){
		mnCustom.gameObject.SetActive(cs);
		mnHarita.gameObject.SetActive(!cs);
		admobObj.admobInterstitial();
	}
	void butonRenkReset () {
		// Renames the highlighted button so the next Find for "SeciliButon" cannot return it
		// again.
		if(GameObject.Find("SeciliButon")){
			GameObject obj = GameObject.Find("SeciliButon");
			obj.name = "abc";
			obj.GetComponent<RawImage>().color = Color.white;
		}
	}
	/***********************************************/
	/* CEKICI ALTERNATIF DEGIS */
	void alternatifDegis(int d){
		// The same arrow buttons step through trailers (ekrNo 13) or showroom trucks (ekrNo 18).
		if(qq.ekrNo == 13){alterYukGoster(d);}
		if(qq.ekrNo == 18){galerideCekiciSecM13(d);}
	}
	/* BU ACCIDENTAL ALIMLAR */
	void bunuAlacagim(){
		// The same buy button takes a trailer (13) or starts a truck purchase (18).
		if(qq.ekrNo == 13){buDorseYukuAlayim();}
		if(qq.ekrNo == 18){bunuSatinalM2();}
	}
	/***********************************************/
	/* OYUN SAHNESINE DON */
	void oyunSahnesineDon(){oyuSahnesiSet();kameraCekiciye();}
	/* KAMERA CEKICIYE BAGLAN */
	void kameraCekiciye () {
		// Reattaches the camera rig to the truck at the model's camPos.
		kto.SetParent(Cekici);
		kto.tag = "Untagged";
		kto.localEulerAngles = Vector3.zero;
		kto.localPosition = Cekici.GetComponentInChildren<KamyonNitelikleri>().camPos;
	}
	// OYUN SAHNESI SET
	void oyuSahnesiSet(){
		// Back to driving with code 104 left set and the brake flag cleared.
		qq.ekrNo = 12;qq.gorNo = 104;
		msjKapat();qq.prsGor[2] = false;
		mnPanel.gameObject.SetActive(true);mnGaleri.gameObject.SetActive(false);
	}
	/* MENU AYARLARI */
	//qq.ekrNo = 12 Ana menu, qq.ekrNo = 18 Alternatif Menu
	void secimModuSet (int en, bool galeri) {
		// Detaches the camera rig for a selection screen and hides the driving panel and confirm
		// button.
		qq.ekrNo = en;qq.gorNo = 107;
		kto.SetParent(null);kto.tag = "Cars";
		mnPanel.gameObject.SetActive(false);mnGaleri.gameObject.SetActive(galeri);
		onayBut.gameObject.SetActive(false);
	}
	void ktoPosSet(float fw){
		// Puts the camera fw metres in front of obj and 1 m up, turned 180 degrees to face it.
		kto.eulerAngles = obj.eulerAngles + Vector3.up*180f;
		kto.localPosition = obj.position + Vector3.up + obj.forward*fw;
	}
	/***********************************************/
	public void GaleriyiGezMsj1(){
		// Showroom invitation (window 1); confirm opens the showroom through oneriOnaylandi.
		if(msjNo == 1){return;}
		mesajMetni(8);
		mesajButonlariSet(160,-60,true);
		metinKonumu(40,-20,-20,2);
		mesajPenSet(1,0f,0f,560,240,4);
	}
	void ShowroomCekicileriOlustur(){
		// The first call renames Showroom to GaleriTamam so later calls skip the build, and fills
		// each child slot with a random truck model; repeats are possible.
		if(GameObject.Find("Showroom")){
			Transform galObj = GameObject.Find("Showroom").transform;
			galObj.name = "GaleriTamam";
			int galCekSys = galObj.childCount;
			galCekNo = new int[galCekSys];
			int tumCekSys = AracYap.Araclar.Length;
			for (int i=0; i<galCekSys; i++) {
				int random = Random.Range(0,tumCekSys);
				galCekNo[i] = random;
				AracYap.GaleriCekicisiYap(random,-1);
				obj = GameObject.Find("GalCekici" + random).transform;
				// Renaming "GalCekici"+random to "GlCekici"+i before the next build keeps a
				// repeated model from being found twice by name.
				obj.name = "GlCekici" + i;
				obj.SetParent(galObj.GetChild(i));
				obj.localPosition = Vector3.up*0.35f;
				obj.localEulerAngles = Vector3.zero;
				obj = Instantiate(golge,obj);
				obj.SetParent(galObj);
				obj.localPosition += Vector3.up*-0.62f+Vector3.right*0.2f;
				obj.localScale = new Vector3(2.7f,5.2f,1.0f);
			}
		}
		// Baslangic cekici
		secimModuSet(18,true);
		alternatif = 0;
		galerideCekiciSecM13(0);
		admobObj.admobInterstitial();
		analitikMesajGonder("GaleriyeGirdi");
	}
	void galerideCekiciSecM13(int d){
		// Wraps the index at both ends; the price shows red when money plus trade-in is below it,
		// so 60000+90000 against 140000 is green.
		alternatif = alternatif + d;
		if(alternatif < 0){alternatif = galCekNo.Length-1;}
		if(alternatif > galCekNo.Length-1){alternatif = 0;}
		obj = GameObject.Find("GlCekici" + alternatif).transform;
		KamyonNitelikleri knitelik = obj.GetComponentInChildren<KamyonNitelikleri>();
		arFiyati = knitelik.aracFiyati;
		string gr1 = "<color=#00ff00>";
		string fyt = string.Empty + arFiyati.ToString("### ### ###") + "</color>";
		if(kazanc + mevArcDegeri < arFiyati){fyt = "<color=#ff0000>" + fyt;
		}else{fyt = gr1 + fyt;}
		fyt += " TL";
		metinA.text = gr1 + knitelik.marka + " " + knitelik.model + "</color>";
		metinB.text = sozcukler(2);
		metinC.text = gr1 + knitelik.aracGucu + "</color> HP\n" + fyt;
		ktoPosSet(3f);
		mesajButKapat();
		metinKonumu(20,-90,156,1);
		mesajPenSetG(360,160);
	}
	void mesajPenSetG(int w, int h){
		// Info strip (window 13) animated by msjAnimas4 near the top of the screen.
		msjNo = 13;sycMs = 0;
		bb = 0.1f;
		trnasPos(mnMesaj,0,600);
		mnMesaj.GetComponent<RawImage>().texture = res[4];
		mnMesaj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(w,h);
	}
	/***********************************************/
	/* GALERIDE CEKICI SATINAL */
	void bunuSatinalM2(){//Galeri akisi [camMoveSlider>bunuSatinalM2>satinalOnaySorM3>alimiGerceklestir]
		// Remaining money is money minus price plus trade-in, e.g. 60000-140000+90000 = 10000;
		// without enough money only the close button is shown.
		string b;
		if(kazanc + mevArcDegeri >= arFiyati){
			metinA.text = basliklar(9);
			b = sf(kazanc-arFiyati+mevArcDegeri);
			mesajButonlariSet(160,-90,true);
		}else{
			metinA.text = basliklar(10);
			b = "-";mesajButonlariSet(0,-100,false);
		}
		metinB.text = birlesikMetin(4);
		metinC.text = birlestir(sf(kazanc),sf(mevArcDegeri),sf(arFiyati),b,string.Empty,string.Empty);
		metinKonumu(100,-10,-20,2);
		mesajPenSet(2,0f,100f,520,320,4);
	}
	void satinalOnaySorM3(){
		// Final confirmation, window 3.
		qq.gorNo = 0;
		mesajMetni(9);
		metinA.transform.localPosition = Vector3.up*40;
		mesajPenSet(3,0f,100f,600,320,4);
	}
	void alimiGerceklestir(){
		qq.gorNo = 0;
		// A loaded trailer named DorseYuk is destroyed with the old truck.
		if(yukNo > -1){
			obj = GameObject.Find("DorseYuk").transform;Destroy(obj.gameObject);
		}
		kto.SetParent(null);kto.tag = "Untagged";
		Transform ofset = GameObject.Find("car").transform;
		ofset.SetParent(null);
		obj = GameObject.Find("GaleriTamam").transform;
		// The new truck is placed in one of 10 lanes 3.58 apart at the showroom: offsets -6 to
		// 26.22 forward, 33.5 right, turned 74 degrees.
		ff = Random.Range(0,10);
		ff = (int)ff*3.58f;
		ofset.position = obj.position + obj.right*33.5f + obj.forward*(-6f+ff) + Vector3.up*0.2f;
		ofset.eulerAngles = obj.eulerAngles + Vector3.up*74f;
		Cekici.GetComponentInChildren<CustomPartsController>().kayitlariSifirla();
		// The old truck stops at once, so the engine start below is left for the new one.
		Cekici.GetComponent<AraciYapilandirIslet>().aktif = false;
		// Its mirror textures are assets, not children, so they are freed with it.
		Destroy(ayna1.GetChild(0).GetComponent<Camera>().targetTexture);Destroy(ayna2.GetChild(0).GetComponent<Camera>().targetTexture);
		Destroy(Cekici.gameObject);
		obj = GameObject.Find("GlCekici" + alternatif).transform;
		renkNo = obj.GetComponentInChildren<KamyonNitelikleri>().renkOku();
		yakDeposu = obj.GetComponentInChildren<KamyonNitelikleri>().yakitDepo;
		sKayit(70,renkNo);
		// Pays the price minus the trade-in value and stores the new truck index.
		kazanc += mevArcDegeri; kazanc -= arFiyati;sKayit(61,kazanc);
		qq.arac = galCekNo[alternatif];sKayit(50,qq.arac);
		sycMs = 1000;
		// Distance of the sold truck is folded into key 66 so total km stays correct while key 65
		// restarts for the new truck, whose trade-in value is then the formula's cap, 95% of its price.
		int mesafe = (int)topMt + oku(66);
		topMt = 0;mevArcDegeri = (int)(arFiyati*0.95f);
		sKayit(65,0);sKayit(66,mesafe);
		PlayerPrefs.Save();
		// Builds the new truck after 0.1 s and returns to driving at 0.2 s.
		Invoke("KapanisGibiAc",0.1f);
		Invoke("oyuSahnesiSet",0.2f);
		qq.start = 1;
		analitikIntegerGonder("YeniCekiciAldi",qq.arac);
	}
	/***********************************************/
	void yukSecModunaGec(){mesajButKapat();alternatif = 0;secimModuSet(13,true);alterYukGoster(0);klavuzJoint.gameObject.SetActive(false);}
	/// <summary>
	/// Wraps the trailer index and shows trailer "Dorse"+index, built by birDorseOlustur.
	/// </summary>
	void alterYukGoster(int d){
		alternatif = alternatif + d;
		if(alternatif > dorSys-1){alternatif = 0;}
		if(alternatif < 0){alternatif = dorSys-1;}
		qq.drsId = alternatif;
		drsTipId = dorseler[alternatif];
		// Skips taken trailers in the direction of travel; d 0 becomes +1. The choose button is
		// offered only while one is left, so this recursion ends.
		if(drsTipId < 0){if(d == 0){d = 1;}alterYukGoster(d);return;}
		obj = GameObject.Find("Dorse" + alternatif).transform;
		yukDatasi(obj,tesYeri[alternatif]);
		ktoPosSet(7f);
		mesajAlternatifYuk2();
	}
	void mesajAlternatifYuk2(){
		// Cargo details shown as a strip with mesajPenSetG.
		mesajMetni(15);//yol bilgisi
		metinKonumu(-10,0,156,1);
		mesajPenSetG(750,160);
	}
	void buDorseYukuAlayim(){
		// Target hitch point on the chosen trailer is its centre plus forward*(half length-1), so
		// a 13.6 length gives 5.8; the joint arrow floats 5 above.
		dorseAlayim = true;
		klavuzJoint.gameObject.SetActive(true);
		ff = obj.GetComponentInChildren<DorseNitelikleri>().dorseBoyu*0.5f;
		qq.dorBagPos = obj.position + obj.forward*(ff-1);//Dorse uzerinde
		klavuzJoint.localPosition = obj.position + Vector3.up*5;
		Invoke("oyunSahnesineDon",0.1f);
	}
	Vector3 posConvert(Vector2 p){
		// World x,z to big-map pixels: (10000,20000) becomes (75.0,150.0) and after the (0,-31)
		// offset (75.0,119.0).
		p = p * olcek;
		p = p + revize;
		return new Vector3(p.x,p.y,0);
	}
	/***********************************************/
	/* PETROL MENU ISTE */
	//qq.petrol = 0 Normal, 1 Petrol Menu, 2 Pompa basildi
	public void petrolMenuIste(float dizelFiyat){
		// Pump screen: stores the price, sets qq.petrol to 2 and shows total, litres and unit
		// price in the digital font.
		brFiyat = dizelFiyat;
		qq.petrol = 2;
		qq.camTac = false;
		haritaMnBut.gameObject.SetActive(false);
		msjKapaBut.gameObject.SetActive(false);
		yakitAlBut.gameObject.SetActive(true);
		yakitAlBut.localPosition = new Vector3(0,-100,0);
		onayBut.gameObject.SetActive(true);
		onayBut.localPosition = new Vector3(170,180,0);
		metinB.font=Resources.Load<Font>("Font/Digit");
		metinB.fontSize = 43;
		metinA.text = string.Empty;
		metinB.text = "0\n0\n"+brFiyat;
		metinC.text = string.Empty;
		metinKonumu(200,74,156,1);
		mesajPenSet(12,0f,50f,450,450,5);
		metinB.transform.localPosition = new Vector3(-142,74,0);
		admobObj.admobInterstitial();
	}
	public void petrolMenuKapat(){
		// Pays if the pump is still running and restores the gear and map buttons after 2 s while
		// slow.
		qq.camTac = true;
		if(qq.petrol > 1){pompaKapat();}
		Invoke("yakittanSonraAc",2f);
	}
	void yakittanSonraAc(){if(dusukHiz){vitesMenuButonu(true);}}
	void yakitAl(){
		if(!pompa){yakitButTexturu(33);}//Basildigi onaylnir
		if(qq.petrol == 2 && qq.yakit < yakDeposu){
			// Each physics step adds 0.07 L while the pump is pressed; what overshoots the tank is
			// clamped off and not counted.
			alinanLt +=0.07f;qq.yakit += 0.07f;
		}
		ff = qq.yakit/yakDeposu;
		yakitDurumu.GetComponent<Image>().fillAmount = 1f - ff;
		if(qq.yakit > yakDeposu){alinanLt -= qq.yakit - yakDeposu;qq.yakit = yakDeposu;}
		// Rounds to two decimals; 10 L at 6.4 shows 64.
		metinB.text = string.Empty+Mathf.Round(brFiyat*alinanLt*100)/100+"\n"+Mathf.Round(alinanLt*100)/100+"\n"+brFiyat;
	}
	void yakitButTexturu(int t){pompa = !pompa;yakitAlBut.GetComponent<RawImage>().texture = ico[t];}
	void pompaKapat(){
		// qq.petrol 1 makes msjAnimas3 shrink the window; under 0.2 L nothing is charged; the font
		// returns to built-in Arial.
		qq.gorNo = 0;
		qq.petrol = 1;
		if(alinanLt > 0.2){odemeYap();}
		onayBut.gameObject.SetActive(false);
		yakitAlBut.gameObject.SetActive(false);
		metinB.font=(Font)Resources.GetBuiltinResource(typeof(Font),"Arial.ttf");metinB.fontSize = 24;
	}
	void odemeYap(){
		// Charge is truncated: 10.5 L at 6.4 is 67.2 and costs 67.
		kazanc -= (int)(alinanLt*brFiyat);
		alinanLt = 0;
		kazancYakitKaydet();
		uyariMesajlari(basliklar(3),240);
	}
	/***********************************************/
	void naviZoomSet(){
		// Toggles the corner map zoom target between 1.6 and 0.6.
		if(nvZoomB<1){nvZoomA = 1.6f;}else{
		nvZoomA = 0.6f;}
	}
	/***********************************************/
	void naviOkuYonlendir(){
		// Turns the corner arrow 2% of the way toward the camera yaw each step.
		ff = Mathf.LerpAngle(haritaOku.localEulerAngles.z,-nvAci,0.02f);
		haritaOku.localEulerAngles = Vector3.forward*ff;
	}
	/***********************************************/
	void navigasyonGuncelle(){
		// Speed label and arrow target are refreshed every 12 steps.
		hizTx.text = string.Empty+(int)aHizi;
		nvAci = kto.eulerAngles.y;
		naviZoomYap();
	}
	/***********************************************/
	void naviAnimasyonu(){
		// Steps 0.2 per call, so 0.6 to 1.6 takes five calls, then stops within 0.04.
		nvZoomB = Mathf.MoveTowards(nvZoomB,nvZoomA,0.2f);
		if(Mathf.Abs(nvZoomA - nvZoomB) < 0.04){nvZoomA = 0;}
		naviZoomYap();
	}
	/***********************************************/
	void naviZoomYap(){
		// Shows a square of the map texture around the camera: width 0.08*zoom and height scaled
		// by whOrani, so zoom 0.6 gives 0.048 by about 0.107.
		v3 = (kto.position - mapMan.getOffset())*0.000005272f;
		ff = 0.08f*nvZoomB;
		float hf = ff/2f;
		koseNaviBut.GetComponent<RawImage>().uvRect = new Rect(0.4997f + v3.x - hf,0.4514f + whOrani*(v3.z-hf),ff,whOrani*ff);
	}
	/***********************************************/
	/* MESAJ PENCERE */
	void msjAnimasyonu(){
		// Windows 1-9 and 21-24 use the pop animation, 11 the alert, 12 the pump and 13 the strip;
		// any window closes once its scale falls below 0.02.
		sycMs = sycMs + 1;
		if(msjNo < 10){msjAnimas1();
		}else if(msjNo == 11){msjAnimas2();
		}else if(msjNo == 12){msjAnimas3();
		}else if(msjNo == 13){msjAnimas4();
		}else if(msjNo > 20 && msjNo < 25){msjAnimas1();}
		if(bb<0.02){msjKapat();}
	}
	void msjAnimas1(){
		// Below step 1000 the window grows 10% per step up to full size and slides to the centre;
		// at 1000 it shrinks by 0.86 per step toward its opening point and closes after 26 steps.
		if(sycMs < 1000){
			// The showroom dialogs (numbers below 5) hold at 990, short of the closing phase, until
			// they are answered or closed.
			if(msjNo < 5){sycMs = 990;}
			bSet(1.1f);
			mnMesaj.localPosition *= 0.84f;
		}else{bSet(0.86f);mnMesaj.localPosition = Vector3.Lerp(mnMesaj.localPosition,v3,0.12f);}
	}
	/// <summary>
	/// Alerts grow until step 200; uyariMesajlari starts at 100, so the alert holds for 100 steps
	/// and then shrinks.
	/// </summary>
	void msjAnimas2(){if(sycMs < 200){bSet(1.1f);}else{bSet(0.9f);}}
	void msjAnimas3(){if(qq.petrol == 2){bSet(1.1f);}else if(qq.petrol == 1){bSet(0.9f);}}
	/// <summary>
	/// The strip floor of 0.03 keeps it from reaching the 0.02 close check, so it stays until
	/// another window replaces it.
	/// </summary>
	void msjAnimas4(){
		if(sycMs < 22800){bSet(1.05f);
		}else{bSet(0.9f);}
		if(bb < 0.03){bb = 0.03f;}
		mnMesaj.localPosition = Vector3.Lerp(mnMesaj.localPosition,Vector3.up*dikeyiBul(440-bb*110),0.07f);
	}
	/// <summary>
	/// Scale is kept within 0 to 1.
	/// </summary>
	void bSet(float b1){bb = Mathf.Clamp01(bb * b1);mnMesaj.localScale = Vector3.one*bb;}
	/// <summary>
	/// Closing parks the window at y 1000 and clears the pump state.
	/// </summary>
	void msjKapat(){sycMs = 0;msjNo = 0;qq.petrol = 0;mnMesaj.localPosition = Vector3.up*1000;}
	/// <summary>
	/// Jumps any open window to its closing phase.
	/// </summary>
	void msjSonlandir(){sycMs = 1000;}
	/***********************************************/
	void GirisMenusuOlustur(){
		// Background is res[8], res[9] or res[10] by launch count; the intro replay button (code
		// 13) is hidden before the first run.
		visit= oku(10);
		resimEkle(canvas,1280,800,visit%3+108);
		objPos(0,0);
		
		Transform anaE = obj;
		int cap = 80;
		buttonEkle(anaE,cap,cap,37,13,string.Empty);
		objPos(500,-50);
		if(visit<1){obj.gameObject.SetActive(false);}
		
		str = "Dil :";if(dill > 0){str = "Language :";}
		buttonEkle(anaE,cap,cap,dill,9,str);
		objPos(500,-160);
		
		obj.name = "DilSecButonu";
		
		objTextSet(-160,0,Color.white,34,string.Empty);
		obj.GetComponentInChildren<Text>().rectTransform.sizeDelta = new Vector2(200,40);
		obj.GetComponentInChildren<Text>().alignment = TextAnchor.MiddleRight;
		
		cap = 120;
		buttonEkle(anaE,cap,cap,53,10,"  ");
		objPos(0,-310);
		obj.name = "BaslaButonu";
		objTextSet(430,0,Color.white,48,string.Empty);
		obj.GetComponentInChildren<Text>().rectTransform.sizeDelta = new Vector2(600,70);
	}
	/***********************************************/
	/* Harita Menusu */
	void BuyukHaritaMenusuOlustur(){
		// Big map of mapH*whOrani by mapH, 1420.8 by 640; the truck icon and start button use code
		// 29 (oyunaGec), and the corner buttons use 12, 14, 11, 15, 28 and 23.
		resimEkle(canvas,1800,800*1.5f,107);
		objPos(0,80);
		mnHarita = obj;mnHarita.name = "ArkaFon";
		
		resimEkle(mnHarita,mapH*whOrani,mapH,100);
		objPos(0,0);
		Transform anaH = obj;
		buttonEkle(anaH,80,80,2,29,string.Empty);
		cekiciYeriBut = obj;
		cekiciYeriBut.GetComponent<RawImage>().color = Color.white;
		resimEkle(cekiciYeriBut,30,30,26);
		
		cekiciYonu = obj;
		resimEkle(anaH,26,26,2);
		objPos(0,1500);
		obj.GetComponent<RawImage>().color = Color.red;
		hedefiGosterBut = obj;
		
		buttonEkle(mnHarita,50,50,34,12,string.Empty);
		objPos(yan,250);
		
		buttonEkle(mnHarita,100,80,38,14,string.Empty);
		objPos(yan,-250);
		videoBut = obj;
		videoBut.gameObject.SetActive(false);
		
		resimEkle(mnHarita,1280,180,102);
		objPos(0,-385);
		Transform anaH2 = obj;
		buttonEkle(anaH2,150,50,35,11,string.Empty);
		objPos(-yan,0);
		buttonEkle(anaH2,100,80,39,15,string.Empty);
		objPos((int)(-yan*0.5f),0);
		
		buttonEkle(anaH2,160,160,3,29,"0 0 0 0 0 0");
		objPos(0,0);
		obj.name = "StartButonu";
		objTextSet(0,-56,Color.white,28,string.Empty);
		
		buttonEkle(anaH2,100,80,7,28,string.Empty);
		obj.name = "yukCayButonu";
		int big = 0;if(yukNo < 0){big = -1500;}
		objPos((int)(yan*0.5f),big);

		buttonEkle(anaH2,100,80,4,23,"  ");
		objPos(yan,0);
		objTextSet(0,60,Color.grey,20,string.Empty);
		obj.GetComponentInChildren<Text>().rectTransform.sizeDelta = new Vector2(250,40);
		obj.name = "Gyro";
	}
	/***********************************************/
	/* Mesaj Menusu */
	void MesajMenuOlustur(){
		// One shared window for all messages: metinA is the title, metinB the left column and
		// metinC the right; close is code 30, pump press 3, confirm 109.
		resimEkle(canvas,0f,0f,103);
		objPos(0,1500);mnMesaj = obj;mnMesaj.name = "Mesajlar";
		
		textEkle(mnMesaj,0,80,700,400);
		metinA = obj.GetComponent<Text>();metinA.alignment = TextAnchor.MiddleCenter;
		metinA.fontSize = 32;metinA.text = "BAŞLIK";
		
		textEkle(mnMesaj,-156,-30,300,180);
		metinB = obj.GetComponent<Text>();metinB.alignment = TextAnchor.UpperRight;
		metinB.fontSize = 24;metinB.text = "Sol Metin";
		
		textEkle(mnMesaj,156,-30,300,180);
		metinC = obj.GetComponent<Text>();metinC.alignment = TextAnchor.UpperLeft;
		metinC.fontSize = 24;metinC.text = "Sag Metin";
		
		ff = 60f;float kk = ff*1.27f;// oran 660/520
		buttonEkle(mnMesaj,kk,ff,30,30,string.Empty);
		objPos(300,0);msjKapaBut = obj;
		
		butPrsEkle(mnMesaj,180,180,32,3);
		objPos(300,-100);yakitAlBut = obj;
		yakitAlBut.gameObject.SetActive(false);
		
		buttonEkle(mnMesaj,kk,ff,31,109,string.Empty);
		objPos(200,-170);onayBut = obj;
		onayBut.gameObject.SetActive(false);
	}
	/***********************************************/
	/* Oyun Menusu */
	void OyunMenusuOlustur () {
		// Empty parent for the driving HUD pieces built below.
		resimEkle(canvas,0f,0f,0);//Arkafon olmadigi durumda butonlara texture istenilen cizgiye atanabilirdi.
		objPos(0,0);mnPanel = obj;mnPanel.name = "PanelButonlar";
		yukYolMenusu();
		PanelMenusu(350);//350 is ok
		KoseNavigasMenu();
		LightMenusu();
		GaleriMenusu();
	}
	void CustomMenusuOlustur(){
		// Top bar: previous 86, next 87, reset 88, buy 89; close 90; bottom row of eleven group
		// buttons with codes 71-81 and icons ico[40]-ico[50] from x -500 to 500.
		resimEkle(canvas,0f,0f,0);//Arkafon olmadigi durumda butonlara texture istenilen cizgiye atanabilirdi.
		objPos(0,0);obj.name = "CustomMenu";mnCustom = obj;
		
		int cap = 60;int y = 360;
		buttonEkle(mnCustom,cap,cap,51,90,string.Empty);
		objPos(yan,y);cusKapaBut = obj;
		
		resimEkle(mnCustom,1400,80,102);
		objPos(0,y);cusUst = obj;
		
		buttonEkle(cusUst,cap,cap,18,86,string.Empty);
		objPos(-yan,-y);
		buttonEkle(cusUst,cap,cap,18,87,string.Empty);
		objPos(yan,-y);obj.localEulerAngles = Vector3.forward*180f;
		buttonEkle(cusUst,cap,cap,51,88,string.Empty);
		objPos(yan,0);
		buttonEkle(cusUst,cap,cap,15,89,string.Empty);
		objPos(yan-100,0);
		customAlBut = obj;
		
		textEkle(cusUst,0,0,500,80);
		cusText = obj.GetComponent<Text>();cusText.alignment = TextAnchor.MiddleCenter;
		cusText.fontSize = 32;cusText.text = string.Empty;
		
		obj = Instantiate(inputFi, Vector3.zero, Quaternion.identity, cusUst);
		objPos(-yan+120,0);
		inputField = obj.GetComponent<InputField>();
		inputField.onValueChanged.AddListener(delegate {DegerDegisti();});
		inputField.gameObject.SetActive(false);
		
		resimEkle(mnCustom,1400,120,102);
		objPos(0,-y+20);
		Transform ff = obj;
		cap = 75;
		for(int i=1; i<12; i++){
			buttonEkle(ff,(int)(cap*1.27f),cap,39+i,70+i,string.Empty);
			objPos(-600+i*100,0);//Parca Numarasi
			obj.GetComponent<ClickEkle>().tip = 1;
		}
		cusUst.gameObject.SetActive(false);
		mnCustom.gameObject.SetActive(false);
	}
	void PanelMenusu(int yy){
		// Top row at yy; the gas and brake press numbers 1 and 2 are the qq.prsGor indices
		// gazFrenAnimasyonu reads.
		buttonEkle(mnPanel,130,130,29,26,string.Empty);objPos(0,yy-20);	yukMenuBut = obj;//Yukyol buton
		buttonEkle(mnPanel,100,80,6,111,string.Empty);yukSecBut = obj;objPos(yan,yy);//Ac buton
		buttonEkle(mnPanel,100,80,13,104,string.Empty);objPos(-yan,yy);//Custom
		yy = yy - 130;
		buttonEkle(mnPanel,100,80,17,21,string.Empty);haritaMnBut = obj;objPos(-yan,yy);//Harita menu
		buttonEkle(mnPanel,80,140,8,22,string.Empty);objPos(yan,-20);vitesBut = obj;//vites butonu
		butPrsEkle(mnPanel,200,266,10,1);objPos(yan,-280);gazBut = obj;//Gaz butonu
		butPrsEkle(mnPanel,180,180,11,2);objPos(yan-190,-300);frenBut = obj;//frenbutonu
		mnPanel.gameObject.SetActive(false);yukSecBut.gameObject.SetActive(false);
	}
	void yukYolMenusu(){
		// Cargo bar starts at y 600; the fuel gauge fills vertically from the top, damage
		// vertically, and route progress horizontally.
		resimEkle(mnPanel,1300,120,102);
		objPos(0,600);mnYukYol = obj;//Burasi arkaplan
		int x = -430;
		resimEkle(mnYukYol,78,78,52);objPos(x,0);
		obj.GetComponent<RawImage>().color = Color.white;
		spriteEkle(mnYukYol,78,60,0);objPos(x,0);
		obj.GetComponent<Image>().color = new Color32(159,76,76,255);
		yakitDurumu = obj;yakitDurumu.GetComponent<Image>().type = Image.Type.Filled;
		yakitDurumu.GetComponent<Image>().fillMethod = Image.FillMethod.Vertical;
		yakitDurumu.GetComponent<Image>().fillOrigin = 1;
		resimEkle(mnYukYol,80,80,19);objPos(x,0);
		x = -150;
		resimEkle(mnYukYol,156,50,52);objPos(x,8);
		obj.GetComponent<RawImage>().color = new Color32(128,128,128,255);
		Transform ty = obj;
		spriteEkle(ty,156,46,0);objPos(0,0);
		obj.GetComponent<Image>().color = new Color32(159,76,76,255);
		hasarDurumu = obj;hasarDurumu.GetComponent<Image>().type = Image.Type.Filled;
		hasarDurumu.GetComponent<Image>().fillMethod = Image.FillMethod.Vertical;
		resimEkle(ty,160,60,20);
		objPos(0,0);
		textEkle(ty,-200,9,220,30);
		yukTx1 = obj.GetComponent<Text>();yukTx1.alignment = TextAnchor.MiddleRight;yukTx1.fontSize = 24;
		textEkle(ty,200,9,220,30);
		yukTx2 = obj.GetComponent<Text>();yukTx2.alignment = TextAnchor.MiddleLeft;yukTx2.fontSize = 24;
		textEkle(ty,0,9,100,30);
		yukTx3 = obj.GetComponent<Text>();
		yukTx3.alignment = TextAnchor.MiddleCenter;yukTx3.fontSize = 20;yukTx3.color = Color.yellow;
		resimEkle(ty,402,12,52);objPos(0,-40);obj.GetComponent<RawImage>().color = new Color32(30,30,30,255);
		spriteEkle(obj,400,10,0);objPos(0,0);obj.GetComponent<Image>().color = Color.white;
		gidilenYol = obj;gidilenYol.GetComponent<Image>().type = Image.Type.Filled;
		gidilenYol.GetComponent<Image>().fillMethod = Image.FillMethod.Horizontal;
		textEkle(obj,310,0,200,30);
		yukTx4 = obj.GetComponent<Text>();yukTx4.alignment = TextAnchor.MiddleLeft;yukTx4.fontSize = 20;
		x = 200;
		textEkle(mnYukYol,x+125,24,300,30);
		yukTx5 = obj.GetComponent<Text>();yukTx5.alignment = TextAnchor.MiddleLeft;yukTx5.fontSize = 20;
		resimEkle(mnYukYol,50,24,27);
		objPos(x,-2);
		textEkle(obj,140,0,200,30);
		yukTx6 = obj.GetComponent<Text>();yukTx6.alignment = TextAnchor.MiddleLeft;yukTx6.fontSize = 20;
		resimEkle(mnYukYol,50,24,28);
		objPos(x,-30);
		textEkle(obj,140,0,200,30);
		yukTx7 = obj.GetComponent<Text>();yukTx7.alignment = TextAnchor.MiddleLeft;yukTx7.fontSize = 20;
	}
	void KoseNavigasMenu(){
		// Corner map button (code 51, zoom) with the red heading arrow haritaOku over it.
		panelEkle(mnPanel,200,200,1);
		objPos(yan-6,294);koseNavigas = obj;
		buttonEkle(obj,200,200,101,51,string.Empty);
		objPos(0,0);koseNaviBut = obj;
		resimEkle(koseNavigas,32,32,26);
		objPos(0,0);obj.GetComponent<RawImage>().color = new Color(1f,0f,0f);
		haritaOku = obj;
	}
	void LightMenusu(){
		// Headlights 40, left signal 41, hazard 42 and right signal 43, with the speed label
		// between them.
		resimEkle(mnPanel,569,80,103);
		objPos(0,-360);Transform ty = obj;
		int cap = 60;
		buttonEkle(ty,cap,cap,24,40,string.Empty);
		farBut = obj;
		objPos(-217,0);
		cap = 90;
		butPrsEkle(ty,cap,cap,36,4);
		objPos(-129,0);
		textEkle(ty,-37,-2,80,50);
		hizTx = obj.GetComponent<Text>();hizTx.fontSize = 30;hizTx.alignment = TextAnchor.MiddleRight;
		hizTx.color = new Color32(200,200,200,255);
		cap = 60;
		buttonEkle(ty,cap-10,cap-10,21,41,string.Empty);
		solSinBut = obj;
		objPos(100,0);
		buttonEkle(ty,cap,cap,23,42,string.Empty);
		dortluBut = obj;
		objPos(165,0);
		buttonEkle(ty,cap-10,cap-10,21,43,string.Empty);
		sagSinBut = obj;
		objPos(230,0);
		sagSinBut.localEulerAngles = Vector3.forward*180f;
	}
	void GaleriMenusu(){
		// Previous 45, back 110, buy 46, next 47.
		int cap = 70;
		resimEkle(canvas,1400,80,102);
		objPos(0,-360);mnGaleri = obj;
		buttonEkle(mnGaleri,cap-10,cap-10,18,45,string.Empty);
		objPos(-530,0);
		buttonEkle(mnGaleri,cap,cap,51,110,string.Empty);objPos(-160,0);
		buttonEkle(mnGaleri,cap,cap,15,46,string.Empty);objPos(160,0);
		buttonEkle(mnGaleri,cap-10,cap-10,18,47,string.Empty);
		objPos(530,0);
		obj.localEulerAngles = Vector3.forward*180f;
		mnGaleri.gameObject.SetActive(false);
	}
	/***********************************************/
	void oneriOnaylandi(){
		// The confirm button acts on the open window id: 9 cancel cargo, 1 showroom, 2 and 3
		// purchase steps, 21 and 22 external pages, 23 video, 24 garage.
		if(qq.petrol > 0){pompaKapat();}
		if(msjNo == 9){//Yükten Vazgec
			qq.gorNo = 0;Invoke("yuktenCayildi",0.1f);
			analitikMesajGonder("YuktenCaydi");
		}else if(msjNo == 1){//Galeriye Bak
			ShowroomCekicileriOlustur();
		}else if(msjNo == 2){//Yeni cekici al
			satinalOnaySorM3();
		}else if(msjNo == 3){//Alimi gerceklestir
			alimiGerceklestir();
		}else if(msjNo == 21){//puan ver
			qq.gorNo = 0;msjSonlandir();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trucksim");
		}else if(msjNo == 22){//GizlilikPolitikasi
			qq.gorNo = 0;msjSonlandir();
			Application.OpenURL("https://trucksim.example/privacy-policy");
		}else if(msjNo == 23){//Video REklam
			qq.gorNo = 0;msjSonlandir();
			videoBut.gameObject.SetActive(false);
			admobObj.admobVideo();
		}else if(msjNo == 24){customModuSet();}//Customu Ac
	}
	/***********************************************/
	/* TANITIM MESAJLARI */
	void tanitimMesajSerisi(){
		// Starts at page 1 and shows the window at full size at once, with confirm (code 109)
		// advancing.
		tnt = 0;sonrakiMesaj();
		msjKapaBut.gameObject.SetActive(false);
		onayBut.gameObject.SetActive(true);
		onayBut.localPosition = new Vector3(0,-120,0);
		metinKonumu(40,-50,156,1);
		onayBut.GetComponent<RawImage>().texture = ico[16];
		mnMesaj.localScale = Vector3.one;mnMesaj.localPosition = Vector3.zero;
		mnMesaj.GetComponent<RawImage>().texture = res[4];
		mnMesaj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(670,350);
	}
	/***********************************************/
	void mesajYuktenCay(){
		if(msjNo > 0){return;}
		// Cancel-cargo question (window 9).
		mesajMetni(16);
		mesajButonlariSet(180,-110,true);
		metinKonumu(40,-50,156,1);
		mesajPenSet(9,yan*0.5f,-300f,600,370,4);
	}
	void mesajPuanVerOnerisi(){
		if(msjNo > 0){return;}
		mesajMetni(2);
		mesajButonlariSet(160,-60,true);
		metinKonumu(40,-20,-20,2);
		mesajPenSet(21,0f,0f,560,240,4);
	}
	void mesajGizlilikPolitikasi(){
		if(msjNo > 0){return;}
		mesajMetni(1);
		mesajButonlariSet(160,-60,true);
		metinKonumu(40,-20,-20,2);
		mesajPenSet(22,0f,0f,560,240,4);
	}
	/***********************************************/
	void yuktenCayildi(){
		// Cancelling clears cargo and damage and charges 20% of the freight, truncated: 12000
		// costs 2400.
		yukNo = -1;sKayit(52,yukNo);qq.hasar = 0;sKayit(67,0);
		kazanc -= (int)(navlun*0.2f);sKayit(61,kazanc);
		PlayerPrefs.Save();
		yukBilgisiSet();yukcayButonuSet();
		uyariMesajlari(basliklar(4),200);
		onayBut.gameObject.SetActive(false);
		sycMs = 120;
		kavNaviOku.position = Vector3.up*1000;
		hedefiGosterBut.localPosition = Vector3.up*1000;
		// At a station with a delivery slot, the loading station becomes the one last stored in
		// memoriYerNo.
		if(GameObject.Find("TeslimSlotu")){yuklemeYeriSet(memoriYerNo);}
		DorseTutBirak(2);
	}
	/***********************************************/
	/* MESAJ METNI FONKSIYONLARI */
	void mesajButonlariSet(int x, int y, bool akt){
		// Close sits at -x and confirm at +x on the same row.
		msjKapaBut.gameObject.SetActive(true);
		msjKapaBut.localPosition = new Vector3(-x,y,0);
		onayBut.gameObject.SetActive(akt);onayBut.localPosition = new Vector3(x,y,0);
	}
	void mesajButKapat(){onayBut.gameObject.SetActive(false);msjKapaBut.gameObject.SetActive(false);}
	void mesajIstasyonYeri(){
		mesajMetni(7);
		mesajButonlariSet(0,-82,false);
		metinKonumu(40,-50,156,1);
		mesajPenSet(6,0f,200f,500,270,4);
	}
	void mesajYeniBirYukAldiniz(){
		metinA.text = basliklar(7);
		metinB.text = birlesikMetin(1);
		metinC.text = birlestir(yuklemeYeri,teslimYerim,yukAdi,string.Empty+yukTon,sf(navlun),string.Empty);
		mesajButonlariSet(-210,90,false);
		metinKonumu(70,-50,156,1);
		mesajPenSet(6,0f,0f,520,260,4);
		analitikMesajGonder("YukAldi");
	}
	void mesajYukTeslimiYapildi(){
		// Damage is deducted up to half the freight: freight 10000 with damage 7000 pays 5000.
		int ssf = Mathf.Clamp(qq.hasar,0,(int)(0.5f*navlun));
		kazanc += navlun - ssf;
		sKayit(61,kazanc);qq.hasar = 0;sKayit(67,0);
		PlayerPrefs.Save();
		string yy = sf(ssf);
		if(ssf < 1){yy = sozcukler(1);}
		metinA.text = basliklar(6);metinB.text = birlesikMetin(2);
		metinC.text = birlestir(teslimYerim,yy,sf(navlun-ssf),string.Empty,string.Empty,string.Empty);
		mesajButonlariSet(-210,0,false);
		metinKonumu(50,-80,156,1);
		mesajPenSet(6,0f,0f,570,220,4);
		analitikIntegerGonder("YukTeslimiKm",(int)((topMt+oku(66))/1000d));
	}
	void mesajZorunluYakit(){
		// Forced refuel sets fuel to a quarter tank and charges twice its price: 150 L at 6.4
		// costs 960 twice, 1920 in all.
		ff = yakDeposu*0.25f;
		qq.yakit = ff;
		kazanc -= (int)(ff*brFiyat*2);
		kazancYakitKaydet();
		metinA.text = basliklar(8) + "\n\n";
		metinB.text = birlesikMetin(3);
		metinC.text = birlestir(string.Empty+(int)ff+" Lt",(int)(ff*brFiyat)+" TL",(int)(ff*brFiyat)+" TL",string.Empty,string.Empty,string.Empty);
		mesajButonlariSet(0,-86,false);
		metinKonumu(50,-40,156,1);
		mesajPenSet(7,0f,300f,500,300,4);
	}
	void uyariMesajlari(string um, int y){
		// One-line alert (window 11) with no buttons.
		sadeceMetinA(um);
		metinKonumu(0,0,0,1);
		mesajPenSet(11,0f,y,600,60,6);
		sycMs = 100;
		mesajButKapat();
	}
	string birlestir(string a, string b, string c, string d, string e, string f){
		string gg = "\n";return a+gg+b+gg+c+gg+d+gg+e+gg+f;
	}
	void metinKonumu(int a, int bc, int cx, int alg){
		metinA.transform.localPosition = Vector3.up*a;
		metinB.transform.localPosition = new Vector3(-156,bc,0);
		metinC.transform.localPosition = new Vector3(cx,bc,0);
		if(alg == 1){metinC.alignment = TextAnchor.UpperLeft;
		}else{metinC.alignment = TextAnchor.UpperRight;}
	}
	void mesajPenSet(int mn, float x, float y, int w,int h, int r){
		// Reopening the window already open sends it to its closing phase instead.
		if(sycMs > 0 && mn == msjNo){//zaten var olan geliyorsa aksiyon alma
			sycMs = 1000;return;
		}
		onayBut.GetComponent<RawImage>().texture = ico[31];
		msjNo = mn;sycMs = 0;
		bb = 0.1f;v3 = new Vector3(x,y,0);
		mnMesaj.localPosition = v3;mnMesaj.localScale = Vector3.one*bb;
		mnMesaj.GetComponent<RawImage>().texture = res[r];
		mnMesaj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(w,h);
	}
	/// <summary>
	/// Freight = tons*km*price*0.1 + km*price*8; 20 t over 300 km at 6.4 gives 3840+15360 = 19200.
	/// </summary>
	void navlunHesapla(){navlun = (int)(yukTon*yukMesKm*brFiyat*0.1f + yukMesKm*brFiyat*8f);}
	string sf(int g){return (string.Empty+g.ToString("### ### ###")+" Tl");}
	/***********************************************/
	/* Navigasyon ici ve Navigasyon Disi algoritmalar */
	void kavNaviIlklendir(){
		// No remembered intersections yet; each entry starts at -1.
		mevcutKav = new int[3];
		rotaKavsaklari = new int[10];
		for(int i=0; i<3; i++){mevcutKav[i] = -1;}
		//Kava oku navigasyon icin olusturuluyor
		klavuz = GameObject.Find("Klavuz").transform;
		klavuzJoint = GameObject.Find("JointOku").transform;
		klavuzJoint.gameObject.SetActive(false);
		map = GameObject.Find("YonetimMerkezi").GetComponent<Harita>();
		mapMan = GameObject.Find("YonetimMerkezi").GetComponent<mapManager>();
	}
	/***********************************************/
	/* kavsak YON OKU 1 YAPILIYOR */
	void kavNavigasyonOkuYap(){
		// Arrow made from two collider-free blue cubes, a 45-degree head at +1 and a 5-long shaft
		// behind, parked at y -1000.
		GameObject oku = new GameObject("kavYonOku1");
		kavNaviOku = oku.transform;
		kavNaviOku.position = -Vector3.up*1000;
		oku.tag = "Cars";
		Transform cb = GameObject.CreatePrimitive(PrimitiveType.Cube).transform;
		cb.localScale = new Vector3(2f,0.5f,2f);
		Destroy(cb.GetComponent<BoxCollider>());
		cb.SetParent(oku.transform);
		cb.localPosition = Vector3.forward;
		cb.localEulerAngles = Vector3.up*45f;
		Renderer rend = cb.GetComponent<Renderer>();
		rend.material.color = Color.blue;
		cb = GameObject.CreatePrimitive(PrimitiveType.Cube).transform;
		cb.localScale = new Vector3(2f,0.5f,5f);
		Destroy(cb.GetComponent<BoxCollider>());
		cb.SetParent(oku.transform);
		cb.localPosition = -Vector3.forward*1.9f;;
		rend = cb.GetComponent<Renderer>();
		rend.material.color = Color.blue;
	}
	/* YUK TESLIMATINDAN SONRA - Kavsak No, Dorse Yerini de belirtiyor*/
	public void istasyonOlusturuldu(int istasyonID){
		// Without cargo the new station becomes the loading place; a new station id gets fresh
		// random trailers, while the same id keeps the earlier arrays.
		if(yukNo == -1){yuklemeYeriSet(istasyonID);}
		dorseAlayim = false;
		slots = GameObject.Find("Slots").transform;
		slotSys = slots.childCount;
		if(memoriYerNo != istasyonID){
			memoriYerNo = istasyonID;
			yukleriRandomUret();
		}
		for(int i=0; i<slotSys; i++){
			// The slot marked 20 is renamed TeslimSlotu, and the guide is sized to the trailer
			// length and aligned to it.
			if(yukSlotlari[i] == 20){
				tesSlotu = slots.GetChild(i);
				tesSlotu.name = "TeslimSlotu";
				teslimAcisi = tesSlotu.eulerAngles.y;
				klavuz.eulerAngles = tesSlotu.eulerAngles;
				klavuz.localScale = new Vector3(3f,0.2f,qq.dorBoyu);
			}
		}
		slotNo = -1;alternatif = -1;
		Invoke("birDorseOlustur",0.1f);
	}
	void yukleriRandomUret(){
		// Int overload, so 4-9 trailers; type shares are 3, 4 and 5 at 4% each, 6 at 8%, 0 at 10%,
		// 2 at 20% and 1 at 50%.
		dorSys = UnityEngine.Random.Range(4,10);//4 - 10 arasi olasiligi var
		dorseler = new int[dorSys];
		tesYeri = new int[dorSys];
		int oran = 0;
		for(int i=0; i<dorSys; i++){
			oran = UnityEngine.Random.Range(0,100);
			if(oran < 4){oran = 3;}
			else if(oran<8){oran = 4;}
			else if(oran<12){oran = 5;}
			else if(oran<20){oran = 6;}
			else if(oran<30){oran = 0;}
			else if(oran<50){oran = 2;}else{oran = 1;}
			dorseler[i] = oran;}
			int j = 0;
			// Destinations step by pad (4-10) plus i%7 and wrap past 80, skipping the current
			// station; 75+6 wraps to 1.
			oran = UnityEngine.Random.Range(0,81);
			int pad = UnityEngine.Random.Range(4,11);
			for(int i=0; i<1000; i++){
				oran += pad + i%7;
				if(oran > 80){oran -= 80;}
				if(oran != memoriYerNo){
					if(j < dorSys){
						tesYeri[j] = oran;j+=1;
					}else{
						i = 1000;//cikmak icin
					}
				}
			}
			// One random slot becomes the delivery slot, then empty slots are filled with trailers
			// in 1-5 steps, wrapping to 0, until dorSys are placed.
			yukSlotlari = new int[slotSys];
			for(int i=0; i<slotSys; i++){yukSlotlari[i] = -1;}
			int bs = UnityEngine.Random.Range(0,slotSys);
			yukSlotlari[bs] = 20;
			oran = 0;j = 0;
			for(int i=0; i<1000; i++){
				oran += UnityEngine.Random.Range(1,6);
				if(oran > slotSys-1){oran = 0;}
				if(yukSlotlari[oran] < 0){
					if(j < dorSys){
					j++;
					yukSlotlari[oran] = 1;}else{
					i = 1000; break;}
				}
			}
	}
	/***********************************************/
	void birDorseOlustur(){
		// Walks the slots one per 0.1 s; each trailer slot takes the next trailer index, so
		// trailer i gets the i-th trailer slot, and taken ones are skipped at once.
		slotNo++;
		if(!slots){return;}
		if(yukSlotlari[slotNo] == 1){
			alternatif++;
			if(dorseler[alternatif] > -1){	
				AracYap.DorseYapimiBaslat(alternatif,dorseler[alternatif]);
				obj = GameObject.Find("Dorse" + alternatif).transform;
				obj.SetParent(slots);
				obj.localEulerAngles = slots.GetChild(slotNo).localEulerAngles;
				obj.localPosition = slots.GetChild(slotNo).localPosition + Vector3.up*0.1f;
				obj.GetComponent<Rigidbody>().isKinematic = true;
			}else{if(slotNo < slotSys-1){birDorseOlustur();return;}}
		}
		if(slotNo < slotSys-1){Invoke("birDorseOlustur",0.1f);}
	}
	/***********************************************/
	/* IKAZ ISIKLARI VE ARKA VITES ISLETIMI */
	void farYak(){
		// Toggles the headlights and the trailer's when loaded; icon 25 is on, 24 off.
		bool aa = farCekici.gameObject.activeSelf;
		farCekici.gameObject.SetActive(!aa);
		if(yukNo > -1){farDorse.gameObject.SetActive(!aa);}
		int gg = 25;if(aa){gg = 24;}
		farBut.GetComponent<RawImage>().texture = ico[gg];
	}
	public Transform getFarTransform(){
		return farCekici;
	}
	/***********************************************/
	void sinyalYak (int sn) {
		// Pressing the active signal again turns it off; 1 is left, 2 hazard, 3 right; the lamps
		// restart dark and sinyallerYaniyor blinks them.
		if(sinyal == sn){sinyal = 0;}else{sinyal = sn;}
		sinStop = false;
		sagSinCekici.gameObject.SetActive(false);solSinCekici.gameObject.SetActive(false);
		if(yukNo > -1){
			sagSinDorse.gameObject.SetActive(false);solSinDorse.gameObject.SetActive(false);}
		if(sinyal == 0){sagSinBut.GetComponent<RawImage>().texture = ico[21];
			solSinBut.GetComponent<RawImage>().texture = ico[21];}
	}
	/***********************************************/
	void sinyallerYaniyor (){
		// A left signal cancels after steering passes -0.8 and returns above 0; the right one
		// mirrors this; lamps toggle every 25 steps.
		ff = 0.8f;
		if(sinyal == 1){
			if(qq.cr2 < -ff){sinStop = true;}
			if(qq.cr2 > 0f && sinStop){sinyalYak(sinyal);}
		}
		if(sinyal == 3){
			if(qq.cr2 > ff){sinStop = true;}
			if(qq.cr2 < 0f && sinStop){sinyalYak(sinyal);}
		}
		if(qq.syc%25 == 1){
			if(sinyal > 0 && sinyal < 3){solSinCekici.gameObject.SetActive(!solSinCekici.gameObject.activeSelf);}
			if(sinyal > 1 && sinyal < 4){sagSinCekici.gameObject.SetActive(!sagSinCekici.gameObject.activeSelf);}
			if(sinyal == 2 && solSinCekici.gameObject.activeSelf){
				dortluBut.GetComponent<RawImage>().color = Color.red;
			}else{dortluBut.GetComponent<RawImage>().color = Color.white;}
			int cc = 21;if(sagSinCekici.gameObject.activeSelf){cc = 22;}
			sagSinBut.GetComponent<RawImage>().texture = ico[cc];
			cc = 21;if(solSinCekici.gameObject.activeSelf){cc = 22;}
			solSinBut.GetComponent<RawImage>().texture = ico[cc];
			if(yukNo > -1){
				solSinDorse.gameObject.SetActive(solSinCekici.gameObject.activeSelf);
				sagSinDorse.gameObject.SetActive(sagSinCekici.gameObject.activeSelf);}
		}
	}
	/***********************************************/
	/* KLAVYE KAVSAK NAVIGASYON */
	void klavyeNavigasyon (){
		// Arrow keys step the intersection and destination, by 10 with Ctrl held.
		if(Input.GetKey(KeyCode.LeftControl)){
			if(Input.GetKeyDown("up")){kavsakDegis(10);}
			if(Input.GetKeyDown("down")){kavsakDegis(-10);}
			if(Input.GetKeyDown("right")){hedefDegis(10);}
			if(Input.GetKeyDown("left")){hedefDegis(-10);}
		}else{
			if(Input.GetKeyDown("up")){kavsakDegis(1);}
			if(Input.GetKeyDown("down")){kavsakDegis(-1);}
			if(Input.GetKeyDown("right")){hedefDegis(1);}
			if(Input.GetKeyDown("left")){hedefDegis(-1);}
		}
	}
	void kavsakKomsulari (int kNo){
		// Builds a text of the node and its neighbours in str.
		int kKac = cevKavSayisi(kNo);
		str = "Kavşak:"+kNo+" (";
		for(int i=0; i<kKac; i++){
			str = str + " / " + map.nodeList[kNo].connections[i,0];
		}
		str = str + " )";
	}
	void kavsakDegis(int d){
		// Past the last node it wraps to 0; below 0 it stays at 0.
		gelKavNo = gelKavNo + d;
		int nodSys = map.nodeList.GetLength(0);
		if(gelKavNo > nodSys-1){gelKavNo = 0;}
		if(gelKavNo < 0){gelKavNo = 0;}
		naviPlus(false);
	}
	void hedefDegis(int d){
		// Destinations outside 0-80 go to 0.
		ytsNo = ytsNo + d;
		if(ytsNo < 0){ytsNo = 0;}
		if(ytsNo > 80){ytsNo = 0;}
		yukTeslimYeriPos(ytsNo);
		hedefiGosterBut.localPosition = posConvert(kvPos(ytsNo));
		naviPlus(false);
	}
	/***********************************************/
	/* GENERAL FUNCTIONS */
	public void kavsakOlusturuldu(int nodNo){
		// Stores the node in a ring of three entries.
		if(mki > 2){mki = 0;}
		mevcutKav[mki] = nodNo;mki++;
	}
	void trakyaCizgisi(){
		// Each end sits three quarters of the way toward node 16 or 33 from 58 or 76: 0.75*a +
		// 0.25*b.
		tcA = (kvPos(16) + kvPos(58))/2f;
		tcA = (kvPos(16) + tcA)/2f;
		tcB = (kvPos(33) + kvPos(76))/2f;
		tcB = (kvPos(33) + tcB)/2f;
	}
	/***********************************************/
	/* GENERAL FUNCTIONS */
	void naviPlus(bool ileri){
		// A destination across the dividing line is first replaced by node 40; when already at 40
		// the real destination is used; ytsNo is restored after.
		int ytsNo2 = ytsNo;
		bool dd = karsiTaraf(kvPos(gelKavNo),kvPos(ytsNo));//true sa tarafi degistir
		if(dd && gelKavNo != 40){ytsNo = 40;}
		kavsaktaYonBul(ileri,false);
		if(gelKavNo == ytsNo){
			ytsNo = ytsNo2;
			kavsaktaYonBul(false,false);
		}
		ytsNo = ytsNo2;
	}
	/***********************************************/
	bool karsiTaraf(Vector2 n1, Vector2 n2){
		// Sign of the cross product against the dividing line; Mathf.Sign gives 1 for 0, so points
		// on the line count on the positive side.
		int s1 = (int)Mathf.Sign((tcB.x - tcA.x)*(n1.y - tcA.y) - (tcB.y - tcA.y)*(n1.x - tcA.x));
		int s2 = (int)Mathf.Sign((tcB.x - tcA.x)*(n2.y - tcA.y) - (tcB.y - tcA.y)*(n2.x - tcA.x));
		if(s1 != s2){return true;}
		return false;
	}
	/// <summary>
	/// Compass bearing with 0 along +y, clockwise: (1,0) gives 90 and (-1,0) gives 270.
	/// </summary>
	float yon360(Vector2 n1, Vector2 n2){
		Vector2 rad = n2 - n1;
		float ff = Mathf.Atan2(rad.x,rad.y)*Mathf.Rad2Deg;
		if(ff < 0){ff += 360;}
		return ff;
	}
	/***********************************************/
	/* GENERAL FUNCTIONS */
	void kavsakKontroluYap(){
		// Picks the nearest remembered node within 1000 of the trailer and forgets those beyond
		// 5000; the arrow is recomputed only when that node changes.
		int n;int ys = 0;float fg = 1000;
		for(int i=0; i<3; i++){
			n = mevcutKav[i];
			if(n>-1){
				ff = dorseyeMesafe(kvPos(n));
				if(ff > 5000){mevcutKav[i] = -1;}
				if(ff < fg){fg = ff;ys = n;}
			}
		}
		if(fg < 1000 && gelKavNo != ys){
			gelKavNo = ys;
			if(yukNo > -1){tumKavsaklardaYonVer();
			}else{sehirKavsaklarindaYonVer();}
		}
	}
	/// <summary>
	/// With cargo the route is followed and the last node points into the station.
	/// </summary>
	void tumKavsaklardaYonVer(){
		naviPlus(false);
		if(gelKavNo == ytsNo){sonKavsaktaOkYonu();}
		konumlaYonlendir();
	}
	void sehirKavsaklarindaYonVer(){
		// Without cargo only nodes below 81 get a station arrow.
		if(gelKavNo < 81){
		sonKavsaktaOkYonu();konumlaYonlendir();}
	}
	void sonKavsaktaOkYonu(){
		// The grandparent's name after its first three characters is a number whose /1000 part is
		// the road index; the arrow aims at whichever road end lies within 20 of the node.
		if(slots){
			istasyonaDondur = false;
			string ss = slots.parent.parent.name.Substring(3);
			int parNo = int.Parse(ss)/1000;
			int posSys = map.roadList[parNo].pos.Length;
			donNokta = map.roadList[parNo].pos[0];
			if(Vector2.Distance(kvPos(gelKavNo),donNokta) > 20){
				donNokta = map.roadList[parNo].pos[posSys - 1];}
		}else{
			istasyonaDondur = true;
			donNokta = stationList[gelKavNo].pos;
		}
	}
	void konumlaYonlendir(){
		// A station arrow is snapped to the node's 90-degree grid, 30 off is turned back and 60
		// off is turned on by 30; otherwise the arrow moves 9.5 forward and 3.8 right.
		okKonumu(kvPos(gelKavNo));
		kavOkuYonlendir(donNokta);
		if(istasyonaDondur){
			ff = 90 - map.nodeList[gelKavNo].angle;
			ff = Mathf.DeltaAngle(ff,kavNaviOku.eulerAngles.y);
			float gg = Mathf.Abs(ff);
			gg = gg % 90;
			if(gg < 45){kavNaviOku.eulerAngles -= Vector3.up*gg*Mathf.Sign(ff);
			}else{kavNaviOku.eulerAngles += Vector3.up*(90-gg)*Mathf.Sign(ff);}
		}
		if(!istasyonaDondur){kavNaviOku.position += kavNaviOku.forward*9.5f+kavNaviOku.right*3.8f;}
	}
	void istasyonCikisiOkYonu(){
		// The number splits into road (/1000) and point (%1000), so 12034 gives road 12 and point
		// 34; the arrow aims at the neighbouring point on the side the route leaves by.
		string ss = slots.parent.parent.name.Substring(3);
		int parNo = int.Parse(ss)/1000;int nokNo = int.Parse(ss)%1000;
		Vector2 ff = map.roadList[parNo].pos[nokNo];// Nokta
		okKonumu(ff);gelKavNo = istNo;int ff2 = 1;
		if(map.roadList[parNo].endNode1 == gelKavNo){ff2 = -1;}
		naviPlus(false);
		int posSys = map.roadList[parNo].pos.Length;
		if(Vector2.Distance(donNokta,map.roadList[parNo].pos[0]) < 2){ff2 *= -1;}
		if(Vector2.Distance(donNokta,map.roadList[parNo].pos[posSys - 1]) < 2){ff2 *= -1;}
		ff = map.roadList[parNo].pos[nokNo+ff2];
		kavOkuYonlendir(ff);
	}
	void okKonumu(Vector2 n){kavNaviOku.position = new Vector3(n.x,0,n.y) + mapMan.getOffset();}
	void kavOkuYonlendir(Vector2 yn) {kavNaviOku.LookAt(new Vector3(yn.x,0,yn.y) + mapMan.getOffset());}
	float dorseyeMesafe(Vector2 v2){return Vector3.Distance(new Vector3(v2.x,0,v2.y), qq.dorsePos-mapMan.getOffset());}
	/***********************************************/
	/* kavsaktaYonBul(2) RotaBul(2) rotaBul(2) KAVSAK NAVIGASYON */
	void kavsaktaYonBul(bool ileri, bool sec) {
		// Scans from each neighbour and keeps the one with the least scanned distance plus twice
		// the straight distance from the scan end to the target; connections[i,1] is the road
		// reached, and donNokta is its end at this node.
		if(gelKavNo == ytsNo){return;}
		int KacKavsak = cevKavSayisi(gelKavNo);
		rotaUcuNo = new int[KacKavsak];
		rotaUcuMs = new float[KacKavsak];
		rotaKavsaklari[0] = gelKavNo;
		for(int i=0; i<KacKavsak; i++){birRotaTara(i);}
		int rotaSec = 0;ff = 1000000;
		float fg;// fg daha kesin araMesafe hesaplar
		for(int i=0; i<KacKavsak; i++){
			if(rotaUcuNo[i] != gelKavNo){
				fg = 2*araMes(rotaUcuNo[i],ytsNo);
				if(fg + rotaUcuMs[i] < ff){rotaSec = i;ff = fg + rotaUcuMs[i];}
			}
		}
		int conNo = map.nodeList[gelKavNo].connections[rotaSec,1];
		if(map.roadList[conNo].endNode1 == gelKavNo){
			donNokta = map.roadList[conNo].pos[0];
		}else{
			int posSys = map.roadList[conNo].pos.Length;
			donNokta = map.roadList[conNo].pos[posSys - 1];
		}
	}
	/********/
	void birRotaTara(int rt){
		// Scan depth starts at 5 and short hops raise it to 7; the visited list from index 2 is
		// filled with 1000.
		rotaKav = 1;rotaKavMax = 5;
		rotaUcuNo[rt] = gelKavNo;
		int cnKv = cevreKavsakNo(rt);
		rotaKavsaklari[1] = cnKv;
		rotaUcuMs[rt] = kavsaklarYakinsa(gelKavNo,cnKv);
		for(int i=2; i<10; i++){rotaKavsaklari[i] = 1000;}
		if(cnKv == ytsNo){rotaUcuNo[rt] = ytsNo;
		}else{birKavsakTara(rt,cnKv);}
	}
	/********/
	void birKavsakTara(int rt, int kNo){
		// Greedy step: among unvisited neighbours with at least two connections, take the least
		// hop plus twice the remaining distance, then recurse until the target or the depth limit.
		if(rotaKav > rotaKavMax){return;}
		int KacKavsak = cevKavSayisi(kNo);
		int nd = 0;int ss = 0;float aa = 0f;ff = 1000000;bool tt;
		for(int i=0; i<KacKavsak; i++){
			tt = true;nd = map.nodeList[kNo].connections[i,0];
			int KacKavsak2 = cevKavSayisi(nd);
			if(KacKavsak2 < 2){tt = false;}
			for(int j=0; j<10; j++){
				if(nd == rotaKavsaklari[j]){tt = false;}
			}
			if(tt){
				aa = araMes(nd,kNo);//Komsulara olan mesafe
				aa += 2*araMes(nd,ytsNo);//XKomsular dan hedefe olan mesafe
				if(aa < ff){ff = aa;ss = nd;}
			}//Sadece en yakin olani seciyor
		}
		if(ff < 1000000){
			rotaKav++;rotaUcuNo[rt] = ss;
			rotaUcuMs[rt] += kavsaklarYakinsa(ss,kNo);
			if(rotaKav < 10){rotaKavsaklari[rotaKav] = ss;}
			//Navigasyon noktasi yakin ise kavsak sayisi degisiyor
			if(ss != ytsNo){birKavsakTara(rt,ss);}
		}
	}
	/********/
	float kavsaklarYakinsa(int k1, int k2){
		// Hops under 1000 raise the scan depth limit, up to 7.
		ff = Vector2.Distance(kvPos(k1),kvPos(k2));
		if(ff < 1000 && rotaKavMax < 7){rotaKavMax++;}
		return ff;
	}
	float araMes(int k1, int k2){return Vector2.Distance(kvPos(k1),kvPos(k2));}
	Vector2 kvPos(int k1){return map.nodeList[k1].pos;}
	int cevKavSayisi(int i){return map.nodeList[i].connections.GetLength(0);}
	int cevreKavsakNo(int i){return map.nodeList[gelKavNo].connections[i,0];}
	/***********************************************/
	/* YUKLER ve KONUMLAR */
	void yukler(Transform dorseObj){
		// Name comes from ReklamSecici by cargo kind when present, else from DorseNitelikleri;
		// qq.yukKg is tons*1000.
		ReklamSecici reks = dorseObj.GetComponentInChildren<ReklamSecici>();
		if(reks != null){
			if(dill == 0){yukAdi = reks.yukIsimleri[reks.yukCesidiOku()];}else
			if(dill == 1){yukAdi = reks.yukIsimleriIng[reks.yukCesidiOku()];}
			yukTon = reks.yukTonaji[reks.yukCesidiOku()];
		}else{
			DorseNitelikleri dn = dorseObj.GetComponentInChildren<DorseNitelikleri>();
			if(dill == 0){yukAdi = dn.yukIsmi;}else
			if(dill == 1){yukAdi = dn.yukIsmiIng;}
			yukTon = dn.yukTonaji;
		}
		qq.yukKg = yukTon*1000;
	}
	/***********************************************/
	/* PARAMETERS */
	void resimEkle(Transform pr, float w, float h, int r){
		// Non-clickable image under pr, left in obj.
		obj = Instantiate(ressim, Vector3.zero, Quaternion.identity, pr);
		objeGorseli (w,h,r);
		obj.GetComponent<RawImage>().raycastTarget = false;
	}
	/// <summary>
	/// A non-empty label also renames the object to it and adds a text child sized to the button.
	/// </summary>
	void buttonEkle(Transform pr, float w, float h, int r, int g, string tx){
		obj = Instantiate(ressim, Vector3.zero, Quaternion.identity, pr);
		objeGorseli (w,h,r);
		ClickEkle cE = obj.gameObject.AddComponent<ClickEkle>();
		cE.gNo = g;
		if(tx != string.Empty){
			obj.name = tx;
			Transform text = Instantiate(textt, Vector3.zero, Quaternion.identity, obj);
			text.localPosition = Vector3.zero; text.GetComponent<Text>().text = tx;
			text.GetComponent<Text>().rectTransform.sizeDelta = new Vector2(w,h);
		}
	}
	void butPrsEkle(Transform pr, float w, float h, int r, int g){
		// Hold button: PressEkle with pNo instead of a click code.
		obj = Instantiate(ressim, Vector3.zero, Quaternion.identity, pr);
		objeGorseli (w,h,r);
		PressEkle pE = obj.gameObject.AddComponent<PressEkle>();
		pE.pNo = g;
	}
	void objeGorseli(float w, float h, int r){
		// r below 100 picks ico[r]; otherwise res[r-100].
		if(r<100){
			obj.GetComponent<RawImage>().texture = ico[r];
		}else{obj.GetComponent<RawImage>().texture = res[r-100];}
		obj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(w,h);
		obj.localScale = Vector3.one;
	}
	void objTextSet(int x, int y, Color col, int fs, string fnt){
		// Styles the first Text under obj; 0 size or empty font keeps the current one.
		Text txt = obj.GetComponentInChildren<Text>();
		txt.transform.localPosition = new Vector3(x,y,0);txt.color = col;
		if(fs>0){txt.fontSize = fs;}
		if(fnt != string.Empty){txt.font=Resources.Load<Font>(fnt);}
	}
	void textEkle(Transform pr, int x, int y, int w, int h){
		// White, non-clickable label at (x,y), left in obj.
		obj = Instantiate(textt, Vector3.zero, Quaternion.identity, pr);
		obj.localPosition = new Vector3(x,y,0);
		obj.GetComponent<Text>().rectTransform.sizeDelta = new Vector2(w,h);
		obj.GetComponent<Text>().raycastTarget = false;
		obj.GetComponent<Text>().color = Color.white;
	}
	void butClcEkle(Transform pr, float w, float h, int g, int r){
		// Button from the butClc prefab with a ButClick code.
		obj = Instantiate(butClc, Vector3.zero, Quaternion.identity, pr);
		obj.GetComponent<ButClick>().gNo = g;
		obj.GetComponent<RawImage>().texture = ico[r];
		obj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(w,h);
		obj.GetComponentInChildren<Text>().rectTransform.sizeDelta = new Vector2(w,h);
	}
	void butTextSet(string tx, int x, int y, Color col, int fs, string fnt){
		Text txt = obj.GetComponentInChildren<Text>();
		txt.transform.localPosition = new Vector3(x,y,0);
		textSet(txt,tx,col,fs,fnt);
	}
	void spriteEkle(Transform pr, float w, float h, int r){
		// Non-clickable sprite image, left in obj.
		obj = Instantiate(immage, Vector3.zero, Quaternion.identity, pr);
		obj.GetComponent<Image>().sprite = spr[r];
		obj.GetComponent<Image>().raycastTarget = false;
		obj.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(w,h);
		obj.localScale = Vector3.one;
	}
	void panelEkle(Transform pr, float w, float h, int r){
		// Non-clickable panel from the pannel prefab, left in obj.
		obj = Instantiate(pannel, Vector3.zero, Quaternion.identity, pr);
		obj.GetComponent<Image>().sprite = spr[r];
		obj.GetComponent<Image>().raycastTarget = false;
		obj.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(w,h);
		obj.localScale = Vector3.one;
	}
	//OBJE ICINDEKILER
	void labTextSet(string tx, Color col, int fs, string fnt){
		// Styles the Text on obj itself.
		Text txt = obj.GetComponent<Text>();textSet(txt,tx,col,fs,fnt);
	}
	void textSet(Text t, string tx, Color cl, int fs, string fnt){
		// 0 size or empty font keeps the current one.
		t.text = tx;
		if(fs>0){t.fontSize = fs;}
		t.color = cl;
		if(fnt != string.Empty){
		t.font=Resources.Load<Font>(fnt);}//Resources Path
	}
	void labelTx(string ad, string tx){
		// The name-based helpers find only active objects, since they use GameObject.Find.
		objem(ad);
		obj.GetComponent<Text>().text = tx;
	}
	void buttonTx(string ad, string t){objem(ad);
		}
	void buttonR(string ad, int r){objem(ad);
		obj.GetComponent<RawImage>().texture = ico[r];
	}
	void buttonSet(string ad, int x, int y, float w, float h, int r){
		objem(ad);
		obj.localPosition = new Vector3(x,y,0);
		obj.GetComponent<RawImage>().texture = ico[r];
		obj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(w,h);
	}
	void buttonSet2(Transform tr, int x, int y, float w, float h, int r){
		obj = tr;
		obj.localPosition = new Vector3(x,y,0);
		obj.GetComponent<RawImage>().texture = ico[r];
		obj.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(w,h);
		obj.GetComponentInChildren<Text>().rectTransform.sizeDelta = new Vector2(w,h);
	}
	void buttonY(string ad, int y){
		// Only y is scaled by the screen factor.
		objem(ad);
		v3 = obj.localPosition;
		v3.y = dikeyiBul(y);
		obj.localPosition = v3;
	}
	void buttonX(string ad, float x){
		objem(ad);
		v3 = obj.localPosition;
		v3.x = x;
		obj.localPosition = v3;
	}
	void objePos(string ad, int x, int y){
		objem(ad);obj.localPosition = new Vector3(x,y,0);
	}
	void objPos(int x, int y){
		// x is kept and y scaled: with a factor of 0.9, (500,-160) becomes (500,-144).
		obj.localPosition = new Vector3(x,dikeyiBul(y),0);
	}
	void trnasPos(Transform tr, int x, int y){
		tr.localPosition = new Vector3(x,dikeyiBul(y),0);
	}
	float dikeyiBul(float y){
		return y * ekrKatSay;
	}
	void ekranKatsayisi(){
		// 1.0 at a 1280x800 screen; 2340x1080 gives 1382400/1872000 = 0.738.
		ekrKatSay = Screen.height*1280f/(Screen.width*800f);
	}
	void objem(string ad){
		obj = GameObject.Find(ad).transform;
	}
	void objAktif(string ad, bool a){GameObject.Find(ad).SetActive(a);}
	/***********************************************/
	/* Up dateda frame sayan fonksiyon FPS icin*/
	void frameSay(){
		// Once per elapsed second t3 holds that second's frame count and aHizi/0.36 is added to
		// topMt, so aHizi 72 adds 200.
		t1 = t1 + Time.deltaTime;
		t2 += 1;
		if(t1 > 1.0f){
			t3 = t2;t1 = 0;t2 = 0;
			topMt += aHizi/0.36f;
		}
	}
	/***********************************************/
	void kaydet(int n, int z){PlayerPrefs.SetInt("Kyt"+n,z);PlayerPrefs.Save();}
	/// <summary>
	/// Buffered until PlayerPrefs.Save; kaydet saves at once.
	/// </summary>
	void sKayit(int n, int z){PlayerPrefs.SetInt("Kyt"+n,z);}
	/// <summary>
	/// A missing key reads as 0, which makes first-launch values such as visit 1 work.
	/// </summary>
	int oku(int n){return PlayerPrefs.GetInt("Kyt"+n);}
	/***********************************************/
	/* CEKICI TUTUNCA SAGA GİT VEYA SOLA GİT */
	void GyroKontrol(){
		// Tilt gain falls linearly from 7 at rest to 1 at speed 20; acceleration 0.1 at rest aims
		// qq.cr2 at 0.45, at speed 20 at 0.064, easing 20% per step.
		float a = 7f;
		float b = 20f;//Kritik hiz
		ff = Input.acceleration.x*Mathf.Rad2Deg;
		if(ff>180){ff-=360;}
		ff = ff*((1-a)*Mathf.Min(aHizi,b)/b + a);
		ff = Mathf.Clamp(ff,-90,90);
		qq.cr2 = Mathf.LerpAngle(qq.cr2,ff/90,0.2f);
	}

	/***********************************************/
	void touchDireksiyon(){
		// Only the finger that began inside the wheel area steers; other touches are ignored by
		// fingerId, which starts at -3.
		if(gyr){return;}
		if(qq.ekrNo != 12){return;}
		foreach (Touch t in Input.touches){
			tp = tcPos(t.position);
			if(t.phase == TouchPhase.Began){
				if(icindeyse(dirAlan)){dirBegin = true;dirTcId = t.fingerId;
					dirTmpDeg = Vector2.Angle(Vector2.up, tp - dirAlan.center);
				}
			}else if(dirBegin && t.fingerId == dirTcId){
				dirBegin = dirBegin2(t);
				if(!gyr){dirKontrol();}
			}
		}
		dokunmaBittiginde();
	}
	bool dirBegin2(Touch t){
		if(t.phase == TouchPhase.Ended){return false;}
		if(t.phase == TouchPhase.Canceled){return false;}
		return true;
	}
	void dirKontrol(){
		// Vector2.Angle is unsigned, so the change is subtracted on the right half and added on
		// the left; 80% is applied outside a 20 px dead zone.
		float ff = Vector2.Angle(Vector2.up, tp - dirAlan.center);
		if(Vector2.Distance(tp,dirAlan.center) > 20){
			dirTmpDeg = ff - dirTmpDeg;
			dirTmpDeg *= 0.8f;
			if(tp.x > dirAlan.center.x){dirDeg -= dirTmpDeg;
			}else{dirDeg += dirTmpDeg;}
		}
		dirDeg = Mathf.Clamp(dirDeg,-maxAci,maxAci);		
		dirTmpDeg = ff;
		qq.cr2 = dirDeg/maxAci;
	}
	/***********************************************/
	void dokunmaBittiginde(){
		if(gyr){return;}
		// With no touch the wheel recentres: 250 degrees moves at rate 0.055 to about 236.
		if(!dirBegin){
			ff = 0.03f;
			// The return-to-center rate is 0.08 at center and 0.03 at full lock on either side.
			ff += 0.05f-0.05f*Mathf.Abs(dirDeg/maxAci);
			dirDeg = Mathf.LerpUnclamped(dirDeg,0f,ff);
			qq.cr2 = dirDeg/maxAci;
		}
	}
	/***********************************************/
	void tcAlanlariSet(){
		// Wheel square at 2% width and 60% height, 25% of width wide; 1920x1080 gives x 38.4, y
		// 648, side 480.
		dirTcId = -3;//-3 degeri baska parmaklarin dokunmasindan etkilenmemek icin yaziliyor.
		dirAlan = new Rect(ekx(2.0f),eky(60f),ekx(25f),ekx(25f));//Dire_1_alani
	}
	/***********************************************/
	/* GAZ FREN BASIP BIRAKINCA GOZUKEN TUS */
	void gazFrenAnimasyonu(){
		// Held buttons shrink 3% per step to 0.8 and grow back to about 0.97 once released.
		ff = gazBut.localScale.x;
		if(qq.prsGor[1]){
			if(ff>0.8){gazBut.localScale *= 0.97f;}
		}else if(ff<0.97){gazBut.localScale *= 1.03f;}
		ff = frenBut.localScale.x;
		if(qq.prsGor[2]){
			if(ff>0.8){frenBut.localScale *= 0.97f;}
		}else if(ff<0.97){frenBut.localScale *= 1.03f;}
	}
	/***********************************************/
	bool icindeyse(Rect r){if(r.Contains(tp)){return true;}return false;}
	/// <summary>
	/// Percent of screen width or height to pixels.
	/// </summary>
	float ekx(float x){return x*Screen.width/100f;}
	float eky(float y){return y*Screen.height/100f;}
	/// <summary>
	/// Flips y so screen points match dirAlan's top-left origin.
	/// </summary>
	Vector2 tcPos(Vector2 n){return new Vector2(n.x,Screen.height - n.y);}
	/***********************************************/
	/***********************************************/
	/* Tanitim Metinleri */
	void tanitimMetni(){
		// Pages 1-7 of the intro in the chosen language.
		if(tnt==1){if(dill == 1){
		str ="<color=#00ff00><size=34>T r u c k  S i m u l a t o r  T u r k e y</size></color>\nW e l c o m e !\nGet ready for the\ntruck driving experience\non Turkish roads!";//Simulator Game Name
		}else{str ="<color=#00ff00><size=34>T r u c k  S i m u l a t o r  T ü r k i y e</size></color>\nH o ş  g e l d i n i z !\nTürkiye yollarında taşımacılık\nkeyfini yaşamak için\nhazır olun...";}}//oyunun ismi
		if(tnt==2){if(dill == 1){
		str ="Complete your missions\nby delivering the cargo\nto target destinations.";
		}else{str ="Bir şehirden aldığınız yükü\nteslimatın yapılacağı şehre götürerek\ngörevinizi tamamlayın.";}}
		if(tnt==3){if(dill == 1){
		str ="You will be paid\nfor each delivery you complete.\n\nYour income depends on the\ncargo weight and trasportation distance.";
		}else{str = "Bu işin karşılığında\nbir kazanca sahip olacaksınız.\n\nKazanç miktarı yükün tonajına ve\ntaşıma mesafesine bağlıdır.";}}
		if(tnt==4){if(dill == 1){
		str ="You will see truck\nshowrooms at different locations\nwhere you can stop by\nand purchase new trucks.";
		}else{str ="Seyir sırasında yol kenarında\nTır galerileri göreceksiniz.\n\nBu galerileri gezerek beğendiğiniz\nçekiciyi satın alabilirsiniz.";}}
		if(tnt==5){if(dill == 1){
		str ="You will be navigated by blue\narrows at the intersection points.\n\nHowever, you can still prefer\ndifferent roads and make your own route by\nlooking at the map and navigation screen.";
		}else{str = "Yükünüz varsa, kavşaklarda\nnavigasyon oku sizi yönlendirecektir.\n\nAncak siz dilediginiz yolu seçebilir,\nrotanızı navigasyon ekranı ve\nana haritaya bakarak da bulabilirsiniz.";}}
		if(tnt==6){if(dill == 1){
		str ="We are continuously\nbuilding new roads and cities\nacross the country.";
		}else{str ="Türkiye genelinde\nyol inşa çalışmaları\ntüm hızıyla devam etmektedir.\nEksik bulunan yollar tamamlanacaktır.";}}
		if(tnt==7){if(dill == 1){
		str = "\n\nBuckle up and\n have fun!";
		}else{str = "\n\nYolunuz açık\n kazancınız bol olsun...";}}
		sadeceMetinA(str);
	}
	/* Mesaj Metni */
	void mesajMetni(int mn){
		// Ids with no case leave str as it was from the previous call.
		if(mn == 1){
			if(dill == 1){str = "<color=#cccc00>See Privacy Policy!</color>";
			}else{str = "<color=#cccc00>Gizlilik politikasını gör!</color>";}
		}
		if(mn == 2){
			if(dill == 1){str = "<color=#cccc00>Rate us!</color>";
			}else{str = "<color=#cccc00>Uygulamaya puan verin!</color>";}
		}
		if(mn == 3){
			if(dill == 1){str = "<color=#cccc00>Customize your ride.</color>\nGo to tuning garage?\n\n";
			}else{str = "<color=#cccc00>Çekicinizi zevkinize uydurun.</color>\nModifiye merkezine geç?\n\n";}
		}
		if(mn == 4){
			if(dill == 1){str = "<color=#cccc00>Watch Video, Earn Money!</color>\nYou can earn 2000 TL virtual money\nby watching a sponsor Ad video.\n\nWatch?";
			}else{str = "<color=#cccc00>Video İzle Puan Kazan!</color>\nBir sponsor videosu izleyerek\n2000 TL sanal para kazanabilirsiniz.\n\nVideoyu izle?";}
		}
		if(mn == 5){
			if(dill == 1){str = "<color=#1DCF00>You've just earned 2000 TL!</color>";
			}else{str = "<color=#1DCF00>2000 TL Kazandınız!</color>";}
		}
		if(mn == 6){
			if(dill == 1){str = "<color=#ff0000>Item purchased</color>\n";
			}else{str = "<color=#ff0000>Parça alındı</color>\n";}
			if(kazanc < 1){
				if(dill == 1){str += "You have no money left";
				}else{str += "Hiç paranız kalmadı";}
			}else{
				if(dill == 1){str += "Remaining money" + sf(kazanc);
				}else{str += "Kalan paranız" + sf(kazanc);}
			}
		}
		if(mn == 7){
			if(dill == 1){str ="<color=#cccc00>First cargo station\nis located ahead\non your right hand side.</color>";
			}else{str ="<color=#cccc00>İlk yük istasyonu\nbiraz ileride\nsağ tarafta yer almaktadır.</color>";}
		}
		if(mn == 8){
			if(dill == 1){str ="<color=#ff0000>Visit Showroom</color>\nTake a look at the trucks";
			}else{str ="<color=#ff0000>Galeriyi Gez</color>\nGalerideki çekicilere bir göz atın";}
		}
		if(mn == 9){
			if(dill == 1){str ="<color=#ff0000>Do you confirm to purchase\nthis truck for" + sf(arFiyati) + "?</color>";
			}else{str ="<color=#ff0000>" + sf(arFiyati) + " karşılığında\nBu çekiciyi almayı\nOnaylıyor musunuz?</color>";}
		}
		if(mn == 10){
			if(dill == 1){str = "<color=#ff0000>Item removed</color>\n";
			}else{str = "<color=#ff0000>Aksesuar kaldırıldı</color>\n";}
		}
		if(mn == 11){
			if(dill == 1){str = "<color=#ff0000>Done</color>\n";
			}else{str = "<color=#ff0000>İşlem tamamlandı</color>\n";}
		}
		if(mn == 15){
			string b = "<color=#ffff00>";string c = "</color>";
			if(dill == 1){str = "From: "+b+yuklemeYeri+c+" to: "+b+teslimYerim+c+" Cargo: "+b+yukAdi+c+"\n"+
			"Weight "+b+yukTon+c+" T. Distance "+b+yukMesKm+c+" Km\n"+
			"Income:"+b+sf(navlun)+c+"";
			}else{str = b+yuklemeYeri+c+"-"+b+teslimYerim+c+" Arası "+b+yukAdi+c+" Nakli\n"+
			"Ağırlık "+b+yukTon+c+" Ton. Mesafe "+b+yukMesKm+c+" Km\n"+
			"Bu işin getirisi:"+b+sf(navlun)+c+"";}
		}
		if(mn == 16){//%20 ceza 2501 = 500TL
			if(dill == 1){str = "<color=#ff0000>Cancel Delivery!</color><size=24>\n\n"+
			"If you cancel the current delivery,\n"+"you will be charged by \n"+
			"<color=#ff0000>"+((int)(navlun*0.2f)).ToString("### ###")+"</color> Tl fee.\n"+
			"Are you sure to cancel?</size>";
			}else{str = "<color=#ff0000>Dorse Yükününden Vazgeç!</color><size=24>\n\n"+
			"Mevcut yükünüzü teslimden\n"+"vazgeçmeniz halinde \n"+
			"<color=#ff0000>"+((int)(navlun*0.2f)).ToString("### ###")+"</color> Tl ceza ödersiniz.\n"+
			"Yükü bırakmak istediğinizden\nEmin misiniz?</size>";}
		}
		sadeceMetinA(str);	
	}
	/* Birlesik Metin */
	string birlesikMetin(int mn){
		// Label columns for the left side of the message window.
		if(mn == 1){// Yeni Yuk Aldiginizda
			if(dill > 0){str = birlestir("From:","To:","Cargo:","Weight:","Income:",string.Empty);
			}else{str = birlestir("Alınan yer:","Teslim yeri:","Yük içeriği:","Tonaj:","Getiri para:",string.Empty);}
		}
		if(mn == 2){// Yuk Teslimi Yaptiginizda
			if(dill > 0){str = birlestir("Location:","Damage fee:","Net earning:",string.Empty,string.Empty,string.Empty);
			}else{str = birlestir("Burası:","Yük Hasar Kesintisi:","Kazandığınız para:",string.Empty,string.Empty,string.Empty);}
		}
		if(mn == 3){// Zorunlu Yakit Aldiginda
			if(dill > 0){str = birlestir("Fuel taken:","Fuel charge:","Service fee",string.Empty,string.Empty,string.Empty);
			}else{str = birlestir("Alınan yakıt:","Yakıt bedeli:","Hizmet bedeli",string.Empty,string.Empty,string.Empty);}
		}
		if(mn == 4){// Yeni cekici almak istediginizde
			if(dill > 0){str = birlestir("Current cash :","Your Truck :","New Truck :","Remaining cash :",string.Empty,string.Empty);
			}else{str = birlestir("Mevcut paranız :","Çekicinizin değeri :","Alacağınız çekici :","Kalan paranız :",string.Empty,string.Empty);}
		}
		return str;
	}
	/* Baslik */
	string basliklar(int sn){
		// Every title is wrapped in red.
		string tx = string.Empty;
		if(sn == 1){if(dill == 1){tx = "NO FUEL";
			}else{tx = "YAKITINIZ BİTMİŞTİR";}
		}
		if(sn == 2){if(dill == 1){tx = "FUEL LEFT: ";
			}else{tx = "KALAN YAKITINIZ  ";}
		}
		if(sn == 3){if(dill == 1){tx = "TRANSACTION COMPLETED";
			}else{tx = "ÖDEME YAPILDI";}
		}
		if(sn == 4){if(dill == 1){tx = "Delivery Canceled";
			}else{tx = "Yükünüz Lavedildi";}
		}
		if(sn == 5){if(dill == 1){tx = "-";
			}else{tx = "-";}
		}
		if(sn == 6){if(dill == 1){tx = "Delivery completed!";
			}else{tx = "Yük Teslimi Yaptınız";}
		}
		if(sn == 7){if(dill == 1){tx = "You have a new cargo";
			}else{tx = "Yeni Bir Yük Aldınız";}
		}
		if(sn == 8){if(dill == 1){tx = "AUTOMATIC REFUELING";
			}else{tx = "ZORUNLU YAKIT ALIMI";}
		}
		if(sn == 9){if(dill == 1){tx = "Purchase New Truck";
			}else{tx = "Yeni Çekici Al";}
		}
		if(sn == 10){if(dill == 1){tx = "Not enough money";
			}else{tx = "Paranız yeterli değil";}
		}
		if(sn == 11){if(dill == 1){tx = string.Empty;
			}else{tx = string.Empty;}
		}
		return "<color=#ff0000>"+tx+"</color>";
	}
	/* Sozcukler */
	string sozcukler(int sn){
		// Ids with no case, such as 3, return str unchanged.
		if(sn == 1){if(dill == 1){str ="None";
			}else{str = "Yok";}
		}
		if(sn == 2){if(dill == 1){str ="Power: \nPrice: ";
			}else{str = "Güç: \nFiyat: ";}
		}
		if(sn == 4){if(dill == 1){str ="Gyro inactive";
			}else{str = "Gyro kapalı";}
		}
		if(sn == 5){if(dill == 1){str ="Gyro control";
			}else{str = "Gyro açık";}
		}
		if(sn == 6){if(dill == 1){str ="Language :";
			}else{str = "Dil :";}
		}
		if(sn == 7){if(dill == 1){str ="Loading...";
			}else{str = "Yükleniyor...";}
		}
		if(sn == 8){if(dill == 1){str = "Price:";
			}else{str = "Fiyatı:";}
		}
		if(sn == 9){if(dill == 1){str = "\n(Not enough money!)";
			}else{str = "\n(Paranız yeterli değil!)";}
		}
		if(sn == 10){if(dill == 1){str = "Existing item";
			}else{str = "Mevcut aksesuarınız";}
		}
		if(sn == 11){if(dill == 1){str = "Remove existing item";
			}else{str = "Mevcut aksesuarı kaldır";}			
		}
		return str;
	}
	/* Sadece Metin A */
	void sadeceMetinA(string tx){
		// Clears the two side columns.
		metinA.text = tx;metinB.text = string.Empty;metinC.text = string.Empty;
	}
	/***********************************************/
	/* Gelistiriciler icin calisiyor */
	void gelistirici(){
		// Desktop input: mouse steering, keys, hotkeys and, after F9, free camera flight.
		mouseKontrol();KlavyeKontrolu();
		if(Input.anyKeyDown){klavye2();}
		if(manuel){
			kto.localPosition += kto.up*qq.cr3*2f;kto.localPosition += kto.forward*qq.cr1*100f;
			kto.eulerAngles += Vector3.up*qq.cr2*50f;
			qq.cr1 = 0f;qq.cr2 = 0f;qq.cr3 = 0f;qq.dorsePos = kto.localPosition;
		}
	}
	void mouseKontrol(){
		// Mouse version of touch steering; releasing recentres 10% per frame.
		tp = tcPos(Input.mousePosition);
		if (Input.GetMouseButtonDown(0)){
			tp = tcPos(Input.mousePosition);
			if(icindeyse(dirAlan)){dirBegin = true;
				dirTmpDeg = Vector2.Angle(Vector2.up, tp - dirAlan.center);
			}
		}
		if (Input.GetMouseButtonUp(0)){dirBegin = false;}
		if(Input.GetMouseButton(0)){
			tp = tcPos(Input.mousePosition);
			if(dirBegin){dirKontrol();}
		}
		if(!dirBegin){dirDeg = Mathf.Lerp(dirDeg,0f,0.1f);}
	}
	/***********************************************/
	void KlavyeKontrolu(){
		// Throttle ramps 2 per second; steering rate scales by 0.8-0.007*speed with speed held
		// within 20-100, so 0.66 slow and 0.1 at 100.
		float ac = 2f*Time.deltaTime;
		if(Input.GetKey("up")){cr1(ac);
		}else if(Input.GetKey("down")){cr1(-ac);}else{qq.cr1 = 0f;}
		/*******/
		if(Input.GetKeyDown("up")){qq.prsGor[1] = true;}if(Input.GetKeyUp("up")){qq.prsGor[1] = false;}
		if(Input.GetKeyDown("down")){qq.prsGor[2] = true;}if(Input.GetKeyUp("down")){qq.prsGor[2] = false;}
		/*******/
		if(!manuel){
		ac *= 0.8f-0.007f*Mathf.Min(Mathf.Max(20f,aHizi),100f);}
		if(Input.GetKey("right")){cr2(ac);
		}else if(Input.GetKey("left")){cr2(-ac);}else{qq.cr2 *= 0.9f;}
		/*******/
		ac *= 5f;
		if(Input.GetKey("w")){cr3(ac);
		}else if(Input.GetKey("s")){cr3(-ac);}else{qq.cr3 = 0f;}
		/*******/
		if(Input.GetKey("a")){cr4(ac);
		}else if(Input.GetKey("d")){cr4(-ac);}else{qq.cr4 = 0f;}
		/*************************/
		if(Input.GetKey("z")){qq.cr8 = 1;
		}else if(Input.GetKey("c")){qq.cr8 = 2;//kavsak
		}else if(Input.GetKey("x")){qq.cr8 = 3;//sehir
		}else if(Input.GetKey("v")){qq.cr8 = 4;}//otoyol
	}
	/***********************************************/
	void cr1(float d){qq.cr1 = Mathf.Clamp(qq.cr1 + d,-1f,1f);}
	/// <summary>
	/// Each input is kept within -1 to 1.
	/// </summary>
	void cr2(float d){qq.cr2 = Mathf.Clamp(qq.cr2 + d,-1f,1f);}
	void cr3(float d){qq.cr3 = Mathf.Clamp(qq.cr3 + d,-1f,1f);}
	void cr4(float d){qq.cr4 = Mathf.Clamp(qq.cr4 + d,-1f,1f);}
	void cr5(float d){qq.cr5 = Mathf.Clamp(qq.cr5 + d,-1f,1f);}
	/***********************************************/
	void Arailceler(){
		// Clicking moves the target marker and stores its position as map data for the current
		// item; k writes the list into str; arrows step through the items.
		if (Input.GetMouseButtonDown(0)){
			ff = Input.mousePosition.y;if(ff < 80){return;}//ust paneli es geciyor.
			if(hedefiGosterBut){
				v3 = Input.mousePosition + new Vector3(-640,-400,0f);
				hedefiGosterBut.localPosition = v3;
				ilceX[alternatif] = ekrandanDataya(v3.x,revize.x);
				ilceZ[alternatif] = ekrandanDataya(v3.y,revize.y);
			}
		}
		if(Input.GetKeyDown("k")){ilceYerleriRevize();}
		/*******/
		if(Input.GetKeyDown("up")){ilceYeri(1);}if(Input.GetKeyDown("down")){ilceYeri(-1);}
		if(Input.GetKeyDown("right")){ilceYeri(10);}if(Input.GetKeyDown("left")){ilceYeri(-10);}
	}
	/// <summary>
	/// Inverse of posConvert for one axis.
	/// </summary>
	float ekrandanDataya(float d1, float d2){return (d1 - d2)/olcek;}
	void ilceYeri(int n){
		alternatif = Mathf.Clamp(alternatif + n,0,ilceN-1);
		hedefiGosterBut.localPosition = posConvert(new Vector2(ilceX[alternatif],ilceZ[alternatif]));
		str = ilceler[alternatif];
	}
	void araIlceler(){
		// Same tab-separated layout as the station list.
		TextAsset textInt = (TextAsset)Resources.Load("İlçeler/İlçeler");
		string[] lines = textInt.text.Split(new char[]{'\n'}, System.StringSplitOptions.RemoveEmptyEntries);
		int lineCount = lines.Length;
		ilceN = lineCount;
		ilceX = new float[lineCount];
		ilceZ = new float[lineCount];
		ilceler = new string[lineCount];
		for (int i=0; i<lineCount; i+=1)
		{
			string[] values = lines[i].Split('\t');
			ilceler[i] = values[0];
			ilceX[i] = float.Parse(values[1]);
			ilceZ[i] = float.Parse(values[2]);
		}
	}
	void ilceYerleriRevize(){
		// Tab-separated lines joined by CRLF with no trailing newline.
		str = string.Empty;
		for(int i=0; i<ilceN-1; i++){str += ilceler[i] +"\t"+ ilceX[i] + "\t" + ilceZ[i] + "\r\n";}
		str += ilceler[ilceN-1] +"\t"+ ilceX[ilceN-1] + "\t" + ilceZ[ilceN-1];
	}
	/***********************************************/
	void klavye2(){
		// tab sets code 104, end toggles gear, F9 frees the camera, u lifts the truck 5 up and 5
		// right and sets its roll to 90.
		if(Input.GetKeyDown("tab")){qq.gorNo = 104;}//galeri aktif
		if(Input.GetKeyDown("end")){qq.gorNo = 22;}
		if(Input.GetKeyDown(KeyCode.F9)){manuelGez();}
		if(Input.GetKeyDown("u")){
			Cekici.position += Vector3.up*5f+Cekici.right*5;
			v3 = obj.eulerAngles;v3.z = 90;
			Cekici.eulerAngles = v3;}
	}
	/***********************************************/
	void manuelGez(){
		// Detaches the camera for free flight with a marker cube and freezes the truck's physics.
		if(manuel){return;}
		manuel = true;kto.SetParent(null);
		ff = kto.localEulerAngles.y;
		kto.localEulerAngles = Vector3.up*ff;
		kto.tag = "Cars";
		GameObject kup = GameObject.CreatePrimitive(PrimitiveType.Cube);
		Destroy(kup.GetComponent<BoxCollider>());
		kup.transform.SetParent(kto);
		kup.transform.localPosition = Vector3.zero;
		kup.transform.localEulerAngles = Vector3.zero;
		Cekici.GetComponent<Rigidbody>().isKinematic = true;
	}
	/***********************************************/
	/* DORSE MERKEZI */
	void dorseMerkezi(){
		// Fits the guide to the loaded trailer's length, 2 above it.
		obj = GameObject.Find("DorseYuk").transform;
		ff = obj.GetComponentInChildren<DorseNitelikleri>().dorseBoyu;
		klavuz.localScale = new Vector3(1f,3f,ff);
		klavuz.localEulerAngles = obj.localEulerAngles;
		klavuz.localPosition = obj.localPosition + Vector3.up * 2f;
	}
	/***********************************************/
	/* YENI TEXTURE KODLAMA */
	void yeniTexture(){
		// Builds a 400x400 test pattern of 5-pixel blue and red columns with a 3-pixel white sine
		// line and shows it on the corner map.
		Texture2D texture = new Texture2D(400,400);
		for(int i = 0; i < texture.width; i++){
			for(int j = 0; j < texture.height; j++){
				if(i%10 <5){texture.SetPixel(i,j,Color.blue);
				}else{texture.SetPixel(i,j,Color.red);}
			}
		}
		for(int i = 0; i < texture.width; i++){
			int par = (int)(Mathf.Sin(i*0.02f)*140f);//GenislikSinüs dalgasini göstermek icin
			texture.SetPixel(i,90+par,Color.white);texture.SetPixel(i,91+par,Color.white);texture.SetPixel(i,89+par,Color.white);
		}
		texture.Apply(false);
		koseNaviBut.GetComponent<RawImage>().texture = texture;
	}
	/***********************************************/
	/* ekran artmasi içindir. Ziplamalari onler */
	void OnGUI()
    {
		// Draws the wheel ico[12] rotated by dirDeg around its centre while driving without gyro,
		// then restores the GUI matrix.
		if(level == 0){return;}
		if(qq.ekrNo == 12 && !gyr){
			GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,Vector3.one);
			Matrix4x4 oldMatrix = GUI.matrix;
			GUIUtility.RotateAroundPivot(dirDeg,dirAlan.center);
			GUI.DrawTexture(dirAlan,ico[12]);
			GUI.matrix = oldMatrix;
		}
	}
}

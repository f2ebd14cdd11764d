/*
 * Drives a Unity truck with its own power, gear and sound model on top of four WheelColliders, and
 * can hitch and release a trailer through a ConfigurableJoint. Start builds the body, wheel
 * pivots, meshes and gauges from the KamyonNitelikleri child in a fixed order. Only an aktif truck
 * also loads engine and horn audio, computes its top speed and adds the joint. Each FixedUpdate
 * measures speed and raycasts every wheel to place meshes, apply drive force and measure slope.
 * Unless the truck has rolled over, it then reads input, runs the engine states, shifts gears, and
 * updates brakes, steering, gauges and horn. Speed, fuel, throttle and input flags pass through
 * the qq component found on "AracOrganize".
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class AraciYapilandirIslet : MonoBehaviour {
	[HideInInspector]public int cekiciNo;
	[HideInInspector] public Transform tekerOn, tekerArka;
	/// <summary>
	/// TekerSayisi wheels get pivots and meshes, but only the first wcolSayisi (set to 4) get
	/// WheelColliders. Indices 0,1 are the front axle, 2,3 the rear and 4,5 an optional third axle,
	/// with even indices at negative x.
	/// </summary>
	private int TekerSayisi,TekerPlani,wcolSayisi;

	/// <summary>
	/// The per-wheel arrays share one index: WelPiv holds the collider and the ray origin, MesTrs
	/// is the visual mount that is moved to ground height and steered, and Mesh is the tyre that
	/// spins under it.
	/// </summary>
	private Transform[] MesTrs = new Transform[0],Mesh= new Transform[0];
	private Transform[] WelPiv = new Transform[0];
	private WheelCollider[] WelCol= new WheelCollider[0];
	private Transform direks,yakitG, hizG, devirG, stopObj;

	[Header("Teker ve Suspansiyon")]
	[Range(0f,1f)]
	public float radius;
	[Range(0f,1f)]
	public float yayBoyu;
	[Range(0f,1f)]
	public float targetPos;
	public float YayKuvveti;
	public float DmpKuvveti;

	[Header("Sürtünmeler")]
	public SurtunmeCurve DuzyonKavrama;
	public SurtunmeCurve YanalKavrama;
	[Header("Değişiklikleri uygula")]
	[Space(6)]
	public bool Guncelle = true;
	private int sayac;

	/// <summary>
	/// steerMax is the inner wheel's angle at full lock. motorKuvveti is the drive force applied
	/// per grounded wheel in Cekis, and frenKuv is the brake torque written to every collider.
	/// </summary>
	private float steerMax = 45f,motorKuvveti,frenKuv;
	private bool duur;int fisSay;
	private bool ileri;
	private float steerL, steerR;
	private float oran;
	private Rigidbody rbd;
	private int dorseDr;

	//Ses ayarlari
	private int clipNo;
	private AudioClip clip;
	private AudioSource motorSesi;
	private AudioSource kornaSesi;
	private AudioSource[] fiss;
	[Header("Ses pitch ayarı")]
	[Space(6)]
	[Range(0.1f,1f)]
	public float pitMin;
	[Range(0.1f,1f)]
	public float pitMax;
	[Header("Ses Optimize")]
	public float startZam;
	public float sesSuresi;
	public float fulTime;
	private float frekans;
	private float mDev,mDevGos;
	private float aKut,aGuc,kalanGuc,rgi;

	private float kuvvetFak;float ayt;
	/// <summary>
	/// mutHz is smoothed unsigned speed in km/h and ivm its per-step change as an acceleration.
	/// tmpHz is the previous mutHz, and araHz is the speed at the last upshift.
	/// </summary>
	private float mutHz,ivm,tmpHz,araHz;	
	/// <summary>
	/// vts is the current gear (from 1) and vhz its shift speed in km/h. devrildi is 0 on wheels, 1
	/// while the engine dies after tipping, and 2 up to 1000 while the truck lies over.
	/// </summary>
	private float egim,aciZ,devrildi,vhz=3f;private int vts=1;
	/// <summary>
	/// ara is the time since the last gear change, rising 0.012 per step; gazz is the throttle in
	/// -1..1, and drksyn is the steering input.
	/// </summary>
	private float ara,gazz,drksyn;
	private float mxHz;private int sesno=1;
	/// <summary>
	/// rbHizi is signed forward speed in m/s. hspHiz is the wheel speed the engine would give, used
	/// to spin the rear meshes when they slip.
	/// </summary>
	private float gucHzi,hizKatsayi,devirKatsayi,yakitKatsayi,rbHizi,hspHiz;
	private float[] tekHz;private float d1;
	private KamyonNitelikleri kNit;
	private Vector3 tUp;
	[HideInInspector]public bool aktif;private float carp;
	private float tempHz;
	ConfigurableJoint cj;
	qq qq;
	private int suspanSertligi;
	/// <summary>
	/// The order matters: rbd must exist before AracNitelikleriSet sets its centre of mass, the
	/// wheel count and radius must be read before wheels are built, and wheels must exist before
	/// they are placed.
	/// </summary>
	void Start () {
		kNit=GetComponentInChildren<KamyonNitelikleri>();
		qq=GameObject.Find("AracOrganize").GetComponent<qq>();
		AracRigitBody();
		AracNitelikleriSet();
		TekerYuklemeleriniYap();
		TekerleriKonumla();
		SurtunmeOnyuklemesi();
		gostergeDireksiyon();
		if (aktif){AracAktifseSet();}
	}
	/// <summary>
	/// This mass is also the unloaded base of aKut in maxHzHesapla, so changing it moves the top
	/// speed and every mass-scaled force.
	/// </summary>
	void AracRigitBody(){
		rbd=GetComponent<Rigidbody>();
		rbd.mass=7000f;
		rbd.drag=0.1f;
		rbd.angularDrag=0.2f;
		rbd.interpolation=RigidbodyInterpolation.Interpolate;
	}
	void devrildiCollider(){

	}
	/// <summary>
	/// The factors turn readings into needle degrees: hizKatsayi is degrees per km/h
	/// (GostergeHizYuz is the angle at 100 km/h), devirKatsayi is degrees per rpm (the angle at
	/// 3000), and yakitKatsayi is degrees per unit of fuel.
	/// </summary>
	void gostergeDireksiyon(){
		hizKatsayi=kNit.GostergeHizYuz/100f;
		devirKatsayi=kNit.GostergeDevirUcbin/3000f;
		yakitKatsayi=kNit.GostergeYakitMax/kNit.yakitDepo;
		direks= transform.GetChild(0).Find("Direksiyon");
		hizG=trans2("HizMerkez");
		devirG=trans2("DevirMerkez");
		yakitG=trans2("YakitMerkez");
		stopObj=trans("LightStop");
		stopObj.gameObject.SetActive(false);
	}
	Transform trans(string nm){return transform.GetChild(0).Find(nm);}
	/// <summary>
	/// The needle is child 0 of the named gauge centre.
	/// </summary>
	Transform trans2(string nm){
		Transform t=transform.GetChild(0).Find(nm);
		return t.GetChild(0);
	}
	/// <summary>
	/// comSet later overwrites this spring and damper once speed has changed by more than 5 km/h.
	/// targetPos stays at 70% of the travel.
	/// </summary>
	void AracNitelikleriSet(){
		TekerSayisi=kNit.tekerSayisi;
		TekerPlani=kNit.tekerPlani;
		YayKuvveti=300000f;
		DmpKuvveti=YayKuvveti*0.2f;
		rbd.centerOfMass=Vector3.up*-0.5f;
		radius=kNit.yariCap;
		yayBoyu=kNit.yayBoyu;
		targetPos=yayBoyu*0.7f;
	}
	/// <summary>
	/// Each call steps the stiffness level 1→2→3→4→1. Level 1 gives spring 100000, damper 5000 and
	/// 25% more travel; level 3 gives 300000 and 45000 with the base travel.
	/// </summary>
	void suspansiyonAyarla(int d){
		suspanSertligi++;
		if(suspanSertligi>4){suspanSertligi=1;}
		YayKuvveti=100000*suspanSertligi;
		DmpKuvveti=YayKuvveti*0.05f*suspanSertligi;
		yayBoyu=kNit.yayBoyu;
		if(suspanSertligi<2){yayBoyu=kNit.yayBoyu*1.25f;}
		else{yayBoyu=kNit.yayBoyu;}
		targetPos=yayBoyu*0.7f;
		suspansiyonSet();
	}

	void AracAktifseSet(){
		motorSesiYukle();
		KornaSesiYukle();
		guceBaglimaxHhiz();
		maxHzHesapla(0.3f,0f);
		DorseBaglantısıEkle();
	}
	/// <summary>
	/// mDev holds engine revs on a 0..1 scale. Starting at 0.06 lets the multiplicative rise in
	/// SendInput grow it, because a zero would stay zero.
	/// </summary>
	void motorStart(){
		mDev=0.06f;
		pitMin=kNit.pitchMin;
		motorSesi.Play();
	}
	/// <summary>
	/// With qq.start at 0, SendInput produces no drive force until start becomes 1 again.
	/// </summary>
	void motorStop(){
		qq.start=0;
		qq.dmn=0.2f;
		motorSesi.Stop();
	}
	/// <summary>
	/// Solo top speed grows with the square root of power: aracGucu 400 gives 46 + 3·20 = 106 km/h.
	/// </summary>
	void guceBaglimaxHhiz(){
		gucHzi=46f+3f*Mathf.Pow(kNit.aracGucu,0.5f);
	}
	/// <summary>
	/// gk scales usable power (0.3 solo, 1 with a trailer) and yuk adds load to the mass. With
	/// load, speed is 130·power/mass, softened above 75 and clamped to 50..gucHzi. For example,
	/// power 400 and yuk 20000 give aGuc 30000 and aKut 27000, a raw 144.4, about 120 after
	/// softening, clamped to 106.
	/// </summary>
	void maxHzHesapla(float gk,float yuk){
		aGuc=gk*kNit.aracGucu*75f;
		aKut=rbd.mass+yuk;
		if(yuk==0){
			mxHz=gucHzi;
		}else{
			mxHz=130f*aGuc/aKut;
			if(mxHz>75f){
				mxHz=75f+Mathf.Pow(mxHz-75f,0.9f);
			}
			mxHz=Mathf.Clamp(mxHz,50,gucHzi);
		}
	}
	/// <summary>
	/// For odd indices, the mesh children are turned 180° about the tyre's up axis. Every mesh is
	/// scaled to the diameter, 2·radius.
	/// </summary>
	void TekerYuklemeleriniYap(){
		tekHz=new float[TekerSayisi];
		Mesh=new Transform[TekerSayisi];
		MesTrs=new Transform[TekerSayisi];
		WelPiv=new Transform[TekerSayisi];
		wcolSayisi=4;
		WelCol=new WheelCollider[wcolSayisi];

		for(int i=0;i<TekerSayisi;i++){
			WelPiv[i] = new GameObject("Wheel" + i).transform;
			WelPiv[i].SetParent(transform);
			WelPiv[i].localEulerAngles=Vector3.zero;
			if(i<wcolSayisi){
				WelCol[i] = WelPiv[i].gameObject.AddComponent<WheelCollider> ();
				WelCol[i].brakeTorque = 1.0f;
				WelCol[i].motorTorque = 0f;
			}
			MesTrs[i]=new GameObject("MesTrs" + i).transform;
			MesTrs[i].SetParent(transform);
			MesTrs[i].localEulerAngles=Vector3.zero;
			if(i<2){
				Mesh[i] = Instantiate (tekerOn,Vector3.zero,Quaternion.identity);
			}else{
				Mesh[i] = Instantiate (tekerArka,Vector3.zero,Quaternion.identity);
			}//teker kaplamasi
			if(i%2>0){
				for(int k=0;k<Mesh[i].childCount;k++){
					Mesh[i].GetChild(k).RotateAround(Mesh[i].position,Mesh[i].up,180);
				}
			}

			Mesh[i].SetParent(MesTrs[i]);
			Mesh[i].localPosition=Vector3.zero;
			Mesh[i].localEulerAngles=Vector3.zero;
			Mesh[i].localScale = Vector3.one * radius * 2;
		}
	}
	/// <summary>
	/// oran is track width over wheelbase: wheels 0 to 1 span the axle, and wheels 1 to 3 run front
	/// to rear on one side. The steering code uses it to set the outer wheel's angle.
	/// </summary>
	void TekerleriKonumla(){
		AksSet(0,kNit.aks);
		AksSet(2,-kNit.aks);
		if(TekerSayisi>4){
			AksSet(4,kNit.aks3);
		}
		float boy1=(WelPiv[0].position-WelPiv[1].position).magnitude;
		float boy2=(WelPiv[1].position-WelPiv[3].position).magnitude;
		oran = boy1 / boy2;
	}
	/// <summary>
	/// The mounts start 0.15 below the pivots; TekerDikeyiDondurCekis moves them to the ground
	/// contact every step.
	/// </summary>
	void AksSet(int t,float aksZ){
		Vector3 kenar=new Vector3(-kNit.genislik,0f,aksZ);
		WelPiv[t].localPosition = kenar;
		MesTrs[t].localPosition=kenar-Vector3.up*0.15f;
		kenar=new Vector3(kNit.genislik,0f,aksZ);
		WelPiv[t+1].localPosition = kenar;
		MesTrs[t+1].localPosition=kenar-Vector3.up*0.15f;
	}
	/// <summary>
	/// Forward grip peaks at slip 0.4 and falls to half by 0.8. Sideways grip peaks at 0.2 and
	/// keeps 75% out to 4, with stiffness 2.9.
	/// </summary>
	void SurtunmeOnyuklemesi(){
		DuzyonKavrama=new SurtunmeCurve();
		YanalKavrama=new SurtunmeCurve();
		DuzyonKavrama.Tutunma=0.4f;
		DuzyonKavrama.TutunmaVal=1f;
		DuzyonKavrama.Kayma=0.8f;
		DuzyonKavrama.KaymaVal=0.5f;
		DuzyonKavrama.Israr=1f;

		YanalKavrama.Tutunma=0.2f;
		YanalKavrama.TutunmaVal=1f;
		YanalKavrama.Kayma=4f;
		YanalKavrama.KaymaVal=0.75f;
		YanalKavrama.Israr=2.9f;
	}
	/// <summary>
	/// Springs and friction are applied once, on the 11th FixedUpdate while Guncelle is set. The
	/// flag is then cleared, so Inspector edits are pushed by setting it again.
	/// </summary>
	void GuncelA(){
		sayac++;
		if(sayac>10){
			sayac=0;
			Guncelle=false;
			suspansiyonSet();
			TekerSürtünmeleriSet();
		} 
	}
	void suspansiyonSet(){
		JointSpring spr = new JointSpring();
		spr.spring = YayKuvveti;
		spr.damper = DmpKuvveti;
		spr.targetPosition = targetPos;
		for(int i=0;i<wcolSayisi;i++){
			WelCol[i].suspensionSpring = spr;
			WelCol[i].suspensionDistance = yayBoyu;
		}
	}
	/// <summary>
	/// Radius and travel are floored at 0.1 and 0.02; travel reaches the colliders only through
	/// suspansiyonSet.
	/// </summary>
	void TekerSürtünmeleriSet(){
		if(radius<0.1){ radius=0.1f; }
		if(yayBoyu<0.02){ yayBoyu = 0.02f; }
		for(int i=0;i<wcolSayisi;i++){
	        WelCol[i].mass = 1;
	        WelCol[i].radius = radius;
	        WelCol[i].wheelDampingRate=0.9f;
	        WelCol[i].forwardFriction=GetCurve(DuzyonKavrama);
	        WelCol[i].sidewaysFriction=GetCurve(YanalKavrama);
		}
	}
	/// <summary>
	/// Tutunma and TutunmaVal become the extremum slip and value, Kayma and KaymaVal the asymptote,
	/// and Israr the stiffness.
	/// </summary>
	WheelFrictionCurve GetCurve(SurtunmeCurve sc){
		WheelFrictionCurve fp=new WheelFrictionCurve();
        fp.extremumSlip=sc.Tutunma;
        fp.extremumValue=sc.TutunmaVal;
        fp.asymptoteSlip=sc.Kayma;
        fp.asymptoteValue=sc.KaymaVal;
        fp.stiffness=sc.Israr;
        return fp;
	}

	/// <summary>
	/// Once a hit has set carp above 1, carpismaSonrasi decays it by 20% per frame.
	/// </summary>
	void Update(){
		if(carp>1){carpismaSonrasi();}
	}
	/// <summary>
	/// Only objects tagged "Cars" count, including the trailer that DorseTut tags. With a trailer,
	/// damage grows 4 per m/s, so 5 m/s adds 20. A hit above 3 m/s while moving replaces all
	/// constraints with frozen X rotation; weaker hits reset carp.
	/// </summary>
	void OnCollisionEnter (Collision col){
		if(col.transform.tag=="Cars"){
			carp=col.relativeVelocity.magnitude;
			if(dorseDr>0){
				qq.hasar+=(int)(carp*4f);
			}
			if(carp>3f && qq.hiz>1f){rbd.constraints=RigidbodyConstraints.FreezeRotationX;}else{carp=0;}
		}
	}
	/// <summary>
	/// For example, carp runs 5 → 4 → 3.2 → 2.56 → 2.05 → 1.64, so the constraint is lifted on the
	/// fifth frame.
	/// </summary>
	void carpismaSonrasi(){
		carp*=0.8f;
		if(carp<2){
			carp=0f;rbd.constraints=RigidbodyConstraints.None;
		}
	}
	void FixedUpdate () {
		if(!aktif){return;}
		tUp=transform.up;
		// mutHz moves 10% per step toward |speed| in km/h. ivm is the step change ×50/3.6, which
		// is m/s² at a 0.02 s fixed step.
		rbHizi=Vector3.Dot(rbd.velocity,transform.forward);
		mutHz=Mathf.LerpUnclamped(mutHz,Mathf.Abs(rbHizi)*3.6f,0.1f);
		ivm=(mutHz-tmpHz)*50f/3.6f;
		tmpHz=mutHz;
		// Only when cekiciNo equals qq.arac does the truck write qq.hiz and read input in
		// SoforKontrolu. Without a trailer, it also sets qq.dorsePos one unit behind itself.
		if(cekiciNo==qq.arac){
			qq.hiz=Mathf.Lerp(qq.hiz,rbHizi*3.6f,0.5f);
			if(dorseDr==0){
				qq.dorsePos=transform.position-transform.forward;
			}
		}
		DevrilDogrul();
		TekerDikeyiDondurCekis();
		if(Guncelle)	{GuncelA();}
		// A rolled truck still gets wheel rays and overturn handling, but no input, brakes,
		// steering, gauges or horn.
		if(devrildi>0){return;}
		SoforKontrolu();
		frenUygula();
		DireksiyonAcilariniBulUygula();
		GostergeleriGuncelle();
		kornaCal();
		// comSet runs only on steps where qq.syc modulo 20 is 1.
		if(qq.syc%20==1){
			comSet();
		}
	}
	void kornaCal(){
		if(qq.prsGor[4]){
			if(!kornaSesi.isPlaying){kornaSesi.Play();}
		}else{
			if(kornaSesi.isPlaying){kornaSesi.Stop();}
		}
	}
	/// <summary>
	/// Fuel above 1 is consumed. When it first drops to 1 or less it is set to 0.4 with a warning.
	/// At 0.5 or less, throttle is cut and idle pitch sinks; once nearly stopped, fuel is set to 2
	/// and the engine restarts.
	/// </summary>
	void SoforKontrolu(){
		if(cekiciNo==qq.arac){
			oyuncuKontrolu();
		}
		if(qq.yakit>1){
			yakitTuketimi();
		}else{
			if(qq.yakit>0.5f){
				qq.gorNo=38;//yakıt azalıyor
				qq.yakit=0.4f;
			}else{
				if(gazz>0){gazz=0;}
				if(mDev<0.02){pitMin*=0.95f;}
				if(mutHz<0.3f){
					qq.gorNo=39;//yakıt bitti
					qq.yakit=2f;
					motorStart();
				}
			}

		}
		SendInput();
		// dorseDr above 1 counts down one per step, and at 1 the truck copies DorseYuk's world
		// rotation. The 16 set in DorseTut gives a 15-step delay.
		if(dorseDr>1){
			dorseDr--;
			if(dorseDr==1){
				Transform dorseYuk= GameObject.Find("DorseYuk").transform;
				transform.localEulerAngles=dorseYuk.eulerAngles;
			}
		}
	}

	/// <summary>
	/// duur and frenKuv are cleared every step, so braking lasts only while held. fisSay turns the
	/// stop light on at the first braking step and off when braking ends.
	/// </summary>
	void oyuncuKontrolu(){
		duur=false;
		frenKuv=0;
		if(qq.prsGor[1]){
			gazver();
		}else if(qq.prsGor[2]){
			frenyap();
		}else{
			gazz=0;qq.gaz=0;
		}
		if(duur&&fisSay==0){fisSay=1;stopObj.gameObject.SetActive(true);}
		if(fisSay>0){
			fisSay++;
			if(!duur){
				stopObj.gameObject.SetActive(false);
				fisSay=0;
			}
		}
		drksyn=qq.cr2;
	}

	/// <summary>
	/// Throttle moves by 0.04·qq.vitesYonu per step, so with a value of 1 full throttle takes 25
	/// steps.
	/// </summary>
	void gazver(){
		qq.gaz=1;
		gazz=Mathf.Clamp(gazz+qq.vitesYonu*0.04f,-1,1);
	}
	void frenyap(){
		duur=true;
		qq.gaz=-1;
	}
	/// <summary>
	/// qq.start works as an engine state. 1 begins cranking; 2 raises revs and switches to 3 above
	/// 0.7; 5 settles revs at 0.5, then moves to 6; 6 lets revs fall and stops the engine below
	/// 0.05. Every state but 3 holds a light brake and zero drive force.
	/// </summary>
	void SendInput () {
		if(qq.start==1){
			qq.start=2;
			mDev=0;
			motorStart();
			devirSesDuman(0.4f,0);
		}else if(qq.start==2){
			gazz=0;
			mDev*=1.01f;d1=0;
			if(mDev<0.1){d1=0.5f;}
			else if(mDev<0.6){//ilk basta atıyordu
				mDev*=1.03f;
			}
			if(mDev>0.7){
				qq.start=3;
				mDev=0.5f;
			}
			devirSesDuman(0.4f,d1);
		}else if(qq.start==5){
			mDev=Mathf.LerpUnclamped(mDev,0.5f,0.1f);
			if(Mathf.Abs(mDev-0.5f)<0.02){
				qq.start=6;
			}
			devirSesDuman(mDev*0.4f,0);
		}else if(qq.start==6){
			mDev=Mathf.LerpUnclamped(mDev,0,0.06f);
			devirSesDuman(mDev,0);
			if(mDev<0.05){
				motorStop();
			}
		}
		if(qq.start!=3){
			qq.gaz=0;qq.gaz=-1;
			frenKuv=0.1f;
			motorKuvveti=0;
			return;
		}
		// Spare power is 70% of aGuc plus 30% scaled by revs, reduced linearly to zero at
		// 1.2·mxHz, then less the slope load and a share of acceleration. For example, aGuc 9000,
		// mDev 0.5, mutHz 53 and mxHz 106 give 7650 × (1 − 53/127.2) ≈ 4460 before the deductions.
		kalanGuc=0.7f*aGuc;
		kalanGuc+=0.3f*aGuc*mDev;
		kalanGuc*=1f-(mutHz/(mxHz*1.2f));
		d1=mutHz/3.6f;
		rgi=aKut*d1*(Mathf.Sin(egim*Mathf.Deg2Rad));
		kalanGuc-=rgi;
		if(ivm>0f){
			kalanGuc-=aKut*ivm*0.001f;
		}
		if(kalanGuc<0){kalanGuc=0;}
		// An upshift needs speed above vhz, spare power above the slope load, and ara above 1.5 +
		// 0.3·vts. When moving backward, the gear is set back to 1 instead of ara being reset. A
		// downshift drops two gears (never below 1) when speed falls under 60% of vhz.
		if(mutHz>vhz&&kalanGuc>rgi&&ara>1.5+vts*0.3){
			vitesDegistir(1);
			if(rbHizi<0){vts=1;}else{ara=0;}
			araHz=mutHz;
		}else if(vts>1 && mutHz<vhz*0.6 && ara>1f) {
			ara=0.6f; vitesDegistir(-2);
		}
		ara+=0.012f;
		// Braking pushes against motion with 10000 + 200 per km/h, eased 20% under hard
		// deceleration. Under 2 km/h it hands over to collider brake torque.
		if(duur){
			mDev*=0.97f;
			motorKuvveti=-(Mathf.Sign(rbHizi))*(10000+mutHz*200);
			if(ivm<-8f){
				motorKuvveti*=0.8f;
			}
			if(mutHz<2){
				motorKuvveti=0;
				frenKuv=0.04f;
			}
		}else if(gazz!=0){
			// kuvvetFak adapts: it shrinks 3% per step when acceleration exceeds what spare power
			// allows, shrinks slowly above top speed, and grows once settled in gear below vhz.
			d1=kalanGuc/aKut;
			if(ivm>0.2f+d1*0.8f){
				kuvvetFak*=0.97f;
			}else if(mutHz>mxHz){
				kuvvetFak*=0.998f;
			}else if(ara>1f&&mutHz<vhz){
				kuvvetFak+=20f+mutHz+50f*d1;
			}
			// Force is zero when the slope load exceeds power. It scales with speed when throttle
			// opposes motion and is cut above the gear speed. Soon after a shift it is also cut
			// while speed stays above the speed at that shift.
			if(rgi>aGuc){
				motorKuvveti=0;
			}else if(gazz*rbHizi<-0.4){
				if(mutHz>1){
					mDev*=0.97f;
				}
				motorKuvveti=gazz*kuvvetFak*mutHz;
			}else if(mutHz>vhz){
				motorKuvveti=0;
			}else{
				motorKuvveti=gazz*kuvvetFak;
			}
			if(ara<1&&mutHz>araHz){
				motorKuvveti=0;
			}

			// Below 3 km/h the pitch torque scales with 3 − speed, times aKut with a trailer or
			// 10000 without.
			if(mutHz<3f && gazz*rbHizi>0f){
				//sıfırdan kalkışta rgit body üzerine fiziksel kuvvet uygularak istenilen haraketi garantiliyoruz.
				if(dorseDr>0){ d1=aKut;}else{d1=10000f;}
				rbd.AddTorque(transform.right*-gazz*(3f-mutHz)*d1);//x- la çökertme +x la uçma
			}
		}else{
			// When coasting, under 0.4 km/h the collider brake holds the truck. Under 3 km/h, a
			// force of 5000 per m/s against the motion stops it.
			motorKuvveti=0;
			if(mutHz<0.4){ //sayfiye hizi hicbirsey yoksa 1km/h. rgi deregin alti ise frenleme
				frenKuv=0.1f;//ara kavramamaktan kaynaklandı.araclar hareket etmiyordu.
			}else if(mutHz<3f){ //aracı frenleyip durduruyoruz
				motorKuvveti=-rbHizi*5000;
			}
			araHz=0;
		}
		// ileri tracks the direction of travel, and a sign change calls ilkHareket to reset the
		// force factor and gear. Backward speed must pass 0.4 m/s before ileri flips back.
		if(!ileri && rbHizi>0f){ilkHareket();}
		if(ileri && rbHizi<-0.4){ilkHareket();}
		motorSesiY();
		// For example, mDev 0.5, gazz 1 and vhz 10 give hspHiz 1.39 m/s.
		hspHiz=mDev*gazz*vhz/3.6f;
		if(float.IsNaN(motorKuvveti)){motorKuvveti=0;}
	}
	void ilkHareket(){
		ileri=!ileri;
		kuvvetFak=200;
		vts=0;
		vitesDegistir(1);
	}
	/// <summary>
	/// Gear speed grows by a third per gear: vts 1 gives 10 km/h, 2 gives 13.3, 3 gives 17.8 and 4
	/// gives 23.7.
	/// </summary>
	void vitesDegistir(int v){ vts+=v;
		if(vts<1){vts=1;}
		vhz=10*Mathf.Pow(1.333f,vts-1);
	}
	/// <summary>
	/// Revs follow speed relative to gear speed. When coasting they aim at mutHz/(1.2·vhz); when
	/// driving, at 0.8 + 0.2·ratio in first gear or 0.2 + 0.8·ratio otherwise. Right after a shift,
	/// revs fall 1% per step; once under 0.3, ara jumps to 1.
	/// </summary>
	void motorSesiY(){
		d1=0;
		if(gazz==0 && ara>1){			
			mDev=Mathf.Lerp(mDev,mutHz/(1.2f*vhz),0.03f);
			d1=-0.1f*mDev;
		}else if(gazz*rbHizi>-0.1f && ara>1){
			d1=0.2f;
			float gos=mutHz/vhz;
			if(vts==1){
				gos=0.8f+0.2f*gos;
			}else{
				gos=0.2f+0.8f*gos;
			}			
			mDev=Mathf.Lerp(mDev,gos,0.06f);
		}else if(ara<1 && mDev>0.3){
			mDev*=0.99f;
		}else if(ara<1 && mDev<0.3){
			ara=1;
		}
		devirSesDuman(1f,d1);
	}
	/// <summary>
	/// min scales the idle pitch and ex adds volume. For example, pitMin 0.5, pitMax 0.8, mDev 0.5
	/// and min 1 give pitch 0.9. qq.dmn follows revs plus 1.1.
	/// </summary>
	void devirSesDuman(float min,float ex){
		motorSesi.pitch=pitMin*min+pitMax*mDev;
		motorSesi.volume=Mathf.Lerp(motorSesi.volume,qq.camModu*0.5f*(0.4f+0.6f*mDev+ex),0.1f);
		qq.dmn=mDev+1.1f;
	}
	/// <summary>
	/// Each step, idle use grows with revs, driving adds speed × mass × |throttle|, and climbing
	/// adds mass × slope × speed; braking skips the driving term.
	/// </summary>
	void yakitTuketimi(){
		d1=0.00006f*(0.2f+mDev*0.8f);
		if(!duur){
			d1+=mutHz*aKut*Mathf.Abs(gazz)*0.00000000022f;
		}
		if(egim>0){
			d1+=0.000000002f*aKut*Mathf.Sin(egim*Mathf.Deg2Rad)*mutHz/3.6f;
		}
		qq.yakit-=d1;
	}
	/// <summary>
	/// The rev needle shows 700 + 3600·mDev rpm. It eases at 0.06 per step with gazz 0 and at 0.02
	/// with gazz 1.
	/// </summary>
	void GostergeleriGuncelle(){
		hizG.localEulerAngles=Vector3.forward*mutHz*hizKatsayi;
		mDevGos=Mathf.Lerp(mDevGos,(700f+mDev*3600f)*devirKatsayi,0.04f*(1f-gazz)+0.02f);
		devirG.localEulerAngles=Vector3.forward*mDevGos;
		yakitG.localEulerAngles=Vector3.forward*qq.yakit*yakitKatsayi;
	}

	/// <summary>
	/// Drive force comes from Cekis; the colliders get only frenKuv and qq.gaz as motor torque.
	/// </summary>
	void frenUygula(){
		for(int i=0;i<wcolSayisi;i++){
			WelCol [i].brakeTorque = frenKuv;
			WelCol [i].motorTorque = qq.gaz;
		}
	}

	/// <summary>
	/// aciZ is the roll magnitude. Past 50° the overturn sequence runs. Under 20°, devrildi becomes
	/// d·0.6 − 1 each step while the centre of mass eases down: 100 → 59 → 34.4 → 19.6 → 10.8 → 5.5
	/// → 2.3 → 0.4, where it resets to 0 and the engine restarts.
	/// </summary>
	void DevrilDogrul(){
		aciZ=Mathf.DeltaAngle(0,transform.eulerAngles.z);aciZ=Mathf.Abs(aciZ);
		if(devrildi>0){
			kuvvetFak=0;
			motorKuvveti=0;
			for(int i=0;i<wcolSayisi;i++){
				WelCol [i].brakeTorque =0f;
				WelCol [i].motorTorque =0f;
			}
		}
		if(aciZ>50f&&devrildi<2){
			if(devrildi<1){
				if(mDev<0.8){mDev*=1.02f;}else{devrildi=1;}
			}else{
				mDev*=0.98f;
			}devirSesDuman(1f,0);
			if(mDev<0.04f){
				devrildi=2;motorSesi.Stop();
				qq.dmn=0.2f;
			}		
		}
		if(devrildi>0 && aciZ<20){
			devrildi*=0.6f;devrildi--;
			rbd.centerOfMass=Vector3.Lerp(rbd.centerOfMass,-Vector3.up*0.7f,0.1f);
			if(devrildi<1){
				devrildi=0;motorStart();			
			}
		}
		if(devrildi>1){comAsagi();}
	}
	/// <summary>
	/// The centre of mass sinks 0.01 per step spent lying over. Past 134° of roll it also shifts
	/// sideways by the same amount, with the sign of 180 − z.
	/// </summary>
	void comAsagi(){
		if(devrildi<1000){devrildi++;}
		Vector3 com=Vector3.up*-0.01f*(devrildi-2);
		d1=(180-transform.eulerAngles.z);
		d1=Mathf.Sign(d1)*0.01f*(devrildi-2);
		if(aciZ>134f){
			com.x-=d1;
		}
		rbd.centerOfMass=Vector3.LerpUnclamped(rbd.centerOfMass,com,0.03f);
	}

	/// <summary>
	/// Retunes only when speed has moved more than 5 km/h since the last retune. At 50 km/h this
	/// gives spring 400000, damper 80000 and a centre of mass 0.07·√50 ≈ 0.49 below the origin.
	/// </summary>
	void comSet(){
		d1=Mathf.Abs(mutHz-tempHz);
		if(d1>5){
			tempHz=mutHz;
			float ayar=300000+mutHz*2000;
			YayKuvveti=ayar;
			DmpKuvveti=ayar*0.2f;
			suspansiyonSet();
			rbd.centerOfMass = Vector3.up*-0.07f*Mathf.Pow(mutHz, 0.5f) ;
		}
	}
	/// <summary>
	/// Each wheel casts down radius + 2·yayBoyu. A hit puts the mesh radius − distance from the
	/// pivot (radius 0.5 hit at 0.8 gives −0.3) and spins it with body speed, marked by 100 in d1.
	/// Slipping or airborne driven rear wheels follow hspHiz instead.
	/// </summary>
	void TekerDikeyiDondurCekis(){
		Vector3 PointF=Vector3.zero;
		Vector3 PointR=Vector3.zero;
		float eks=0;int dt=0;
		bool temas=false;
		RaycastHit hit = new RaycastHit();
		for (int i= 0;i<TekerSayisi;i++){
			if (Physics.Raycast (WelPiv[i].position, -tUp, out hit, radius+2f*yayBoyu)){
				temas=true;
				eks=-hit.distance+radius;
				d1=100;
				if(i>1 && !duur){
					float mhz = Mathf.Abs(rbHizi);
					if(Mathf.Abs(hspHiz)>mhz*1.3f && Mathf.Abs(motorKuvveti)>8000 && mhz<3f){d1=hspHiz;}
				}
				if(i==0){PointF=hit.point;}
				if(i==2){PointR=hit.point;}
			}else{
				temas=false;
				if(i<2){dt++;}else{dt+=3;}
				eks=-2f*yayBoyu;
				d1=0;
				if(i>1 && Mathf.Abs(motorKuvveti)>1){d1=hspHiz;}
			}
			MesTrs [i].localPosition = WelPiv[i].localPosition+Vector3.up * eks;
			if(d1==100){
				tekHz[i]=Mathf.Lerp(tekHz[i],rbHizi,0.3f);
			}else{
				tekHz[i]=Mathf.Lerp(tekHz[i],d1,0.1f);
			}
			// Rotation in degrees per step is speed·1.15/radius.
			Mesh[i].Rotate(tekHz[i]*1.15f/radius,0,0);
			if(temas){Cekis(i);}
		}
		// dt adds 1 per airborne front wheel and 3 per rear wheel, so dt < 1 means every wheel
		// touches.
		if(ara>1 && ara<1.2f && dt<1){
			//gezi takip ederken havaliyordu. Arkadan boyuna kuvvet uygulayarak havalanmayı engelliyoruz.
			rbd.AddForceAtPosition(tUp * aKut*0.4f, transform.position+transform.forward*2f);
		}
		// Slope comes from the contact points of wheels 0 and 2; if either ray missed, egim keeps
		// its last value.
		if(PointF==Vector3.zero){return;}
		if(PointR==Vector3.zero){return;}
		float hpMagnt=Vector3.Distance(PointF,PointR);
		float hYu=PointF.y-PointR.y;
		egim=Mathf.Asin(hYu/hpMagnt)*Mathf.Rad2Deg;
	}
	/// <summary>
	/// Force acts along the pivot's forward axis, one unit below the pivot. Pivots keep zero local
	/// rotation, so the force follows the truck's heading rather than the steered wheel. Each
	/// grounded wheel also adds 300 of downforce per km/h.
	/// </summary>
	void Cekis(int i){			
		//yokus asagi iken arac kontrol kaydettiginde hiz ve motor torku toplaniyor. Aracin durmasini engelliyordu
		if(ivm<0f&&!duur&&mutHz>20f){ // ani hiz dususu tuzla ve frenlemede korur.
			rbd.AddForce (transform.forward * -ivm*aKut*0.1f);
		}
		rbd.AddForceAtPosition(WelPiv[i].forward * motorKuvveti,WelPiv[i].position - tUp*1);
		rbd.AddForce (tUp * -mutHz * 300);//indirme kuvveti nedense hepten ekleniyor.
	}
	/// <summary>
	/// The inner wheel takes steerMax·input, and the outer one takes atan(1/(tan(90° − inner) +
	/// oran)). For example, 45° with oran 0.5 gives about 33.7°. With no input both decay 10% per
	/// step; the wheel shows −6 times their sum.
	/// </summary>
	void DireksiyonAcilariniBulUygula(){
		if(drksyn>0){
			steerR = steerMax*drksyn;
			steerL =Mathf.Rad2Deg* Mathf.Atan (1/(Mathf.Tan((90-steerR)*Mathf.Deg2Rad)+oran));
		}else if (drksyn < 0){
			steerL =	steerMax*drksyn;
			steerR = -Mathf.Rad2Deg*Mathf.Atan (1/(Mathf.Tan((90+steerL)*Mathf.Deg2Rad)+oran));
		}else if(drksyn==0){
			steerR*=0.9f;
			steerL*=0.9f;
		}
		d1=Mathf.LerpAngle(direks.localEulerAngles.z,-6f*(steerR+steerL),0.16f);
		direks.localEulerAngles=new Vector3(direks.localEulerAngles.x,direks.localEulerAngles.y,d1);
		AksDirAcisi();
	}
	void AksDirAcisi(){
		WelCol [0].steerAngle = steerL;
		MesTrs[0].localEulerAngles=Vector3.up*steerL;
		WelCol [1].steerAngle = steerR;
		MesTrs[1].localEulerAngles=Vector3.up*steerR;
	}
	/// <summary>
	/// The joint's motions stay at their default free state until DorseTut locks them.
	/// </summary>
	void DorseBaglantısıEkle(){ //Create the Joint at runtime using script
		cj = gameObject.AddComponent<ConfigurableJoint>();
		cj.autoConfigureConnectedAnchor=false;
	}
	/// <summary>
	/// Hitching finds "Dorse"+drsId, tags, renames and unparents it, turns its leg and disables the
	/// leg's collider. It then locks linear motion and limits pitch to ±9° and yaw to 100°. The
	/// trailer is aligned with the truck while the joint is set, then restored.
	/// </summary>
	public void DorseTut(){
		dorseDr=1;
		if(qq.drsId==110){
			qq.gorNo=0;
			dorseDr=16;//kepçe için
		}else{
			qq.gorNo=108;//hitch etmek icin
		}
		qq.dorBagPos=Vector3.up*1000f;//başagıtma
		maxHzHesapla(1f,qq.yukKg);
		GameObject dors = GameObject.Find("Dorse"+qq.drsId);
		dors.tag="Cars";
		dors.name = "DorseYuk";dors.transform.SetParent(null);
		dors.GetComponent<DorseYapilandirIslet>().dorseDr=20;
		Transform ayak =dors.transform.GetChild(0).Find("Ayak");
		ayak.localEulerAngles=new Vector3(0,90,80);
		ayak.GetComponent<BoxCollider>().enabled=false;
		Vector3 ea = dors.transform.eulerAngles;
		dors.transform.eulerAngles = transform.eulerAngles;
		cj.connectedBody = dors.GetComponent<Rigidbody>();
		cj.xMotion=ConfigurableJointMotion.Locked;
		cj.yMotion=ConfigurableJointMotion.Locked;
		cj.zMotion=ConfigurableJointMotion.Locked;
		cj.angularXMotion=ConfigurableJointMotion.Limited;
		cj.angularYMotion=ConfigurableJointMotion.Limited;
		cj.angularZMotion=ConfigurableJointMotion.Locked;
		SoftJointLimit lmt=new SoftJointLimit();
		lmt.limit=9f;
		cj.highAngularXLimit=lmt;
		lmt.limit=-9f;
		cj.lowAngularXLimit=lmt;
		lmt.limit=100f;
		cj.angularYLimit=lmt;
		comSet();
		dors.transform.eulerAngles=ea;
		qq.dorBoyu=dors.GetComponentInChildren<DorseNitelikleri>().dorseBoyu;
		// The trailer anchor sits half its length minus the king distance from its origin, and the
		// truck anchor sits at −0.7·aks.
		d1=0.5f*qq.dorBoyu-kNit.kingMesafesi;
		cj.anchor=(new Vector3(0,0,-0.7f*kNit.aks));
		cj.connectedAnchor=(new Vector3(0,-0.1f,d1));
	}
	/// <summary>
	/// Release reverses DorseTut: the trailer is renamed, untagged, made kinematic, parented to
	/// "Slots" and its leg restored, and every joint axis is freed.
	/// </summary>
	public void DorseBirak(){
		dorseDr=0;
		qq.gorNo=0;
		qq.dorBagPos=Vector3.up*1000f;
		maxHzHesapla(0.3f,0);
		ConfigurableJoint cj = gameObject.GetComponent<ConfigurableJoint> ();
		cj.connectedBody.name="DorseTes";
		cj.connectedBody.transform.tag="Untagged";
		cj.connectedBody.GetComponent<Rigidbody>().isKinematic=true;
		cj.connectedBody.transform.SetParent(GameObject.Find("Slots").transform);
		cj.connectedBody.GetComponent<DorseYapilandirIslet>().dorseDr=0;
		Transform ayak =cj.connectedBody.transform.GetChild(0).Find("Ayak");
		ayak.GetComponent<BoxCollider>().enabled=true;
		ayak.localEulerAngles=new Vector3(0,90,0);
		cj.connectedBody = null;
		cj.xMotion=ConfigurableJointMotion.Free;
		cj.yMotion=ConfigurableJointMotion.Free;
		cj.zMotion=ConfigurableJointMotion.Free;
		cj.angularXMotion=ConfigurableJointMotion.Free;
		cj.angularYMotion=ConfigurableJointMotion.Free;
		cj.angularZMotion=ConfigurableJointMotion.Free;
		comSet();
	}
	/// <summary>
	/// Same as DorseBirak, except that the trailer object is destroyed.
	/// </summary>
	public void DorseDestroy(){
		dorseDr=0;
		qq.gorNo=0;
		maxHzHesapla(0.3f,0);
		Destroy(cj.connectedBody.gameObject);
		cj.connectedBody = null;
		cj.xMotion=ConfigurableJointMotion.Free;
		cj.yMotion=ConfigurableJointMotion.Free;
		cj.zMotion=ConfigurableJointMotion.Free;
		cj.angularXMotion=ConfigurableJointMotion.Free;
		cj.angularYMotion=ConfigurableJointMotion.Free;
		cj.angularZMotion=ConfigurableJointMotion.Free;
		comSet();
	}

	void frenSesiYukle(){
		fiss=new AudioSource[2];
		sesSet(0);
		sesSet(1);
	}
	/// <summary>
	/// Builds a 3D one-shot source with clip tis1 or tis2.
	/// </summary>
	void sesSet(int i){
		fiss[i] = gameObject.AddComponent<AudioSource>();
		fiss[i].loop = false;
		fiss[i].playOnAwake = false;
		fiss[i].rolloffMode = AudioRolloffMode.Logarithmic;
		fiss[i].spread = 180f;
		fiss[i].spatialBlend = 1f;
		fiss[i].minDistance = 16f;
		fiss[i].maxDistance = 200f;
		fiss[i].clip = Resources.Load("Sesler/tis"+(1+i)) as AudioClip;
		fiss[i].pitch = 2f;
		fiss[i].volume =2f;
	}
	/// <summary>
	/// The engine clip is a segment of "motor"+clipNo cut with kNit's start and length. Pitch and
	/// volume start at 0 until revs drive them.
	/// </summary>
	void motorSesiYukle(){
		motorSesi = gameObject.AddComponent<AudioSource>();
		motorSesi.loop = true;
		motorSesi.playOnAwake = false;
		motorSesi.rolloffMode = AudioRolloffMode.Logarithmic;
		motorSesi.spread = 180f;
		motorSesi.spatialBlend = 1f;
		motorSesi.minDistance = 16f;
		motorSesi.maxDistance = 200f;
		clipNo=kNit.clipNo;
		pitMin=kNit.pitchMin;
		pitMax=kNit.pitchMax;
		startZam=kNit.sesStart;
		sesSuresi=kNit.sesTime;
		motorSesi.clip=sesBolumuYukle("Sesler/motor"+clipNo);
		motorSesi.pitch=0;
		motorSesi.volume=0;
	}
	/// <summary>
	/// The horn uses korna0 or korna1 with fixed segment offsets, depending on whether cekiciNo is
	/// 0.
	/// </summary>
	void KornaSesiYukle(){
		kornaSesi = gameObject.AddComponent<AudioSource>();
		kornaSesi.loop = true;
		kornaSesi.playOnAwake = false;
		kornaSesi.rolloffMode = AudioRolloffMode.Logarithmic;
		kornaSesi.spread = 180f;
		kornaSesi.spatialBlend = 1f;
		kornaSesi.minDistance = 16f;
		kornaSesi.maxDistance = 200f;
		if(cekiciNo==0){
			kornaSesiSet(0,0.08f,2.1665f);
		}else{
			kornaSesiSet(1,1.16f,0.47657f);
		}
	}
	void kornaSesiSet(int ksn,float sz,float ss){
		startZam=sz;
		sesSuresi=ss;
		kornaSesi.clip=sesBolumuYukle("Sesler/korna"+ksn);
		kornaSesi.volume=1f;
		kornaSesi.pitch=2;
	}
	/// <summary>
	/// Moves the segment start by 0.04 s and its length by 0.004 s per unit, then recuts horn clip
	/// sesno.
	/// </summary>
	void sesBolumuAl(int st,int tm){
		startZam+=st*0.04f;
		sesSuresi+=tm*0.004f;
		kornaSesi.clip=sesBolumuYukle("Sesler/korna"+sesno);
		kornaSesi.volume=1f;
		kornaSesi.pitch=2;
	}
	/// <summary>
	/// Cuts a clip of sesSuresi seconds starting at startZam, with the source's channels. Both are
	/// first clamped to fit inside the source clip.
	/// </summary>
	AudioClip sesBolumuYukle(string pat){
		AudioClip loadedClip =Resources.Load(pat) as AudioClip;
		fulTime=loadedClip.length;
		sesSuresi=Mathf.Clamp(sesSuresi,0.004f,fulTime);
		if(startZam+sesSuresi>fulTime){startZam=fulTime-sesSuresi;}
		if(startZam<0){startZam=0;}
		// GetData's offset is in sample frames: 44100 Hz and 0.5 s give 22050 frames and 22050 ×
		// channels floats.
		int frek=loadedClip.frequency;
		int uzunluk=(int)(frek*sesSuresi);
		AudioClip subclip =AudioClip.Create("SesParcasi",uzunluk,loadedClip.channels,frek,false);
		float[] data = new float[uzunluk*loadedClip.channels];
		loadedClip.GetData(data,(int)(frek*startZam));
		subclip.SetData(data,0);
		return subclip;
	}
	/// <summary>
	/// Fills the engine clip with a cosine of amplitude 5. Its step per sample, frekans, moves
	/// 0.0004 per unit of f within 0.02..0.04 radians.
	/// </summary>
	void sesYarat(int f){
		frekans+=0.0004f*f;
		frekans=Mathf.Clamp(frekans,0.02f,0.04f);
		int lenghtOfClip=motorSesi.clip.samples;
		float[] data = new float[lenghtOfClip];
		for (int i = 0; i < lenghtOfClip; i++) {
			data[i]=Mathf.Cos(i*frekans)*5;
		}
		//yaratılan sesi, gerektiğinde data pointine iletiyoruz...
		motorSesi.clip.SetData(data,0);
	}
	/// <summary>
	/// Copies stop − start seconds from start into a new one-channel clip.
	/// </summary>
	AudioClip MakeSubclip (AudioClip clip, float start, float stop) {
		int frequency = clip.frequency;
		float timeLength = stop - start;
		int samplesLength =(int)( frequency * timeLength);
		AudioClip newClip = AudioClip.Create ("SesParcası",samplesLength,1,frequency,false);
		float[] data = new float[samplesLength ];
		clip.GetData (data,(int)(frequency*start));
		newClip.SetData (data, 0);
		return newClip;
	}

	/// <summary>
	/// Keys a/d move the horn segment start, w/s change its length, and q/e switch horn clips.
	/// </summary>
	void gelistirici(){		
		if(Input.GetKeyDown("a")){ sesBolumuAl(-1,0);}
		if(Input.GetKeyDown("d")){ sesBolumuAl(1,0);}
		if(Input.GetKeyDown("w")){ sesBolumuAl(0,1);}
		if(Input.GetKeyDown("s")){ sesBolumuAl(0,-1);}
		if(Input.GetKeyDown("q")){ kornalar(-1);}
		if(Input.GetKeyDown("e")){ kornalar(1);}
	}
	/// <summary>
	/// sesno stays within 0..5, and the whole clip is loaded uncut.
	/// </summary>
	void kornalar(int sn){
		sesno=Mathf.Clamp(sesno+sn,0,5);
		kornaSesi.clip=Resources.Load("Sesler/korna"+sesno) as AudioClip;
		kornaSesi.pitch=1;
		kornaSesi.volume=1f;
	}
	void OnGUIi(){
		// Shows the stiffness level set by suspansiyonAyarla.
		GUI.Label(new Rect(24f,70f,400,340),"<size=20> Suspan: "+suspanSertligi+"</size>");
	}
}

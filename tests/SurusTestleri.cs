/*
 * Checks driving: the first and the resumed start, the big map, gas, brake, reverse, steering by
 * drag, tilt and keys, collision damage, rollover, lights, camera, fuel warnings, forced
 * refuelling and the horn. Tests set up the scene with Oyun.Basla or Oyun.Sahne1 and drive with
 * taps, holds and drags. They then read game state through Oyun.Q, private fields through
 * Oyun.Alan and lamp objects of the truck model through Acik. Held buttons are pressed with
 * Motor.Bas, advanced by a set count of Motor.Kareler frames and let go with Motor.Birak.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Trucks and driving: the scene-1 start, the big map, engine, gears, gauges, lights, camera and fuel.
/// </summary>
public class SurusTestleri {
	/// <summary>
	/// Transform.Find without a slash searches direct children only; a missing name returns null
	/// and the lookup throws. activeSelf is the object's own flag, whatever its parents' state.
	/// </summary>
	static bool Acik(string ad) => Oyun.Model.Find(ad).gameObject.activeSelf;

	[Fact]
	public void IlkZiyaretParaVeYakitVerirIstasyonuGosterir(){
		// With no preset keys, the first start grants 10000 under key 61 and 100 under key 62.
		Oyun.Basla(1);
		Oyun.Komut("wait 20");
		Assert.Equal(10000,Oyun.Kayit(61));
		Assert.Equal(100,Oyun.Kayit(62));
		Oyun.Sur();
		Oyun.Komut("wait 60");
		Assert.True(Oyun.Gorunur("İlk yük istasyonu"));
	}

	[Fact]
	public void SonrakiBaslangicKayittanDevamEder(){
		// Preset pairs stand in for a saved game; the truck, fuel, trailer and camera mode must be
		// rebuilt from them.
		Oyun.Basla(1,(10,3),(50,2),(52,1),(51,1),(54,5),(55,33),(61,12345),(62,200));
		Oyun.Komut("wait 20");
		Assert.NotNull(GameObject.Find("Cekici2"));
		// Precision 0 compares after rounding to whole numbers.
		Assert.Equal(200,Oyun.Q.yakit,0);
		Assert.True(GameObject.Find("DorseYuk").GetComponent<DorseYapilandirIslet>().dorseDr > 0);
		Assert.Equal(1,Oyun.Q.camModu);
		Oyun.Sur();
		Oyun.Komut("tap 26","wait 60");
		// The panel prints 12345 as "12 345 Tl".
		Assert.True(Oyun.Gorunur("İstanbul") && Oyun.Gorunur("Gıda") && Oyun.Gorunur("12 345 Tl"));
	}

	[Fact]
	public void BuyukHaritaKonumYonHedefVeKilometreGosterir(){
		Oyun.Sahne1(20000,300,(52,0),(51,0),(54,5),(55,33),(65,1234567));
		// The text expected for 1234567 preset under key 65.
		Assert.True(Oyun.Gorunur("0 0 1 2 3 4"));
		Transform cekiciYeri = Oyun.Alan<Transform>(Oyun.Menu,"cekiciYeriBut");
		// Marker position and heading are checked to one decimal place.
		Assert.Equal(-124.2f,cekiciYeri.localPosition.x,1);
		Assert.Equal(31.8f,cekiciYeri.localPosition.y,1);
		Assert.Equal(261.4f,cekiciYeri.GetChild(0).localEulerAngles.z,1);
		// Istanbul's junction on the map picture (olcek 0.0075, shifted by -31).
		Vector2 istanbul = GameObject.Find("YonetimMerkezi").GetComponent<Harita>().nodeList[33].pos*0.0075f + new Vector2(0,-31);
		// The target marker must lie within 1 unit of that point.
		Assert.True(Vector2.Distance(Oyun.Alan<Transform>(Oyun.Menu,"hedefiGosterBut").localPosition,istanbul) < 1f);
	}

	[Fact]
	public void GazHizlandirirViteslerGostergelerYakitVeDuman(){
		Oyun.Sahne1(20000,300,(50,1));
		Oyun.Komut("tap 29","wait 5");
		Assert.Equal(2,Oyun.Q.start);
		Oyun.Sur();
		AraciYapilandirIslet ayi = Oyun.Cekici.GetComponent<AraciYapilandirIslet>();
		// Engine pitch before accelerating; it must be higher after 700 steps of gas.
		float pitch = Oyun.Alan<AudioSource>(ayi,"motorSesi").pitch;
		Oyun.Tut(1,700);
		Assert.True(Oyun.Q.hiz > 15);
		Assert.True(Oyun.Gorunur(((int)Oyun.Q.hiz).ToString()));
		// More than two gears shifted, read from the private vts field.
		Assert.True(Oyun.Alan<int>(ayi,"vts") > 2);
		// Speed needle angle = mutHz × 1.2.
		Assert.Equal(Oyun.Alan<float>(ayi,"mutHz")*1.2f,Oyun.Model.Find("HizMerkez").GetChild(0).localEulerAngles.z,1);
		// Fuel needle angle = fuel × 90 / 500, e.g. 300 L gives 54°.
		Assert.Equal(Oyun.Q.yakit*90f/500f,Oyun.Model.Find("YakitMerkez").GetChild(0).localEulerAngles.z,1);
		Assert.True(Oyun.Alan<AudioSource>(ayi,"motorSesi").pitch > pitch);
		Assert.True(Oyun.Q.yakit < 300);
		ParticleSystem duman = GameObject.Find("Egzoz1").GetComponent<ParticleSystem>();
		Assert.Equal("Arac1",duman.transform.parent.name);
		// Emission = 50 × Clamp01(dmn − 1) + 1, so 1 at dmn ≤ 1 and 51 at dmn ≥ 2; dmn 1.5 gives
		// 26.
		Assert.Equal(50f*Mathf.Clamp01(Oyun.Q.dmn - 1f) + 1,duman.emissionRate,1);
		Assert.Empty(Motor.Hatalar);
	}

	[Fact]
	public void FrenYavaslatirStopLambasiYanar(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Oyun.Tut(1,400);
		float hiz = Oyun.Q.hiz;
		// pNo 2 is the brake. It is held 20 frames, and after release the stop lamp must go out
		// within 2 frames.
		PressEkle fren = Program.Gorunen<PressEkle>(c => c.pNo == 2);
		Motor.Bas(fren.gameObject);
		Motor.Kareler(20);
		Assert.True(Acik("LightStop"));
		Assert.True(Oyun.Q.hiz < hiz);
		Motor.Birak(fren.gameObject);
		Motor.Kareler(2);
		Assert.False(Acik("LightStop"));
	}

	[Fact]
	public void GeriVitesLambasiVeGeriGider(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		// Tap 22 toggles reverse, with direction −1 and the reverse lamp on.
		Oyun.Komut("tap 22");
		Assert.Equal(-1,Oyun.Q.vitesYonu);
		Assert.True(Acik("LightGeriVites"));
		Oyun.Tut(1,300);
		// Gas in reverse moves backwards, so speed falls below −3.
		Assert.True(Oyun.Q.hiz < -3);
		// Brakes for 300 steps before toggling reverse off.
		Oyun.Tut(2,300);
		Oyun.Komut("tap 22");
		Assert.False(Acik("LightGeriVites"));
	}

	[Fact]
	public void DokunmatikDireksiyonCevirir(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Oyun.Tut(1,300);
		float yaw = Oyun.Cekici.eulerAngles.y;
		PressEkle gaz = Program.Gorunen<PressEkle>(c => c.pNo == 1);
		Motor.Bas(gaz.gameObject);
		// With gas still pressed, a 30-step drag from (185,300) to (330,160) must steer right past
		// 0.1 and turn the truck more than 1°. DeltaAngle handles wrapping past 360.
		Oyun.Komut("drag 185 300 330 160 30");
		Assert.True(Oyun.Q.cr2 > 0.1f);
		Assert.True(Mathf.DeltaAngle(yaw,Oyun.Cekici.eulerAngles.y) > 1);
		Oyun.Komut("wait 200");
		// Once the drag ends, cr2 must return to 0 within two decimals.
		Assert.Equal(0,Oyun.Q.cr2,2);
	}

	[Fact]
	public void GyroIleEgimCevirir(){
		Oyun.Sahne1(20000,300);
		// Tap 23 enables the gyro; a tilt of 0.2 must steer past 0.5, and −0.2 past −0.5.
		Oyun.Komut("tap 23","tilt 0.2","tap 29","wait 30");
		Assert.True(Oyun.Q.cr2 > 0.5f);
		Oyun.Komut("tilt -0.2","wait 30");
		Assert.True(Oyun.Q.cr2 < -0.5f);
	}

	[Fact]
	public void GelistiriciModundaTuslarlaSurulur(){
		// Key 0 preset to 1 enables the keyboard controls.
		Oyun.Sahne1(20000,300,(0,1));
		Oyun.Sur();
		Oyun.Komut("key up 300");
		Assert.True(Oyun.Q.hiz > 5);
		Oyun.Tut(1,0);
		// The right arrow held 30 steps must steer past 0.3.
		Program.Komut("key right 30");
		Assert.True(Oyun.Q.cr2 > 0.3f);
	}

	[Fact]
	public void YukluykenSertCarpismaHasarVerir(){
		Oyun.Sahne1(20000,300,(52,0),(51,0),(54,5),(55,33));
		Oyun.Sur();
		Oyun.Tut(1,400);
		// A cube tagged Cars, 8 units ahead and 2 up, is hit at speed with a trailer attached and
		// must raise damage above 5.
		GameObject engel = GameObject.CreatePrimitive(PrimitiveType.Cube);
		engel.tag = "Cars";
		engel.transform.position = Oyun.Cekici.position + Oyun.Cekici.forward*8f + Vector3.up*2f;
		Oyun.Komut("wait 60");
		Assert.True(Oyun.Q.hasar > 5);
	}

	[Fact]
	public void DevrilinceMotorDururDogrulunucaCalisir(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		AudioSource motor = Oyun.Alan<AudioSource>(Oyun.Cekici.GetComponent<AraciYapilandirIslet>(),"motorSesi");
		// Rolling to 70° on z must stop the engine sound within 200 steps; levelling must restart
		// it within 30.
		Oyun.Cekici.eulerAngles = new Vector3(0,Oyun.Cekici.eulerAngles.y,70);
		Oyun.Komut("wait 200");
		Assert.False(motor.isPlaying);
		Oyun.Cekici.eulerAngles = new Vector3(0,Oyun.Cekici.eulerAngles.y,0);
		Oyun.Komut("wait 30");
		Assert.True(motor.isPlaying);
	}

	[Fact]
	public void FarlarSinyallerVeDortluler(){
		Oyun.Sahne1(20000,300,(52,0),(51,0),(54,5),(55,33));
		Oyun.Sur();
		DorseNitelikleri dorse = GameObject.Find("DorseYuk").GetComponentInChildren<DorseNitelikleri>();
		Oyun.Komut("tap 40");
		// Headlights must switch on both the truck and the trailer.
		Assert.True(Acik("LightFar") && dorse.lightFar.activeSelf);
		Oyun.Komut("tap 40");
		Assert.False(Acik("LightFar") || dorse.lightFar.activeSelf);
		Oyun.Komut("tap 43");
		// Polled because the lamp only has to be on at some step within 30.
		Assert.True(Oyun.Bekle(() => Acik("LightSinyalSag") && dorse.lightSinyalSag.activeSelf,30));
		Assert.False(Acik("LightSinyalSol"));
		// Past 0.8 to the right and back through the middle, the signal goes off.
		Oyun.Q.cr2 = 0.9f;Oyun.Komut("wait 1");
		Oyun.Q.cr2 = -0.1f;Oyun.Komut("wait 1");
		// sinyal 0 means neither side is on.
		Assert.Equal(0,Oyun.Alan<int>(Oyun.Menu,"sinyal"));
		Oyun.Komut("tap 42");
		// Tap 42 lights both sides.
		Assert.True(Oyun.Bekle(() => Acik("LightSinyalSag") && Acik("LightSinyalSol"),30));
	}

	[Fact]
	public void KameraGorunumuVeAynalar(){
		Oyun.Sahne1(20000,300);
		Transform ayna = Oyun.Alan<Transform>(Oyun.Menu,"ayna1");
		Assert.Equal(1,Oyun.Q.camModu);
		// Camera mode 1 keeps KTObjesi under the truck and the mirror ayna1 hidden.
		Assert.Equal(Oyun.Cekici,GameObject.Find("KTObjesi").transform.parent);
		Assert.False(ayna.gameObject.activeSelf);
		Oyun.Sur();
		// Tap 104 switches to mode 2, where the mirror shows; a second tap hides it.
		Oyun.Komut("tap 104","wait 2");
		Assert.Equal(2,Oyun.Q.camModu);
		Assert.True(ayna.gameObject.activeSelf);
		Oyun.Komut("tap 104","wait 2");
		Assert.False(ayna.gameObject.activeSelf);
	}

	[Fact]
	public void YakitUyarilariElliVeYirmiBeste(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Oyun.Bas(1);
		Oyun.Komut("wait 500");
		// Fuel is forced under each threshold. The warning shows truncated litres, e.g. 49.9 gives
		// 49, with two spaces before the number.
		Oyun.Q.yakit = 49.9f;
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("KALAN YAKITINIZ  49 LT"),300));
		Oyun.Komut("wait 300");
		Oyun.Q.yakit = 24.9f;
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("KALAN YAKITINIZ  24 LT"),300));
	}

	[Fact]
	public void YakitBitinceZorunluYakitIkiKatFiyatla(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Oyun.Bas(1);
		Oyun.Komut("wait 300");
		// Just above 1 L, the out-of-fuel message must appear within 300 steps.
		Oyun.Q.yakit = 1.01f;
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("YAKITINIZ BİTMİŞTİR"),300));
		// Gas is released and the brake held, then the forced-purchase notice is awaited.
		Oyun.Bas(1,false);
		Oyun.Bas(2);
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("ZORUNLU YAKIT ALIMI")));
		// 2 × 640 = 1280, twice 100 L at the 6.4 station price. Fuel becomes 100 and pitMin 0.4.
		Assert.Equal(20000 - 2*640,Oyun.Kayit(61));
		Assert.Equal(100,Oyun.Kayit(62));
		Assert.Equal(0.4f,Oyun.Alan<float>(Oyun.Cekici.GetComponent<AraciYapilandirIslet>(),"pitMin"),2);
	}

	[Fact]
	public void KornaBasiliykenCalar(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		AudioSource korna = Oyun.Alan<AudioSource>(Oyun.Cekici.GetComponent<AraciYapilandirIslet>(),"kornaSesi");
		// pNo 4 is the horn; it must play only while held.
		PressEkle b = Program.Gorunen<PressEkle>(c => c.pNo == 4);
		Motor.Bas(b.gameObject);Motor.Kareler(2);
		Assert.True(korna.isPlaying);
		Motor.Birak(b.gameObject);Motor.Kareler(2);
		Assert.False(korna.isPlaying);
	}
}

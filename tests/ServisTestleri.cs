/*
 * Checks fuel buying at the station, the showroom's truck purchase and its refusal when money is
 * short, the video reward, the two external links and the gyro toggle. Each test starts with
 * Oyun.Sahne1 and drives the game with scripted taps, holds and waits through Oyun.Komut. It then
 * compares saved keys read by Oyun.Kayit, private menu fields read by Oyun.Alan and visible texts
 * against values worked out from the Sahne1 arguments. Key 61 is always checked against the first
 * Sahne1 argument, and Oyun.Q.yakit against the second.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Fuel station, showroom, video reward, links and gyro.
/// </summary>
public class ServisTestleri {
	/// <summary>Moves the truck's front into an object of the road ahead (the fuel station or the showroom's entry).</summary>
	static void Gir(string ad){
		// Puts the pivot 4 units behind the target along the truck's current heading and 1.3
		// lower. The 2-step wait lets the game react before the caller checks anything.
		Oyun.Cekici.position = GameObject.Find(ad).transform.position - Oyun.Cekici.forward*4f + Vector3.down*1.3f;
		Oyun.Komut("wait 2");
	}

	[Fact]
	public void PetroldeYakitAlinirOdenir(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Gir("Petrol");
		// Bekle polls the condition for up to 50 steps instead of checking once; the row reads 0
		// litres and 0 paid next to the 6.4 price.
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("0 / 0 / 6.4"),50));
		float yakit = Oyun.Q.yakit;
		// Holding input 3 for 100 steps pumps 7 L, shown as 7 × 6.4 = 44.8 in the first field.
		Oyun.Tut(3,100);
		Assert.True(Oyun.Gorunur("44.8 / 7 / 6.4"));
		Oyun.Komut("tap 109");
		// Paying truncates 44.8 to 44. Fuel must rise by 7, and the range +6..+7 absorbs
		// truncating the float value, e.g. 300.4 gives 306..307.
		Assert.Equal(20000 - 44,Oyun.Kayit(61));
		Assert.InRange(Oyun.Kayit(62),(int)yakit + 6,(int)yakit + 7);
		// The price text must disappear within 100 steps, so the menu has closed.
		Assert.True(Oyun.Bekle(() => !Oyun.Gorunur("6.4"),100));
	}

	[Fact]
	public void PompaDepoDoluncaDururAzAlimOdenmez(){
		// Starts 2 L short of 400, so the pump must stop at 400 although it is held for 100 steps.
		Oyun.Sahne1(20000,398);
		Oyun.Sur();
		Gir("Petrol");
		Oyun.Tut(3,100);
		Assert.Equal(400,Oyun.Q.yakit);
		Oyun.Komut("tap 109");
		// Only the 2 L that were missing are paid.
		Assert.Equal(20000 - 12,Oyun.Kayit(61));
		// A fresh scene with only 2 steps of pumping; key 61 must stay at 20000.
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Gir("Petrol");
		Oyun.Tut(3,2);
		Oyun.Komut("tap 109");
		Assert.Equal(20000,Oyun.Kayit(61));
	}

	[Fact]
	public void PetroldenOdemedenCikilincaOdenirGaleriAcilir(){
		Oyun.Sahne1(300000,100);
		Oyun.Sur();
		// Instead of Gir, the truck is driven in: gas (1) held 1500 steps, then brake (2) 300
		// steps, and it must stop at the station.
		Oyun.Komut("hold 1 1500","hold 2 300");
		Assert.True(Oyun.Gorunur("0 / 0 / 6.4"));
		// Pumps 7 L, then drives off without tapping pay.
		Oyun.Komut("hold 3 100","hold 1 1500","hold 2 300","wait 100");
		// The exit charges the 7 L once and closes the fuel menu.
		Assert.Equal(300000 - 44,Oyun.Kayit(61));
		Assert.Equal(0,Oyun.Q.petrol);
		Assert.False(Oyun.Gorunur("6.4"));
		// After leaving, button 21 and the showroom prompt must be on screen.
		Assert.NotNull(Program.Gorunen<ClickEkle>(c => c.gNo == 21));
		Assert.True(Oyun.Gorunur("Galeriyi Gez"));
		// Taps into the showroom and through to its confirmation; arFiyati is read only once the
		// confirmation text shows.
		Oyun.Komut("tap 109","wait 60","tap 46","wait 40","tap 109","wait 40");
		Assert.True(Oyun.Gorunur("Onaylıyor musunuz?"));
		int fiyat = Oyun.Alan<int>(Oyun.Menu,"arFiyati");
		Oyun.Komut("tap 109","wait 40");
		// Start minus the 44 for fuel, plus the fixed 171000 credit, minus arFiyati.
		Assert.Equal(300000 - 44 + 171000 - fiyat,Oyun.Kayit(61));
	}

	[Fact]
	public void GalerideCekiciAlinir(){
		// Preset pairs put 5000 under key 65 and 1000 under key 66, so their sum can be checked
		// after buying.
		Oyun.Sahne1(500000,300,(50,1),(65,5000),(66,1000),(52,0),(51,0),(54,5),(55,33));
		PlayerPrefs.SetInt("Cus0",1);
		Oyun.Sur();
		Gir("GaleriGirisi");
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("Galeriyi Gez"),50));
		Oyun.Komut("tap 109","wait 40");
		// Five showroom trucks, GlCekici0 to GlCekici4, must exist.
		Assert.Equal(5,Enumerable.Range(0,5).Count(i => GameObject.Find("GlCekici" + i) != null));
		Assert.True(Oyun.Gorunur(" HP"));
		string ilk = Program.Metinler().First(m => m.Contains(" HP"));
		// After taps 47 and 45, the HP text must equal the first one again.
		Oyun.Komut("tap 47","wait 40","tap 45","wait 40");
		Assert.Equal(ilk,Program.Metinler().First(m => m.Contains(" HP")));
		// Price and new truck number are read from the menu before buying.
		int fiyat = Oyun.Alan<int>(Oyun.Menu,"arFiyati"), yeni = Oyun.Alan<int[]>(Oyun.Menu,"galCekNo")[0];
		Oyun.Komut("tap 46","wait 40");
		Assert.True(Oyun.Gorunur("Yeni Çekici Al"));
		Oyun.Komut("tap 109","wait 40","tap 109","wait 40");
		// Balance is 500000 + 228000 − price, e.g. a price of 200000 leaves 528000.
		Assert.Equal(500000 + 228000 - fiyat,Oyun.Kayit(61));
		Assert.Equal(yeni,Oyun.Kayit(50));
		// Key 65 resets to 0 and key 66 takes its value: 1000 + 5000 = 6000.
		Assert.Equal(0,Oyun.Kayit(65));
		Assert.Equal(6000,Oyun.Kayit(66));
		Assert.Equal(0,PlayerPrefs.GetInt("Cus0"));
		Assert.NotNull(GameObject.Find("Cekici" + yeni));
		Assert.Equal("DorseYuk",GameObject.Find("Cekici" + yeni).GetComponent<ConfigurableJoint>().connectedBody.name);
		Assert.Equal(12,Oyun.Q.ekrNo);
		// The new truck's own tank and trade-in value; its distance starts from 0.
		Assert.Equal(Oyun.Model.GetComponent<KamyonNitelikleri>().yakitDepo,Oyun.Alan<int>(Oyun.Menu,"yakDeposu"));
		// Trade-in is 95% truncated, e.g. a price of 200000 stores 190000.
		Assert.Equal((int)(fiyat*0.95f),Oyun.Alan<int>(Oyun.Menu,"mevArcDegeri"));
		// Driving 300 steps and tapping 21 must leave key 65 between 1 and 1000, counted up again
		// from 0.
		Oyun.Sur();
		Oyun.Tut(1,300);
		Assert.True(Oyun.Q.hiz > 5);
		Oyun.Komut("tap 21");
		Assert.InRange(Oyun.Kayit(65),1,1000);
		Assert.Empty(Motor.Hatalar);
	}

	[Fact]
	public void GalerideParaYetmezseAlinmazGeriDonulur(){
		// A balance of 1000 is below any showroom price here.
		Oyun.Sahne1(1000,300);
		Oyun.Sur();
		Gir("GaleriGirisi");
		Oyun.Komut("tap 109","wait 40");
		// The price text is coloured red when the truck is unaffordable.
		Assert.Contains("#ff0000",Oyun.Alan<Text>(Oyun.Menu,"metinC").text);
		Oyun.Komut("tap 46","wait 40");
		Assert.True(Oyun.Gorunur("Paranız yeterli değil"));
		Oyun.Komut("tap 109","wait 40");
		// The refusal leaves key 61 untouched.
		Assert.Equal(1000,Oyun.Kayit(61));
		Oyun.Komut("tap 110","wait 10");
		Assert.Equal(12,Oyun.Q.ekrNo);
		// Tap 110 returns to screen 12, with KTObjesi parented to the truck again.
		Assert.Equal(Oyun.Cekici,GameObject.Find("KTObjesi").transform.parent);
	}

	[Fact]
	public void VideoIzleyince2000TlKazanilir(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		// Right after tap 21, button 14 must be hidden; it is tapped only after tap 29 and another
		// tap 21.
		Oyun.Komut("tap 21","wait 5");
		Assert.Null(Program.Gorunen<ClickEkle>(c => c.gNo == 14));
		Oyun.Komut("tap 29","wait 5","tap 21","wait 5","tap 14","wait 30");
		Assert.True(Oyun.Gorunur("Video İzle Puan Kazan"));
		Oyun.Komut("tap 109","wait 5");
		Assert.True(Oyun.Gorunur("2000 TL Kazandınız"));
		// 20000 + 2000 = 22000.
		Assert.Equal(22000,Oyun.Kayit(61));
	}

	[Fact]
	public void PuanVerVeGizlilikAdresleriAcilir(){
		Oyun.Sahne1(20000,300);
		// Console output is redirected to a StringWriter during the taps, so the OpenURL lines can
		// be searched; the old writer is put back before asserting.
		StringWriter cikti = new StringWriter();
		TextWriter eski = System.Console.Out;
		System.Console.SetOut(cikti);
		// Taps 11 and 12 each open a confirmation that tap 109 accepts.
		Oyun.Komut("tap 11","wait 30","tap 109","wait 60","tap 12","wait 30","tap 109");
		System.Console.SetOut(eski);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.trucksim",cikti.ToString());
		Assert.Contains("OpenURL: https://trucksim.example/privacy-policy",cikti.ToString());
	}

	[Fact]
	public void GyroAcilirKapanirSimgesiDegisir(){
		Oyun.Sahne1(20000,300);
		RawImage gyro = GameObject.Find("Gyro").GetComponent<RawImage>();
		Texture2D[] ico = Oyun.Menu.ico;
		Oyun.Komut("tap 23");
		// Assert.Same compares references: ico[5] when on, ico[4] when off.
		Assert.Same(ico[5],gyro.texture);
		Assert.True(Oyun.Gorunur("Gyro açık"));
		// The notice must be gone within 60 steps.
		Oyun.Komut("wait 60");
		Assert.False(Oyun.Gorunur("Gyro açık"));
		Oyun.Komut("tap 23");
		Assert.Same(ico[4],gyro.texture);
		// Turning it off also disables Unity's Input.gyro.
		Assert.False(Input.gyro.enabled);
	}
}

using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game the way the example does: its scene builders, a save file of the test's own.
/// </summary>
public static class Oyun {
	static readonly string dosya = Path.Combine(Path.GetTempPath(),"oyun-testi-" + System.Environment.ProcessId + ".txt");
	static Oyun(){Sahneler.Kaydet();}

	/// <summary>
	/// A new start: the save holds only the given keys ("Kyt"+n = value).
	/// </summary>
	public static void Basla(int sahne, params (int n, int deger)[] kayit){
		File.Delete(dosya);
		PlayerPrefs.Dosya = dosya;
		PlayerPrefs.Yenile();
		foreach(var k in kayit){PlayerPrefs.SetInt("Kyt" + k.n,k.deger);}
		PlayerPrefs.Save();
		Yeniden(sahne);
	}
	/// <summary>
	/// A later start on the save as it is in its file.
	/// </summary>
	public static void Yeniden(int sahne){
		PlayerPrefs.Yenile();
		Random.InitState(7);
		Motor.Hatalar.Clear();
		Motor.SahneYukle(sahne);
		Motor.Kare();
	}
	public static void Komut(params string[] komutlar){foreach(string k in komutlar){Program.Komut(k);}}
	public static bool Gorunur(string metin) => Program.Metinler().Any(m => m.Contains(metin));
	public static int Kayit(int n){PlayerPrefs.Yenile();return PlayerPrefs.GetInt("Kyt" + n);}
	public static int Sahne => SceneManager.GetActiveScene().buildIndex;
	public static qq Q => GameObject.Find("AracOrganize").GetComponent<qq>();
	public static MenuYonet Menu => GameObject.Find("AracOrganize").GetComponent<MenuYonet>();
	public static Transform Cekici => GameObject.Find("Cekici" + Q.arac).transform;
	public static Transform Model => Cekici.GetChild(0);
	public static Vector3 Merkez => GameObject.Find("YonetimMerkezi").transform.position;
	/// <summary>A private field of one of the game's scripts.</summary>
	public static T Alan<T>(object o, string ad) => (T)o.GetType().GetField(ad,BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

	/// <summary>A later start in scene 1 with no cargo, the money and fuel given, and more keys.</summary>
	public static void Sahne1(int para, int yakit, params (int n, int deger)[] kayit){
		Basla(1,new[]{(10,1),(52,-1),(61,para),(62,yakit)}.Concat(kayit).GroupBy(k => k.Item1).Select(g => g.Last()).ToArray());
		Motor.Kareler(20);
	}
	/// <summary>Drive (29) and wait until the engine runs.</summary>
	public static void Sur(){
		Komut("tap 29");
		for(int i=0; i<200 && Q.start != 3; i++){Motor.Kare();}
		Assert.Equal(3,Q.start);
	}
	/// <summary>Runs frames until the condition holds, at most n.</summary>
	public static bool Bekle(System.Func<bool> kosul, int n = 3000){
		for(int i=0; i<n && !kosul(); i++){Motor.Kare();}
		return kosul();
	}
	/// <summary>Presses or releases a press-button (1 gas, 2 brake, 3 pump, 4 horn).</summary>
	public static void Bas(int p, bool bas = true){
		GameObject b = Program.Gorunen<PressEkle>(c => c.pNo == p).gameObject;
		if(bas){Motor.Bas(b);}else{Motor.Birak(b);}
	}
	/// <summary>Holds a press-button (1 gas, 2 brake, 3 pump, 4 horn) for n frames.</summary>
	public static void Tut(int p, int n) => Komut("hold " + p + " " + n);
	/// <summary>
	/// Takes the cargo of the n-th trailer in the yard of the spawn's city: 111, 47 n times, 46, then the truck
	/// is put under the trailer's front at the guide.
	/// </summary>
	public static void YukAl(int n){
		Sur();
		Cekici.position = GameObject.Find("Slots").transform.parent.parent.position + Vector3.up*0.2f;
		Assert.True(Bekle(() => Program.Gorunen<ClickEkle>(c => c.gNo == 111) != null,400));
		Komut("tap 111","wait 20");
		for(int i=0; i<n; i++){Komut("tap 47","wait 20");}
		Komut("tap 46","wait 20");
		Transform dorse = GameObject.Find("Dorse" + Q.drsId).transform;
		Cekici.rotation = dorse.rotation;
		Cekici.position = Q.dorBagPos + Cekici.forward + Vector3.up*(0.2f - Q.dorBagPos.y);
		Assert.True(Bekle(() => Alan<int>(Menu,"yukNo") > -1,100));
	}
	/// <summary>Brings the loaded truck to the destination's yard and the trailer into the delivery slot.</summary>
	public static void TeslimSlotunaGetir(){
		Tasi(Menu.stationList[Alan<int>(Menu,"ytsNo")].pos,0);
		Assert.True(Bekle(() => GameObject.Find("TeslimSlotu") != null,100));
		Transform slot = GameObject.Find("TeslimSlotu").transform, dorse = GameObject.Find("DorseYuk").transform;
		ConfigurableJoint cj = Cekici.GetComponent<ConfigurableJoint>();
		dorse.rotation = Cekici.rotation = slot.rotation;
		dorse.position = slot.position + Vector3.up*0.2f;
		Cekici.position = dorse.position + slot.rotation*(cj.connectedAnchor - cj.anchor);
	}
	/// <summary>Puts the truck at a map point (x, z), heading along the yaw.</summary>
	public static void Tasi(Vector2 harita, float yaw){
		Cekici.position = new Vector3(harita.x,0.2f,harita.y) + Merkez;
		Cekici.eulerAngles = Vector3.up*yaw;
		Cekici.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}
}

using System.IO;
using System.Linq;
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
}

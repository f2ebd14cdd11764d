using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part (loads scene 0, runs frames of 0.02 s) and takes typed commands,
/// one a line; after each it prints every visible text that changed.
/// </summary>
public static class Program {
	static readonly Dictionary<Component,string> gosterilen = new Dictionary<Component,string>();

	public static void Main(){
		Sahneler.Kaydet();
		Motor.SahneYukle(0);
		Motor.Kare();
		Yazdir();
		string satir;
		while((satir = Console.ReadLine()) != null){
			Komut(satir.Trim());
			Yazdir();
		}
		// The engine saves the preferences when the program quits.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// wait N | tap G | hold P N | drag X1 Y1 X2 Y2 N | key K N | tilt X | type T
	/// </summary>
	public static void Komut(string satir){
		string[] p = satir.Split(' ',StringSplitOptions.RemoveEmptyEntries);
		if(p.Length == 0){return;}
		int Sayi(int i) => int.Parse(p[i],CultureInfo.InvariantCulture);
		switch(p[0]){
			case "wait": Motor.Kareler(Sayi(1)); break;
			case "tap":
				GameObject d = Gorunen<ClickEkle>(c => c.gNo == Sayi(1))?.gameObject ?? Gorunen<ButClick>(c => c.gNo == Sayi(1))?.gameObject;
				if(d == null){Console.WriteLine("(no visible button " + p[1] + ")");return;}
				Motor.Bas(d);Motor.Birak(d);Motor.Kare();
				break;
			case "hold":
				PressEkle b = Gorunen<PressEkle>(c => c.pNo == Sayi(1));
				if(b == null){Console.WriteLine("(no visible button " + p[1] + ")");return;}
				Motor.Bas(b.gameObject);Motor.Kareler(Sayi(2));Motor.Birak(b.gameObject);
				break;
			case "drag":
				int n = Math.Max(2,Sayi(5));
				Vector2 a = new Vector2(Sayi(1),Sayi(2)), z = new Vector2(Sayi(3),Sayi(4));
				for(int i=0; i<n; i++){
					TouchPhase f = i == 0 ? TouchPhase.Began : i == n-1 ? TouchPhase.Ended : TouchPhase.Moved;
					Motor.Dokun(new Touch{position = a + (z - a)*((float)i/(n-1)),phase = f,fingerId = 0});
					Motor.Kare();
				}
				break;
			case "key":
				string tus = string.Join(" ",p.Skip(1).Take(p.Length-2));
				Motor.Tus(tus,true);Motor.Kareler(Sayi(p.Length-1));Motor.Tus(tus,false);Motor.Kare();
				break;
			case "tilt": Motor.Egim(float.Parse(p[1],CultureInfo.InvariantCulture)); break;
			case "type":
				InputField g = Gorunen<InputField>(c => true);
				if(g == null){Console.WriteLine("(no visible text field)");return;}
				g.text = satir.Length > 5 ? satir.Substring(5) : string.Empty;
				Motor.Kare();
				break;
			default: Console.WriteLine("wait N | tap G | hold P N | drag X1 Y1 X2 Y2 N | key K N | tilt X | type T"); break;
		}
	}

	/// <summary>
	/// On screen: active, not shrunk away, its rectangle reaching into the 1280x800 screen around the canvas' centre.
	/// </summary>
	public static bool Gorunur(Component c){
		Vector3 k = c.transform.position, o = c.transform.lossyScale;
		Vector2 y = c.transform is RectTransform r ? r.sizeDelta*0.5f : Vector2.zero;
		return c.gameObject.activeInHierarchy && Mathf.Abs(o.x) > 0.01f && Mathf.Abs(k.x) - y.x*Mathf.Abs(o.x) < 640 && Mathf.Abs(k.y) - y.y*Mathf.Abs(o.y) < 400;
	}
	public static T Gorunen<T>(Func<T,bool> uyan) where T : Component => Motor.Bul<T>().FirstOrDefault(c => Gorunur(c) && uyan(c));

	/// <summary>
	/// The visible texts and text fields, rich text tags left out.
	/// </summary>
	static IEnumerable<(Component c, string metin)> Yazilar(){
		foreach(Text t in Motor.Bul<Text>()){yield return (t,t.text);}
		foreach(InputField f in Motor.Bul<InputField>()){yield return (f,f.text);}
	}
	public static List<string> Metinler() => Yazilar().Where(y => Gorunur(y.c) && y.metin.Trim().Length > 0).Select(y => Sade(y.metin)).ToList();
	static string Sade(string t) => Regex.Replace(t,"<.*?>",string.Empty).Replace("\n"," / ");
	static void Yazdir(){
		foreach(var (c,metin) in Yazilar()){
			if(!Gorunur(c) || metin.Trim().Length == 0){continue;}
			if(gosterilen.TryGetValue(c,out string eski) && eski == metin){continue;}
			gosterilen[c] = metin;
			Console.WriteLine("  " + Sade(metin));
		}
	}
}

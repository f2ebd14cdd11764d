/*
 * Drives the customisation garage through the game's text commands and checks visible texts, save
 * keys and the part objects. Garaj opens the garage from a scene started by Oyun.Sahne1 and
 * returns the controller found under the display truck. Each test starts from its own fresh save,
 * and the assembly turns off parallel runs, because the save file and the scene objects are
 * shared.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The customisation garage: part groups, prices, fitting and removing, the plates and closing.
/// </summary>
public class GarajTestleri {
	/// <summary>
	/// The first tap must raise the confirmation prompt before the second tap. The controller is
	/// looked up under the display truck for the current truck index, so changing that index
	/// changes which object is found.
	/// </summary>
	static CustomPartsController Garaj(){
		Oyun.Komut("tap 15","wait 30");
		Assert.True(Oyun.Gorunur("Modifiye merkezine geç?"));
		Oyun.Komut("tap 109","wait 5");
		return GameObject.Find("GalCekici" + Oyun.Q.arac).GetComponentInChildren<CustomPartsController>();
	}

	[Fact]
	public void ParcaSecilirAlinirKaldirilir(){
		Oyun.Sahne1(50000,300);
		CustomPartsController cp = Garaj();
		Assert.Equal(new Vector3(0,-100,0),GameObject.Find("GalCekici0").transform.GetChild(0).position);
		Oyun.Komut("tap 71");
		Assert.Equal(cp.ruzgarlikTransform().position,GameObject.Find("KTObjesi").transform.position);
		Oyun.Komut("tap 87");
		Assert.True(Oyun.Gorunur("Fiyatı:") && Oyun.Gorunur("500 Tl"));
		Assert.True(cp.gruplar[0].parcalar[0].activeSelf);
		Oyun.Komut("tap 89","wait 20");
		Assert.True(Oyun.Gorunur("Parça alındı"));
		// Buying takes the shown price of 500, so save key 61 drops from 50000 to 49500, and Cus0
		// turns from 0 to 1.
		Assert.Equal(49500,Oyun.Kayit(61));
		Assert.Equal(1,PlayerPrefs.GetInt("Cus0"));
		Assert.Null(Program.Gorunen<ClickEkle>(c => c.gNo == 89));
		Oyun.Komut("tap 71","tap 86");
		Assert.True(Oyun.Gorunur("Mevcut aksesuarı kaldır"));
		Oyun.Komut("tap 89","wait 20");
		Assert.True(Oyun.Gorunur("Aksesuar kaldırıldı"));
		// Removing a part refunds nothing: the money stays at 49500 while Cus0 goes back to 0.
		Assert.Equal(49500,Oyun.Kayit(61));
		Assert.Equal(0,PlayerPrefs.GetInt("Cus0"));
		Oyun.Komut("tap 72","tap 87","tap 88");
		Assert.DoesNotContain(cp.gruplar[1].parcalar,p => p.activeSelf);
	}

	[Fact]
	public void FiyatKodlariVeYetmeyenPara(){
		Oyun.Sahne1(1000,300,(0,0));
		PlayerPrefs.SetInt("Cus1",2);
		Garaj();
		// Group 2 has three guards, the second fitted: the third, none (removal), the first, the fitted one.
		Oyun.Komut("tap 72");
		foreach(int kod in new[]{2500,-1,1000,0}){
			Oyun.Komut("tap 87");
			Assert.Equal(kod,Oyun.Alan<int>(Oyun.Menu,"cusFiyati"));
		}
		Oyun.Komut("tap 73","tap 87","tap 87","tap 87");
		Assert.Equal(-2,Oyun.Alan<int>(Oyun.Menu,"cusFiyati"));
		Oyun.Komut("tap 75","tap 87");
		// With 1000 money the 2500 part cannot be bought, so the price line carries the warning
		// and no button with gNo 89 is shown.
		Assert.True(Oyun.Gorunur("2 500 Tl / (Paranız yeterli değil!)"));
		Assert.Null(Program.Gorunen<ClickEkle>(c => c.gNo == 89));
	}

	[Fact]
	public void PlakaYazisiSaklanir(){
		Oyun.Sahne1(50000,300);
		Garaj();
		Oyun.Komut("tap 73");
		Assert.Null(Program.Gorunen<InputField>(f => true));
		Oyun.Komut("tap 87","type ANKARA 06","tap 89","wait 20");
		// Restarting reloads scene 1 from the save file, so the plate text can only come back
		// through what was saved.
		Oyun.Yeniden(1);
		Oyun.Komut("wait 20");
		Garaj();
		Oyun.Komut("tap 73");
		Assert.Equal("ANKARA 06",Program.Gorunen<InputField>(f => true).text);
	}

	[Fact]
	public void KapatincaCekicideSadeceTakilanlarKalir(){
		Oyun.Sahne1(50000,300);
		Garaj();
		Oyun.Komut("tap 71","tap 87","tap 87","tap 89","wait 20","tap 90","wait 20");
		// After closing, the display truck is gone, and only the fitted part 0_1 stays under the
		// driven truck's model; the parts not fitted are removed, not just hidden.
		Assert.Null(GameObject.Find("GalCekici0"));
		CustomPartsController cp = Oyun.Cekici.GetComponentInChildren<CustomPartsController>();
		Assert.Equal(Oyun.Model,cp.transform.parent);
		Assert.Single(Enumerable.Range(0,Oyun.Model.childCount),i => Oyun.Model.GetChild(i).GetComponent<CustomPartsController>() != null);
		Transform parcalar = cp.transform;
		Assert.True(parcalar.Find("Parca0_1").gameObject.activeSelf);
		Assert.Null(parcalar.Find("Parca0_0"));
		Assert.Null(parcalar.Find("Parca1_0"));
		Assert.Equal(Oyun.Cekici,GameObject.Find("KTObjesi").transform.parent);
		Assert.Equal(11,Oyun.Q.ekrNo);
	}
}

/*
 * Checks the cargo cycle: the starting station's yard and its trailers, choosing and attaching a
 * load, the junction arrow, the mini map, and delivery pay with its capped damage deduction. It
 * also checks cancelling a load, the periodic save, and rebuilding a yard after driving away and
 * back. Tests read, and sometimes overwrite in place, the menu's private arrays through Oyun.Alan.
 * They move the truck with Oyun.Tasi or by setting its transform, and take or deliver loads with
 * Oyun.YukAl and Oyun.TeslimSlotunaGetir.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Map, station yards, cargo, navigation, delivery, cancelling and the periodic save.
/// </summary>
public class YukTestleri {
	[Fact]
	public void IstasyondaYukSecilirAlinirVeBaglanir(){
		Oyun.Sahne1(20000,300);
		Transform slots = GameObject.Find("Slots").transform;
		Assert.Equal("Ist1",slots.parent.parent.name);
		Oyun.Komut("wait 50");
		// After 50 steps the yard holds 4 to 9 trailers, and dorSys must match the count.
		int dorse = Motor.Bul<DorseYapilandirIslet>().Count;
		Assert.InRange(dorse,4,9);
		Assert.Equal(dorse,Oyun.Alan<int>(Oyun.Menu,"dorSys"));
		Oyun.Sur();
		Oyun.Cekici.position = slots.parent.parent.position + Vector3.up*0.2f;
		// Parked in the yard, the truck waits up to 400 steps for button 111.
		Assert.True(Oyun.Bekle(() => Program.Gorunen<ClickEkle>(c => c.gNo == 111) != null,400));
		Oyun.Komut("tap 111","wait 20");
		Assert.True(Oyun.Gorunur("Ankara-"));
		string ilk = Program.Metinler().First(m => m.Contains("Ankara-"));
		Oyun.Komut("tap 47","wait 20");
		string ikinci = Program.Metinler().First(m => m.Contains("Ankara-"));
		// Tap 47 must change the offer text; the regex checks its weight, distance and pay format.
		Assert.NotEqual(ilk,ikinci);
		Assert.Matches("Ağırlık [0-9]+ Ton. Mesafe [0-9]+ Km / Bu işin getirisi: .*Tl",ikinci);
		Oyun.Komut("tap 46","wait 20");
		Assert.True(GameObject.Find("JointOku") != null);
		Transform dorseT = GameObject.Find("Dorse" + Oyun.Q.drsId).transform;
		Oyun.Cekici.rotation = dorseT.rotation;
		// Aligns with the trailer and puts the truck one unit forward of dorBagPos. Its height is
		// 0.2 + forward.y, because dorBagPos.y cancels out.
		Oyun.Cekici.position = Oyun.Q.dorBagPos + Oyun.Cekici.forward + Vector3.up*(0.2f - Oyun.Q.dorBagPos.y);
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("Yeni Bir Yük Aldınız"),100));
		// Attaching renames the trailer to DorseYuk.
		Assert.Equal("DorseYuk",dorseT.name);
		Oyun.Komut("tap 26","wait 60");
		// The map names the station at the index stored under key 55.
		Assert.True(Oyun.Gorunur(Oyun.Menu.stationList[Oyun.Kayit(55)].name));
		Assert.True(Oyun.Gorunur(" Km"));
		Assert.Empty(Motor.Hatalar);
	}

	[Fact]
	public void SonDorseKalincaSahaDoluSayilir(){
		Oyun.Sahne1(20000,300);
		Oyun.Komut("wait 50");
		int[] dorseler = Oyun.Alan<int[]>(Oyun.Menu,"dorseler");
		// Edited in place, so this relies on Alan returning the menu's own array. Every entry
		// except the first and last becomes −1.
		for(int i=1; i<dorseler.Length-1; i++){dorseler[i] = -1;}
		// Taking the load at index 0 leaves one trailer, and yukSahasi must be true.
		Oyun.YukAl(0);
		Assert.True(Oyun.Alan<bool>(Oyun.Menu,"yukSahasi"));
	}

	[Fact]
	public void SahadaDorseKalmayincaYukSecilmez(){
		Oyun.Sahne1(20000,300);
		Oyun.Komut("wait 50");
		int[] dorseler = Oyun.Alan<int[]>(Oyun.Menu,"dorseler");
		// This time only index 0 is left, and it is taken.
		for(int i=1; i<dorseler.Length; i++){dorseler[i] = -1;}
		Oyun.YukAl(0);
		// Cancels the load (28, then 109 to confirm) and starts again; with an empty yard, key 52
		// stays −1 and button 111 never appears.
		Oyun.Komut("tap 21","wait 5","tap 28","wait 30","tap 109","wait 200","tap 29","wait 300");
		Assert.Equal(-1,Oyun.Kayit(52));
		Assert.Null(Program.Gorunen<ClickEkle>(c => c.gNo == 111));
	}

	[Fact]
	public void KavsaktaOkHedefeGidenYoluGosterir(){
		// From Edirne to Ankara: Thrace is left through Istanbul and Kocaeli (node 40).
		Oyun.Sahne1(20000,300,(52,0),(51,0),(54,21),(55,5));
		Harita map = GameObject.Find("YonetimMerkezi").GetComponent<Harita>();
		Oyun.Sur();
		// Each pair is a junction and the node the arrow must point to.
		foreach(var (kavsak,sonraki) in new[]{(33,40),(40,53)}){
			// The truck is placed 300 units along +x from the junction at angle 270.
			Oyun.Tasi(map.nodeList[kavsak].pos + Vector2.right*300f,270);
			Assert.True(Oyun.Bekle(() => Oyun.Alan<int>(Oyun.Menu,"gelKavNo") == kavsak,500));
			Transform ok = GameObject.Find("kavYonOku1").transform;
			Vector2 yon = map.nodeList[sonraki].pos - map.nodeList[kavsak].pos;
			// Atan2(x, y) gives a bearing from +y, e.g. yon (1,0) gives 90°. The arrow's yaw must
			// be within 5° of it.
			Assert.InRange(Mathf.DeltaAngle(Mathf.Atan2(yon.x,yon.y)*Mathf.Rad2Deg,ok.eulerAngles.y),-5f,5f);
		}
	}

	[Fact]
	public void MiniHaritaKamyonuIzlerKalanKmAzalir(){
		Oyun.Sahne1(20000,300,(52,0),(51,0),(54,5),(55,70));
		Oyun.Sur();
		Oyun.Komut("tap 26","wait 200");
		RawImage mini = Oyun.Alan<Transform>(Oyun.Menu,"koseNaviBut").GetComponent<RawImage>();
		Image ilerleme = Oyun.Alan<Transform>(Oyun.Menu,"gidilenYol").GetComponent<Image>();
		// Mini-map offset, remaining km (msf) and progress fill are recorded before driving 1500
		// steps.
		float x = mini.uvRect.x, km = Oyun.Alan<float>(Oyun.Menu,"msf"), dolu = ilerleme.fillAmount;
		Oyun.Tut(1,1500);
		Oyun.Komut("wait 250");
		Assert.True(mini.uvRect.x > x);
		Assert.True(Oyun.Alan<float>(Oyun.Menu,"msf") < km);
		Assert.True(ilerleme.fillAmount > dolu);
		Assert.True(Oyun.Gorunur((int)Oyun.Alan<float>(Oyun.Menu,"msf") + " Km"));
		float w = mini.uvRect.width;
		Oyun.Komut("tap 51","wait 20");
		// Tap 51 must more than double the visible width.
		Assert.True(mini.uvRect.width > w*2);
	}

	[Fact]
	public void TeslimattaHasarDusulmusNavlunOdenir(){
		Oyun.Sahne1(20000,300);
		Oyun.YukAl(1);
		int navlun = Oyun.Alan<int>(Oyun.Menu,"navlun");
		Oyun.Q.hasar = 300;
		Oyun.Komut("wait 1100");
		Oyun.TeslimSlotunaGetir();
		Assert.True(Oyun.Bekle(() => Oyun.Gorunur("Yük Teslimi Yaptınız"),300));
		// Damage of 300 is deducted in full: 20000 + navlun − 300.
		Assert.Equal(20000 + navlun - 300,Oyun.Kayit(61));
		Assert.Equal(-1,Oyun.Kayit(52));
		// The delivered trailer becomes DorseTes under Slots.
		Assert.Equal("Slots",GameObject.Find("DorseTes").transform.parent.name);
	}

	[Fact]
	public void HasarKesintisiNavlununYarisiniGecmez(){
		Oyun.Sahne1(20000,300);
		Oyun.YukAl(0);
		int navlun = Oyun.Alan<int>(Oyun.Menu,"navlun");
		Oyun.Q.hasar = navlun*3;
		Oyun.TeslimSlotunaGetir();
		Assert.True(Oyun.Bekle(() => Oyun.Kayit(52) == -1,300));
		// Damage three times the pay is capped at half of it, e.g. navlun 1001 gives a deduction
		// of 500.
		Assert.Equal(20000 + navlun - (int)(navlun*0.5f),Oyun.Kayit(61));
	}

	[Fact]
	public void YuktenVazgecmekYuzdeYirmiTutar(){
		Oyun.Sahne1(20000,300,(52,0),(51,0),(54,5),(55,33));
		int navlun = Oyun.Alan<int>(Oyun.Menu,"navlun");
		Oyun.Komut("tap 28","wait 30");
		Assert.True(Oyun.Gorunur("Dorse Yükününden Vazgeç"));
		Oyun.Komut("tap 109","wait 30");
		// Cancelling costs 20%, truncated, e.g. 5000 gives 1000.
		Assert.Equal(20000 - (int)(navlun*0.2f),Oyun.Kayit(61));
		Assert.Equal(-1,Oyun.Kayit(52));
		Assert.Null(GameObject.Find("DorseYuk"));
	}

	[Fact]
	public void BinAdimdaBirKaydedilir(){
		Oyun.Sahne1(20000,300);
		Oyun.Sur();
		Oyun.Q.hasar = 77;
		Oyun.Tut(1,1100);
		// After 1100 held steps, the save holds damage 77, fuel 298–299 and positive keys 65 and
		// 8.
		Assert.Equal(77,Oyun.Kayit(67));
		Assert.InRange(Oyun.Kayit(62),298,299);
		Assert.True(Oyun.Kayit(65) > 0);
		Assert.True(Oyun.Kayit(8) > 0);
	}

	[Fact]
	public void UzaklasincaSahaSilinirDonuncaAyniYuklerKalir(){
		Oyun.Sahne1(20000,300);
		Oyun.Komut("wait 50");
		// Cloned, because the later read returns the live array, which must equal this snapshot.
		int[] dorseler = (int[])Oyun.Alan<int[]>(Oyun.Menu,"dorseler").Clone();
		Oyun.Tasi(new Vector2(-15000,8000),0);
		Oyun.Komut("wait 30");
		Assert.Null(GameObject.Find("Slots"));
		// Far away the yard is removed. Back near it at heading 98, it is rebuilt with the same
		// entries and one trailer for each entry above −1.
		Oyun.Tasi(new Vector2(-16553,8373),98);
		Oyun.Komut("wait 100");
		Assert.NotNull(GameObject.Find("Slots"));
		Assert.Equal(dorseler,Oyun.Alan<int[]>(Oyun.Menu,"dorseler"));
		Assert.Equal(dorseler.Count(d => d > -1),Motor.Bul<DorseYapilandirIslet>().Count);
	}
}

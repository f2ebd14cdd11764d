/*
 * Tests the start menu. The language choice outlives a restart through save key 9. A first start
 * passes the welcome pages and loads scene 1 without logged errors. With save key 10 set to 1, the
 * pages return to scene 0, and the start button then loads scene 1.
 */
using System.Linq;
using Xunit;

public class MenuTestleri {
	[Fact]
	public void DilDegisirVeKalir(){
		Oyun.Basla(0);
		Assert.True(Oyun.Gorunur("Dil :"));
		Oyun.Komut("tap 9");
		Assert.True(Oyun.Gorunur("Language :"));
		Oyun.Yeniden(0);
		Assert.True(Oyun.Gorunur("Language :"));
		Assert.Equal(1,Oyun.Kayit(9));
	}

	[Fact]
	public void IlkBaslangictaTanitimdenSonraOyunaGecilir(){
		Oyun.Basla(0);
		Oyun.Komut("tap 10");
		Assert.True(Oyun.Gorunur("H o ş  g e l d i n i z"));
		for(int i=0; i<6; i++){Oyun.Komut("tap 109");}
		Assert.True(Oyun.Gorunur("Yolunuz açık"));
		Oyun.Komut("tap 109");
		Assert.True(Oyun.Gorunur("Yükleniyor..."));
		Oyun.Komut("wait 20");
		Assert.Equal(1,Oyun.Sahne);
		Assert.Empty(UnityEngine.Motor.Hatalar);
	}

	[Fact]
	public void SonrakiBaslangictaTanitimKapanirVeBaslaYukler(){
		Oyun.Basla(0,(10,1));
		Oyun.Komut("tap 13");
		for(int i=0; i<7; i++){Oyun.Komut("tap 109");}
		Oyun.Komut("wait 20");
		Assert.Equal(0,Oyun.Sahne);
		Assert.False(Oyun.Gorunur("Yolunuz açık"));
		Oyun.Komut("tap 10");
		Assert.True(Oyun.Gorunur("Yükleniyor..."));
		Oyun.Komut("wait 20");
		Assert.Equal(1,Oyun.Sahne);
	}
}

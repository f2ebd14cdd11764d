using UnityEngine;

/// <summary>
/// Streams the map around the truck: reports junctions coming in range to MenuYonet and builds the yard of
/// a city station in range. The object's position is the map's origin in the world.
/// </summary>
public class mapManager : MonoBehaviour {
	public float kavsakMenzili = 800f;
	public float istasyonMenzili = 400f;
	public int slotSayisi = 10;
	Harita map;
	MenuYonet menu;
	qq qq;
	bool[] kavsakVar;
	Transform saha;
	int sayac;

	void Start(){
		map = GetComponent<Harita>();
		qq = GameObject.Find("AracOrganize").GetComponent<qq>();
		menu = GameObject.Find("AracOrganize").GetComponent<MenuYonet>();
	}
	public Vector3 getOffset(){return transform.position;}

	void FixedUpdate(){
		sayac++;
		if(sayac%25 != 1){return;}
		if(kavsakVar == null){kavsakVar = new bool[map.nodeList.Length];}
		Vector3 v3 = qq.dorsePos - getOffset();
		Vector2 p = new Vector2(v3.x,v3.z);
		// A junction is reported once as it comes in range, and again only after the truck was far from it.
		for(int i=0; i<kavsakVar.Length; i++){
			float ms = Vector2.Distance(map.nodeList[i].pos,p);
			if(ms < kavsakMenzili && !kavsakVar[i]){kavsakVar[i] = true;menu.kavsakOlusturuldu(i);}
			if(ms > kavsakMenzili*1.5f){kavsakVar[i] = false;}
		}
		if(saha){
			if(Vector3.Distance(saha.position,qq.dorsePos) > istasyonMenzili*1.5f){Destroy(saha.gameObject);}
			return;
		}
		for(int i=0; i<81; i++){
			int r = map.nodeList[i].connections[0,1];
			int n = istasyonNoktasi(i);
			if(Vector2.Distance(map.roadList[r].pos[n],p) < istasyonMenzili){sahaYap(i,r,n);return;}
		}
	}
	/// <summary>
	/// A city's station stands on its first road, one point away from the city.
	/// </summary>
	int istasyonNoktasi(int sehir){
		Harita.road yol = map.roadList[map.nodeList[sehir].connections[0,1]];
		if(yol.endNode1 == sehir){return 1;}
		return yol.pos.Length - 2;
	}
	/// <summary>
	/// The yard beside the road, on the right when leaving the city: "Ist" + (road*1000 + point) ->
	/// "Istasyon" -> "Slots" -> the slots, side by side and facing along the road.
	/// </summary>
	void sahaYap(int sehir, int r, int n){
		Harita.road yol = map.roadList[r];
		int d = 1;if(yol.endNode1 != sehir){d = -1;}
		Vector2 yon = yol.pos[n+d] - yol.pos[n];
		saha = new GameObject("Ist" + (r*1000 + n)).transform;
		saha.position = new Vector3(yol.pos[n].x,0,yol.pos[n].y) + getOffset();
		saha.eulerAngles = Vector3.up*Mathf.Atan2(yon.x,yon.y)*Mathf.Rad2Deg;
		Transform ist = new GameObject("Istasyon").transform;
		ist.SetParent(saha,false);
		Transform slots = new GameObject("Slots").transform;
		slots.SetParent(ist,false);
		slots.localPosition = Vector3.right*30f;
		for(int i=0; i<slotSayisi; i++){
			Transform s = new GameObject("Slot" + i).transform;
			s.SetParent(slots,false);
			s.localPosition = Vector3.right*(5f*i - 2.5f*(slotSayisi-1));
		}
		menu.istasyonOlusturuldu(sehir);
	}
}

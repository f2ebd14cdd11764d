using UnityEngine;

/// <summary>
/// The road map: junctions and the roads between them, read from Resources/MapData. Node i below 81 is
/// city i. A junction's connections hold [k,0] the neighbour node and [k,1] the road that leads there.
/// </summary>
public class Harita : MonoBehaviour {
	public class node{
		public Vector2 pos;
		public float angle;
		public int[,] connections;
	}
	public class road{
		public Vector2[] pos;
		public int endNode1;
	}
	[HideInInspector] public node[] nodeList;
	[HideInInspector] public road[] roadList;

	void Start(){
		string[] satirlar = satirOku("MapData/NodeList");
		nodeList = new node[satirlar.Length];
		for(int i=0; i<satirlar.Length; i++){
			string[] v = satirlar[i].Split('\t');
			nodeList[i] = new node();
			nodeList[i].pos = new Vector2(float.Parse(v[0]),float.Parse(v[1]));
			nodeList[i].angle = float.Parse(v[2],System.Globalization.CultureInfo.InvariantCulture);
		}
		// Road lines: end node 1, end node 2, then the polyline's points from end 1 to end 2.
		satirlar = satirOku("MapData/RoadList");
		roadList = new road[satirlar.Length];
		int[] ucNo = new int[satirlar.Length*2];
		int[] baglantiSayisi = new int[nodeList.Length];
		for(int i=0; i<satirlar.Length; i++){
			string[] v = satirlar[i].Split('\t');
			roadList[i] = new road();
			ucNo[2*i] = int.Parse(v[0]);ucNo[2*i+1] = int.Parse(v[1]);
			roadList[i].endNode1 = ucNo[2*i];
			roadList[i].pos = new Vector2[(v.Length-2)/2];
			for(int k=0; k<roadList[i].pos.Length; k++){
				roadList[i].pos[k] = new Vector2(float.Parse(v[2+2*k]),float.Parse(v[3+2*k]));
			}
			baglantiSayisi[ucNo[2*i]]++;baglantiSayisi[ucNo[2*i+1]]++;
		}
		for(int i=0; i<nodeList.Length; i++){nodeList[i].connections = new int[baglantiSayisi[i],2];baglantiSayisi[i] = 0;}
		for(int i=0; i<ucNo.Length; i++){
			node n = nodeList[ucNo[i]];
			n.connections[baglantiSayisi[ucNo[i]],0] = ucNo[i^1];
			n.connections[baglantiSayisi[ucNo[i]],1] = i/2;
			baglantiSayisi[ucNo[i]]++;
		}
	}
	string[] satirOku(string yol){
		TextAsset textInt = (TextAsset)Resources.Load(yol);
		return textInt.text.Split(new char[]{'\n'}, System.StringSplitOptions.RemoveEmptyEntries);
	}
}

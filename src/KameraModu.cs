using UnityEngine;

/// <summary>
/// On the camera rig "KTObjesi". Code 104 moves it to the next view of the driven truck: 1 outside at the
/// model's camPos, 2 in the cab; the cab view turns the mirrors on (105), the others off (106).
/// Code 107, sent when a menu takes the camera, is only cleared.
/// </summary>
public class KameraModu : MonoBehaviour {
	public Vector3 kabinPos = new Vector3(0f,0.5f,-0.6f);
	qq qq;

	void Start(){
		qq = GameObject.Find("AracOrganize").GetComponent<qq>();
	}
	void FixedUpdate(){
		if(qq.gorNo == 107){qq.gorNo = 0;}
		if(qq.gorNo != 104){return;}
		Transform cekici = GameObject.Find("Cekici" + qq.arac).transform;
		Transform model = cekici.GetChild(0);
		if(qq.camModu == 1){qq.camModu = 2;}else{qq.camModu = 1;}
		transform.SetParent(cekici);
		transform.localEulerAngles = Vector3.zero;
		if(qq.camModu == 1){
			transform.localPosition = model.GetComponent<KamyonNitelikleri>().camPos;
			qq.gorNo = 106;
		}else{
			transform.position = model.TransformPoint(model.Find("Direksiyon").localPosition + kabinPos);
			qq.gorNo = 105;
		}
	}
}

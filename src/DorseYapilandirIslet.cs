using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class DorseYapilandirIslet : MonoBehaviour {
	// Above 0 the trailer is coupled; above 1 it still counts down before the joint pulls it.
	[HideInInspector] public int dorseDr;
	private Rigidbody rbd;
	qq qq;

	void Start(){
		qq = GameObject.Find("AracOrganize").GetComponent<qq>();
		rbd = GetComponent<Rigidbody>();
	}
	void FixedUpdate(){
		if(dorseDr < 1){return;}
		// A coupled trailer reports where the load is; the tractor reports only when it has none.
		qq.dorsePos = transform.position;
		qq.yukAcisi = transform.eulerAngles.y;
		if(dorseDr > 1){
			dorseDr--;
			// Trailers wait kinematic in their slots; at the end of the count physics pulls it.
			if(dorseDr == 1){rbd.isKinematic = false;}
		}
	}
}

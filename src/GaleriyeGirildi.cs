using UnityEngine;

public class GaleriyeGirildi : MonoBehaviour
{
    private void OnCollisionEnter(Collision coll)
    {
        MenuYonet mn = GameObject.Find("AracOrganize").GetComponent<MenuYonet>();
        mn.GaleriyiGezMsj1();
        // Disabled after the first hit so the showroom offer fires once.
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }
}

using UnityEngine;

public class PetroldenCikildi : MonoBehaviour
{
    private void OnCollisionEnter(Collision coll)
    {
        MenuYonet mn = GameObject.Find("AracOrganize").GetComponent<MenuYonet>();
        mn.petrolMenuKapat();
        // Disabled after the first hit so the station's exit fires once.
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }
}

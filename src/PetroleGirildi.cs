/*
 * On contact, asks MenuYonet for the fuel menu at dizelFiyat, then disables its BoxCollider so
 * later contacts do nothing.
 */
using UnityEngine;

public class PetroleGirildi : MonoBehaviour
{
    public float dizelFiyat;

    private void OnCollisionEnter(Collision coll)
    {
        MenuYonet mn = GameObject.Find("AracOrganize").GetComponent<MenuYonet>();
        mn.petrolMenuIste(dizelFiyat);
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }
}

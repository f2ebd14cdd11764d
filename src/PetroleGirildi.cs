using UnityEngine;

public class PetroleGirildi : MonoBehaviour
{
    private void OnCollisionEnter(Collision coll)
    {
        MenuYonet mn = GameObject.Find("AracOrganize").transform.GetComponent<MenuYonet>();
        // Disabled after the first hit so the station fires once.
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }
}

/*
 * Receives collision-entry callbacks for its object; the handler body is empty.
 */
using UnityEngine;

public class DorseTemas : MonoBehaviour
{
    private void OnCollisionEnter(Collision coll)
    {

    }
}

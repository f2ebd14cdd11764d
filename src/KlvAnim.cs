using UnityEngine;

public class KlvAnim : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Time.time grows, so the spin speeds up the longer the scene runs.
        transform.Rotate(new Vector3(0, Time.time, 0));
    }
}

/*
 * Acts as shared state on the AracOrganize object, which the other scripts find by name and read
 * or write directly. Start sets defaults, and FixedUpdate counts physics steps in syc.
 */
using UnityEngine;

public class qq : MonoBehaviour
{
    [HideInInspector] public int gorNo;
    [HideInInspector] public int syc;
    [HideInInspector] public int arac;
    [HideInInspector] public int ekrNo;
    [HideInInspector] public int camModu;
    [HideInInspector] public int drsId;
    [HideInInspector] public int petrol;
    [HideInInspector] public int start;
    [HideInInspector] public Vector3 dorBagPos;
    [HideInInspector] public Vector3 dorsePos;
    [HideInInspector] public float dmn;
    [HideInInspector] public float hiz;
    [HideInInspector] public float yakit;
    [HideInInspector] public float yukAcisi;
    [HideInInspector] public float dorBoyu;
    public bool telefon;
    public bool camTac;
    [HideInInspector] public string otoMsj;
    [HideInInspector] public float cr1;
    [HideInInspector] public float cr2;
    [HideInInspector] public float cr3;
    [HideInInspector] public float cr4;
    [HideInInspector] public float cr5;
    [HideInInspector] public int cr8;
    [HideInInspector] public int gaz;
    public bool[] prsGor;
    [HideInInspector] public int vitesYonu;
    [HideInInspector] public int yukKg;
    [HideInInspector] public int hasar;

    void Start()
    {
        vitesYonu = 1;
        // Replaces any inspector-set array with five false flags, so PressEkle's pNo values must
        // be 0 to 4.
        prsGor = new bool[5];
        // The Vector2 converts to a Vector3 with z 0, giving (1000, 1000, 0).
        dorBagPos = new Vector2(1000, 1000);
    }

    void FixedUpdate()
    {
        syc++;
    }
}

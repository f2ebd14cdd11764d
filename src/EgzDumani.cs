/*
 * Drives an exhaust particle emitter from shared qq state. When qq.arac changes and the matching
 * Arac object exists, aktifAracaSet reparents and places the emitter on that vehicle. Emission
 * then follows qq.dmn: above 1, dumanVer scales speed and rate; below 1, the rate drops to zero.
 */
using UnityEngine;

public class EgzDumani : MonoBehaviour
{
    qq qq;
    public int dNo;
    int ar = -1;
    bool tek;
    ParticleSystem parSis;
    ParticleSystem.MainModule mm;
    void Start()
    {
        qq = GameObject.Find("AracOrganize").GetComponent<qq>();
        parSis = GetComponent<ParticleSystem>();
        mm = parSis.main;
    }
    // Update is called once per frame
    void Update()
    {
    }

    private void FixedUpdate()
    {
        // Re-runs placement whenever the active vehicle changes, including the first time, once
        // its truck is built.
        if (ar != qq.arac && GameObject.Find("Arac" + qq.arac)) { aktifAracaSet();}
        if (tek) { return; }

        if (qq.dmn > 1f) { dumanVer();}
        if (qq.dmn < 1f) { parSis.emissionRate = 0f;}
    }
    void aktifAracaSet()
    {
        tek = false; qq.dmn = 0;
        ar = qq.arac;
        dumanAc(false);
        if (ar < 1) { return; }
        if (ar > 3) { return; }
        // For vehicles 1 and 2, a negative dNo sets tek, so FixedUpdate skips all emission for
        // this emitter.
        if (ar<3 && dNo<0) { tek = true; return; }
        Transform arc = GameObject.Find("Arac" + ar).transform;
        transform.parent = arc;
        // dNo picks the side: dNo 1 gives yaw 174 and x 1.3, while dNo -1 gives yaw 186 and x
        // -1.3.
        transform.localEulerAngles = new Vector3(0, 180 - 6 * dNo, 0);
        Vector3 vv = Vector3.zero;
        if (ar==1) { vv = new Vector3(1.3f * dNo, 3.3f, 2.6f); }//npr alo2
        if (ar==2) { vv = new Vector3(1.3f * dNo, 3.3f, 2.6f); }//npr alo2
        if (ar==3) { vv = new Vector3(1.3f * dNo, 3.3f, 1.24f); }//npr alo3
        transform.localPosition = vv;
        dumanAc(true);
    }
    void dumanVer()
    {
        float dmn = Mathf.Clamp01(qq.dmn - 1f);
        mm.startLifetime = Mathf.Clamp(-0.3f, 0.2f, 1f);
        mm.startSpeed = (6f + 4f * dmn);
        // Example: qq.dmn 1.5 gives dmn 0.5, a start speed of 8 and a rate of 25 plus ar, so 28 on
        // vehicle 3.
        parSis.emissionRate = 50f * dmn + ar;
    }
    void dumanAc(bool enb)
    {
        ParticleSystem.EmissionModule em = parSis.emission;
        em.enabled = enb;
    }
}

/*
 * Makes a UI Button report its index: each click writes gNo into the shared qq component's gorNo.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButClick : MonoBehaviour
{
    public int gNo;
    qq qq;

    void Start()
    {
        qq = GameObject.Find("AracOrganize").GetComponent<qq>();
        GetComponent<Button>().onClick.AddListener(kliklendiginde);
    }

    void kliklendiginde()
    {
        qq.gorNo = gNo;
    }
}

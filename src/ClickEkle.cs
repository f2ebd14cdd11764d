/*
 * On pointer press, writes gNo into the shared qq gorNo; when tip is 1 it also marks this element
 * as the single highlighted choice.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ClickEkle : MonoBehaviour,IPointerDownHandler
{
    public int gNo;
    public int tip;
    qq qq;

    void Start()
    {
        qq = GameObject.Find("AracOrganize").GetComponent<qq>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        qq.gorNo = gNo;
        // The name SeciliButon marks the one selected element: the previous holder is renamed and
        // reset to white before this one takes the name and a light green tint.
        if (tip == 1)
        {
            if (GameObject.Find("SeciliButon"))
            {
                GameObject oldTop = GameObject.Find("SeciliButon");
                oldTop.name = "abc";
                oldTop.GetComponent<RawImage>().color = Color.white;
            }
            transform.name = "SeciliButon";
            GetComponent<RawImage>().color = new Color(.7f, 1f, .7f);
        }
    }
}

/*
 * Keeps qq.prsGor[pNo] true only while the pointer is held on this element. Release and exit both
 * clear it, so dragging off never leaves it set. pNo must stay within the five slots qq creates.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PressEkle : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    public int pNo;
    qq qq;

    void Start()
    {
        qq = GameObject.Find("AracOrganize").GetComponent<qq>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        qq.prsGor[pNo] = true;
    }

    public void OnPointerUp(PointerEventData data)
    {
        qq.prsGor[pNo] = false;
    }

    public void OnPointerExit(PointerEventData data)
    {
        qq.prsGor[pNo] = false;
    }
}

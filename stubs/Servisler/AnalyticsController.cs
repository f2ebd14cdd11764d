// Stands in for the analytics service: prints each event.
using UnityEngine;

public class AnalyticsController : MonoBehaviour
{
	public void AnalyticsGonder(string ad, int deger)
	{
		Debug.Log("Analytics: " + ad + " " + deger);
	}
}

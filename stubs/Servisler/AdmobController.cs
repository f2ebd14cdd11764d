// Stands in for the ad service: shows nothing; a rewarded video is ready once requested and, when played, rewards.
using UnityEngine;

public class AdmobController : MonoBehaviour
{
	[HideInInspector] public bool videoHazir;

	public void admobInterstitial()
	{
	}

	public void RequestRewardBasedVideo()
	{
		videoHazir = true;
	}

	public void admobVideo()
	{
		videoHazir = false;
		GameObject.Find("AracOrganize").GetComponent<MenuYonet>().odulKazandinizMesaji();
	}
}

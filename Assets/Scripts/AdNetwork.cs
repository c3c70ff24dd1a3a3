using UnityEngine;

public class AdNetwork : MonoBehaviour
{
	//the ad networks the game can show interstitials from
	public enum AdNetworkType
	{
		ChartBoost,
		PlayHaven
	}
	
	//the ad network that is currently used
	public AdNetworkType adNetworkType;
	
	private string fetchUrl;
	private WWW www;
	
	public static AdNetwork singleton;
	
	private void Awake()
	{
	}
	
	private void OnDestroy()
	{
	}
	
	public void DecideAdNetwork()
	{
	}
	
	private void ChooseAdNetwork(string text)
	{
	}
}

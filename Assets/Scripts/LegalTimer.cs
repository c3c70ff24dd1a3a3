using System;
using Snuggle;
using UnityEngine;


public class LegalTimer : MonoBehaviour
{
	private TextMesh tm;
	
	//the time that the game's legal limbo will elapse
	private DateTime EventTime;
	//displaying the passage of 2 seconds between the periods
	private TimeSpan Duration;
	
	//if turned true, there'll be elipses like that: '.',  '..',  '...'
	public bool elipses = false;
	
	// Use this for initialization
	void Start ()
	{
	}
	

	private void FixedUpdate ()
    {	
    }
	
	//gives the date between these two date (day, month, year)
	public void TimeSpanToDate(DateTime d1, DateTime d2, out int years, out int months, out int days)
	{
		// All three outputs are set to zero before returning.
		years = 0;
		months = 0;
		days = 0;
	}
}

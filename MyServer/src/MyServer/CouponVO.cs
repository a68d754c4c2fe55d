/*
 * Holds one serializable coupon string, which Clear resets to empty rather than null.
 */
using UnityEngine;


namespace MyServer
{
	[System.Serializable]
	public class CouponVO
	{

		public string couponData;

		public CouponVO()
		{
		}
		
		public void Clear()
		{
			couponData = string.Empty;
		}
	}
}

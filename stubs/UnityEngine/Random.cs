// Stand-in for UnityEngine.Random: Unity's ranges (int upper bound exclusive, float bounds
// inclusive) drawn from one System.Random.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_Random = new System.Random();

		/// <summary>Starts the sequence again from a seed, so a run can be repeated.</summary>
		public static void InitState(int seed)
		{
			s_Random = new System.Random(seed);
		}

		// A float in [0, 1], both ends included (Unity's Random.value).
		static float Value
		{
			get { return (float)(s_Random.Next(0, 16777217) / 16777216.0); }
		}

		/// <summary>
		/// An int from minInclusive up to, but not including, maxExclusive. Equal bounds give
		/// minInclusive; reversed bounds give a value in (maxExclusive, minInclusive].
		/// </summary>
		public static int Range(int minInclusive, int maxExclusive)
		{
			if (maxExclusive > minInclusive)
				return (int)(minInclusive + (long)(s_Random.NextDouble() * ((long)maxExclusive - minInclusive)));
			if (maxExclusive == minInclusive)
				return minInclusive;
			return (int)(minInclusive - (long)(s_Random.NextDouble() * ((long)minInclusive - maxExclusive)));
		}

		/// <summary>A float between minInclusive and maxInclusive, both ends included.</summary>
		public static float Range(float minInclusive, float maxInclusive)
		{
			return minInclusive + (maxInclusive - minInclusive) * Value;
		}

		[Obsolete("Use Random.Range instead")]
		public static int RandomRange(int min, int max) { return Range(min, max); }

		[Obsolete("Use Random.Range instead")]
		public static float RandomRange(float min, float max) { return Range(min, max); }
	}
}

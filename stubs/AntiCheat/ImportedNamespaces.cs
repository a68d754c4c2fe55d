// Stand-in for the parts of Anti-Cheat Toolkit that the game only imports (using CodeStage,
// CodeStage.AntiCheat, .Common, .Storage, .Storage.Caching, .Utils) and never uses: the innermost
// namespaces hold one plain type of the toolkit so that the using directives compile, and the
// outer ones exist through them. No project line calls them.

namespace CodeStage.AntiCheat.Common
{
	// Imported only (Title_Manager_Cntr.cs, Inventory_Manager_Cntr.Stat.cs).
	public static class ACTkConstants
	{
	}
}

namespace CodeStage.AntiCheat.Storage.Caching
{
	// Imported only (Inventory_Manager_Cntr.Stat.cs).
	public static class PrefsCache
	{
	}
}

namespace CodeStage.AntiCheat.Utils
{
	// Imported only (Inventory_Manager_Cntr.Stat.cs).
	public static class ThreadSafeRandom
	{
	}
}

// The engine stand-in keeps its objects, clock and prefs in static state, as Unity's one player
// does: tests run one at a time, each on a fresh engine.
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

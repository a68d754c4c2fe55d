/// <summary>
/// Reached through Singleton&lt;MemoryManager&gt;.Instance right before and after every scene change.
/// </summary>
public class MemoryManager
{
    /// <summary>
    /// Frees what the scene being left no longer holds: a full garbage collection, then the
    /// finalizers it queued, then one more collection for what those finalizers let go.
    /// </summary>
    public void OnMemoryClear()
    {
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
        System.GC.Collect();
    }
}

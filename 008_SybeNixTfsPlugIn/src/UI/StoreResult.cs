namespace SybeNix.TfsPlugIn.UI {
  /// <summary>
  /// Possible results when storing a work item
  /// </summary>
  public enum StoreResult {
    /// <summary>
    /// Stored to an existing work item
    /// </summary>
    StoredToExistingWorkItem,

    /// <summary>
    /// Stored as a new work item
    /// </summary>
    StoredAsNewWorkItem,

    /// <summary>
    /// Not stored
    /// </summary>
    NotStored
  }
}

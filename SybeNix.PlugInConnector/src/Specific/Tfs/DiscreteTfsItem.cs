namespace SybeNix.PlugInConnector.Specific.Tfs
{
    /// <summary>
    /// The single settings the host reads through <see cref="ITfsConnect.GetDiscreteValue"/>.
    /// </summary>
    public enum DiscreteTfsItem
    {
        TfsIntegrationActivated,
        TfsIntegrationTestWizardEnabled,
        TfsRootUrl,
        ProjectCollectionInWhichRequirementsAreStored,
        ProjectInWhichRequirementsAreStored
    }
}

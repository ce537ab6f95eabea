namespace WeltaTra
{
    /// <summary>
    /// The synchronisation stages. The number is sent to the service as the Stage; the name is the
    /// section of the package that Services.ImportData reads.
    /// </summary>
    public enum EnumSynch
    {
        Operative = 1,
        ReferenceData = 2,
        Organisation = 3,
        Site = 4,
        Property = 5,
        Location = 6,
        LocationGroup = 7,
        LocationGroupMembership = 8,
        Asset = 9,
        TaskTemplate = 10,
        TaskTemplateParameter = 11,
        Task = 12,
        TaskParameter = 13
    }
}

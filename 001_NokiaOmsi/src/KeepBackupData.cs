namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible backup data management options
    /// </summary>
    public enum KeepBackupData
    {
        /// <summary>
        /// Module must keep data (OMSI 2.2.7)
        /// </summary>
        ModuleMustKeepData = 0,
        /// <summary>
        /// Module can delete data (OMSI 2.2.7)
        /// </summary>
        ModuleCanDeleteData = 1,
        /// <summary>
        /// Module must delete data – one or more successful (OMSI 2.2.7)
        /// </summary>
        ModuleMustDeleteDataOneOrMoreSuccessful = 3,
        /// <summary>
        /// Module must delete data – all successful (OMSI 2.2.7)
        /// </summary>
        ModuleMustDeleteDataAllSuccessful = 4
    }
}

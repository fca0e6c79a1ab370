namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// The steps written to sedfProcesses.HESTEP, named after the wizard page a resumed run
    /// returns to (StepName). The retrieval writes poEntitiesPageCommon and poEntitiesPageSetup,
    /// which share the values of poCommonDtPage and poEntitiesPage. Each alias is declared before
    /// its page name, so Enum.GetName gives back the page name that MoveToStep expects.
    /// </summary>
    public enum sedfProcessSteps
    {
        poPrecheckPage = 1,
        poEntitiesPageCommon = 10,
        poCommonDtPage = 10,
        poEntitiesPageSetup = 20,
        poEntitiesPage = 20,
        poImportPage = 30
    }
}

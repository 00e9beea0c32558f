namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible predefined choice sets.
    /// </summary>
    public enum ChoiceSet
    {
        /// <summary>
        /// Choice set 'Ok' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetOK = 0,
        /// <summary>
        /// Choice set 'Ok' - 'Cancel' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetOKCancel = 1,
        /// <summary>
        /// Choice set 'Abort' - 'Retry' - 'Ignore' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetAbortRetryIgnore = 2,
        /// <summary>
        /// Choice set 'Yes' - 'No' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetYesNo = 3,
        /// <summary>
        /// Choice set 'Yes' - 'No' - 'Cancel' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetYesNoCancel = 4,
        /// <summary>
        /// Choice set 'Retry' - 'Cancel' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetRetryCancel = 5,
        /// <summary>
        /// Choice set 'Retry' - 'Cancel' - 'Continue' (OMSI 2.2.4)
        /// </summary>
        ChoiceSetRetryCancelContinue = 6
    }
}

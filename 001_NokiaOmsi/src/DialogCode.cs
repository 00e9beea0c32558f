namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible dialog codes.
    /// </summary>
    public enum DialogCode
    {
        /// <summary>
        /// None (OMSI 2.2.4)
        /// </summary>
        None = 0,
        /// <summary>
        /// Turn on phone dialog (OMSI 2.2.4)
        /// </summary>
        TurnOnPhoneDialog = 100,
        /// <summary>
        /// Enter pin dialog (OMSI 2.2.4)
        /// </summary>
        EnterPinDialog = 101,
        /// <summary>
        /// Turn on phone and enter pin dialog (OMSI 2.2.4)
        /// </summary>
        TurnOnPhoneAndEnterPinDialog = 102,
        /// <summary>
        /// Turn off phone dialog (OMSI 2.2.4)
        /// </summary>
        TurnoffPhoneDialog = 103,
        /// <summary>
        /// Turn off and on phone dialog (OMSI 2.2.4)
        /// </summary>
        TurnoffAndOnPhoneDialog = 104,
        /// <summary>
        /// Turn off and on phone and enter pin (OMSI 2.2.4)
        /// </summary>
        TurnoffAndOnPhoneAndEnterPin = 105,
        /// <summary>
        /// Provide SPC dialog (OMSI 2.2.4)
        /// </summary>
        ProvideSpcDialog = 200,
        /// <summary>
        /// Spc incorrect dialog (OMSI 2.2.4)
        /// </summary>
        SpcIncorrectDialog = 201,
        /// <summary>
        /// User data back up problems dialog (OMSI 2.2.4)
        /// </summary>
        UserDataBackUpProblemsDialog = 300,
        /// <summary>
        /// User data restore problems dialog (OMSI 2.2.4)
        /// </summary>
        UserDataRestoreProblemsDialog = 301,
        /// <summary>
        /// Custom dialog (OMSI 2.2.4)
        /// </summary>
        CustomDialog = 1000
    }
}

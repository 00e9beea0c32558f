using System;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Represents the usage information of a phone.
    /// </summary>
    public sealed class UsageInfoResult
    {
        #region Fields

        /// <summary>
        /// Both values are kept as given; no range or unit check is applied.
        /// </summary>
        private int talkTime;
        private int operationTime;

        #endregion

        #region Constructors

        /// <summary>
        /// A constructor method used to initialize the relevant properties.
        /// </summary>
        /// <param name="talkTime">
        /// The talkTime to be used initialise this instance.
        /// </param>
        /// <param name="operationTime">
        /// The operationTime time to be used initialise this instance.
        /// </param>
        public UsageInfoResult(int talkTime, int operationTime)
        {
            // No validation, so zero or negative values pass through unchanged.
            this.talkTime = talkTime;
            this.operationTime = operationTime;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the current talkTime.
        /// </summary>
        /// <returns>
        /// An integer representing the talk time.
        /// </returns>
        public int TalkTime
        {
            get
            {
                return talkTime;
            }
        }

        /// <summary>
        /// Returns the current operationTime.
        /// </summary>
        /// <returns>
        /// An integer representing the operation time.
        /// </returns>
        public int OperationTime
        {
            get
            {
                return operationTime;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Provides a string representation of the object state.
        /// </summary>
        /// <returns>
        /// A string that represents the object state.
        /// </returns>
        /// <remarks>
        /// This method exists primarily for diagnostic purposes.
        /// </remarks>
        public override string ToString()
        {
            // Each value goes on its own line, e.g. TalkTime 5 and OperationTime 7 give
            // "…UsageInfoResult:", "TalkTime: 5", "OperationTime: 7".
            StringBuilder sb = new StringBuilder();
            sb.Append(base.ToString()).Append(":").Append(Environment.NewLine).

            AppendFormat(
                "TalkTime: {0}{1}",
                this.TalkTime,
                Environment.NewLine).

            AppendFormat(
                "OperationTime: {0}{1}",
                this.OperationTime,
                Environment.NewLine);

            return sb.ToString();
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// This class collects information about the result of restoring user data to the phone.
    /// </summary>
    public sealed class RestoreUserDataResult
    {
        /// <summary>
        /// Holds a private copy, so later changes to the caller's array do not show here.
        /// </summary>
        private string[] failedSettings;

        /// <summary>
        /// Initializes a new instance of <see cref="RestoreUserDataResult"/> class with the
        /// paths of the setting files that cannot be restored.
        /// </summary>
        /// <param name="failedSettings">The failed settings.</param>
        /// <exception cref="ArgumentNullException"><paramref name="failedSettings"/> is <see langword="null"/>.</exception>
        public RestoreUserDataResult(string[] failedSettings)
        {
            if (failedSettings == null)
            {
                throw new ArgumentNullException("failedSettings");
            }

            // An empty input array is allowed and yields an empty list.
            this.failedSettings = new string[failedSettings.Length];
            failedSettings.CopyTo(this.failedSettings, 0);
        }

        /// <summary>
        /// Gets the list of failed settings file paths.
        /// </summary>
        public IList<string> FailedSettings
        {
            // Returned as IList over an array, so callers cannot add or remove items, though they
            // can overwrite entries.
            get { return failedSettings; }
        }
    }
}

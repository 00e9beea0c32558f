/*
 * Immutable set of flags telling which service functions a phone offers, exposed as read-only
 * properties. The six-flag constructor sets usage, backup, partial backup, recovery, settings and
 * self-test, and leaves the other seven flags false. The thirteen-flag constructor chains to it
 * and then sets phone info, update, generic, cancel, refurbish, ERI and PRL. ToString reports only
 * the first six flags.
 */
using System;
using System.Text;

namespace Nokia.Omsi.Data
{
    public class FunctionSupport
    {
        /// <summary>
        /// These fields are written only by the constructors, so an instance never changes after it
        /// is created.
        /// </summary>
        bool usageSupported;
        bool backupSupported;
        bool partialbackupSupported;
        bool recoverySupported;
        bool settingsSupported;
        bool selftestSupported;
        bool phoneInfoSupported;
        bool updateSupported;
        bool genericSupported;
        bool cancelSupported;
        bool refurbishSupported;
        bool eriSupported;
        bool prlSupported;

        /// <summary>
        /// The parameters are assigned out of order, but each one lands in its matching field. A
        /// caller passing them by position must follow the parameter list, with usage first and
        /// self-test sixth.
        /// </summary>
        public FunctionSupport(bool usageSupported, bool backupSupported, bool partialbackupSupported, bool recoverySupported, bool settingsSupported
                                , bool selftestSupported)
        {
            this.backupSupported = backupSupported;
            this.partialbackupSupported = partialbackupSupported;
            this.recoverySupported = recoverySupported;
            this.selftestSupported = selftestSupported;
            this.settingsSupported = settingsSupported;
            this.usageSupported = usageSupported;
        }
        /// <summary>
        /// The chained call runs first, so the shorter constructor sets the six shared flags and
        /// only the seven extra flags are assigned here.
        /// </summary>
        public FunctionSupport(bool usageSupported, bool backupSupported, bool partialbackupSupported, bool recoverySupported, bool settingsSupported,
                                bool selftestSupported, bool phoneInfoSupported, bool updateSupported, bool genericSupported, bool cancelSupported,
                                bool refurbishSupported, bool eriSupported, bool prlSupported)
            : this(usageSupported, backupSupported, partialbackupSupported, recoverySupported, settingsSupported, selftestSupported)
        {
            this.phoneInfoSupported = phoneInfoSupported;
            this.updateSupported = updateSupported;
            this.genericSupported = genericSupported;
            this.cancelSupported = cancelSupported;
            this.refurbishSupported = refurbishSupported;
            this.eriSupported = eriSupported;
            this.prlSupported = prlSupported;
        }
        public bool UsageSupported
        {
            get
            {
                return usageSupported;
            }
        }
        public bool BackupSupported
        {
            get
            {
                return backupSupported;
            }
        }
        public bool PartialBackupSupported
        {
            get
            {
                return partialbackupSupported;
            }
        }
        public bool RecoverySupported
        {
            get
            {
                return recoverySupported;
            }
        }
        public bool SettingsSupported
        {
            get
            {
                return settingsSupported;
            }
        }
        public bool SelftestSupported
        {
            get
            {
                return selftestSupported;
            }
        }
        public bool PhoneInfoSupported
        {
            get
            {
                return phoneInfoSupported;
            }
        }
        public bool UpdateSupported
        {
            get
            {
                return updateSupported;
            }
        }
        public bool GenericSupported
        {
            get
            {
                return genericSupported;
            }
        }
        public bool CancelSupported
        {
            get
            {
                return cancelSupported;
            }
        }
        public bool RefurbishSupported
        {
            get
            {
                return refurbishSupported;
            }
        }
        public bool EriSupported
        {
            get
            {
                return eriSupported;
            }
        }
        public bool PrlSupported
        {
            get
            {
                return prlSupported;
            }
        }
        /// <summary>
        /// Builds a multi-line report that starts with the type name from object.ToString and a
        /// colon, then adds one "Name: value" line per flag, such as "BackupSupported: True". The
        /// phone info, update, generic, cancel, refurbish, ERI and PRL flags are not included, so
        /// two instances that differ only in those print the same.
        /// </summary>
        public override string ToString()
        {
            StringBuilder report = new StringBuilder();
            report.Append(base.ToString()).Append(":").Append(Environment.NewLine);
            report.AppendFormat("UsageSupported: {0}{1}", this.UsageSupported, Environment.NewLine);
            report.AppendFormat("BackupSupported: {0}{1}", this.BackupSupported, Environment.NewLine);
            report.AppendFormat("PartialBackupSupported: {0}{1}", this.PartialBackupSupported, Environment.NewLine);
            report.AppendFormat("RecoverySupported: {0}{1}", this.RecoverySupported, Environment.NewLine);
            report.AppendFormat("SettingsSupported: {0}{1}", this.SettingsSupported, Environment.NewLine);
            report.AppendFormat("SelftestSupported: {0}{1}", this.SelftestSupported, Environment.NewLine);
            return report.ToString();
        }
    }
}

/*
 * Immutable snapshot of one activity's progress within a larger action. It holds a numeric
 * activity code, the activity name, the activity's own progress, the action's total progress and
 * whether the action can currently be cancelled. The constructors set the values once through
 * private setters, and ToString formats them for logging.
 */
using System;
using System.Text;

namespace Nokia.Omsi.Data
{
    public sealed class ProgressReport
    {
        private int activityCode;
        private string activityName;
        private int activityProgress;
        private int totalActionProgress;
        private bool actionStateCancelable;

        public ProgressReport(
            int activityCode,
            string activityName,
            int activityProgress,
            int totalActionProgress)
        {
            // Assigning through the properties rather than the fields routes the name through its
            // null check, so a null activityName throws ArgumentNullException and no instance is
            // returned.
            this.ActivityCode = activityCode;
            this.ActivityProgress = activityProgress;
            this.ActivityName = activityName;
            this.TotalActionProgress = totalActionProgress;
        }

        public ProgressReport(
            int activityCode,
            string activityName,
            int activityProgress,
            int totalActionProgress,
            bool actionStateCancelable)
            : this(activityCode, activityName, activityProgress, totalActionProgress)
        {
            // The four-value constructor runs first; without this overload ActionStateCancelable
            // stays false.
            this.ActionStateCancelable = actionStateCancelable;
        }

        public int ActivityCode 
        {
            get { return this.activityCode; } 
            private set { this.activityCode = value; }
        }

        public string ActivityName
        {
            get { return this.activityName; }
            private set 
            { 
                // Only null is rejected, so an empty name is accepted. No setter checks the
                // progress values against any range.
                if(value == null) 
                { 
                    throw new ArgumentNullException("value"); 
                }
                 
                this.activityName = value; 
            }
        }

        public int ActivityProgress
        {
            get { return this.activityProgress; }
            private set { this.activityProgress = value; }
        }

        public int TotalActionProgress
        {
            get { return this.totalActionProgress; }
            private set 
            {
                this.totalActionProgress = value;
            }
        }

        public bool ActionStateCancelable
        {
            get { return this.actionStateCancelable; }
            private set { this.actionStateCancelable = value; }
        }
        /// <summary>
        /// Lines appear in the order code, name, activity progress, cancelable, total progress,
        /// which differs from the order of the properties.
        /// </summary>
        public override string ToString()
        {
            StringBuilder report = new StringBuilder();
            report.Append(base.ToString()).Append(":").Append(Environment.NewLine);
            report.AppendFormat(
                "ActivityCode: {0}{1}",
                this.ActivityCode,
                Environment.NewLine);
            report.AppendFormat(
                "ActivityName: {0}{1}", 
                this.ActivityName,
                Environment.NewLine);
            report.AppendFormat(
                "ActivityProgress: {0}{1}", 
                this.ActivityProgress,
                Environment.NewLine);
            report.AppendFormat(
                "ActionStateCancelable: {0}{1}", 
                this.ActionStateCancelable,
                Environment.NewLine);
            report.AppendFormat(
                "TotalActionProgress: {0}{1}", 
                this.TotalActionProgress,
                Environment.NewLine);
            return report.ToString();
        }
    }
}

/*
 * Immutable description of a dialog that asks the user to choose among options, made of a code, a
 * type, a title, a message, option texts and a choice set. All three constructors assign through
 * the same private setters, which reject null strings and arrays and keep a private copy of the
 * texts array, so each instance passes one set of checks. ToString lists every field, with one
 * option text per line.
 */
namespace Nokia.Omsi.Data
{
	using System;
	using System.Text;

	/// <summary>
	/// This class is used for requesting user's choice between different options.
	/// </summary>
	public sealed class UserInteraction
	{
		private DialogCode dialogCode;
		private DialogType dialogType;
		private string dialogTitle;
		private string dialogMessage;
		private string[] texts;
		private ChoiceSet choiceSet;

		/// <summary>
		/// Integers become enum values through Enum.ToObject, which does not check that the value
		/// is defined, so an unknown number becomes an unnamed enum value rather than an error. A
		/// null title, message or texts throws ArgumentNullException named value.
		/// </summary>
		public UserInteraction(int dialogCode, int dialogType,
			string dialogTitle, string dialogMessage, string[] texts,
			int choiceSet)
		{
			this.DialogCode = (DialogCode) Enum.ToObject(typeof(DialogCode),
				dialogCode);
			this.DialogMessage = dialogMessage;
			this.DialogTitle = dialogTitle;
			this.DialogType = (DialogType) Enum.ToObject(typeof(DialogType),
				dialogType);
			this.Texts = texts;
			this.ChoiceSet = (ChoiceSet) Enum.ToObject(typeof(ChoiceSet),
				choiceSet);
		}

		public UserInteraction(DialogCode dialogCode, DialogType dialogType,
			string dialogTitle, string dialogMessage, string[] texts,
			ChoiceSet choiceSet)
		{
			this.DialogCode = dialogCode;
			this.DialogType = dialogType;
			this.DialogTitle = dialogTitle;
			this.DialogMessage = dialogMessage;
			this.Texts = texts;
			this.ChoiceSet = choiceSet;
		}

		/// <summary>
		/// Copies through the public getters into the typed constructor, so the texts array is
		/// copied again; a null argument fails with NullReferenceException before any setter runs.
		/// </summary>
		public UserInteraction(UserInteraction otherUserInteraction) :
			this(otherUserInteraction.DialogCode,
			otherUserInteraction.DialogType,
			otherUserInteraction.DialogTitle,
			otherUserInteraction.DialogMessage,
			otherUserInteraction.Texts,
			otherUserInteraction.ChoiceSet)
		{
		}

		#region Properties

		public DialogCode DialogCode
		{
			get { return this.dialogCode; }
			private set { this.dialogCode = value; }
		}

		public DialogType DialogType
		{
			get { return this.dialogType; }
			private set { this.dialogType = value; }
		}

		public string DialogTitle
		{
			get
			{
				return this.dialogTitle;
			}
			private set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				this.dialogTitle = value;
			}
		}

		public string DialogMessage
		{
			get
			{
				return this.dialogMessage;
			}
			private set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				this.dialogMessage = value;
			}
		}

		public string[] Texts
		{
			get
			{
				return this.texts;
			}
			// The copy means later changes to the caller's array do not reach this instance; the
			// strings themselves are shared.
			private set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				this.texts = new string[value.Length];
				value.CopyTo(this.texts, 0);
			}
		}

		public ChoiceSet ChoiceSet
		{
			get { return this.choiceSet; }
			private set { this.choiceSet = value; }
		}

		#endregion

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			builder.Append(base.ToString()).Append(Environment.NewLine)
				.AppendFormat("DialogCode: {0}{1}", this.DialogCode,
				Environment.NewLine)
				.AppendFormat("DialogType: {0}{1}", this.DialogType,
				Environment.NewLine)
				.AppendFormat("DialogTitle: {0}{1}", this.DialogTitle,
				Environment.NewLine)
				.AppendFormat("DialogMessage: {0}{1}", this.DialogMessage,
				Environment.NewLine)
				.Append("Texts:").Append(Environment.NewLine);

			foreach (string text in this.Texts)
			{
				builder.Append(text).Append(Environment.NewLine);
			}

			builder.AppendFormat("ChoiceSet: {0}{1}", this.ChoiceSet,
				Environment.NewLine);

			return builder.ToString();
		}
	}
}

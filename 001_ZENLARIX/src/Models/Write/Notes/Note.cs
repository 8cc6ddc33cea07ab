/*
 * Holds an editable note tied to an entity through a table constant and one or two keys, plus the
 * user, the text, an optional media group and a list of class IDs. Every setter compares against
 * the stored value first and raises a property-changed notification with the property's name only
 * on a real change. Validation requires non-blank note text before handing off to the base model's
 * rules.
 */
using BriteLor.Properties;
using System;
using System.Collections.Generic;


namespace ZENLARIX.Models.Write.Notes
{
	/// <summary>
	/// A note for an entity
	/// </summary>
	public class Note : EditableModel
	{
		#region Custom Properties

		private int mID;

		public int ID
		{
			get { return mID; }
			set
			{
				if (mID == value) return;
				mID = value;
				NotifyPropertyChanged("ID");
			}
		}

		private byte mEntityTableConstantID;

		public byte EntityTableConstantID
		{
			get { return mEntityTableConstantID; }
			set
			{
				if (mEntityTableConstantID == value) return;
				mEntityTableConstantID = value;
				NotifyPropertyChanged("EntityTableConstantID");
			}
		}

		private int mEntityPk;

		public int EntityPk
		{
			get { return mEntityPk; }
			set
			{
				if (mEntityPk == value) return;
				mEntityPk = value;
				NotifyPropertyChanged("EntityPk");
			}
		}

		private int? mEntityPk2;

		public int? EntityPk2
		{
			get { return mEntityPk2; }
			set
			{
				// Lifted nullable equality: null to null counts as no change, while null to 5 or 5
				// to null notifies.
				if (mEntityPk2 == value) return;
				mEntityPk2 = value;
				NotifyPropertyChanged("EntityPk2");
			}
		}

		private int mUserID;

		public int UserID
		{
			get { return mUserID; }
			set
			{
				if (mUserID == value) return;
				mUserID = value;
				NotifyPropertyChanged("UserID");
			}
		}

		private string mNoteValue;

		public string NoteValue
		{
			get { return mNoteValue; }
			set
			{
				if (mNoteValue == value) return;
				mNoteValue = value;
				NotifyPropertyChanged("NoteValue");
			}
		}

		private Guid? mMediaGroupID;

		public Guid? MediaGroupID
		{
			get { return mMediaGroupID; }
			set
			{
				if (mMediaGroupID == value) return;
				mMediaGroupID = value;
				NotifyPropertyChanged("MediaGroupID");
			}
		}
		/// <summary>
		/// A list of class ids for this note (multi-select).
		/// </summary>
		private List<short> mClassIDs;

		/// <summary>
		/// The list of class ids for this note (multi-select).
		/// </summary>
		public List<short> ClassIDs
		{
			get { return mClassIDs; }
			set
			{
				// Static Equals on a List compares references, so assigning a new list with the
				// same items still notifies. Adding to the current list in place raises nothing,
				// because the setter never runs.
				if (Equals(mClassIDs, value)) return;
				mClassIDs = value;
				NotifyPropertyChanged("ClassIDs");
			}
		}

		#endregion Custom Properties

		#region Other Methods

		/// <summary>
		/// Validate model-specific rules
		/// </summary>
		/// <returns></returns>
		protected override ValidationError ValidateModelInternal()
		{
			// Whitespace-only text such as three spaces fails here, and base validation runs only
			// once the text is present.
			if (string.IsNullOrWhiteSpace(NoteValue))
			{
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			return base.ValidateModelInternal();
		}

		#endregion Other Methods
	}
}

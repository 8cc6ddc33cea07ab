/*
 * Holds an editable note class with a short ID, the owning entity table constant, a name, a color
 * and allowed user roles. Setters notify only on real value changes, and validation requires both
 * name and color to be non-blank before base validation runs.
 */
using BriteLor.Properties;
using System.Collections.Generic;

namespace ZENLARIX.Models.Write.Notes
{
	/// <summary>
	/// A note class for an entity
	/// </summary>
	public class NoteClass : EditableModel
	{
		#region Custom Properties

		private short mID;

		public short ID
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

		private string mName;

		public string Name
		{
			get { return mName; }
			set
			{
				if (mName == value) return;
				mName = value;
				NotifyPropertyChanged("Name");
			}
		}

		private string mColor;

		public string Color
		{
			get { return mColor; }
			set
			{
				if (mColor == value) return;
				mColor = value;
				NotifyPropertyChanged("Color");
			}
		}

		private IEnumerable<int> mUserRoles;

		public IEnumerable<int> UserRoles
		{
			get { return mUserRoles; }
			set
			{
				// Equality defers to the collection's own Equals, so for types that don't override
				// it only reassigning the same instance is skipped. Mutating the collection
				// outside the setter raises nothing.
				if (Equals(mUserRoles, value)) return;
				mUserRoles = value;
				NotifyPropertyChanged("UserRoles");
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
			// One check covers both fields, so a blank name and a blank color give the same
			// missing-input error.
			if (string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(Color))
			{
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}
			
			return base.ValidateModelInternal();
		}

		#endregion Other Methods
	}
}

/*
 * Holds an outbound shipping manifest that ties a shipment to a manifest number, grower, field,
 * variety, product and farming types, a handler and a set of inventory IDs, along with the grower,
 * field and handler information IDs. It derives from AuditableModel rather than EditableModel and
 * adds no validation of its own. Every setter compares with the current value and raises a
 * property-changed notification naming the property only when the value differs.
 */
using System.Collections.Generic;
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.OutboundShipping
{
	/// <summary>
	/// An outbound shipping manifest info
	/// </summary>
	public class OutboundShippingManifest : AuditableModel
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

		private int mOutboundShipmentID;

		public int OutboundShipmentID
		{
			get { return mOutboundShipmentID; }
			set
			{
				if (mOutboundShipmentID == value) return;
				mOutboundShipmentID = value;
				NotifyPropertyChanged("OutboundShipmentID");
			}
		}

		private string mManifestNumber;

		public string ManifestNumber
		{
			get { return mManifestNumber; }
			set
			{
				// String equality compares values, so assigning an equal string from another
				// source raises nothing. Null and empty are different values and do notify.
				if (mManifestNumber == value) return;
				mManifestNumber = value;
				NotifyPropertyChanged("ManifestNumber");
			}
		}

		private int mGrowerID;

		public int GrowerID
		{
			get { return mGrowerID; }
			set
			{
				if (mGrowerID == value) return;
				mGrowerID = value;
				NotifyPropertyChanged("GrowerID");
			}
		}

		private int mGrowerInformationID;

		public int GrowerInformationID
		{
			get { return mGrowerInformationID; }
			set
			{
				if (mGrowerInformationID == value) return;
				mGrowerInformationID = value;
				NotifyPropertyChanged("GrowerInformationID");
			}
		}

		private int mFieldID;

		public int FieldID
		{
			get { return mFieldID; }
			set
			{
				if (mFieldID == value) return;
				mFieldID = value;
				NotifyPropertyChanged("FieldID");
			}
		}

		private int mFieldInformationID;

		public int FieldInformationID
		{
			get { return mFieldInformationID; }
			set
			{
				if (mFieldInformationID == value) return;
				mFieldInformationID = value;
				NotifyPropertyChanged("FieldInformationID");
			}
		}

		private int mStaticVarietyID;

		public int StaticVarietyID
		{
			get { return mStaticVarietyID; }
			set
			{
				if (mStaticVarietyID == value) return;
				mStaticVarietyID = value;
				NotifyPropertyChanged("StaticVarietyID");
			}
		}

		/// <summary>
		/// Although named with an ID suffix, this field holds the ProductType enum. Its default is
		/// that enum's zero value, and comparisons use the underlying value.
		/// </summary>
		private ProductType mProductTypeID;

		public ProductType ProductTypeID
		{
			get { return mProductTypeID; }
			set
			{
				if (mProductTypeID == value) return;
				mProductTypeID = value;
				NotifyPropertyChanged("ProductTypeID");
			}
		}

		/// <summary>
		/// Likewise typed as the FarmingType enum rather than an int.
		/// </summary>
		private FarmingType mFarmingTypeID;

		public FarmingType FarmingTypeID
		{
			get { return mFarmingTypeID; }
			set
			{
				if (mFarmingTypeID == value) return;
				mFarmingTypeID = value;
				NotifyPropertyChanged("FarmingTypeID");
			}
		}

		private int mHandlerID;

		public int HandlerID
		{
			get { return mHandlerID; }
			set
			{
				if (mHandlerID == value) return;
				mHandlerID = value;
				NotifyPropertyChanged("HandlerID");
			}
		}

		private int mHandlerInformationID;

		public int HandlerInformationID
		{
			get { return mHandlerInformationID; }
			set
			{
				if (mHandlerInformationID == value) return;
				mHandlerInformationID = value;
				NotifyPropertyChanged("HandlerInformationID");
			}
		}

		private IEnumerable<int> mInventoryIDs;

		public IEnumerable<int> InventoryIDs
		{
			get { return mInventoryIDs; }
			set
			{
				// Static Equals on an IEnumerable uses the runtime type's Equals, so for
				// collections that don't override it only the same instance is skipped. Replacing
				// it with an equal new sequence still notifies.
				if (Equals(mInventoryIDs, value)) return;
				mInventoryIDs = value;
				NotifyPropertyChanged("InventoryIDs");
			}
		}

		#endregion Custom Properties
	}
}
